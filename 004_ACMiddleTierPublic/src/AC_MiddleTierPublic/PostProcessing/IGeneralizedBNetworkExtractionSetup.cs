/*
 * Setup for generalized-B network extraction. It holds a selected port, the number of standards in
 * use, a classical open/short flag, an estimated delay, an S2P path and a quick-extract flag, plus
 * standards and measured ratio data, both keyed by standard number. Measure, MeasureClassicalOpen
 * and MeasureClassicalShort each come with and without an explicit port argument, and all return
 * an extraction status. Measurements can be cleared all at once or by one standard's flag, and
 * IsNeededMeasurementMade takes a uint argument.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGeneralizedBNetworkExtractionSetup
    {
        /// <summary>
        /// The event arguments are typed by standard number, the same key type used by
        /// StandardCollection and MeasuredData.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>> MeasurementStatusEvent;
        event EventHandler ChangeParamStatusEvent;
        MTEnum.PortNumberEnum SelectedPort { get; set; }
        /// <summary>
        /// Declared UInt32, so negative counts cannot be stored; no upper limit is declared.
        /// </summary>
        UInt32 NumberOfStandardsUse { get; set; }
        bool IsClassicalOSModel { get; set; }
        IDictionary<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> StandardCollection { get; }
        double EstimatedDelay { get; set; }
        IDictionary<MTEnum.GeneralizedBStandardNumKey, IRatioData> MeasuredData { get; }
        MTEnum.NtwkExtractionStatus Measure(MTEnum.GeneralizedBStandardNumKey StandardNum);
        MTEnum.NtwkExtractionStatus MeasureClassicalOpen();
        MTEnum.NtwkExtractionStatus MeasureClassicalShort();
        MTEnum.NtwkExtractionStatus Measure(MTEnum.GeneralizedBStandardNumKey StandardNum, MTEnum.PortNumberEnum port);
        MTEnum.NtwkExtractionStatus MeasureClassicalOpen(MTEnum.PortNumberEnum port);
        MTEnum.NtwkExtractionStatus MeasureClassicalShort(MTEnum.PortNumberEnum port);
        void ClearMeasurements();
        void ClearMeasureFlag(MTEnum.GeneralizedBStandardNumKey StandardNum);
        bool IsNeededMeasurementMade(uint measurementNeeded);
        // Transfer thru
        string S2PFilePath { get; set; }
        // Quick extract.
        bool QuickExtract { get; set; }
    }
}
