/*
 * Holds the settings of an LRX calibration and feeds them to the cal engine. Cal set data lives in
 * an LRXSubSetCollection; the single-set properties and events forward to Cal A, except
 * SetReflectionTypetoUse, which writes every subset. The two-stage ALRM runs in order:
 * ProcessFirstStageForTwoStageALRM copies the engine's computed match models into Cal A and raises
 * the stage-one event, then ProcessCalCompleteForTwoStageALRM ends the stage and raises the
 * stage-two event. Subsets, waveguide kit id and calculated matches are serialized under fixed
 * keys.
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
    /// Line-reflect-line/match (LRX) calibration parameters: the cal sets (Cal A, Cal B) with
    /// their bands, lines, matches and reflects, and the two-stage adaptive LRM (ALRM), whose
    /// first stage lets the cal engine compute the matches of the match bands. The single-set
    /// properties are those of Cal A. Siblings: RFCalMTRL, RFCalSSST.
    /// </summary>
    [Serializable]
    internal class RFCalLRX : RFCalBase, ILRXCal
    {
        /// <summary>
        /// Cal sets indexed by CalNum; Cal A is the one the single-set members use.
        /// </summary>
        private LRXSubSetCollection subSets;
        private CalKitConst.LRXWaveGuideKitId waveGuideKitId;
        /// <summary>
        /// Starts empty; after the first ALRM stage it refers to Cal A's calculated matches.
        /// </summary>
        private IDictionary<BandNum, IALRMCalculatedMatch> calculatedMatches = new Dictionary<BandNum, IALRMCalculatedMatch>();
        /// <summary>
        /// True from the first ALRM stage's processing until the second stage completes; it is not
        /// serialized, so a restored object starts false.
        /// </summary>
        private bool alrmStage;

        /// <summary>
        /// Not serialized, so subscribers are dropped and must subscribe again after a restore.
        /// </summary>
        [field: NonSerialized] public event EventHandler ALRMStage1CompleteEvent;
        [field: NonSerialized] public event EventHandler ARLMStage2CompleteEvent;

        public RFCalLRX(int maxPorts, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            subSets = new LRXSubSetCollection(maxPorts, commonStruct);
            // The measurement table is sized by the ports available with an external test set, not
            // by maxPorts.
            int numPorts = CommonRFStructures.ChannelComponents.SysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
            this.CreateMeasurementCompletedTable(numPorts);
        }

        protected RFCalLRX(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The keys must match those written in GetObjectData; a missing key makes the restore
            // throw.
            subSets = (LRXSubSetCollection)info.GetValue("LRXSubSets", typeof(LRXSubSetCollection));
            waveGuideKitId = (CalKitConst.LRXWaveGuideKitId)info.GetValue("WaveGuideKitId", typeof(CalKitConst.LRXWaveGuideKitId));
            calculatedMatches = (IDictionary<BandNum, IALRMCalculatedMatch>)info.GetValue("CalculatedMatches", typeof(IDictionary<BandNum, IALRMCalculatedMatch>));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("LRXSubSets", subSets);
            info.AddValue("WaveGuideKitId", waveGuideKitId);
            info.AddValue("CalculatedMatches", calculatedMatches);
        }

        private LRXSubSet CalA
        {
            // The collection entry is cast to the concrete LRXSubSet, so Cal A must be of that
            // type.
            get { return (LRXSubSet)subSets[CalNum.CalA]; }
        }

        #region ILRXCal: Cal A's settings

        /// <summary>
        /// Subscriptions go to Cal A's own events, so only changes made on Cal A raise them.
        /// </summary>
        public event EventHandler NumBandChangedEvent { add { CalA.NumBandChangedEvent += value; } remove { CalA.NumBandChangedEvent -= value; } }
        public event EventHandler BreakPointFreqChangedEvent { add { CalA.BreakPointFreqChangedEvent += value; } remove { CalA.BreakPointFreqChangedEvent -= value; } }
        public event EventHandler Bnd1ReflectionTypeToUseChangedEvent { add { CalA.Bnd1ReflectionTypeToUseChangedEvent += value; } remove { CalA.Bnd1ReflectionTypeToUseChangedEvent -= value; } }
        public event EventHandler Bnd2ReflectionTypeToUseChangedEvent { add { CalA.Bnd2ReflectionTypeToUseChangedEvent += value; } remove { CalA.Bnd2ReflectionTypeToUseChangedEvent -= value; } }
        public event EventHandler ReflectPlaneLocationChangedEvent { add { CalA.ReflectPlaneLocationChangedEvent += value; } remove { CalA.ReflectPlaneLocationChangedEvent -= value; } }

        public short NumBands
        {
            get { return CalA.NumBands; }
            set { CalA.NumBands = value; }
        }

        public ILRXDeviceCollection LRXDevice { get { return CalA.LRXDevice; } }

        public double BreakPointFrequency
        {
            get { return CalA.BreakPointFrequency; }
            set { CalA.BreakPointFrequency = value; }
        }

        public ILRXReflectDeviceCollection ReflectComponent { get { return CalA.ReflectComponent; } }

        public LRXRefPlaneLocation RefPlaneLocation
        {
            get { return CalA.RefPlaneLocation; }
            set { CalA.RefPlaneLocation = value; }
        }

        public LRXReflectionTypeUse Band1ReflectionTypeToUse
        {
            get { return CalA.Band1ReflectionTypeToUse; }
            set { CalA.Band1ReflectionTypeToUse = value; }
        }

        public LRXReflectionTypeUse Band2ReflectionTypeToUse
        {
            get { return CalA.Band2ReflectionTypeToUse; }
            set { CalA.Band2ReflectionTypeToUse = value; }
        }

        /// <summary>The matches the first ALRM stage computed, per band (kept at this level too).</summary>
        public IDictionary<BandNum, IALRMCalculatedMatch> CalculatedMatches
        {
            get { return calculatedMatches; }
            internal set { calculatedMatches = value; }
        }

        public ILRXSubSetCollection LRXSubSetCollections { get { return subSets; } }

        /// <summary>
        /// The reflection type of one band, set in every calibration subset and read from cal A.
        /// </summary>
        public void SetReflectionTypetoUse(BandNum band, LRXReflectionTypeUse reflectionType)
        {
            // Written to every subset so the cal sets agree on each band's reflection type;
            // GetReflectionType reads Cal A only.
            foreach (ILRXSubSet subSet in subSets)
                subSet.SetReflectionTypetoUse(band, reflectionType);
        }

        public LRXReflectionTypeUse GetReflectionType(BandNum band)
        {
            return subSets[CalNum.CalA].GetReflectionType(band);
        }

        public CalKitConst.LRXWaveGuideKitId WaveGuideKitId
        {
            get { return waveGuideKitId; }
            set { waveGuideKitId = value; }
        }

        public ILRXWaveGuideKit WaveGuideParams
        {
            // Looked up from the kit store on every read, so changing WaveGuideKitId switches the
            // kit at once.
            get { return this.KitAccess.LRXWaveGuideKits[this.waveGuideKitId]; }
        }

        public int NumALRMBands { get { return CalA.NumALRMBands; } }

        public override CalMethod CalMethod
        {
            get { return CalMethod.LRX; }
        }

        #endregion

        #region Two-stage ALRM

        /// <summary>
        /// After the first stage's cal: the matches the engine computed for each ALRM band and
        /// each port of Cal A become the calculated matches; the second stage follows.
        /// </summary>
        public void ProcessFirstStageForTwoStageALRM()
        {
            // The stage flag is set first, so IsALRMStage reports true while the matches are
            // filled and when stage-one handlers run.
            alrmStage = true;
            BaseCal cal = CommonRFStructures.BaseCal;
            CalA.CreateCalculatedMatches();
            // The port selection value is read as two digits, each minus one: a value of 12 gives
            // port values 0 and 1.
            int pair = (int)CalA.PortSelection;
            PortNumberEnum[] ports = { (PortNumberEnum)(pair / 10 - 1), (PortNumberEnum)(pair % 10 - 1) };
            foreach (KeyValuePair<BandNum, IALRMCalculatedMatch> band in CalA.CalculatedMatches)
            {
                // Only bands solved as LRM get engine-computed values; the models of other bands
                // are left as they are.
                if (CalA.GetBandCalMethods(band.Key) != CalMethod.LRM)
                    continue;
                foreach (PortNumberEnum port in ports)
                {
                    CalPort calPort = HelperFunctions.ConvertPortNumToCalPort(port);
                    ILoadModel match = band.Value.MatchModels[port];
                    // Each port's match model takes the inductance, length and line impedance the
                    // engine found for that port and band.
                    match.Inductance0 = cal.getIndZALRM(calPort, band.Key);
                    match.Length = cal.getLengthZALRM(calPort, band.Key);
                    match.LineImped = cal.getLINEIMPALRM(calPort, band.Key);
                }
            }
            // The field now refers to the same dictionary as Cal A, not a copy, so later edits to
            // that dictionary show here too.
            calculatedMatches = CalA.CalculatedMatches;
            // The handler is copied to a local first so an unsubscribe between the null check and
            // the call cannot make the call fail.
            EventHandler handler = ALRMStage1CompleteEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>The second stage's cal is complete: the ALRM is over.</summary>
        internal void ProcessCalCompleteForTwoStageALRM()
        {
            alrmStage = false;
            EventHandler handler = ARLMStage2CompleteEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public bool IsALRMStage()
        {
            return alrmStage;
        }

        /// <summary>Edited matches restart the cal.</summary>
        public void SetMatchInfoChanged()
        {
            // Any match edit requests a restart of the calibration.
            CommonRFStructures.SetActionNeeded((ushort)CalActionBitField.ActionFlag.RestartAction);
        }

        #endregion

        #region Cal kit handling

        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            // Twelve kinds: four lines, four matches, open, short, isolation and transmission,
            // each collection sized for numPorts and replacing any earlier table.
            this.MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>();
            foreach (CalMeasurementType type in new CalMeasurementType[] {
                CalMeasurementType.Device1Line, CalMeasurementType.Device2Line,
                CalMeasurementType.Device3Line, CalMeasurementType.Device4Line,
                CalMeasurementType.Device1Match, CalMeasurementType.Device2Match,
                CalMeasurementType.Device3Match, CalMeasurementType.Device4Match,
                CalMeasurementType.Open, CalMeasurementType.Short1,
                CalMeasurementType.Isolation, CalMeasurementType.Transmission })
            {
                this.MeasurementsCompleted.Add(type, new CalMeasurementCollection(type, numPorts));
            }
        }

        /// <summary>
        /// The break point, each line device's length and loss, each match device's load at the
        /// port, and the reflect offsets, of Cal A.
        /// </summary>
        public override void CalKitDataIn(BaseCal cal, CalPort calPort, PortNumberEnum port)
        {
            cal.BreakPoint = CalA.BreakPointFrequency;
            // Devices are walked by index, each cast to LRXDevicesNum, so device numbers are taken
            // to run from 0 to Count - 1.
            for (int i = 0; i < CalA.LRXDevice.Count; i++)
            {
                LRXDevicesNum deviceNum = (LRXDevicesNum)i;
                ILRXDevice device = CalA.LRXDevice[deviceNum];
                if (device.Type == LRXDeviceType.Line)
                {
                    // Line data is common to both ports, so it is sent with CalPort.UNKNOWN.
                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(deviceNum), StdParam.STD_LENGTH, CalPort.UNKNOWN, device.LineModel.Length);
                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(deviceNum), StdParam.STD_LOSS, CalPort.UNKNOWN, device.LineModel.LineLoss);
                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(deviceNum), StdParam.STD_LOSS_FREQ, CalPort.UNKNOWN, device.LineModel.RefFrequency);
                }
                else if (device.Type == LRXDeviceType.Match)
                {
                    // Match data is per port: the model for this port is sent as the load standard
                    // at calPort; devices of any other type send nothing.
                    ILoadModel load = device.MatchModel.Matches[port];
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_LENGTH, calPort, load.Length);
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_CAP, calPort, load.Capacitance);
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_L0, calPort, load.Inductance0);
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_L1, calPort, load.Inductance1);
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_L2, calPort, load.Inductance2);
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_L3, calPort, load.Inductance3);
                    cal.CalKitDataIn(StdType.STD_LOAD, StdParam.STD_IMPED, calPort, load.LineImped);
                }
            }
            // The reflects' offset lengths are sent on every call, after the devices.
            cal.CalKitDataIn(StdType.STD_OPEN, StdParam.STD_LENGTH, calPort, CalA.ReflectComponent.OpenLike.OffsetLength);
            cal.CalKitDataIn(StdType.STD_SHORT, StdParam.STD_LENGTH, calPort, CalA.ReflectComponent.ShortLike.OffsetLength);
        }

        /// <summary>An LRX cal has no per-port connectors.</summary>
        public override void UpdateConnectors(LineType type)
        {
        }

        public override CalType CheckAppropriateCalType()
        {
            return this.CalType;
        }

        public override void SetupMicrostripParameter(BaseCal cal)
        {
            // Five microstrip parameters are sent from MicrostripParams; the waveguide method
            // below sends two from the kit chosen by WaveGuideKitId.
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.EffectiveDielectric, this.MicrostripParams.EffectiveDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.StripWidth, this.MicrostripParams.StripWidth);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.SubstrateDielectric, this.MicrostripParams.SubstrateDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.SubstrateThickness, this.MicrostripParams.SubstrateThickness);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.Impedance, this.MicrostripParams.Impedance);
        }

        public override void SetupWaiveGuideParameter(BaseCal cal)
        {
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.Dieletric, this.WaveGuideParams.Dieletric);
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.CutoffFreq, this.WaveGuideParams.CutOffFreq);
        }

        #endregion
    }
}
