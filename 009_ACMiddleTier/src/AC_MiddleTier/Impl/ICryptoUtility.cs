namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Cryptographically strong random bytes and strings, as CSRNGImpl gives them.
    /// </summary>
    public interface ICryptoUtility
    {
        void GetBytesHash(int iSize, out byte[] byteArrayResult);
        void GetStringHash(int iSizeInBits, bool bRemoveSpecialCharacters, out string strOutput);
    }
}
