using System;
using System.Text;
using System.Security.Cryptography;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// All callers share one static RNGCryptoServiceProvider. The singleton is created lazily on
    /// the first Instance call.
    /// </summary>
    public class CSRNGImpl : ICryptoUtility
    {
        static RNGCryptoServiceProvider crypto = new RNGCryptoServiceProvider();

        static CSRNGImpl m_CryptoServiceProviderImpl;
     
        
        public static CSRNGImpl Instance()
        {
            if (CSRNGImpl.m_CryptoServiceProviderImpl == null)
            {
                CSRNGImpl.m_CryptoServiceProviderImpl = new CSRNGImpl();
            }

            return CSRNGImpl.m_CryptoServiceProviderImpl;
        }



        private CSRNGImpl() {}

        /// <summary>
        /// This method provides a cryptography-safe random byte array
        /// </summary>
        /// <param name="iSize">length of bytes in the output</param>
        public void GetBytesHash(int iSize, out byte[] byteArrayResult)
        {
            // A size of 0 yields an empty array. A negative size makes the array allocation throw
            // OverflowException.
            byteArrayResult = new byte[iSize];

            try
            {
                crypto.GetBytes(byteArrayResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This method provides a cryptography-safe random String
        /// </summary>
        /// <param name="iSizeInBits">length of bits in the output</param>
        public void GetStringHash(int iSizeInBits, bool bRemoveSpecialCharacters, out string strOutput)
        {
            // encryption safe BCL random method has difficult time capturing a distribution
            // of non-alpha numeric ACSII characters. Therefore, generate some garbage strings
            // in order to allow the end function to actually have...well, a prayer...filtering
            // the special characters.
            // VERY HACK-ISH BUT WORKABLE

            strOutput = "";
            // For example, 128 bits gives 138 / 8 = 17 bytes.
            int iPragmaticSizeInBytes = ((iSizeInBits + 10) / 8);
            try
            {
                byte[] byteArrayResult = new byte[iPragmaticSizeInBytes];

                GetBytesHash(iPragmaticSizeInBytes, out byteArrayResult);
                // BitConverter.ToString produces uppercase hex pairs joined by hyphens, such as
                // "3F-A0-1B".
                strOutput = System.BitConverter.ToString(byteArrayResult);
                // The foreach keeps walking the original string while strOutput is replaced. The
                // hyphen is the only non-alphanumeric character, so the first Replace removes them
                // all. The output is 2 hex characters per byte: 17 bytes give 34.
                foreach (char c in strOutput)
                {
                    char cCurrentPosition = c;
                    if (!Char.IsLetterOrDigit(cCurrentPosition))
                    {
                        strOutput = strOutput.Replace(cCurrentPosition.ToString(), "");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
