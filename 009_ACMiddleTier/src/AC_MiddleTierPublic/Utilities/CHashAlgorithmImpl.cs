/*
 * Computes and checks Base64-encoded digests of UTF-8 text with a .NET HashAlgorithm object that
 * is passed in and shared through one cached static instance. Instance keeps that wrapper until it
 * is asked for a different algorithm object. The salted ComputeHash places the salt's UTF-8 bytes
 * after the input's before hashing. Both CompareHash overloads recompute a digest and compare
 * Base64 strings, setting Fail and rethrowing when anything throws.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using AC_MiddleTier.Impl;

namespace AC_MiddleTierPublic.Utilities
{
    public class CHashAlgorithmImpl : CHashUtility
    {
        private static CHashAlgorithmImpl m_HashAlgoImpl;

        /// <summary>
        /// The test compares object references, so passing a new algorithm object on each call
        /// builds a new wrapper every time, while reusing one object keeps the cached wrapper.
        /// </summary>
        public static CHashAlgorithmImpl Instance(HashAlgorithm hashAlgoObject)
        {
            if (CHashAlgorithmImpl.m_HashAlgoImpl == null ||
                CHashAlgorithmImpl.m_HashAlgoImpl.GetAlgorithmObject() != hashAlgoObject)
            {
                CHashAlgorithmImpl.m_HashAlgoImpl = new CHashAlgorithmImpl(hashAlgoObject);
            }

            return CHashAlgorithmImpl.m_HashAlgoImpl;
        }



        private HashAlgorithm GetAlgorithmObject()
        {
            return m_HashAlgorithm;
        }

        private CHashAlgorithmImpl(HashAlgorithm hashAlgoObject) : 
            base(hashAlgoObject) { }


        /// <summary>
        /// Example: with SHA256Managed the 32-byte digest becomes a 44-character Base64 string, and
        /// the CompareHash overloads rely on equal input giving an equal string.
        /// </summary>
        public override void ComputeHash(string strInput, out string strHashedString)
        {
            strHashedString = string.Empty;

            try
            {
                byte[] byteArrayInput = System.Text.Encoding.UTF8.GetBytes(strInput);
                byte[] byteArrayResult = m_HashAlgorithm.ComputeHash(byteArrayInput);

                strHashedString = Convert.ToBase64String(byteArrayResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public override void ComputeHash(string strInput, string strSaltStream, out string strHashedString)
        {
            strHashedString = null;

            try
            {
                // Only the empty string is rejected here; a null input passes this test and throws
                // ArgumentNullException from Encoding.GetBytes instead.
                if (strInput == string.Empty)
                {
                    throw new ArgumentNullException();
                }

                byte[] byteArrayInput = System.Text.Encoding.UTF8.GetBytes(strInput);
                byte[] byteArrayResult;
                // byteArrayResult holds the salt bytes here, not a hash. An empty salt falls back
                // to the unsalted overload, so salt "" gives the plain digest; a null salt reaches
                // GetBytes and throws.
                if (strSaltStream != string.Empty)
                {
                    byteArrayResult = System.Text.Encoding.UTF8.GetBytes(strSaltStream);
                }
                else
                {
                    this.ComputeHash(strInput, out strHashedString);
                    return;
                }


                // Input bytes come first and salt bytes second: input "ab" with salt "xyz" gives
                // the five bytes a b x y z, and the reverse order would give a different digest.
                byte[] byteArraySaltedInput = new byte[byteArrayInput.Length + byteArrayResult.Length];
                int counter;
                for (counter = 0; counter < byteArrayInput.Length; counter++)
                {
                    byteArraySaltedInput[counter] = byteArrayInput[counter];
                }


                for (counter = 0; counter < byteArrayResult.Length; counter++)
                {
                    byteArraySaltedInput[byteArrayInput.Length + counter] = byteArrayResult[counter];
                }

                byte[] byteArrayHashedResult = m_HashAlgorithm.ComputeHash(byteArraySaltedInput);

                strHashedString = Convert.ToBase64String(byteArrayHashedResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void CompareHash(string strInput, string strHashString, out Constants.Result enumResult)
        {
            enumResult = Constants.Result.Unassigned;
            try
            {
                // Decoding makes a stored value that is not valid Base64 throw FormatException,
                // which the catch turns into Fail and rethrows instead of reporting NoMatch.
                byte[] byteArrayInput = System.Convert.FromBase64String(strHashString);

                int iByteSize;
                GetHashSize(out iByteSize);
                int iActualHashSizeInBytes = iByteSize / 8;

                string strComputedPasswordHash;
                ComputeHash(strInput, out strComputedPasswordHash);
                // The stored string must come from the unsalted ComputeHash with the same
                // algorithm, because the match is an exact string comparison.
                enumResult = strComputedPasswordHash == strHashString ? Constants.Result.Match : Constants.Result.NoMatch;
            }
            catch (Exception ex)
            {
                enumResult = Constants.Result.Fail;
                throw ex;
            }
        }

        /// <summary>
        /// Chooses the digest size in bits from ToString, which for these classes is the full type
        /// name; any other class falls to 128. Example: SHA384Managed gives 384, so CompareHash
        /// computes 48 bytes.
        /// </summary>
        private void GetHashSize(out int iHashSize)
        {
            iHashSize = 0;
            if (m_HashAlgorithm == null)
            {
                throw new NullReferenceException();
            }

            try
            {
                switch (m_HashAlgorithm.ToString())
                {
                   case "System.Security.Cryptography.SHA1Managed":
                        iHashSize = 160;
                        break;

                   case "System.Security.Cryptography.SHA256Managed":
                        iHashSize = 256;
                        break;

                   case "System.Security.Cryptography.SHA384Managed":
                        iHashSize = 384;
                        break;

                   case "System.Security.Cryptography.SHA512Managed":
                        iHashSize = 512;
                        break;

                   default:
                        iHashSize = 128;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        public override void CompareHash(string strInput, string strSaltString, string strHashString, out Constants.Result enumResult)
        {
            enumResult = Constants.Result.Unassigned;
            try
            {
                string strComputedPasswordHash = string.Empty;

                // The salt is appended as text and hashed unsalted. A null salt leaves strInput
                // unchanged here, whereas the salted ComputeHash throws on a null salt.
                string strSaltedInput = strInput + strSaltString;
                ComputeHash(strSaltedInput, out strComputedPasswordHash);
                enumResult = strComputedPasswordHash == strHashString ? Constants.Result.Match : Constants.Result.NoMatch;
            }
            catch (Exception ex)
            {
                enumResult = Constants.Result.Fail;
                throw ex;
            }
        }

    }
}
