using System.Security.Cryptography;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Base for hash helpers; a subclass supplies the hashing and the comparison, with or without
    /// a salt, using the algorithm given.
    /// </summary>
    public abstract class CHashUtility
    {
        /// <summary>
        /// The outcome of a hash comparison.
        /// </summary>
        public static class Constants
        {
            public enum Result
            {
                Match,
                NoMatch,
                Fail,
                Unassigned
            }
        }

        protected HashAlgorithm m_HashAlgorithm;
        public abstract void ComputeHash(string strInput, out string strHashedString);
        public abstract void ComputeHash(string strInput, string strSaltStream, out string strHashedString);
        public abstract void CompareHash(string strInput, string strHashString, out Constants.Result enumResult);
        public abstract void CompareHash(string strInput, string strSaltString, string strHashString, out Constants.Result enumResult);

        protected CHashUtility(HashAlgorithm HashAlgoObject)
        {
            m_HashAlgorithm = HashAlgoObject;
        }
    }
}
