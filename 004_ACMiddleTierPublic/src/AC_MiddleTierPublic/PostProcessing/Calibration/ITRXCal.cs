using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// TRL/LRL (line-reflect) calibration parameters: the LRX parameters with per-subset bands, breakpoints and line representation.
    /// </summary>
    public interface ITRXCal : ILRXCal
    {
        event EventHandler LRXTRXCalKitRecalledEvent;
        ILineRelfectCalSubSetCollection TRXSubSetCollection { get; }
        LRXLineRepresentation LineRepresentation { get; set; }
        LRXReflectionTypeUse GetReflectionType(BandNum band);
        void SetMatchInfoChanged();
        void CreateDefaultInstance(out ITRXCal trxCal);
        bool ReadKitFromXMLFile(string filename, ref LineType lineType, CalNum calNum);
        void WriteKitToXMLFile(LineType lineType, string filename, string kitName, CalNum calNum);
    }
}
