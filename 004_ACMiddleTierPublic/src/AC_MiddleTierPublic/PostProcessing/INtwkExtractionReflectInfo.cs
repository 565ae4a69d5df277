/*
 * Reflect choice for network extraction: a selection with a change event, an S1P path without one,
 * a validity flag and a method returning S1P data.
 */
using System;

using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface INtwkExtractionReflectInfo
    {
        event EventHandler ReflectSelectionChangeEvent;
        MTEnum.NtwkExtractionLineReflectType ReflectSelection { get; set; }
        string S1PFilePath { get; set; }
        bool IsS1PFileValid { get; }
        IS1PData GetS1PData();
    }
}
