namespace XDOPLib
{
    /// <summary>
    /// API result codes used by the generated wrappers; the values are XDOPAPIException codes.
    /// </summary>
    public static class Result
    {
        /// <summary>
        /// The wrapped service's type or version does not fit the wrapper.
        /// </summary>
        public const int SERVICE_NOT_COMPATIBLE = 1062;
    }
}
