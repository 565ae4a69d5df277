using System;
using AC_MiddleTierPublic;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{

    /// <summary>
    /// Defines the interface to a band in a multi-source System 
    /// </summary>
    internal class BlankMultipleSrcBand : IMultipleSrcBand
    {
        // for 4-port mode, the num of sources is 4, num of receivers is 2
        // for 2-port mode, the num of sources is 2, num of receivers is 4
        private const int SOURCES_4p = 4;
        private const int SOURCES_2p = 2;
        private const int RECEIVERS_4p = 2;
        private const int RECEIVERS_2p = 4;

        private int bandNum;
        private double strtFreq;
        private double stpFreq;
        private bool extModuleCtrBitEn = false;
        private bool intModuleCtrBitEn = false;

        private int numSources;
        private int numReceivers;

        private IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> msEqnCollections;
        private ISystemControl sysCtrl;

        /// <summary>
        /// Requires a non-null system control whose configuration is readable at construction time.
        /// </summary>
        /// <summary>A blank band of the system's own configuration.</summary>
        public BlankMultipleSrcBand()
            : this(SystemControl.Instance)
        {
        }

        public BlankMultipleSrcBand(ISystemControl sysControl)
        {
            sysCtrl = sysControl;
            msEqnCollections = new Dictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection>();
            // Source and receiver counts are read once here, so switching the test set afterwards
            // does not resize this band's collections.
            numSources = sysCtrl.Configuration.IsExternalPortsTestSetOn ? SOURCES_4p : SOURCES_2p;
            numReceivers = sysCtrl.Configuration.IsExternalPortsTestSetOn ? RECEIVERS_4p : RECEIVERS_2p;

            // Both collections are created up front so the setters below can index into them
            // without checking that the key exists.
            MSEqnInfoCollection srcCollection = new MSEqnInfoCollection(numSources, MTEnum.MSEqnSrc.SOURCE);
			msEqnCollections.Add(MTEnum.MSEqnSrc.SOURCE, srcCollection);
			MSEqnInfoCollection recvCollection = new MSEqnInfoCollection(numReceivers, MTEnum.MSEqnSrc.RECEIVER);
			msEqnCollections.Add(MTEnum.MSEqnSrc.RECEIVER, recvCollection);
        }


        #region IMultipleSrcBand Members

        /// <summary>
        /// The band number keeps its default of 0, because nothing shown here assigns it.
        /// </summary>
        public int BandNum
        {
            get { return bandNum; }
        }

        public IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> MSEquations
        {
            get { return msEqnCollections; }
        }
        #endregion

        #region IMultipleSrcBand Members


        public void SetBandSrcReceiver(double start, double stop, MTEnum.MSEqnSrc eqnSrc,
                                       MTEnum.SrcEnum srcReceiver, IMSEqnInfo msEquation)
        {
            StartFreq = start;
            StopFreq = stop;
            SetIndividualEqnInfo(eqnSrc, srcReceiver, msEquation);
        }

        /// <summary>
        /// Sets the start frequency and the stop frequency, copies the info of every source
        /// equation and of the first receiver equation from the input dictionary.
        /// </summary>
        public void SetEntireBand(double start, double stop,
                                  IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> msEquations)
        {
            StartFreq = start;
            StopFreq = stop;

            MTEnum.MSEqnSrc eqnSrc = MTEnum.MSEqnSrc.SOURCE;
            // The loop runs over this band's source count, 4 with the external ports test set on
            // and 2 without, so the input dictionary must hold at least that many source entries
            // or the indexer fails.
            for (MTEnum.SrcEnum srcNum = (MTEnum.SrcEnum)0; (int)srcNum < numSources; srcNum++)
            {
                SetIndividualEqnInfo(eqnSrc, srcNum, msEquations[eqnSrc][srcNum]);
            }

            eqnSrc = MTEnum.MSEqnSrc.RECEIVER;
            MTEnum.SrcEnum receiverNum = (MTEnum.SrcEnum)0;
            // Only the first receiver slot is copied; receivers after index 0 keep whatever they
            // held before the call.
            SetIndividualEqnInfo(eqnSrc, receiverNum, msEquations[eqnSrc][receiverNum]);
        }

        public void SetIndividualEqnInfo(MTEnum.MSEqnSrc eqSrc, MTEnum.SrcEnum srcNum,
                                         IMSEqnInfo eqnInfo)
        {
            ((BlankMSEqnInfo) MSEquations[eqSrc][srcNum]).SetEqnInfo(eqnInfo);
        }

        public void SetEquation(MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo)
        {
            ((BlankMSEqnInfo)MSEquations[eqnSrc][srcNum]).SetEqnInfo(eqnInfo);
        }

        public void SetEquationWithFreqRange(MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo,
            double start, double stop)
        {
            // Start and stop are stored as given, with no check that start is below stop.
            StartFreq = start;
            StopFreq = stop;
            ((BlankMSEqnInfo)MSEquations[eqnSrc][srcNum]).SetEqnInfo(eqnInfo);
        }

        public void SetStartStop(double start, double stop)
        {
            StartFreq = start;
            StopFreq = stop;
        }

        public double StartFreq
        {
            get { return strtFreq; }
            set { strtFreq = value; }
        }

        public double StopFreq
        {
            get { return stpFreq; }
            set { stpFreq = value; }
        }

        public bool ExtModuleCtrlBitEn
        {
            get { return extModuleCtrBitEn; }
            set { extModuleCtrBitEn = value; }
        }

        public bool IntModuleCtrlBitEn
        {
            get { return intModuleCtrBitEn; }
            set { intModuleCtrBitEn = value; }
        }

        public bool IsValidWhenAdd
        {
            // Reading this property always throws.
            get { throw new Exception("The method or operation is not implemented."); }
        }
        #endregion

        private IModularBBExtModuleCtrl modularBBExtModuleCtrl;
        public IModularBBExtModuleCtrl ModularBBExtModuleCtrl
        {
            get
            {
                if (modularBBExtModuleCtrl == null)
                {
                    modularBBExtModuleCtrl = new ModularBBExtModuleCtrl();
                }
                return modularBBExtModuleCtrl;
            }
        }

        private IModularMMExtModuleCtrl modularMMExtModuleCtrl;
        public IModularMMExtModuleCtrl ModularMMExtModuleCtrl
        {
            get
            {
                if (modularMMExtModuleCtrl == null)
                {
                    modularMMExtModuleCtrl = new ModularMMExtModuleCtrl();
                }
                return modularMMExtModuleCtrl;
            }
        }
        /// <summary>
        /// Sets the band and takes over the modular module settings, as MultipleSrcBand does.
        /// </summary>
        public void SetEntireBand(double start, double stop, IDictionary<MTEnum.MSEqnSrc, IMSEqnInfoCollection> msEquations,
                                  MTEnum.ExtModuleCtrlType extModuleCtrlType, IModularBBExtModuleCtrl modularBBCtrl, IModularMMExtModuleCtrl modularMMCtrl)
        {
            SetEntireBand(start, stop, msEquations);
            MultipleSrcBand.CopyModularCtrl(modularBBCtrl, ModularBBExtModuleCtrl,
                HelperFunctions.IsModularModTypeButNotModMM(extModuleCtrlType));
            MultipleSrcBand.CopyModularCtrl(modularMMCtrl, ModularMMExtModuleCtrl,
                extModuleCtrlType == MTEnum.ExtModuleCtrlType.MODULAR_MM || extModuleCtrlType == MTEnum.ExtModuleCtrlType.ModularMMUnite);
        }
        /// <summary>
        /// Takes over the modular BB and mm-wave module settings (enable bits included) of another band.
        /// </summary>
        public void SetExtModControl(IModularBBExtModuleCtrl modularBBCtrl, IModularMMExtModuleCtrl modularMMCtrl)
        {
            MultipleSrcBand.CopyModularCtrl(modularBBCtrl, ModularBBExtModuleCtrl, true);
            MultipleSrcBand.CopyModularCtrl(modularMMCtrl, ModularMMExtModuleCtrl, true);
        }

        /// <summary>
        /// Sets one equation and the modular BB module's source / receiver settings that go with it;
        /// the module stays enabled only for a modular BB / E / W band module control type.
        /// </summary>
        public void SetEquation(MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo, MTEnum.ExtModuleCtrlType extModuleCtrlType,
                                bool sourceOn, bool receiverOn, bool extModularCtrlBitEn)
        {
            SetEquation(eqnSrc, srcNum, eqnInfo);
            IModularExtModuleCtrl bbCtrl = ModularBBExtModuleCtrl;
            bbCtrl.SourceOn = sourceOn;
            bbCtrl.ReceiverOn = receiverOn;
            bbCtrl.ExtModularCtrlBitEn = extModularCtrlBitEn && HelperFunctions.IsModularModTypeButNotModMM(extModuleCtrlType);
        }
    }
}
