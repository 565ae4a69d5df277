/*
 * Encrypt takes a string, and Decrypt hands one back through an out parameter.
 */
namespace AC_MiddleTierPublic.Utilities
{
    public interface ISymmetricEncryptionCipher
    {
        void Encrypt(string strContent);
        void Decrypt(out string strContent);
    }
}
