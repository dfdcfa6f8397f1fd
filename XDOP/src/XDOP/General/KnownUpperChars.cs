/*
 * Each member's value is the character code of its own letter, so a char can be cast to this enum
 * and compared directly.
 */
namespace XDOP.General
{
    public enum KnownUpperChars
    {
        Z = (int)'Z',
        R = (int)'R',
        U = (int)'U',
        D = (int)'D',
        S = (int)'S',
        E = (int)'E',
        A = (int)'A',
        I = (int)'I',
        
        F = (int)'F',
        O = (int)'O',
        Q = (int)'Q',
        X = (int)'X'
            
    }    
}
