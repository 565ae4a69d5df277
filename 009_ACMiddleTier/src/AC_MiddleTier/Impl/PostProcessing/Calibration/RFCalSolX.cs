/*
 * Keeps the short, open, load and thru settings for SOLT/SOLR calibrations and writes them into a
 * BaseCal engine. CalKitDataIn is called per port and picks either the selected waveguide kit or
 * the port connector's models. The thru may come from a measured S2P file. The file path is saved
 * with the object, but the parsed ThruCharacterization is not, so CharacterizedThru parses the
 * file again on first use after a restore. GetFrequencyList and GetNumPoints read from that lazily
 * loaded thru. Factory-cal checks tie the thru setup to channel A and the system's factory-cal
 * state. LoadModelDataIn is shared with the SSLT cal so load parameters are sent identically.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Short-open-load calibration parameters (SOLT/SOLR): a short, an open and a load per port,
    /// from each port's connector or from the selected waveguide kit, and the thru, which may be
    /// characterized by an S2P file. During the factory cal the factory's thru models are used.
    /// </summary>
    [Serializable]
    internal class RFCalSolX : RFCalBase, ISolxCal
    {
        /// <summary>
        /// Per-port connector models and load choice, sized by maxPorts in the constructor.
        /// </summary>
        private SOLXCalPortCollection portConnectors;
        private CalKitConst.SOLXWaveGuideKitId waveGuideKitId;
        private bool useS2PThru;
        /// <summary>
        /// Path of the S2P thru file; an empty value means no file, and CharacterizedThru then
        /// stays null.
        /// </summary>
        private string s2pThruFile = string.Empty;
        [NonSerialized]
        private ThruCharacterization characterizedThru;

        public RFCalSolX(int maxPorts, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            // The port collection uses maxPorts, while the measurement table uses the configured
            // port count including an external test set.
            this.portConnectors = new SOLXCalPortCollection(maxPorts, commonStruct);
            int numPorts = CommonRFStructures.ChannelComponents.SysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
            this.CreateMeasurementCompletedTable(numPorts);
            this.ResponseCalType = ResponseCalType.Basic;
        }

        protected RFCalSolX(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Keys must match the names written by GetObjectData; the base state is restored first
            // by the base constructor.
            this.portConnectors = (SOLXCalPortCollection)info.GetValue("PortConnectors", typeof(SOLXCalPortCollection));
            this.waveGuideKitId = (CalKitConst.SOLXWaveGuideKitId)info.GetValue("WaveGuideKitId", typeof(CalKitConst.SOLXWaveGuideKitId));
            this.useS2PThru = info.GetBoolean("UseS2PThru");
            this.s2pThruFile = info.GetString("S2PThruFile");
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written before this class's four values, and the parsed thru is
            // left out on purpose because it is rebuilt from S2PThruFile.
            base.GetObjectData(info, context);
            info.AddValue("PortConnectors", this.portConnectors);
            info.AddValue("WaveGuideKitId", this.waveGuideKitId);
            info.AddValue("UseS2PThru", this.useS2PThru);
            info.AddValue("S2PThruFile", this.s2pThruFile);
        }

        internal override void CleanUpObjects()
        {
            base.CleanUpObjects();
            this.portConnectors = null;
            // Dropping the parsed thru means a later CharacterizedThru access would parse the file
            // again if the path is still set.
            this.characterizedThru = null;
        }

        #region Properties

        public SOLXCalPortCollection PortConnectors
        {
            get { return this.portConnectors; }
        }

        ISOLXCalPortCollection ISolxCal.PortConnectors
        {
            get { return this.portConnectors; }
        }

        public CalKitConst.SOLXWaveGuideKitId WaveGuideKitId
        {
            get { return this.waveGuideKitId; }
            set { this.waveGuideKitId = value; }
        }

        public ISOLXWaveGuideKit WaveGuideParams
        {
            // The kit is resolved from KitAccess on every access, so changing WaveGuideKitId takes
            // effect immediately.
            get { return this.KitAccess.SOLXWaveGuideKits[this.WaveGuideKitId]; }
        }

        /// <summary>True when the thru is the S2P file's characterized thru.</summary>
        public bool UseS2PThru
        {
            get { return this.useS2PThru; }
            set { this.useS2PThru = value; }
        }

        /// <summary>The thru read from the S2P file (read again after a restore).</summary>
        internal ThruCharacterization CharacterizedThru
        {
            get
            {
                // The file is parsed on the first access after a restore or a cleanup. If parsing
                // throws, the field stays null and the next access tries again.
                if (this.characterizedThru == null && !string.IsNullOrEmpty(this.s2pThruFile))
                {
                    this.characterizedThru = new ThruCharacterization(this.s2pThruFile);
                    this.characterizedThru.ProcessS2P();
                }
                return this.characterizedThru;
            }
        }

        /// <summary>The factory cal's RF cal, whose thru models the factory cal uses.</summary>
        internal IFactoryRFCal FactoryRFCal
        {
            get { return this.SysCtrl.FactoryCal.RFCal; }
        }

        #endregion

        #region S2P thru

        /// <summary>
        /// Selects the S2P thru and reads the file; a file that cannot be read leaves the model
        /// thru in use and the error goes to the caller.
        /// </summary>
        public void SetS2PThruConfig(bool useS2P, string strS2PFile)
        {
            // The new thru is assigned only after ProcessS2P returns. If it throws, the earlier
            // thru and file path stay as they were, and useS2PThru is not updated.
            if (useS2P && !string.IsNullOrEmpty(strS2PFile))
            {
                ThruCharacterization thru = new ThruCharacterization(strS2PFile);
                thru.ProcessS2P();
                this.characterizedThru = thru;
                this.s2pThruFile = strS2PFile;
            }
            // useS2PThru becomes true only when a thru is held in the field. For example, useS2P
            // true with an empty path keeps whichever thru was loaded before, and enables it only
            // if one exists.
            this.useS2PThru = useS2P && this.characterizedThru != null;
        }

        public void GetFrequencyList(ref List<double> freqList)
        {
            // Going through the property may parse the file; with no thru, freqList is left
            // exactly as the caller passed it.
            if (this.CharacterizedThru != null)
                this.CharacterizedThru.GetFrequencyList(ref freqList);
        }

        public void GetNumPoints(ref double numPoints)
        {
            // When no thru is available, numPoints is left at the caller's value.
            if (this.CharacterizedThru != null)
                this.CharacterizedThru.GetNumPoints(ref numPoints);
        }

        #endregion

        #region Factory cal

        /// <summary>Channel A runs the factory cal while the system is in that state.</summary>
        internal bool FactoryCalInProgress()
        {
            // The channel check comes first, and && short-circuits, so the system state cast and
            // read happen only for channel A.
            return this.CommonRFStructures.ChanNum == ChannelEnum.A &&
                ((SystemControl)this.SysCtrl).SystemState == SystemStateEnum.FACTORY_CAL_IN_PROGRESS;
        }

        /// <summary>The thrus of all transmission ports from the factory's thru model.</summary>
        internal void SetupFactoryCalThruCalKit(BaseCal cal)
        {
            // Applies the factory's thru models to the engine through
            // CheckAndSetFactoryThruCalKit, replacing the per-user thru settings during the
            // factory cal.
            this.CheckAndSetFactoryThruCalKit(cal);
        }

        #endregion

        #region Cal kit handling

        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            // The table is rebuilt from scratch, so earlier completion flags are discarded; each
            // listed type gets a collection sized to numPorts.
            this.MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>();
            foreach (CalMeasurementType type in new CalMeasurementType[] {
                CalMeasurementType.Short, CalMeasurementType.Open,
                CalMeasurementType.Load, CalMeasurementType.Load2, CalMeasurementType.Load3,
                CalMeasurementType.SlidingLoad1, CalMeasurementType.SlidingLoad2, CalMeasurementType.SlidingLoad3,
                CalMeasurementType.SlidingLoad4, CalMeasurementType.SlidingLoad5, CalMeasurementType.SlidingLoad6,
                CalMeasurementType.Isolation, CalMeasurementType.Transmission })
            {
                this.MeasurementsCompleted.Add(type, new CalMeasurementCollection(type, numPorts));
            }
        }

        /// <summary>A load model's resistance, line impedance and parasitics.</summary>
        internal static void LoadModelDataIn(BaseCal cal, CalPort calPort, ILoadModel load)
        {
            // The model's fields map onto the engine's parameter names: Capacitance goes in as
            // CapZ and Inductance0 as IndZ, followed by the three higher-order terms of each.
            // Eleven values are sent in all.
            cal.CalKitDataIn(StdType.Load, StdParam.Length, calPort, load.Length);
            cal.CalKitDataIn(StdType.Load, StdParam.Resistance, calPort, load.Resistance);
            cal.CalKitDataIn(StdType.Load, StdParam.LineImped, calPort, load.LineImped);
            cal.CalKitDataIn(StdType.Load, StdParam.CapZ, calPort, load.Capacitance);
            cal.CalKitDataIn(StdType.Load, StdParam.Cap1, calPort, load.Capacitance1);
            cal.CalKitDataIn(StdType.Load, StdParam.Cap2, calPort, load.Capacitance2);
            cal.CalKitDataIn(StdType.Load, StdParam.Cap3, calPort, load.Capacitance3);
            cal.CalKitDataIn(StdType.Load, StdParam.IndZ, calPort, load.Inductance0);
            cal.CalKitDataIn(StdType.Load, StdParam.Ind1, calPort, load.Inductance1);
            cal.CalKitDataIn(StdType.Load, StdParam.Ind2, calPort, load.Inductance2);
            cal.CalKitDataIn(StdType.Load, StdParam.Ind3, calPort, load.Inductance3);
        }

        /// <summary>
        /// The short, open and load of the port's connector model (the selected load), or the
        /// waveguide kit's offset short, open and load.
        /// </summary>
        public override void CalKitDataIn(BaseCal cal, CalPort calPort, PortNumberEnum port)
        {
            // Waveguide ports get the kit's short offset length, its open model with four
            // capacitances, and the load resistance and cutoff. The kit's load goes in as
            // resistance only, without the full LoadModelDataIn set.
            if (this.LineType == LineType.WaveGuide)
            {
                ISOLXWaveGuideKit kit = this.WaveGuideParams;
                cal.CalKitDataIn(StdType.Short1, StdParam.Length, calPort, kit.Short1OffsetLength);
                cal.CalKitDataIn(StdType.Open, StdParam.Length, calPort, kit.OpenModel.Length);
                cal.CalKitDataIn(StdType.Open, StdParam.CapZ, calPort, kit.OpenModel.Capacitance0);
                cal.CalKitDataIn(StdType.Open, StdParam.Cap1, calPort, kit.OpenModel.Capacitance1);
                cal.CalKitDataIn(StdType.Open, StdParam.Cap2, calPort, kit.OpenModel.Capacitance2);
                cal.CalKitDataIn(StdType.Open, StdParam.Cap3, calPort, kit.OpenModel.Capacitance3);
                cal.CalKitDataIn(StdType.Load, StdParam.Resistance, calPort, kit.LoadModel.Resistance);
                cal.CalKitDataIn(StdType.Load, StdParam.SlidingLoadCutoff, calPort, kit.SlidingLoadMinFreq);
                return;
            }
            // Coax and microstrip ports read the connector model chosen for this port; the port
            // number must exist in PortConnectors.
            ISOLXCalPort calPortConn = this.PortConnectors[port];
            ISOLXRefModel model = calPortConn.Connector.ConnectorInfo;

            IShortModel shortModel = model.ShortModel;
            cal.CalKitDataIn(StdType.Short1, StdParam.Length, calPort, shortModel.Length);
            cal.CalKitDataIn(StdType.Short1, StdParam.IndZ, calPort, shortModel.Inductance0);
            cal.CalKitDataIn(StdType.Short1, StdParam.Ind1, calPort, shortModel.Inductance1);
            cal.CalKitDataIn(StdType.Short1, StdParam.Ind2, calPort, shortModel.Inductance2);
            cal.CalKitDataIn(StdType.Short1, StdParam.Ind3, calPort, shortModel.Inductance3);
            // The short angle is a property of the connector model itself, not of its short model,
            // and is sent only in the connector branch.
            cal.CalKitDataIn(StdType.Short1, StdParam.ShortAngle, calPort, model.ShortAngle);

            IOpenModel openModel = model.OpenModel;
            cal.CalKitDataIn(StdType.Open, StdParam.Length, calPort, openModel.Length);
            cal.CalKitDataIn(StdType.Open, StdParam.CapZ, calPort, openModel.Capacitance0);
            cal.CalKitDataIn(StdType.Open, StdParam.Cap1, calPort, openModel.Capacitance1);
            cal.CalKitDataIn(StdType.Open, StdParam.Cap2, calPort, openModel.Capacitance2);
            cal.CalKitDataIn(StdType.Open, StdParam.Cap3, calPort, openModel.Capacitance3);

            // Only LoadSelection.Load2 selects LoadModel2; any other selection uses LoadModel1.
            ILoadModel load = calPortConn.LoadSelection == LoadSelection.Load2 ? model.LoadModel2 : model.LoadModel1;
            LoadModelDataIn(cal, calPort, load);
            cal.CalKitDataIn(StdType.Load, StdParam.SlidingLoadCutoff, calPort, model.SlidingLoadMinFreq);
        }

        /// <summary>The connectors' kit ids carry their line type: nothing to switch.</summary>
        public override void UpdateConnectors(LineType type)
        {
        }

        public override CalType CheckAppropriateCalType()
        {
            // No cal-type correction is made here; the configured CalType is returned as is.
            return this.CalType;
        }

        public override void SetupMicrostripParameter(BaseCal cal)
        {
            // The microstrip substrate values are sent as line-type parameters, so they apply to
            // the line rather than to one port.
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.EffectiveDielectric, this.MicrostripParams.EffectiveDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.StripWidth, this.MicrostripParams.StripWidth);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.SubstrateDielectric, this.MicrostripParams.SubstrateDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.SubstrateThickness, this.MicrostripParams.SubstrateThickness);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.Impedance, this.MicrostripParams.Impedance);
        }

        public override void SetupWaiveGuideParameter(BaseCal cal)
        {
            // Only the waveguide kit's dielectric and cutoff frequency go in as line-level
            // parameters.
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.Dieletric, this.WaveGuideParams.Dieletric);
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.CutoffFreq, this.WaveGuideParams.CutOffFreq);
        }

        #endregion
    }
}
