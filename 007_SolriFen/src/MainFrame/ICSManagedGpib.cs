using AC_MiddleTierPublic;

namespace SolriFen.MainFrame
{
    // UI Local should not contain any processing logic specific to Mid-Tier or Managed GPIB
    // to insert such a code to SolriFen will break the design because it is code that Local specific 
    // and it does not belong to this project
    public interface ICSManagedGpib
    {
        /// <summary>
        /// Printing calls are routed here so the UI project carries no GPIB-specific logic.
        /// </summary>
        void PrintHardCopyGraphic();
        void PrintHardCopyTabular();
        /// <summary>
        /// Must run before the other calls, since they rely on the system control passed in.
        /// </summary>
        void InitCSGpib(ISystemControl MTSystem);
        void GoToLocalPushed();
        void FPKeyPushed(int key);
        void SetSweepDone(); 
        /// <summary>
        /// Reports the internal buffer collection status to the remote control side.
        /// </summary>
        void SetInternalBufferFull(MTEnum.InternalBufferCollectionStatusType collStatus);
    }
}
