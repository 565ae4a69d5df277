using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;
using ISymmetricEncryptionCipher = AC_MiddleTierPublic.Utilities.ISymmetricEncryptionCipher;

namespace SolriFen.Options_Framework
{
    /// <summary>
    /// Base for option controllers. Subclasses supply decryption, serialization and the option
    /// queries. Nothing here assigns the model, serializer or cipher fields.
    /// </summary>
    abstract class OptionsControllerBase
    {
        // Implement in controller. 
        protected abstract void DecryptAndDeSerialize(); 

        // Implement in controller. 
        public abstract void SerializeAndEncrypt();

        // Purposefully internal, we don't want 3rd party applications to
        // get at our option data. 
        public abstract void GetOptionData(Constants.Options enumOptionName, out IVectorStarOption OptionsObject,
            out Constants.OptionStatus enumOptionStatus);

        // Implement in controller. Ensures that options are set correctly
        // in alignment with the VectorStarModelType. 
        public abstract void SetOptionData(IVectorStarOption OptionsObject, out Constants.ErrorStatus enumErrorStatus);

        public abstract Constants.VectorStarModelType GetVectorStarModelType();

        public abstract void GetOptionPayLoad(out ulong ulPayLoad); 

        public abstract bool CorruptOptionsSource { get; }

        public abstract void ApplyRules(); 

        protected IVectorStarModel m_Model;

        protected ISerializationHelper m_Serializer;

        protected ISymmetricEncryptionCipher m_Cipher; 
    }
}
