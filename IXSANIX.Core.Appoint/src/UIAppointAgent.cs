/*
 * Declares a single-method contract that maps an input byte array to an output byte array.
 */
namespace IXSANIX.Core.Appoint
{
    public interface UIAppointAgent
    {
        byte[] GetQueryData(byte[] input);
    }
}
