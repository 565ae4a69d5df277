namespace PAL
{
    /// <summary>
    /// Byte sizes the pattern generator self test and its dump use.
    /// </summary>
    public static class Constants
    {
        public const int Size8Bytes = 8;
        public const long Size4MB = 4L << 20;
        public const long Size16MB = 16L << 20;
        public const long Size2GB = 2L << 30;
        public const long Size4GB = 4L << 30;
        public const long Size8GB = 8L << 30;
    }
}
