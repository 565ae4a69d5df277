/*
 * Line/thru choice for network extraction: a settable selection and S2P path, each with a change
 * event, a validity flag and a method returning S2P data.
 */
using System;

using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface INtwkExtractionLineThruInfo
    {
        event EventHandler LineThruSelectionChangeEvent;
        event EventHandler s2pFileLocationChangeEvent;
        MTEnum.NtwkExtractionLineReflectType LineThruSelection { get; set; }
        string S2PFilePath { get; set; }
        bool IsS2PFileValid { get; }
        IMTS2PData GetS2PData();
    }
}
