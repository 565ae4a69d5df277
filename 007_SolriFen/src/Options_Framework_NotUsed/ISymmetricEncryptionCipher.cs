/*
 * Encrypt takes text in, and Decrypt hands text back through an out parameter.
 */
namespace SolriFen.Options_Framework_NotUsed
{
    internal interface ISymmetricEncryptionCipher
    {
        void Encrypt(string strContent);
        void Decrypt(out string strContent);
    }
}
