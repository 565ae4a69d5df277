/*
 * Abstract base for string hashing: subclasses pass a HashAlgorithm to the constructor and
 * implement ComputeHash, unsalted or salted, returning the hash text through an out parameter.
 */
using System.Security.Cryptography;

namespace SolriFen.Options_Framework_NotUsed
{
    abstract class CHashUtility
    {
        protected HashAlgorithm m_HashAlgorithm;
        public abstract void ComputeHash(string strInput, out string strHashedString);
        public abstract void ComputeHash(string strInput, string strSaltStream, out string strHashedString);

        protected CHashUtility(HashAlgorithm HashAlgoObject)
        {
            m_HashAlgorithm = HashAlgoObject;
        }
    }//.. End of Class
}//.. End of Namesapce
