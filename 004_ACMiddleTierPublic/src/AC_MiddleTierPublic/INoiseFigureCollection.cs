/*
 * Declares the noise-figure collection: a read-only active model, settable 2-port and 4-port DUT
 * models, the DUT configuration and gain type with change events, and per-receiver-channel maps of
 * cal offsets, correlated cals and combiner data. Cal actions take a receiver channel and return
 * nothing, so callers learn about results through the exposed state and events.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INoiseFigureCollection
    {
        event EventHandler<OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig>> DUTConfigChangeEvent;
        event EventHandler UpdateCorrelatedCalApplyEvent;
        event EventHandler UpdateCombinerDataApplyEvent;
        event EventHandler<OneParamEventArg<MTEnum.NoiseFigureGainType>> GainTypeChangeEvent;

        //noise figure collections
        IAbstractNoiseFigure ActiveNoiseFigure { get; }
        INoiseFigure NoiseFigure2PortDUT { get; set; }
        INoiseFigure4PortDUT NoiseFigure4PortDUT { get; set; }
        MTEnum.DiffNoiseFigureDUTConfig DiffNFDUTConfig { get; set; }
        void SweepTypeChange(MTEnum.SweepTypeEnum sweepType);

        //Diff Noise Figure Calibration
        IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> RcvrCalOffsets { get; }
        IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> CorrelatedCals { get; }

        /// <summary>
        /// Combiner data is keyed by DiffNoiseFigureCombinerData, not by receiver channel.
        /// </summary>
        IDictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> CombinerData { get; }

        void PerformRcvrCal(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);
        /// <summary>
        /// RecallRcvrCal takes a path and a channel and returns nothing.
        /// </summary>
        void RecallRcvrCal(string pathName, MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);
        void PerformCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);
        void PerformRcvrCalWithCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);
        void PerformCombinerCalSEDut(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);
        void PerformCombinerCalSwapped();

        /// <summary>
        /// Four separate flags, one for each cal kind (RcvrCal, CorrCal) and each receiver (B1,
        /// B2).
        /// </summary>
        bool NeedToSendDSPRcvrCalVNAB1CalCoef { get; set; }
        bool NeedToSendDSPRcvrCalVNAB2CalCoef { get; set; }
        bool NeedToSendDSPCorrCalVNAB1CalCoef { get; set;}
        bool NeedToSendDSPCorrCalVNAB2CalCoef { get; set; }

        MTEnum.NoiseFigureGainType GainType { get; set; }
    }
}
