/*
 * Encrypts a string into a file and decrypts a file back into a string with RijndaelManaged in its
 * default CBC mode, set to a 256-bit block and a 256-bit key. One object is kept in a static
 * field: whichever of Instance or InstanceWithSystemControl runs first decides where the system
 * control, and thus the default file path, comes from, and every later call of either returns that
 * object. The key and IV are held as strings and turned into UTF-16 bytes on each call. The
 * one-argument Encrypt and Decrypt use the path fixed at construction and the two-argument forms a
 * path given by the caller; IO and cryptographic errors are logged, while Decrypt rethrows any
 * other exception.
 */
namespace SolriFen.Options_Framework_NotUsed
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using SolriFen.MainFrame;
    using SolriFen.Options_Framework;
    using AC_MiddleTier;
    using AC_MiddleTierPublic;
    using BrireZo;

    /// <summary>
    /// This is a concrete class for a Symmetric Encryption Scheme. In this case it is the Rijndael Symmetric
    /// encryption algorithm as defined by the standards. This algorithm uses the CBC mode of operation.
    /// 
    /// <remarks>This class has been implemented as a singleton class for now, though later there might be a need
    /// for parameterized construction of the encryption object.
    /// </remarks>
    /// </summary>
    class RijndaelSymmetricEncryption: AC_MiddleTierPublic.Utilities.ISymmetricEncryptionCipher
    {
        /// <summary>
        /// Builds the single instance on first use through the constructor that reaches the system
        /// control via RootFactory; once built, the same object is returned whatever route created
        /// it.
        /// </summary>
        public static RijndaelSymmetricEncryption Instance()
        {
            if (m_Cipher == null)
            {
                m_Cipher = new RijndaelSymmetricEncryption("KEY_PLACEHOLDER1", "IV_PLACEHOLDER01");
            }

            return m_Cipher;
        }

        /// <summary>
        /// The same instance as Instance(), built on the system control given rather than on the
        /// one the root factory hands out.
        /// </summary>
        public static RijndaelSymmetricEncryption InstanceWithSystemControl(ISystemControl sysCtrl)
        {
            // If an instance already exists, sysCtrl is ignored and the cached object keeps the
            // system control and file path it was built with.
            if (m_Cipher == null)
            {
                m_Cipher = new RijndaelSymmetricEncryption("KEY_PLACEHOLDER1", "IV_PLACEHOLDER01", sysCtrl);
            }

            return m_Cipher;
        }

        /// <summary>
        /// sysCtrl must not be null: reading SystemPath from it would throw NullReferenceException,
        /// which nothing here catches.
        /// </summary>
        private RijndaelSymmetricEncryption(string strEncryptionKey, string strInitializationVector, ISystemControl sysCtrl)
        {
            m_strEncryptionKey = strEncryptionKey;
            m_strInitializationVector = strInitializationVector;
            // With a 256-bit block and key, both the key and IV byte arrays must be 32 bytes,
            // which after UTF-16 conversion means strings of exactly 16 characters; other lengths
            // make CreateEncryptor or CreateDecryptor throw CryptographicException.
            m_AlgorithmBlockSize = 256;
            m_AlgorithmKeySize = 256;
            m_systemControl = sysCtrl;
            // SerializationPath and LICENSE_FILE are joined by plain concatenation with no
            // separator inserted, and the result is fixed for the lifetime of the instance.
            m_systemPath = m_systemControl.SystemPath;
            m_strFileName = m_systemPath.SerializationPath + Constants.LICENSE_FILE;
            m_EventLog = ManagedEventLog.GetInstance();
        }

        /// <summary>
        /// Private Constructor that accepts the Key and Initialization vector in string format
        /// </summary>
        /// <param name="strEncryptionKey">The Key with which the string has to be encrypted in string format</param>
        /// <param name="strInitializationVector">The Initialization vector for teh CBC mode of encryption in string format.</param>
        /// <remarks>This is a singleton.</remarks>
        private RijndaelSymmetricEncryption(string strEncryptionKey, string strInitializationVector)
        {
            m_strEncryptionKey = strEncryptionKey;
            m_strInitializationVector = strInitializationVector;
            m_AlgorithmBlockSize = 256;
            m_AlgorithmKeySize = 256;         
            // This constructor depends on RootFactory and MainForm.Key being ready, since the
            // first Instance call pulls the system control from them; any exception from this
            // chain escapes Instance.
            m_objectFactory = RootFactory.Instance.GetFactory(""); //Produce Licence file object
            m_systemControl = m_objectFactory.GetSystemControl(MainForm.Key);
            m_systemPath = m_systemControl.SystemPath;
            m_strFileName = m_systemPath.SerializationPath + Constants.LICENSE_FILE;
            m_EventLog = ManagedEventLog.GetInstance();
        }

        /// <summary>
        /// Converts the given string to a Unicode encoded byte-array.
        /// </summary>
        /// <param name="strConvertString">The string to be converted.</param>
        /// <returns>The Unicode encoded bytes of the string.</returns>
        private byte[] ConvertStringToByteArray(string strConvertString)
        {
            // UnicodeEncoding is UTF-16 little-endian and GetBytes adds no byte-order mark, so
            // each character gives 2 bytes: a 16-character string yields 32 bytes, a 20-character
            // string 40.
            return new UnicodeEncoding().GetBytes(strConvertString);
        }

        /// <summary>
        /// Method to encrypt the given string and place it into the license file whose name has been set by
        /// the construction.
        /// </summary>
        /// <param name="strContent">The License file's contents</param>
        public void Encrypt(string strContent)
        {
            // File.Delete raises no error when the file is absent, and the delete is needed
            // because FileMode.CreateNew below fails if the file exists.
            try
            {
                File.Delete(m_strFileName);
                // A missing directory gives DirectoryNotFoundException, an IOException, which is
                // logged and leaves no file written.
                FileStream oFileStream = new FileStream(m_strFileName, FileMode.CreateNew, FileAccess.Write);

                // Convert the original data's string to Unicode encoded byte-array
                byte[] baOriginalMessage = ConvertStringToByteArray(strContent);

                // Initialize the algorithm with the IV vector and key
                RijndaelManaged Rijndael = new RijndaelManaged();
                // BlockSize must be set before CreateEncryptor, because the IV passed there has to
                // be BlockSize / 8 = 32 bytes long.
                Rijndael.BlockSize = m_AlgorithmBlockSize;
                Rijndael.KeySize = m_AlgorithmKeySize;
                byte[] baKey = ConvertStringToByteArray(m_strEncryptionKey);
                byte[] baIV = ConvertStringToByteArray(m_strInitializationVector);

                // Create a cryptographic stream with CBC mode by default
                ICryptoTransform Encryptor = Rijndael.CreateEncryptor(baKey, baIV);
                // Plaintext goes through the encryptor, and the resulting ciphertext is written
                // into oFileStream.
                CryptoStream cryptoStream = new CryptoStream(oFileStream, Encryptor, CryptoStreamMode.Write);

                // Pass the data over the Cryptographic stream and close it...We are done!
                cryptoStream.Write(baOriginalMessage, 0, baOriginalMessage.Length);
                // Closing the CryptoStream writes the final padded block and also closes
                // oFileStream; without it the last block would never reach the file. With the
                // default PKCS7 padding a 20-character string (40 bytes) becomes a 64-byte file,
                // and even exactly 32 bytes grow to 64.
                cryptoStream.Close();
                // The file stream is already closed by the line above; closing it again has no
                // effect.
                oFileStream.Close();
            }
            catch (IOException I)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: An IO exception has occured in the Encrypt method" + I.Message);
            }
            catch (CryptographicException Ce)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A Cryptographic exception occured in the Encrypt method" + Ce.Message);
            }
            catch (Exception A)
            {
                // Errors outside the IO and cryptographic families, such as
                // UnauthorizedAccessException, are logged here as well instead of being thrown.
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A general exception occured in the Encrypt method" + A.Message);
            }
        }

        /// <summary>
        /// Method to encrypt the given string and place it into a file at the given file-path with the same name as that
        /// of the license file. Note that the name of the license file has to be taken care of elsewhere.
        /// </summary>
        /// <param name="strFileName">The filename to be used. If you are specifying a complete path name for
        /// the File, then make sure that the path already exists. This API does not create the directory</param>
        /// <param name="strContent">The License file's contents</param>
        public void Encrypt(string strFileName, string strContent)
        {
            // Same steps as the one-argument Encrypt, but the file at strFileName is replaced, and
            // its directory must already exist.
            try
            {
                // A null or empty strFileName makes File.Delete throw ArgumentNullException or
                // ArgumentException, which falls to the general catch and is logged.
                File.Delete(strFileName);
                FileStream oFileStream = new FileStream(strFileName, FileMode.CreateNew, FileAccess.Write);

                // Convert the original data's string to Unicode encoded byte-array
                byte[] baOriginalMessage = ConvertStringToByteArray(strContent);

                // Initialize the algorithm with the IV vector and key
                RijndaelManaged Rijndael = new RijndaelManaged();
                Rijndael.BlockSize = m_AlgorithmBlockSize;
                Rijndael.KeySize = m_AlgorithmKeySize;
                byte[] baKey = ConvertStringToByteArray(m_strEncryptionKey);
                byte[] baIV = ConvertStringToByteArray(m_strInitializationVector);

                // Create a cryptographic stream with CBC mode by default
                ICryptoTransform Encryptor = Rijndael.CreateEncryptor(baKey, baIV);
                CryptoStream cryptoStream = new CryptoStream(oFileStream, Encryptor, CryptoStreamMode.Write);

                // Pass the data over the Cryptographic stream and close it...We are done!
                cryptoStream.Write(baOriginalMessage, 0, baOriginalMessage.Length);
                // As in the one-argument Encrypt, this Close writes the last padded block and
                // closes the file stream too.
                cryptoStream.Close();
                oFileStream.Close();
            }
            catch (IOException I)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: An IO exception has occured in the Encrypt method" + I.Message);
            }
            catch (CryptographicException Ce)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A Cryptographic exception occured in the Encrypt method" + Ce.Message);
            }
            catch (Exception A)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A general exception occured in the Encrypt method" + A.Message);
            }
        }

        /// <summary>
        /// Method accepts an input string to recieve the file contents packaged in this method. The filename field
        /// has already been set by the construction.
        /// </summary>
        /// <param name="strContent">A reference to the string that receives the Decrypted contents of the license
        /// file.</param>
        public void Decrypt(out string strContent)
        {
            // strContent is empty until ReadToEnd returns, so every logged failure hands the
            // caller an empty string.
            strContent = string.Empty;
            try
            {
                // A missing file gives FileNotFoundException, an IOException, so the call logs and
                // returns an empty string rather than throwing.
                FileStream fsin = new FileStream(m_strFileName, FileMode.Open, FileAccess.Read);

                // Initialize the algorithm with the IV vector and key
                RijndaelManaged Rijndael = new RijndaelManaged();
                Rijndael.BlockSize = m_AlgorithmBlockSize;
                Rijndael.KeySize = m_AlgorithmKeySize;
                byte[] baKey = ConvertStringToByteArray(m_strEncryptionKey);
                byte[] baIV = ConvertStringToByteArray(m_strInitializationVector);

                // Create a cryptographic stream with CBC mode by default
                ICryptoTransform Decryptor = Rijndael.CreateDecryptor(baKey, baIV);
                // Reading from decStream decrypts the file as it is read; a file whose length is
                // not a multiple of 32 bytes, or whose last block does not decrypt to valid
                // padding, makes reading fail with CryptographicException.
                CryptoStream decStream = new CryptoStream(fsin, Decryptor, CryptoStreamMode.Read);
                // The decrypted bytes are read as UTF-16, the same encoding Encrypt wrote them
                // with; text written in another encoding would come back garbled.
                StreamReader oStreamReader = new StreamReader(decStream, new UnicodeEncoding());
                strContent = oStreamReader.ReadToEnd();
                // Closing decStream also closes fsin, so the next line has no further effect.
                decStream.Close();
                fsin.Close();
            }
            catch (CryptographicException Ce)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A Cryptographic exception occured in the Decrypt method" + Ce.Message);
            }
            catch (IOException I)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: There appears to be a problem with the Options Source. Check and make sure that everything is in order" 
                    + I.Message);
            }
            catch (Exception A)
            {
                // Anything else is logged at info level and rethrown with throw;, which keeps the
                // original stack trace for the caller.
                m_EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A general exception occured in the Decrypt method. Throwing this exception to be handled by the caller"
                    + A.Message);
                throw;
            }
        }

        /// <summary>
        /// Method decrypts the contents of the given file. Cryptographic and IO problems are logged, any other
        /// exception is passed on to the caller.
        /// </summary>
        /// <param name="strFileName">The name of the file to be opened and decrypted.</param>
        /// <param name="strContent">A reference to the contents of the file decrypted.</param>
        public void Decrypt(string strFileName, out string strContent)
        {
            // Same steps as the one-argument Decrypt, with the file given by the caller;
            // strContent stays empty on every logged failure.
            strContent = string.Empty;
            try
            {
                // FileMode.Open requires the file to exist; a missing file is logged as an
                // IOException and the caller gets an empty string.
                FileStream fsin = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

                // Initialize the algorithm with the IV vector and key
                RijndaelManaged Rijndael = new RijndaelManaged();
                Rijndael.BlockSize = m_AlgorithmBlockSize;
                Rijndael.KeySize = m_AlgorithmKeySize;
                byte[] baKey = ConvertStringToByteArray(m_strEncryptionKey);
                byte[] baIV = ConvertStringToByteArray(m_strInitializationVector);

                // Create a cryptographic stream with CBC mode by default
                ICryptoTransform Decryptor = Rijndael.CreateDecryptor(baKey, baIV);
                CryptoStream decStream = new CryptoStream(fsin, Decryptor, CryptoStreamMode.Read);
                // Reads as UTF-16 to match what Encrypt writes, so a file made by either Encrypt
                // overload can be read here.
                StreamReader oStreamReader = new StreamReader(decStream, new UnicodeEncoding());
                strContent = oStreamReader.ReadToEnd();
                decStream.Close();
                fsin.Close();
            }
            catch (CryptographicException Ce)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A Cryptographic exception occured in the Decrypt method" + Ce.Message);
            }
            catch (IOException I)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: There appears to be a problem with the Options Source. Check and make sure that everything is in order" 
                    + I.Message);
            }
            catch (Exception A)
            {
                m_EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "RijndaelSymmetricEncryption: A general exception occured in the Decrypt method. Throwing this exception to be handled by the caller"
                    + A.Message);
                // Only exceptions outside the cryptographic and IO families reach the caller;
                // those two are logged and not passed on.
                throw;
            }
        }


        /// <summary>
        /// Data-member that stores the single instance of the RijndaelSymmetricEncryption.
        /// </summary>
        private static RijndaelSymmetricEncryption m_Cipher = null;

        /// <summary>
        /// Data-member that stores the license file-name for encryption
        /// </summary>
        private string m_strFileName;

        /// <summary>
        /// Data-member that stores the encryption key.
        /// </summary>
        private string m_strEncryptionKey;

        /// <summary>
        /// Data-member that stores the Initialization vector used for CBC mode of operation and hence should be unpredictable.
        /// </summary>
        private string m_strInitializationVector;

        /// <summary>
        /// Data-Member that stores the block-size for the Rijndael algorithm.
        /// </summary>
        private int m_AlgorithmBlockSize;

        /// <summary>
        /// Data-Member that stores the key-size for the Rijndael algorithm. The key-size can be one of 128,192 or 256
        /// </summary>
        private int m_AlgorithmKeySize;

        /// <summary>
        /// Data-Member that stores the reference to the event log object.
        /// </summary>
        private ManagedEventLog m_EventLog;
        /// <summary>
        /// Data-Member that stores the reference to the SystemControl object.
        /// </summary>
        private ISystemControl m_systemControl;

        /// <summary>
        /// Data-Member that stores the reference to the SystemPath object.
        /// </summary>
        private ISystemPath m_systemPath;

        /// <summary>
        /// Contains pointer to the factory interface.
        /// </summary>
        private IObjectFactory m_objectFactory;
    }   
}
