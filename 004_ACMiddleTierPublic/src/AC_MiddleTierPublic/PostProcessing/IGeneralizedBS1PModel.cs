/*
 * Generalized-B model backed by an S1P file: a settable path with a change event, a validity flag
 * and a method returning IS1PData.
 */
using System;

using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGeneralizedBS1PModel : IGeneralizedBModel
    {
        event EventHandler FilePathChangedEvent;
        string FilePathName { get; set; }
        IS1PData GetS1PData();
        bool IsFileValid { get; }
    }
}
