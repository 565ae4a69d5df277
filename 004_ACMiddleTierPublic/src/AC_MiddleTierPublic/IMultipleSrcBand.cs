/*
 * Describes one band of a multiple-source setup: its start and stop frequencies, a read-only band
 * number, module control enable bits and a dictionary of equation collections keyed by equation
 * source. Setter methods change the range, a single equation or the whole band at once.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IMultipleSrcBand
    {
        double StopFreq { get; set; }
        double StartFreq { get; set; }
        bool ExtModuleCtrlBitEn { get; set; }
        bool IntModuleCtrlBitEn { get; set; }
        int BandNum { get; }
        IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> MSEquations { get; }

        void SetStartStop(double start, double stop);
        void SetEquation(MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo); // use multiple source start and stop for this src, power, phase, etc
        void SetEquationWithFreqRange(MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo, double start, double stop); // use start and stop
        void SetBandSrcReceiver(double start, double stop, MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcReceiver, IMSEqnInfo msEquation);
        void SetEntireBand(double start, double stop, IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> msEquations);
        void SetIndividualEqnInfo(MTEnum.MSEqnSrc eqSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo);
        bool IsValidWhenAdd { get; }
        IModularBBExtModuleCtrl ModularBBExtModuleCtrl { get; }
        IModularMMExtModuleCtrl ModularMMExtModuleCtrl { get; }
        /// <summary>
        /// This overload extends the one above with the module control type and both modular
        /// control objects, so every part of a band can be set in one call.
        /// </summary>
        void SetEntireBand(double start, double stop, IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> msEquations,
                           MTEnum.ExtModuleCtrlType extModuleCtrlType, IModularBBExtModuleCtrl modularBBCtrl, IModularMMExtModuleCtrl modularMMCtrl);
    }
}
