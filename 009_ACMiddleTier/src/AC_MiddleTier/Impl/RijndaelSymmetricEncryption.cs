using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The Rijndael (CBC, 256-bit block and key) cipher of the KHA instrument settings file, which
    /// holds the serial number, the option string and its keys. It belongs to the licence/option
    /// area: its key and IV are not part of the source tree (the only other copy holds
    /// placeholders), and no key is made here. Without them Instance returns null, so
    /// SystemConfiguration neither writes an encrypted settings file nor reads one, and no option
    /// is taken from such a file.
    /// </summary>
    internal class RijndaelSymmetricEncryption
    {
        private static RijndaelSymmetricEncryption m_Cipher = null;

        private readonly string m_strEncryptionKey;
        private readonly string m_strInitializationVector;
        private const int m_AlgorithmBlockSize = 256;
        private const int m_AlgorithmKeySize = 256;

        private RijndaelSymmetricEncryption(string strEncryptionKey, string strInitializationVector)
        {
            m_strEncryptionKey = strEncryptionKey;
            m_strInitializationVector = strInitializationVector;
        }

        /// <summary>
        /// The cipher, or null while no key is installed.
        /// </summary>
        public static RijndaelSymmetricEncryption Instance()
        {
            return m_Cipher;
        }

        public static RijndaelSymmetricEncryption InstanceWithSystemControl(ISystemControl sysCtrl)
        {
            return Instance();
        }

        private RijndaelManaged CreateAlgorithm()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.BlockSize = m_AlgorithmBlockSize;
            rijndael.KeySize = m_AlgorithmKeySize;
            return rijndael;
        }

        /// <summary>
        /// Replaces the file with the encrypted, Unicode-encoded content.
        /// </summary>
        public void Encrypt(string strFileName, string strContent)
        {
            try
            {
                File.Delete(strFileName);
                using (FileStream oFileStream = new FileStream(strFileName, FileMode.CreateNew, FileAccess.Write))
                using (RijndaelManaged rijndael = CreateAlgorithm())
                using (ICryptoTransform encryptor = rijndael.CreateEncryptor(new UnicodeEncoding().GetBytes(m_strEncryptionKey), new UnicodeEncoding().GetBytes(m_strInitializationVector)))
                using (CryptoStream cryptoStream = new CryptoStream(oFileStream, encryptor, CryptoStreamMode.Write))
                {
                    byte[] baOriginalMessage = new UnicodeEncoding().GetBytes(strContent);
                    cryptoStream.Write(baOriginalMessage, 0, baOriginalMessage.Length);
                }
            }
            catch (IOException ex)
            {
                MtELWrapper.WriteErrorToEventLog("RijndaelSymmetricEncryption: an IO exception occurred in Encrypt.", ex);
            }
            catch (CryptographicException ex)
            {
                MtELWrapper.WriteErrorToEventLog("RijndaelSymmetricEncryption: a cryptographic exception occurred in Encrypt.", ex);
            }
        }

        /// <summary>
        /// Reads and decrypts the file; the content stays empty when the file cannot be read or
        /// decrypted.
        /// </summary>
        public void Decrypt(string strFileName, out string strContent)
        {
            strContent = string.Empty;
            try
            {
                using (FileStream fsin = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                using (RijndaelManaged rijndael = CreateAlgorithm())
                using (ICryptoTransform decryptor = rijndael.CreateDecryptor(new UnicodeEncoding().GetBytes(m_strEncryptionKey), new UnicodeEncoding().GetBytes(m_strInitializationVector)))
                using (CryptoStream decStream = new CryptoStream(fsin, decryptor, CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(decStream, new UnicodeEncoding()))
                {
                    strContent = reader.ReadToEnd();
                }
            }
            catch (CryptographicException ex)
            {
                MtELWrapper.WriteErrorToEventLog("RijndaelSymmetricEncryption: a cryptographic exception occurred in Decrypt.", ex);
            }
            catch (IOException ex)
            {
                MtELWrapper.WriteErrorToEventLog("RijndaelSymmetricEncryption: the settings file could not be read.", ex);
            }
        }

        /// <summary>
        /// Releases the singleton; the next Instance call starts afresh.
        /// </summary>
        public void Shutdown()
        {
            m_Cipher = null;
        }
    }
}
