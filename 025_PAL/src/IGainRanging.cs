using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace PAL
{
    /// <summary>
    /// The access interface for all the 4(currently) gain ranging values.
    /// The values have to be primed before the equation to apply them can
    /// be used.
    /// For the 3190A, the equations for all 4 have been intuited from the
    /// existing calibration algorithm.
    /// </summary>
    public interface IGainRangingVal
    {
        /// <summary>
        /// Complex gain-ranging value for the low band; HighBandVal holds the high band
        /// counterpart.
        /// </summary>
        FloatComplex LowBandVal { get; set; }
        FloatComplex HighBandVal { get; set; }
    }

    public interface IGainRangingCoeff
    {
        /// <summary>
        /// Gain values per VGA reference channel; the indexer gives the same lookup by channel.
        /// </summary>
        IDictionary<PALEnums.VGARefChannel, IGainRangingVal> GainVal { get; }
        PALEnums.IFFreqEnum Type { get; }
        /// <summary>
        /// IF frequency these coefficients belong to; Type names the same IF setting as an enum.
        /// </summary>
        double IFFreq { get; }
        IGainRangingVal this[PALEnums.VGARefChannel key] { get; }
    }

    /// <summary>
    /// The access interface for the 8 gain ranging values required
    /// for if cal (4 types x 2 gains each).
    /// </summary>
    public interface IGainRangingCoefficients
    {
        /// <summary>
        /// One coefficient set per IF frequency setting, with the cal status and date of the run
        /// that produced them.
        /// </summary>
        IDictionary<PALEnums.IFFreqEnum, IGainRangingCoeff> Coefficients { get; }
        IHardwareCalStatus CalInfo { get; }
        /// <summary>
        /// Tells whether stored coefficients are present; Date and Coefficients are meaningful only
        /// when it is true.
        /// </summary>
        bool Exists { get; }
        DateTime Date { get; }
    }

    /// <summary>
    /// The control interface for the 9 types of gain ranging. 8 
    /// for the calculation(4 types x 2 low-high band each) and additional one
    /// for the reference calculation (which combines the mix gain ranging and
    /// one of the 8). There are two gain controls globally (HIGH or LOW respectively).
    /// </summary>
    public interface IGainRangingControl
    {
        PALEnums.VGARefChannel Type {get;}
		/// <summary>
		/// Raw gain control value written for this channel; GainState selects the HIGH or LOW gain
		/// setting.
		/// </summary>
		uint GainVal { get; set; }
        PALEnums.GainState GainState { get; set; }
    }
}
