/*
 * Pairs a variable index with its unescaped new value from an event.
 */
namespace XDOP.DataTypes
{
    public struct UpdatedVariable
    {
        public int Index;
        public string NewValue;

        public UpdatedVariable(int index, string newValue)
        {
            Index = index;
            NewValue = newValue;
        }
    }
}
