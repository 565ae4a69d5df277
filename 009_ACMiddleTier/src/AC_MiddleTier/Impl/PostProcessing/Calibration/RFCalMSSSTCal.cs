/*
 * Implements the MSSST calibration method: it holds per-port short and match definitions plus
 * waveguide parameters, keeps a table of completed MSSST measurements, and feeds calibration-kit
 * data into a BaseCal engine. A constructed object is ready at once. A deserialized one gets its
 * common structure from AssignInitializationObject, and InitializeFromClone copies or resets its
 * settings and ensures the measurement table exists. SetupCalKit runs the base setup and the
 * sliding load, then a setup chosen by cal type. CalKitDataIn pushes the match and each port's
 * shorts, branching on waveguide versus other line types and on kit versus Custom definitions.
 * Measurements that MSSST does not use throw. After a solve,
 * CheckDisplayedWarningsAndUpdateMessage turns per-port flags into the WarningMessage text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Rendalor.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// This class handles the setup of the CalibrationMSSST class and as well as the implementation of the
    /// MSSST cal method.
    /// </summary>
    [Serializable]
    internal class RFCalMSSSTCal : RFCalBase, IMSSSTCal, ISerializable
    {
        /// <summary>
        /// Per-port MSSST configuration, holding the match and short definitions, that CalKitDataIn
        /// reads and UpdateConnectors, SetToDefault and InitializeFromClone change; CleanUpObjects
        /// sets it to null.
        /// </summary>
        private IMSSSTCalPortCollection portConnectors;
        /// <summary>
        /// Built by CheckDisplayedWarningsAndUpdateMessage and exposed through WarningMessage; it
        /// stays empty until that method finds a flagged port.
        /// </summary>
        private string warningMessage = string.Empty;
        /// <summary>
        /// Source of the dielectric and cut-off values sent by SetupWaiveGuideParameter;
        /// SetToDefault recreates it when it is null.
        /// </summary>
        private IWaveguideModel waveguideParams = null;

        /// <summary>
        /// Construntor for RFCalMSSTCal.
        /// </summary>
        /// <param name="maxPorts">The maximum ports supported</param>
        /// <param name="commonStruct">Reference to common structure</param>
        public RFCalMSSSTCal(int maxPorts, IICommonRFCalParamAccess commonStruct) :
            base(commonStruct)
        {
            // All setup happens in CreateInitObjects, so the port collection, the
            // completed-measurement table and the waveguide parameters exist before any caller
            // uses this cal.
            CreateInitObjects(maxPorts, commonStruct);
        }

        /// <summary>
        /// maxPorts sizes only the port collection; each entry of the completed-measurement table
        /// takes its port count from the system configuration instead.
        /// </summary>
        private void CreateInitObjects(int maxPorts, IICommonRFCalParamAccess commonStruct)
        {

            // The concrete MSSTCalPortCollection is stored through its interface; later methods
            // cast it back to reach AssignCommonStruct, InitializeFromClone and SetToDefault.
            portConnectors = (IMSSSTCalPortCollection)new MSSTCalPortCollection(maxPorts, commonStruct);
            CreateMeasurementCompletedTable();
            // A fresh instance, so SetupWaiveGuideParameter and InitializeFromClone have an object
            // to work on from the start.
            waveguideParams = new WaveGuideParams();
        }

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected RFCalMSSSTCal(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This constructor restores only the port collection and waveguide parameters; it
            // builds no completed-measurement table and takes no common structure, so
            // AssignInitializationObject supplies the structure and InitializeFromClone creates
            // the table while it is null.
            try
            {

                // Entries are matched by name, so names other than the two written by
                // GetObjectData are skipped and entry order does not matter; a missing entry
                // leaves that field null.
                foreach (SerializationEntry sEntry in info)
                {
                    switch (sEntry.Name)
                    {
                        case "PortConnectors":
                            // If a stored value is not of the expected type, the cast throws, the
                            // catch below logs it, and no further entries are read.
                            portConnectors = (IMSSSTCalPortCollection)sEntry.Value;
                            break;
                        case "WaveguideParams":
                            waveguideParams = (IWaveguideModel)sEntry.Value;
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are only logged, not rethrown, so construction completes with whichever
                // fields were restored before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of RFCalMSSSTCal", err);
            }
        }

        /// <summary>
        /// Serialize RFCalMSSSTCal.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data is written first; the two keys below must match the names the
                // deserialization constructor switches on.
                base.GetObjectData(info, context);
                info.AddValue("PortConnectors", portConnectors);
                info.AddValue("WaveguideParams", waveguideParams);
            }
            catch
            {
                // The exception propagates unchanged to the serializer.
                throw;
            }
        }

        /// <summary>
        /// CleanUp for RFMSSSTCal.
        /// </summary>
        internal override void CleanUpObjects()
        {
            try
            {
                // Base cleanup runs before the port collection is dropped; afterwards
                // PortConnectors returns null, and the foreach loops that enumerate it would throw
                // a NullReferenceException.
                base.CleanUpObjects();
                portConnectors = null;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUp() of RFCalMSSST.cs.", err);
            }
        }

        /// <summary>
        /// Assign the common structure to the objects for internal retrieval.
        /// </summary>
        /// <param name="commonStruct">The common structure for retrieval of common method.</param>
        internal void AssignInitializationObject(IICommonRFCalParamAccess commonStruct)
        {
            // This object and its port collection receive the same common structure; the cast
            // assumes PortConnectors holds the concrete MSSTCalPortCollection, as created here or
            // restored by deserialization.
            this.CommonRFStructures = commonStruct;
            ((MSSTCalPortCollection)this.PortConnectors).AssignCommonStruct(commonStruct);
        }

        /// <summary>
        /// Initialize from the clone.
        /// </summary>
        /// <param name="clone">The clone for retrieval of parameters.</param>
        internal void InitializeFromClone(IMSSSTCal clone)
        {
            try
            {
                // A null clone resets everything to defaults instead of copying; in both cases the
                // table check below runs afterwards.
                if (clone != null)
                {
                    ((MSSTCalPortCollection)portConnectors).InitializeFromClone(clone.PortConnectors);
                    ((WaveGuideParams)waveguideParams).InitializeFromClone(clone.WaveguideParams);
                }
                else
                {
                    this.SetToDefault();
                }
                // Ensures every MSSST measurement type has an entry, because a deserialized object
                // arrives without a table.
                this.CheckIfSufficientMeasurementsCompletedItems();
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClonse of MSSSTCal.", err);
            }
        }

        /// <summary>
        /// Unlike CreateMeasurementCompletedTable, this keeps existing entries and whatever they
        /// record, adding only the missing types; only a null table is built from scratch.
        /// </summary>
        private void CheckIfSufficientMeasurementsCompletedItems()
        {
            //Check for MeasurementCompleted.
            if (this.MeasurementsCompleted != null)
            {
                // Fourteen types: ten offset shorts, three disconnect measurements and the match,
                // the same set CreateMeasurementCompletedTable adds.
                foreach (CalMeasurementType calMeasType in new List<CalMeasurementType>
                    {CalMeasurementType.MSSSTOffsetShort1,
                     CalMeasurementType.MSSSTOffsetShort2,
                     CalMeasurementType.MSSSTOffsetShort3,
                     CalMeasurementType.MSSSTOffsetShort4,
                     CalMeasurementType.MSSSTOffsetShort5,
                     CalMeasurementType.MSSSTOffsetShort6,
                     CalMeasurementType.MSSSTOffsetShort7,
                     CalMeasurementType.MSSSTOffsetShort8,
                     CalMeasurementType.MSSSTOffsetShort9,
                     CalMeasurementType.MSSSTOffsetShort10,
                     CalMeasurementType.DisconnectPort1,
                     CalMeasurementType.DisconnectPort2,
                     CalMeasurementType.DisconnectPort3,
                     CalMeasurementType.MSSSTMatch})
                {
                    // An existing key is left untouched, so repeated calls add nothing new and
                    // never hit a duplicate-key error.
                    if (!this.MeasurementsCompleted.ContainsKey(calMeasType))
                    {
                        this.MeasurementsCompleted.Add(calMeasType,
                            new CalMeasurementCollection(calMeasType, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
                    }
                }
            }
            else
            {
                // With no table there is nothing to preserve, so the full table is built.
                CreateMeasurementCompletedTable();
            }

        }


        /// <summary>
        ///  Set the initial value as default values specified in CalKitConst.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                ((MSSTCalPortCollection)portConnectors).SetToDefault();
                // The port collection is always reset; the waveguide parameters are reset in
                // place, or replaced with a new instance when null, for example after
                // deserialization lacked that entry.
                if (waveguideParams != null)
                {
                    ((WaveGuideParams)waveguideParams).SetToDefault();
                }
                else
                {
                    waveguideParams = new WaveGuideParams();
                }
                
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of MSSSTCal.", err);
            }
        }

        #region ICalMethod Members

        /// <summary>
        /// Get the method of cal, in this case MSSSTCal.
        /// </summary>
        public override CalMethod CalMethod
        {
            // Always MSSST, whatever the cal type or state.
            get { return CalMethod.MSSST; }
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureOffsetShort1(PortNumberEnum port)
        {
            // This standard is not part of MSSST, so callers get a plain Exception; MSSST shorts
            // are measured through MeasureMSSSTOffsetShort instead.
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureOffsetShort2(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureOffsetShort3(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureLoad(PortNumberEnum port)
        {
            // Load standards are rejected as well; the MSSST match takes the load's place and is
            // measured with MeasureMSSSTMatch.
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }


        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureLoad2(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureLoad3(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Performs the isolation measurement.
        /// </summary>
        public override void MeasureIsolation(TransmissionPort port)
        {
            // Isolation needs nothing MSSST-specific, so the base measurement is used unchanged.
            base.MeasureIsolation(port);
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureOpen(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureShort(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Measures the transmission, using the reciprocal measurement when allowed.
        /// </summary>
        /// <param name="port">Port to measur</param>
        public override void MeasureTransmission(TransmissionPort port)
        {
            // The reciprocal measurement runs only when the port's UseReciprocal flag is set and
            // ReciprocalAllow accepts the current CalType; if either check fails, the ordinary
            // transmission measurement runs.
            if (TransmissionPorts[port].UseReciprocal && ReciprocalAllow(CalType))
            {
                base.MeasureRecip(port);
            }
            else
            {
                base.MeasureTransmission(port);
            }
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureTransmission2(TransmissionPort port)
        {
            // Only the first transmission measurement is supported; the numbered variants and the
            // line and match device measurements below all throw.
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureTransmission3(TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureTransmission4(TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }


        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice1Line(TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice2Line(TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice3Line(TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice4Line(TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice1Match(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice2Match(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice3Match(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Disabled for MSSST CalMethod.
        /// </summary>
        public override void MeasureDevice4Match(PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for MSSST cal.");
        }

        /// <summary>
        /// Measures the MSSST offset short for the specified port and MSSST short.
        /// </summary>
        /// <param name="port">The port to measure.</param>
        /// <param name="shortNum">The MSSST short standard to measure.</param>
        public override void MeasureMSSSTOffsetShort(PortNumberEnum port, MSSSShortNum shortNum)
        {
            // The base class performs the measurement; shortNum selects which MSSST short the
            // result belongs to.
            base.MeasureMSSSTOffsetShort(port, shortNum);
        }

        /// <summary>
        /// Performs a MSSST Match measurement.
        /// </summary>
        /// <param name="port">The port to measure.</param>
        public override void MeasureMSSSTMatch(PortNumberEnum port)
        {
            base.MeasureMSSSTMatch(port);
        }

        /// <summary>
        /// Create the table.
        /// </summary>
        public override void CreateMeasurementCompletedTable()
        {
            // A new dictionary replaces any existing table, so earlier completion records are
            // discarded; the capacity argument is only an initial size, and the dictionary grows
            // to hold all fourteen entries.
            MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>(12);
            // The loop steps through enum values, adding an entry for every value from
            // MSSSTOffsetShort1 to MSSSTOffsetShort10 inclusive, so it covers the ten shorts as
            // long as those members stay consecutive in the enum.
            for (CalMeasurementType iMeasurement = CalMeasurementType.MSSSTOffsetShort1; iMeasurement <= CalMeasurementType.MSSSTOffsetShort10; iMeasurement++)
            {
                if (!measurementsCompleted.ContainsKey(iMeasurement))
                {
                    MeasurementsCompleted.Add(iMeasurement,
                        new CalMeasurementCollection(iMeasurement, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
                }
            }
            // The match and the three disconnect entries follow, completing the same fourteen
            // types that CheckIfSufficientMeasurementsCompletedItems checks for.
            if (!measurementsCompleted.ContainsKey(CalMeasurementType.MSSSTMatch))
            {
                MeasurementsCompleted.Add(CalMeasurementType.MSSSTMatch,
                    new CalMeasurementCollection(CalMeasurementType.MSSSTMatch, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
            }
            if (!measurementsCompleted.ContainsKey(CalMeasurementType.DisconnectPort1))
            {
                MeasurementsCompleted.Add(CalMeasurementType.DisconnectPort1,
                    new CalMeasurementCollection(CalMeasurementType.DisconnectPort1, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
            }
            if (!measurementsCompleted.ContainsKey(CalMeasurementType.DisconnectPort2))
            {
                MeasurementsCompleted.Add(CalMeasurementType.DisconnectPort2,
                    new CalMeasurementCollection(CalMeasurementType.DisconnectPort2, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
            }
            if (!measurementsCompleted.ContainsKey(CalMeasurementType.DisconnectPort3))
            {
                MeasurementsCompleted.Add(CalMeasurementType.DisconnectPort3,
                    new CalMeasurementCollection(CalMeasurementType.DisconnectPort3, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
            }
        }

        /// <summary>
        /// Clears the measurement complete table.
        /// </summary>
        public override void ClearMeasurementCompletedTable()
        {
            base.ClearMeasurementCompletedTable();
        }
        #endregion

        /// <summary>
        /// Maps a one-based short number to its SSST standard type, from 1 giving SSST1 to 10
        /// giving SSST10; any other value, such as 0 or 11, falls through the switch and returns
        /// the initial SSST1.
        /// </summary>
        private StdType GetMSSSShortStdTypeGivenIndex(uint shortNum)
        {
            StdType shortType = StdType.SSST1;
            switch (shortNum)
            {
                case 1: shortType = StdType.SSST1; break;
                case 2: shortType = StdType.SSST2; break;
                case 3: shortType = StdType.SSST3; break;
                case 4: shortType = StdType.SSST4; break;
                case 5: shortType = StdType.SSST5; break;
                case 6: shortType = StdType.SSST6; break;
                case 7: shortType = StdType.SSST7; break;
                case 8: shortType = StdType.SSST8; break;
                case 9: shortType = StdType.SSST9;break;
                case 10: shortType =StdType.SSST10; break;
                
            }
            return shortType;
        }
        /// <summary>
        /// Inputs the Cal kit information to MSSST cal.
        /// </summary>
        /// <param name="cal">The MSSST cal object.</param>
        /// <param name="calPort">The MSSST cal port.</param>
        /// <param name="port">The MSSST port.</param>
        public override void CalKitDataIn(BaseCal cal, CalPort calPort, PortNumberEnum port)
        {
            //The following are passing in the MSSST cal kit information.
            IMSSSTCalPort _port = portConnectors[port];
            // The loops below read ShortsDefinition by keys 0 through NumberOfShorts-1, so those
            // keys must exist; a count of 0 sends no short data.
            uint numberOfShorts = _port.NumberOfShorts;
            //Load
            if (_port.UseMatch)
            {
                // The match data goes to the same cal port as the shorts; when UseMatch is false,
                // nothing is sent for MSSST_LOAD.
                CalPort loadCalPort = calPort;
                ILoadModel match = _port.MatchInfo.Match;
                // Measured S1P data replaces the model only when the match both has S1P data and
                // is set to use it; otherwise the eight model terms below are sent.
                if (match.IsLoadS1P && match.UseS1PData)
                {
                    cal.SetS1PCharData(StdType.MSSST_LOAD , loadCalPort, match.S1PData);
                }
                else
                {
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.offset_delay, loadCalPort, match.Length);
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.Capacitance, loadCalPort, match.Capacitance);
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.L0, loadCalPort, match.Inductance0);
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.L1, loadCalPort, match.Inductance1);
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.L2, loadCalPort, match.Inductance2);
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.L3, loadCalPort, match.Inductance3);
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.Z0, loadCalPort, match.LineImped);
                    // The match model's Resistance is what fills the offset_loss parameter.
                    cal.CalKitDataIn(StdType.MSSST_LOAD, StdParam.offset_loss, loadCalPort, match.Resistance);
                }
            }

            // Waveguide shorts carry only delay, loss and reference frequency; the other branch
            // also sends the four inductance terms.
            if (base.LineType == LineType.Waveguide)
            {
                for (uint i = 0; i < numberOfShorts; i++)
                {
                    IMSSSTShortConfig shortConfig = _port.ShortsDefinition[i];
                    // Key i holds short i+1; for NumberOfShorts = 3, keys 0, 1 and 2 feed SSST1,
                    // SSST2 and SSST3.
                    StdType shortStdType = GetMSSSShortStdTypeGivenIndex(i+1);
                    double offset = 0;
                    // loss and refFreq start at 0 for each short, so a kit short whose loss model
                    // has no entry for its selection gets 0 for both values.
                    double loss = 0;
                    double refFreq = 0;
                    // Kit shorts take their values from the kit's waveguide parameters; Custom
                    // shorts use the values stored in the short configuration.
                    if (shortConfig.WaveGuideKitId != CalKitConst.SSSTWaveGuideKitId.Custom)
                    {
                        OffsetShortType shortType = shortConfig.ShortSelection;
                        // Short1OffsetLength is kept for the Fixed selection and for any selection
                        // other than Offset and Offset2; Offset switches to Short2OffsetLength and
                        // Offset2 to Short3OffsetLength.
                        offset = shortConfig.WaveGuideParams.Short1OffsetLength;
                        IDictionary<OffsetShortType, IReflectLossModel> lossModels = shortConfig.WaveGuideParams.ShortsLossModel;
                        // The loss model is looked up by the same selection that picks the offset,
                        // and both the null check and the key check must pass before it is read.
                        if (lossModels != null && lossModels.ContainsKey(shortType))
                        {
                            loss = lossModels[shortType].LineLoss;
                            refFreq = lossModels[shortType].RefFrequency;
                        }
                        if (shortType == OffsetShortType.Offset)
                        {
                            offset = shortConfig.WaveGuideParams.Short2OffsetLength;
                        }
                        else if (shortType == OffsetShortType.Offset2)
                        {
                            offset = shortConfig.WaveGuideParams.Short3OffsetLength;
                        }
                    }
                    else
                    {
                        // For a Custom waveguide short, all three values come straight from the
                        // configuration.
                        offset = shortConfig.OtherOffsetLength;
                        loss = shortConfig.LineLoss;
                        refFreq = shortConfig.RefFrequency;
                    }
                    // The same three parameters are sent for kit and Custom shorts, so only their
                    // sources differ.
                    cal.CalKitDataIn(shortStdType, StdParam.offset_delay, calPort, offset);
                    cal.CalKitDataIn(shortStdType, StdParam.RefFreq, calPort, refFreq);
                    cal.CalKitDataIn(shortStdType, StdParam.loss, calPort, loss);
                }
            }
            else
            {
                for (uint i = 0; i < numberOfShorts; i++)
                {
                    IMSSSTShortConfig shortConfig = _port.ShortsDefinition[i];
                    StdType shortStdType = GetMSSSShortStdTypeGivenIndex(i + 1);
                    // Kit connectors supply a short model chosen by the short's selection; a
                    // Custom connector uses the configuration's own offset, loss and reference
                    // frequency with zero inductances.
                    if (shortConfig.Connector.ConnectorType != CalKitConst.SSSTConnectorId.Custom)
                    {
                        ISSSTRefModel connector = shortConfig.Connector.ConnectorInfo;
                        OffsetShortType shortType = shortConfig.ShortSelection;
                        // The Fixed entry is looked up unconditionally, even when the Offset or
                        // Offset2 model then replaces it, and it is kept for any other selection.
                        IShortModel shortModel = connector.ShortsModel[OffsetShortType.Fixed];
                        if (shortType == OffsetShortType.Offset)
                        {
                            shortModel = connector.ShortsModel[OffsetShortType.Offset];
                        }
                        else if (shortType == OffsetShortType.Offset2)
                        {
                            shortModel = connector.ShortsModel[OffsetShortType.Offset2];
                        }
                        // With S1P data, the measured response replaces the model terms; the
                        // offset delay still comes from the configuration's OtherOffsetLength, and
                        // loss and reference frequency are sent as 0.
                        if (shortModel.IsLoadS1P && shortModel.UseS1PData)
                        {
                            cal.SetS1PCharData(shortStdType, calPort, shortModel.S1PData);
                            cal.CalKitDataIn(shortStdType, StdParam.offset_delay, calPort, shortConfig.OtherOffsetLength);
                            cal.CalKitDataIn(shortStdType, StdParam.loss, calPort, 0);
                            cal.CalKitDataIn(shortStdType, StdParam.RefFreq, calPort, 0);
                        }
                        else
                        {
                            // Without S1P data, the delay, the four inductance terms and the
                            // loss-model values all come from the selected short model.
                            cal.CalKitDataIn(shortStdType, StdParam.offset_delay, calPort, shortModel.Length);
                            cal.CalKitDataIn(shortStdType, StdParam.L0, calPort, shortModel.Inductance0);
                            cal.CalKitDataIn(shortStdType, StdParam.L1, calPort, shortModel.Inductance1);
                            cal.CalKitDataIn(shortStdType, StdParam.L2, calPort, shortModel.Inductance2);
                            cal.CalKitDataIn(shortStdType, StdParam.L3, calPort, shortModel.Inductance3);
                            cal.CalKitDataIn(shortStdType, StdParam.loss, calPort, shortModel.LossModel.LineLoss);
                            cal.CalKitDataIn(shortStdType, StdParam.RefFreq, calPort, shortModel.LossModel.RefFrequency);
                        }
                    }
                    else
                    {
                        cal.CalKitDataIn(shortStdType, StdParam.offset_delay, calPort, shortConfig.OtherOffsetLength);
                        // Custom shorts have no inductance model, so L0 to L3 are sent as 0.
                        cal.CalKitDataIn(shortStdType, StdParam.L0, calPort, 0);
                        cal.CalKitDataIn(shortStdType, StdParam.L1, calPort, 0);
                        cal.CalKitDataIn(shortStdType, StdParam.L2, calPort, 0);
                        cal.CalKitDataIn(shortStdType, StdParam.L3, calPort, 0);
                        cal.CalKitDataIn(shortStdType, StdParam.loss, calPort, shortConfig.LineLoss);
                        cal.CalKitDataIn(shortStdType, StdParam.RefFreq, calPort, shortConfig.RefFrequency);
                    }
                }
                
            }
        }

        /// <summary>
        /// Updates the connectors.
        /// </summary>
        /// <param name="type">The type of Transmission line.</param>
        public override void UpdateConnectors(LineType type)
        {
            //This updates the connectors of each short depending on the line type.
            //Waveguide shorts are left unchanged.
            if (type != LineType.Waveguide)
            {
                // Every short of every port is updated; the cast assumes each ShortsDefinition
                // value is the concrete MSSSTShortConfig.
                foreach (IMSSSTCalPort port in PortConnectors)
                {
                    foreach (KeyValuePair<UInt32, IMSSSTShortConfig> mySSSTShort in port.ShortsDefinition)
                    {   
                        ((MSSSTShortConfig)mySSSTShort.Value).UpdateConnectors(type);
                    }
                }
            }
        }

        /// <summary>
        /// Apply the MSSST cal method.
        /// </summary>
        /// <param name="cal">The MSSST cal object.</param>
        public override void SetupCalKit(BaseCal cal)
        {
            // The order is base kit setup, then sliding load, then the extra setup that depends on
            // MainCalType.
            base.SetupCalKit(cal);
            SetSlidingLoad(cal);
            // The switch uses MainCalType, not CalType, and a value not listed gets only the base
            // and sliding-load setup; for example, TOM4 goes to SetupTwoPortTFR and FastSOLT to
            // SetupTwoPortCalKit.
            switch (MainCalType)
            {
                case CalType.TWelveTerm:
                case CalType.OmniCal:
                case CalType.Denormalize:
                case CalType.TAMOmni:
                    SetupOnePortCalKit(cal);
                    break;
                case CalType.TFRBand:
                case CalType.TFRSegment:
                case CalType.TFRFreqSweep:
                case CalType.Recip:
                case CalType.SOLTOmni:
                case CalType.FastSOLT:
                case CalType.TFRRecip:
                case CalType.TFRRecipBand:
                case CalType.TFRRecip3Sweep:
                    SetupTwoPortCalKit(cal);
                    break;
                case CalType.TOM3:
                case CalType.TOM4:
                case CalType.TOM5:
                case CalType.TOM3FreqSwp:
                case CalType.TOM4FreqSwp:
                    SetupTwoPortTFR(cal);
                    break;
                case CalType.SOLT_Two_Line:
                case CalType.SOLT_Four_Line:
                    SetupFullCalCalKit(cal);
                    break;
            }            
        }
        /// <summary>
        /// Checks appropriate CalType.
        /// </summary>
        /// <returns>appropriate CalType</returns>
        public override CalType CheckAppropriateCalType()
        {
            // No adjustment is made; the current CalType is returned as the appropriate one.
            CalType calType = this.CalType;
            return calType;
        }

        /// <summary>
        /// Sets up the calkit parameters for Microstrip line
        /// </summary>
        /// <param name="cal">BaseCal instance</param>
        public override void SetupMicrostripParameter(BaseCal cal)
        {
            // Values come from the inherited MicrostripParams, with one CalKitDataIn call per
            // microstrip line parameter.
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.EEf, this.MicrostripParams.EffectiveDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.w, this.MicrostripParams.StripWidth);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.Ere, this.MicrostripParams.SubstrateDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.H, this.MicrostripParams.SubstrateThickness);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.Z0, this.MicrostripParams.Impedance);
        }

        /// <summary>
        /// Sets up the calkit parameters for waveguide.
        /// </summary>
        /// <param name="cal">The Base Cal object.</param>
        public override void SetupWaiveGuideParameter(BaseCal cal)
        {
            // Reads waveguideParams through WaveguideParams, so the values sent are those restored
            // by deserialization, copied from a clone or reset by SetToDefault.
            cal.CalKitDataIn(LineType.Waveguide, LineTypeParameters.Epsilon_R, this.WaveguideParams.Dielectric);
            cal.CalKitDataIn(LineType.Waveguide, LineTypeParameters.FCF, this.WaveguideParams.CutOffFrequency);
        }
        
        /// <summary>
        /// get appropriate number of points : in some cases, measurement point number is forced to 51
        /// then use it
        /// </summary>
        /// <returns>appropriate number of points</returns>
        private int GetAppropriateNumPoints()
        {
            // The channel's calibrator decides the point count, and this returns whatever it
            // reports.
            return this.Calibrator.GetAppropriateNumPoints();
        }
        

        private RFCalibrator Calibrator
        {
            // The cast assumes the channel's TrCalibrator is an RFCalibrator.
            get { return (RFCalibrator)this.ChannelComponents.TrCalibrator; }
        }

        /// <summary>
        /// call data in
        /// </summary>
        /// <param name="type">calibration measurement type</param>
        /// <param name="calPort">calPort</param>
        internal void CalDataIn(CalMeasurementType type, CalPort calPort)
        {
            
        }

        /// <summary>
        /// Initalize the MSSST base cal object for a given method.
        /// </summary>
        /// <param name="method">The given MSSST method.</param>
        private void InitializeBaseCal(CalMethod method)
        {
            ((CommonRFCalParamAccess)this.CommonRFStructures).InitializeBaseCal(method);
        }

        #region IMSSSTCal Members
        /// <summary>
        /// Gets the Port Connetors.
        /// </summary>
        public IMSSSTCalPortCollection PortConnectors
        {
            // Returns the collection itself, not a copy, so changes callers make to its ports
            // reach CalKitDataIn; it is null after CleanUpObjects.
            get { return this.portConnectors; }
        }
        /// <summary>
        /// Gets the Waveguide parameters.
        /// </summary>
        public IWaveguideModel WaveguideParams
        {
            get { return waveguideParams;}
        }
        /// <summary>
        /// Clear out the displayed warnings.
        /// </summary>
        public void ClearDisplayedWarnings()
        {
            // Only the per-port display flags are cleared; WarningMessage keeps its text until
            // CheckDisplayedWarningsAndUpdateMessage runs again.
            foreach (IMSSSTCalPort myPort in this.PortConnectors)
            {
                myPort.ClearDisplayConditions();
            }

        }

        /// <summary>
        /// Converts from PortNumberEnum to string port number (1 to 4).
        /// </summary>
        /// <param name="p">The appropriate port.</param>
        /// <returns>The port: 1,2,3,or 4.</returns>
        private string ConvertPortEnum(PortNumberEnum p)
        {
            // Each known port yields its number with a leading space and a trailing comma (PORT_3
            // gives " 3,"), so results can be concatenated into a list; any other port gives an
            // empty string.
            string portNum = string.Empty;
            switch (p)
            {
                case PortNumberEnum.PORT_1:
                    portNum = " 1,";
                    break;
                case PortNumberEnum.PORT_2:
                    portNum = " 2,";
                    break;
                case PortNumberEnum.PORT_3:
                    portNum = " 3,";
                    break;
                case PortNumberEnum.PORT_4:
                    portNum = " 4,";
                    break;
                default:
                    portNum = string.Empty;
                    break;
            }
            return portNum;
        }

        /// <summary>
        /// Checks the displayed warnings and updates the message properytehat can be used by the UI.
        /// </summary>
        internal void CheckDisplayedWarningsAndUpdateMessage()
        {
            try
            {
                StringBuilder lsqFailPortList = new StringBuilder();
                StringBuilder condFailPortList = new StringBuilder();
                StringBuilder msg = new StringBuilder("");
                // The two checks are independent, so one port can appear in both lists.
                foreach (IMSSSTCalPort myPort in PortConnectors)
                {
                    if (myPort.DisplayLSQNotGood)
                    {
                        lsqFailPortList.Append(ConvertPortEnum(myPort.PortID));
                    }
                    if (myPort.DisplayCalConditionsIsLarge)
                    {
                        condFailPortList.Append(ConvertPortEnum(myPort.PortID));
                    }
                }

                string lsqList = lsqFailPortList.ToString();
                {
                    string port = string.Empty;
                    if (!lsqList.Equals(string.Empty))
                    {
                        // Drops the trailing comma; for example, ports 1 and 3 give " 1, 3," and
                        // then " 1, 3", whose remaining comma selects "port(s)", while a lone port
                        // 2 gives "port 2".
                        lsqList = lsqList.Remove(lsqList.Length - 1);
                        port = "port";
                        if (lsqList.Contains(","))
                        {
                            port = "port(s)";
                        }
                        // AppendLine ends each sentence with a newline, so when both kinds of
                        // warning occur the message has two lines.
                        msg.AppendLine("The calibration solution could not be found for " + port + lsqList + ". Error coefficients will be populated with default values.");
                    }

                    string condList = condFailPortList.ToString();
                    if (!condList.Equals(string.Empty))
                    {
                        // The same comma trimming and singular-or-plural choice as for the LSQ
                        // list.
                        condList = condList.Remove(condList.Length - 1);
                        port = "port";
                        if (condList.Contains(","))
                        {
                            port = "port(s)";
                        }
                        msg.AppendLine("The calibration condition number for " + port + condList +
                            " was large.  The calibration may be highly sensitive.");
                    }

                    // An empty builder clears the message, so a clean pass removes warnings from
                    // an earlier run; ports other than 1 to 4 add nothing to either list, so flags
                    // on such ports alone leave the message empty.
                    if (msg.Length > 0)
                    {
                        warningMessage = msg.ToString();
                    }
                    else
                    {
                        warningMessage = string.Empty;
                    }
                }

            }
            catch (Exception err)
            {
                // When an exception is caught here, warningMessage keeps its previous value.
                MtELWrapper.WriteErrorToEventLog("Exception caught in CheckDisplayedWarningsAndUpdateMessage of RFCAlMSSSTCal.", err);
            }
        }

        /// <summary>
        /// Gets the warning message.
        /// </summary>
        public String WarningMessage
        {
            // Holds the result of the last CheckDisplayedWarningsAndUpdateMessage call that
            // completed without an exception.
            get {  return this.warningMessage;}
        }
        #endregion

        /// <summary>
        /// The table is sized by this cal itself, whatever port count is passed.
        /// </summary>
        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            // numPorts is ignored; each entry's port count comes from the system configuration, as
            // in the parameterless overload.
            CreateMeasurementCompletedTable();
        }
    }
}
