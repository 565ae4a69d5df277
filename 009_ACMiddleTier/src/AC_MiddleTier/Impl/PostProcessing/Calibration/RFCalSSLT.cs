/*
 * Holds the per-port and waveguide settings for a calibration with two offset shorts and a load,
 * and feeds them into a BaseCal engine. The constructor builds the port collection and an empty
 * measurement-completed table. The cal engine then calls CalKitDataIn once per port, and it calls
 * SetupMicrostripParameter or SetupWaiveGuideParameter for the line-level values. LineType decides
 * the source of the standards: a waveguide line reads every port's values from one kit looked up
 * by WaveGuideKitId, and any other line reads each port's connector model. The load parameters go
 * through the static helper in RFCalSolX, so both cal types send loads the same way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Short-short-load-thru calibration parameters: two offset shorts and a load per port, the
    /// SSST sibling with a load in place of the third short. The cal kit data of each port's
    /// connector (or of the selected waveguide kit) is handed to the cal engine.
    /// </summary>
    [Serializable]
    internal class RFCalSSLT : RFCalBase, ISSLTCal
    {
        /// <summary>
        /// Per-port connector and load choice; the constructor sizes it with maxPorts, and the
        /// waveguide branch of CalKitDataIn never reads it.
        /// </summary>
        private SSLTCalPortCollection portConnectors;
        /// <summary>
        /// Selects the waveguide kit that WaveGuideParams resolves; it only matters when LineType
        /// is WaveGuide.
        /// </summary>
        private CalKitConst.SSLTWaveGuideKitId waveGuideKitId;

        public RFCalSSLT(int maxPorts, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            this.portConnectors = new SSLTCalPortCollection(maxPorts, commonStruct);
            // The measurement table is sized from the configured port count including an external
            // test set, which need not equal maxPorts, so the two collections can have different
            // lengths.
            int numPorts = CommonRFStructures.ChannelComponents.SysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
            this.CreateMeasurementCompletedTable(numPorts);
            this.ResponseCalType = ResponseCalType.Basic;
        }

        protected RFCalSSLT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key names must match those written in GetObjectData, or deserialization fails to
            // find the value.
            this.portConnectors = (SSLTCalPortCollection)info.GetValue("PortConnectors", typeof(SSLTCalPortCollection));
            this.waveGuideKitId = (CalKitConst.SSLTWaveGuideKitId)info.GetValue("WaveGuideKitId", typeof(CalKitConst.SSLTWaveGuideKitId));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base state is written first, matching the base deserialization constructor,
            // which runs before the fields below are read.
            base.GetObjectData(info, context);
            info.AddValue("PortConnectors", this.portConnectors);
            info.AddValue("WaveGuideKitId", this.waveGuideKitId);
        }

        internal override void CleanUpObjects()
        {
            base.CleanUpObjects();
            // After this, PortConnectors returns null, so the connector branch of CalKitDataIn
            // cannot run on this instance again.
            this.portConnectors = null;
        }

        public SSLTCalPortCollection PortConnectors
        {
            get { return this.portConnectors; }
        }

        ISSLTCalPortCollection ISSLTCal.PortConnectors
        {
            get { return this.portConnectors; }
        }

        public CalKitConst.SSLTWaveGuideKitId WaveGuideKitId
        {
            get { return this.waveGuideKitId; }
            set { this.waveGuideKitId = value; }
        }

        public ISSLTWaveGuideKit WaveGuideParams
        {
            // The kit is looked up again on every access, so a new WaveGuideKitId takes effect on
            // the next call, with no caching.
            get { return this.KitAccess.SSLTWaveGuideKits[this.WaveGuideKitId]; }
        }

        public override CalMethod CalMethod
        {
            get { return CalMethod.SSLT; }
        }

        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            // The table is replaced rather than cleared, so every completion state recorded before
            // the call is lost; it holds one collection per listed type, each sized to numPorts.
            this.MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>();
            foreach (CalMeasurementType type in new CalMeasurementType[] {
                CalMeasurementType.OffsetShort1, CalMeasurementType.OffsetShort2,
                CalMeasurementType.Load, CalMeasurementType.Load2, CalMeasurementType.Load3,
                CalMeasurementType.SlidingLoad1, CalMeasurementType.SlidingLoad2, CalMeasurementType.SlidingLoad3,
                CalMeasurementType.SlidingLoad4, CalMeasurementType.SlidingLoad5, CalMeasurementType.SlidingLoad6,
                CalMeasurementType.Isolation, CalMeasurementType.Transmission })
            {
                this.MeasurementsCompleted.Add(type, new CalMeasurementCollection(type, numPorts));
            }
        }

        /// <summary>
        /// The two offset shorts and the port's load model (the selected load of the connector,
        /// or the waveguide kit's shorts and load).
        /// </summary>
        public override void CalKitDataIn(BaseCal cal, CalPort calPort, PortNumberEnum port)
        {
            // Waveguide ports all take the same kit values, and the early return keeps the
            // per-port connector lookup from running.
            if (this.LineType == LineType.WaveGuide)
            {
                cal.CalKitDataIn(StdType.OffsetShort1, StdParam.OffsetShortLength, calPort, WaveGuideParams.Short1OffsetLength);
                cal.CalKitDataIn(StdType.OffsetShort2, StdParam.OffsetShortLength, calPort, WaveGuideParams.Short2OffsetLength);
                cal.CalKitDataIn(StdType.Load, StdParam.Resistance, calPort, WaveGuideParams.LoadModel.Resistance);
                cal.CalKitDataIn(StdType.Load, StdParam.SlidingLoadCutoff, calPort, WaveGuideParams.SlidingLoadMinFreq);
                return;
            }
            ISSLTCalPort calPortConn = this.PortConnectors[port];
            ISSLTRefModel connectorRef = calPortConn.Connector.ConnectorInfo;
            StdType[] shorts = { StdType.OffsetShort1, StdType.OffsetShort2 };
            CalMeasurementType[] shortMeas = { CalMeasurementType.OffsetShort1, CalMeasurementType.OffsetShort2 };
            // Index i pairs shorts[i], shortMeas[i] and ShortsModel[i], so entry 0 of each array
            // describes OffsetShort1 and entry 1 describes OffsetShort2.
            for (int i = 0; i < shorts.Length; i++)
            {
                // A short with measured one-port data is given to the engine as characterization
                // data for its measurement type, and its length and inductance terms are skipped.
                if (connectorRef.ShortsModel[i].UseS1PData)
                {
                    cal.SetS1PCharData(shortMeas[i], calPort, connectorRef.ShortsModel[i].S1PData);
                    continue;
                }
                cal.CalKitDataIn(shorts[i], StdParam.OffsetShortLength, calPort, connectorRef.ShortsModel[i].Length);
                cal.CalKitDataIn(shorts[i], StdParam.OffsetShortInductance0, calPort, connectorRef.ShortsModel[i].Inductance0);
                cal.CalKitDataIn(shorts[i], StdParam.OffsetShortInductance1, calPort, connectorRef.ShortsModel[i].Inductance1);
                cal.CalKitDataIn(shorts[i], StdParam.OffsetShortInductance2, calPort, connectorRef.ShortsModel[i].Inductance2);
                cal.CalKitDataIn(shorts[i], StdParam.OffsetShortInductance3, calPort, connectorRef.ShortsModel[i].Inductance3);
            }
            // Only LoadSelection.Load2 picks the second load model; every other selection falls
            // back to LoadModel1.
            ILoadModel load = calPortConn.LoadSelection == LoadSelection.Load2 ? connectorRef.LoadModel2 : connectorRef.LoadModel1;
            RFCalSolX.LoadModelDataIn(cal, calPort, load);
            // The sliding-load cutoff is sent after the load model, and it always comes from the
            // connector, whichever load was selected.
            cal.CalKitDataIn(StdType.Load, StdParam.SlidingLoadCutoff, calPort, connectorRef.SlidingLoadMinFreq);
        }

        /// <summary>
        /// Coax and microstrip connectors are kept per port; a line type change keeps the
        /// connectors of the ports (their kit ids carry the line type).
        /// </summary>
        public override void UpdateConnectors(LineType type)
        {
        }

        public override CalType CheckAppropriateCalType()
        {
            // SSLT does no cal-type adjustment, so the current CalType is returned unchanged.
            return this.CalType;
        }

        public override void SetupMicrostripParameter(BaseCal cal)
        {
            // Each microstrip substrate value goes to the engine as a line-type parameter, not as
            // a per-port standard.
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.EffectiveDielectric, this.MicrostripParams.EffectiveDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.StripWidth, this.MicrostripParams.StripWidth);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.SubstrateDielectric, this.MicrostripParams.SubstrateDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.SubstrateThickness, this.MicrostripParams.SubstrateThickness);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.Impedance, this.MicrostripParams.Impedance);
        }

        public override void SetupWaiveGuideParameter(BaseCal cal)
        {
            // Only the dielectric and cutoff frequency of the selected waveguide kit are passed as
            // line-level parameters.
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.Dieletric, this.WaveGuideParams.Dieletric);
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.CutoffFreq, this.WaveGuideParams.CutOffFreq);
        }
    }
}
