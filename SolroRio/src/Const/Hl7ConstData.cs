namespace SolroRio.Const
{
    /// <summary>
    /// The MLLP framing bytes: a message is sent as VT, the message, FS, CR.
    /// </summary>
    public static class Hl7ConstData
    {
        public const byte VT = 0x0B;
        public const byte FS = 0x1C;
        public const byte CR = 0x0D;
    }
}
