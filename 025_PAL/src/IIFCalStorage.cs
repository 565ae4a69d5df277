/*
 * Declares storage for one band's IF calibration state: the complex A and B values with their x
 * and y variants, the band and current step, the derived gains, and checks on the low, high and
 * mix gain values.
 */
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace PAL
{
	interface IIFCalStorage
	{
        FloatComplex A1 { set; get; }
        FloatComplex A2 { get; set; }
        FloatComplex B1 { get; set; }
        FloatComplex B2 { get; set; }
        FloatComplex A1x { get; set; }
        FloatComplex A2x { get; set; }
        FloatComplex B1x { get; set; }
        FloatComplex B2x { get; set; }
        FloatComplex B1y { get; set; }
        FloatComplex A1y { get; set; }

        PALEnums.HighLowBand Band { get; }

        PALEnums.IFCalSequencePerBand Step { set; get; }

        /// <summary>
        /// Unlike the values above, these four gains have only getters and cannot be set through
        /// this interface.
        /// </summary>
        FloatComplex B1Gain { get; }
        FloatComplex B2Gain { get; }
        FloatComplex A1Gain { get; }
        FloatComplex A2Gain { get; }

        //see LR setup document for details.
        void CheckIfLowGainComplexZero();
        void CheckIfHighGainComplexZero();
        void CheckIfMixGainComplexzero();
	}
}
