using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using MtELWrapper = AC_MiddleTier.Impl.MtELWrapper;

using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// This class is a base class that will be derived from to create a Core Cal class. 
    /// This class will include all "to be abstracted" methods for all measurment types based
    /// on the <paramref cref=" CalMeasurementType"/> not including "Load". No specific port
    /// information is being saved here.
    /// </summary>
    [Serializable]
    internal class RFCalSSST : RFCalBase, ISSSTCal
    {
        #region Private Member Variables

        /// <summary>
        /// Per-port connector state, created for maxPorts ports and serialized under the
        /// "PortConnectors" key.
        /// </summary>
        private ISSSTCalPortCollection portConnectors;
        /// <summary>
        /// Waveguide kit used for every port; it selects the entry read by WaveGuideParams and
        /// starts at S21 until a caller sets another.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId waveGuideKitId
            = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId.S21;
        /// <summary>
        /// Last coax connector chosen for each port, indexed by port position, so switching back
        /// from microstrip restores it.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId[] coaxConnectorId;
        /// <summary>
        /// Last microstrip connector chosen for each port, indexed by port position, so switching
        /// back from coax restores it.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId[] microstripConnectorId;
        #endregion //Private Member Variables

        #region Constructors and Destructors

        /// <summary>
        /// maxPorts sizes the connector collection and the remembered coax and microstrip connector
        /// arrays.
        /// </summary>
        public RFCalSSST(int maxPorts, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            // The port collection is built before CreateInitObjects runs, so it exists once
            // construction ends.
            this.PortConnectors = new SSSTCalPortCollection(maxPorts, commonStruct);
            this.CreateInitObjects(maxPorts);
        }//end of constructor

        /// <summary>
        /// Sets the completed-measurement table, the response cal type and the default connector
        /// per port.
        /// </summary>
        private void CreateInitObjects(int maxPorts)
        {
            // The completed-measurement table is sized from the configured port count including an
            // external test set, not from maxPorts, so the two sizes can differ.
            int numPorts = CommonRFStructures.ChannelComponents.SysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
            this.CreateMeasurementCompletedTable(numPorts);
            this.ResponseCalType = AC_MiddleTierPublic.MTEnum.ResponseCalType.Basic;

            // Both arrays are indexed by port position in UpdateConnectors, so their length must
            // match the number of ports in PortConnectors.
            this.coaxConnectorId = new CalKitConst.SSSTConnectorId[maxPorts];
            this.microstripConnectorId = new CalKitConst.SSSTConnectorId[maxPorts];
            for (int ctr = 0; ctr < maxPorts; ctr++)
            {
                // Every port starts with a coax default and a microstrip default, so the first
                // line-type switch always has a connector to restore.
                this.coaxConnectorId[ctr] = CalKitConst.SSSTConnectorId.L3_5_M_2P4_5;
                this.microstripConnectorId[ctr] = CalKitConst.SSSTConnectorId.W_1;
            }            
        }

        /// <summary>
        /// Deserialization constructor; the keys read here must match the keys written in
        /// GetObjectData.
        /// </summary>
        protected RFCalSSST(SerializationInfo info, StreamingContext context)
            : base( info,  context)
        {
            try
            {
                // The base constructor has already restored the base state before these fields are
                // read.
                this.portConnectors = (ISSSTCalPortCollection)info.GetValue("PortConnectors", typeof(ISSSTCalPortCollection));
                this.waveGuideKitId = (CalKitConst.SSSTWaveGuideKitId)info.GetValue("WaveGuideKitId", typeof(CalKitConst.SSSTWaveGuideKitId));
                this.coaxConnectorId = (CalKitConst.SSSTConnectorId[])info.GetValue("CoaxConnector", typeof(CalKitConst.SSSTConnectorId[]));
                this.microstripConnectorId = (CalKitConst.SSSTConnectorId[])info.GetValue("MicrostripConnector", typeof(CalKitConst.SSSTConnectorId[]));
            }//end of try
            catch
            {
                throw;
            }//end of catch all
        }//end of serialize Constructor

        #endregion //Constructors and Destructors

        #region Overloaded & Virtual Methods

        /// <summary>
        /// Writes the base state first, then the four fields this class adds, under the same keys
        /// the deserialization constructor reads.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("PortConnectors", this.portConnectors);
                info.AddValue("WaveGuideKitId", this.waveGuideKitId);
                info.AddValue("CoaxConnector", this.coaxConnectorId);
                info.AddValue("MicrostripConnector", this.microstripConnectorId);
            }//end of try
            catch
            {
                throw;
            }//end of catch
        }//end of GetObjectData

        /// <summary>
        /// Releases the references held by this class after the base cleanup; exceptions are logged
        /// and not rethrown.
        /// </summary>
        internal override void CleanUpObjects()
        {
            try
            {
                base.CleanUpObjects();
                // After cleanup, PortConnectors and the connector arrays are null, so
                // UpdateConnectors and CalKitDataIn can no longer be used on this object.
                this.portConnectors = null;
                this.coaxConnectorId = null;
                this.microstripConnectorId = null;
            }//end of try
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUp() of RFCalAC.cs.", ex);
            }//end of general exceptions
        }//end of cleanup
        #endregion //Overloaded & Virtual Methods

        #region Public Properties

        public ISSSTCalPortCollection PortConnectors
        {
            get { return this.portConnectors; }
            set { this.portConnectors = value; }
        }//end of Connectors

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId WaveGuideKitId
        {
            get { return this.waveGuideKitId; }
            set { this.waveGuideKitId = value; }
        }//end of WaveGuideKitId

        /// <summary>
        /// Looked up from the kit table on every read, so a change to WaveGuideKitId takes effect
        /// at once.
        /// </summary>
        public ISSSTWaveGuideKit WaveGuideParams
        {
            get { return this.KitAccess.SSSTWaveGuideKits[this.WaveGuideKitId]; }
        }//end of WaveGuideParams

        public override AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get
            {
                return CalMethod.SSST;
            }
        }

        /// <summary>
        /// Get the line type.
        /// </summary>
        /// <value>The line type.</value>
        public override AC_MiddleTierPublic.MTEnum.LineType LineType
        {
            get { return base.LineType; } //get the line type.
            // The assigned value is stored in the base; the setter then runs UpdateConnectors
            // with the new line type.
            set { base.LineType = value; this.UpdateConnectors(this.LineType); }//set the line type.
        }//end of LineType
        #endregion //Public Properties

        #region Public Methods
        /// <summary>
        /// Measure the offset short 1. 
        /// </summary>
        /// <param name="port">Port connection associate to measurement.</param>
        /// 
        /// <exception>
        /// <paramref cref="InvalidLoadException">In the case when the port
        /// does not have a load connection established.</paramref>
        /// <paramref cref="CalMeasurementFailedException">In the event that
        /// the notification that the measurement completed is returned
        /// with CalPointFail = 1.</paramref>
        /// </exception>
        public override void MeasureOffsetShort1(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            // The SSST method measures three offset shorts per port; shorts 2 and 3 go through the
            // same base path.
            base.MeasureOffsetShort1(port);
        }//end of Measure Offset Short 1
        /// <summary>
        /// Measure the offset short 2.
        /// </summary>
        /// <param name="port">Port connection associate to measurement.</param>
        /// <Exceptions>
        /// <paramref cref="InvalidLoadException">In the case when the port
        /// does not have a load connection established.</paramref>
        /// <paramref cref="CalMeasurementFailedException">In the event that
        /// the notification that the measurement completed is returned
        /// with CalPointFail = 1.</paramref>
        /// </Exceptions>
        public override void MeasureOffsetShort2(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            //Measure just like Offset Short 1.
            base.MeasureOffsetShort2(port);
        }//end of MeasureOffsetShort2

        /// <summary>
        /// Measure the offset short 3.
        /// </summary>
        /// <param name="port">Port connection associate to measurement.</param>
        /// <Exceptions>
        /// <paramref cref="InvalidLoadException">In the case when the port
        /// does not have a load connection established.</paramref>
        /// <paramref cref="CalMeasurementFailedException">In the event that
        /// the notification that the measurement completed is returned
        /// with CalPointFail = 1.</paramref>
        /// </Exceptions>
        public override void MeasureOffsetShort3(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            //Measure just like Offset Short 1.
            base.MeasureOffsetShort3(port);
        }

        //Not available in SSST Method
        /// <summary>
        /// Measure the Load.
        /// </summary>
        /// <param name="port">Port Id: 1 or greater.</param>
        public override void MeasureLoad(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            // The SSST method has no load, open, short, extra transmission, device line or device
            // match steps, so each of those overrides throws.
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureLoad
        //Not available in SSST Method
        /// <summary>
        /// Measure the Load2.
        /// </summary>
        /// <param name="port">port number to measure.</param>
        public override void MeasureLoad2(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureLoad2
        //Not available in SSST Method
        /// <summary>
        /// Measure Load3.
        /// </summary>
        /// <param name="port">Port number.</param>
        public override void MeasureLoad3(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureLoad3

        /// <summary>
        /// Measure the isolation.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        /// <exception cref="CalMeasurementFailedException">In the event that
        /// the notification that the measurement completed is returned
        /// with CalPointFail = 1.</exception>
        /// 
        public override void MeasureIsolation(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            base.MeasureIsolation(port);
        }//end of MeasureIsolation
        //Not available in SSST Method
        /// <summary>
        /// Measure the open.
        /// </summary>
        /// <param name="port">Port Number: 1 or greater.</param>
        public override void MeasureOpen(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureOpen
        //Not available in SSST Method
        /// <summary>
        /// Measure the short.
        /// </summary>
        /// <param name="port">Port Number: 1 or greater.</param>
        public override void MeasureShort(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureShort

        /// <summary>
        /// Measure the transmission.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        /// <exception cref="CalMeasurementFailedException">In the event that
        /// the notification that the measurement completed is returned
        /// with CalPointFail = 1.</exception>
        public override void MeasureTransmission(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            // The reciprocal measurement is used only when the port asks for it and the current
            // cal type allows it; otherwise the normal transmission measurement runs.
            if (this.TransmissionPorts[port].UseReciprocal &&
                this.ReciprocalAllow(this.CalType))
            {
                base.MeasureRecip(port);
            }//end of if
            else
            {
                base.MeasureTransmission(port);
            }//end of else
        }//end of MeasureTransmission

        //Not available in SSST Method
        /// <summary>
        /// Measure the Transmission2.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureTransmission2(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureTransmission2
        //Not available in SSST Method
        /// <summary>
        /// Measure the Transmission3.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureTransmission3(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureTransmission3
        //Not available in SSST Method
        /// <summary>
        /// Measure the Transmission4.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureTransmission4(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("The method or operation is not implemented for SSST cal.");
        }//end of MeasureTransmission4

        //Not available in SSST Method
        /// <summary>
        /// Measure the Device 1 Line.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureDevice1Line(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("MeasureDevice1Line is not available in SSST cal.");
        }//end of MeasureDevice1Line
        //Not available in SSST Method
        /// <summary>
        /// Measure the Device 2 Line.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureDevice2Line(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("MeasureDevice2Line is not available in SSST cal.");
        }//end of MeasureDevice2Line
        //Not available in SSST Method
        /// <summary>
        /// Measure the Device 3 Line.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureDevice3Line(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("MeasureDevice3Line is not available in SSST cal.");
        }//end of MeasureDevice3Line
        //Not available in SSST Method
        /// <summary>
        /// Measure the Device 4 Line.
        /// </summary>
        /// <param name="port">The Transmission port of interest.</param>
        public override void MeasureDevice4Line(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            throw new Exception("MeasureDevice4Line is not available in SSST cal.");
        }//end of MeasureDevice4Line

        //Not available in SSST Method
        /// <summary>
        /// Measure Device 1 to a match.
        /// </summary>
        /// <param name="port">the port to the CT.</param>
        public override void MeasureDevice1Match(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("MeasureDevice1Match is not available in SSST cal.");
        }//end of Device1Match

        //Not available in SSST Method
        /// <summary>
        /// Measure Device 2 to a match.
        /// </summary>
        /// <param name="port">the port to the CT.</param>
        public override void MeasureDevice2Match(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("MeasureDevice2Match is not available in SSST cal.");
        }//end of Device2Match

        //Not available in SSST Method
        /// <summary>
        /// Measure Device 3 to a match.
        /// </summary>
        /// <param name="port">the port to the CT.</param>
        public override void MeasureDevice3Match(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("MeasureDevice3Match is not available in SSST cal.");
        }//end of Device3Match

        //Not available in SSST Method
        /// <summary>
        /// Measure Device 4 to a match.
        /// </summary>
        /// <param name="port">the port to the CT.</param>
        public override void MeasureDevice4Match(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            throw new Exception("MeasureDevice4Match is not available in SSST cal.");
        }//end of Device4Match

        /// <summary>
        /// Create the measurement completed table.
        /// </summary>
        /// <param name="numPorts">Number of ports to Create.</param>
        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            // The table also holds entries for Transmission2 to 4, Device1Line and Load to Load3,
            // which this class does not measure, so lookups by those types still find a
            // collection.
            this.MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>(10);
            this.MeasurementsCompleted.Add(CalMeasurementType.OffsetShort1,
                new CalMeasurementCollection(CalMeasurementType.OffsetShort1, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.OffsetShort2,
                new CalMeasurementCollection(CalMeasurementType.OffsetShort2, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.OffsetShort3,
                new CalMeasurementCollection(CalMeasurementType.OffsetShort3, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Isolation,
                new CalMeasurementCollection(CalMeasurementType.Isolation, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Transmission,
                new CalMeasurementCollection(CalMeasurementType.Transmission, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Transmission2,
                new CalMeasurementCollection(CalMeasurementType.Transmission2, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Transmission3,
                new CalMeasurementCollection(CalMeasurementType.Transmission3, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Transmission4,
                new CalMeasurementCollection(CalMeasurementType.Transmission4, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Device1Line,
                new CalMeasurementCollection(CalMeasurementType.Device1Line, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Load,
                new CalMeasurementCollection(CalMeasurementType.Load, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Load2,
                new CalMeasurementCollection(CalMeasurementType.Load2, numPorts));
            this.MeasurementsCompleted.Add(CalMeasurementType.Load3,
                new CalMeasurementCollection(CalMeasurementType.Load3, numPorts));
        }//EOM CreateMeasurementCompletedTable

        #endregion //Public Methods

        #region Cal Kit Handling Methods
        /// <summary>
        /// Cal Kit Data for the Analytic Signal Generator (ASG).
        /// </summary>
        /// <param name="cal">The cal object to save it to!</param>
        /// <param name="calPort">The port to store it on.</param>
        /// <param name="port">The physical port in reality.</param>
        public override void CalKitDataIn(Rendalor.Calibration.BaseCal cal, AC_MiddleTierPublic.MTEnum.CalPort calPort,
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            // Read before the line-type check, so the port must have a connector even when the
            // line type is waveguide.
            AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel connectorRef = this.PortConnectors[port].Connector.ConnectorInfo;
            // Waveguide ports take only the three offset lengths from the selected waveguide kit;
            // connector short models and inductances are not used.
            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.WaveGuide)
            {
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort1,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortLength,
                    calPort, WaveGuideParams.Short1OffsetLength);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort2,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortLength,
                    calPort, WaveGuideParams.Short2OffsetLength);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort3,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortLength,
                    calPort, WaveGuideParams.Short3OffsetLength);
                return;
            }//end of if Wave Guide
            //Offset Short 1
            if (connectorRef.ShortsModel[0].UseS1PData)
            {
                // Measured one-port data replaces the model, so neither length nor inductances are
                // sent for this short.
                cal.SetS1PCharData(CalMeasurementType.OffsetShort1, calPort,
                    connectorRef.ShortsModel[0].S1PData);
            }
            else
            {
                // The short model is sent as an offset length plus four inductance terms,
                // Inductance0 to Inductance3.
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort1,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortLength,
                    calPort, connectorRef.ShortsModel[0].Length);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort1,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance0,
                    calPort, connectorRef.ShortsModel[0].Inductance0);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort1,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance1,
                    calPort, connectorRef.ShortsModel[0].Inductance1);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort1,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance2,
                    calPort, connectorRef.ShortsModel[0].Inductance2);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort1,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance3,
                    calPort, connectorRef.ShortsModel[0].Inductance3);
            }//end of if NOT used measurements from an S1P file.
            //Offset Short 2
            if (connectorRef.ShortsModel[1].UseS1PData)
            {
                cal.SetS1PCharData(CalMeasurementType.OffsetShort2, calPort,
                    connectorRef.ShortsModel[1].S1PData);
            }
            else
            {
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort2,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortLength,
                    calPort, connectorRef.ShortsModel[1].Length);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort2,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance0,
                    calPort, connectorRef.ShortsModel[1].Inductance0);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort2,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance1,
                    calPort, connectorRef.ShortsModel[1].Inductance1);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort2,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance2,
                    calPort, connectorRef.ShortsModel[1].Inductance2);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort2,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance3,
                    calPort, connectorRef.ShortsModel[1].Inductance3);
            }//end of if NOT used measurements from an S1P file.
            //Offset Short 3
            if (connectorRef.ShortsModel[2].UseS1PData)
            {
                cal.SetS1PCharData(CalMeasurementType.OffsetShort3, calPort,
                    connectorRef.ShortsModel[2].S1PData);
            }//end of if use measurements from an S1P file.
            else
            {
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort3,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortLength,
                    calPort, connectorRef.ShortsModel[2].Length);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort3,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance0,
                    calPort, connectorRef.ShortsModel[2].Inductance0);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort3,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance1,
                    calPort, connectorRef.ShortsModel[2].Inductance1);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort3,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance2,
                    calPort, connectorRef.ShortsModel[2].Inductance2);
                cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.StdType.OffsetShort3,
                    AC_MiddleTierPublic.MTEnum.StdParam.OffsetShortInductance3,
                    calPort, connectorRef.ShortsModel[2].Inductance3);
            }//end of else NOT use S1p file
        }//EOM ASGCalKitDatalIn()

        /// <summary>
        /// Handle the connector switching between the microstrip and coax as well
        /// as updating the equations to stay current.
        /// </summary>
        /// <param name="type">The line type for the connectors.</param>
        public override void UpdateConnectors(AC_MiddleTierPublic.MTEnum.LineType type)
        {
            // Waveguide has no per-port connector to swap, so the remembered connectors are left
            // as they are.
            if (type != AC_MiddleTierPublic.MTEnum.LineType.WaveGuide)
            {
                // ctr follows the enumeration order of PortConnectors and is used as the index
                // into both connector arrays.
                int ctr = 0;
                foreach (AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPort port in this.PortConnectors)
                {
                    // FixtureSimulator is treated the same as coax.
                    if (type == AC_MiddleTierPublic.MTEnum.LineType.Coax ||
                        type == AC_MiddleTierPublic.MTEnum.LineType.FixtureSimulator)
                    {
                        // Connector ids at or above W_1 count as microstrip; ids below W_1 count
                        // as coax.
                        if (port.Connector.ConnectorType >= CalKitConst.SSSTConnectorId.W_1)
                        {
                            // The microstrip choice is saved before the port is switched to its
                            // remembered coax connector, so switching back restores it.
                            this.microstripConnectorId[ctr] = port.Connector.ConnectorType;
                            port.Connector.ConnectorType = this.coaxConnectorId[ctr];
                        }//end of if
                        else
                        {
                            // The port already has a coax connector, so it is remembered as the
                            // current coax choice.
                            this.coaxConnectorId[ctr] = port.Connector.ConnectorType;
                        }//end of else
                    }//end of if (Coax)
                    else if (type == AC_MiddleTierPublic.MTEnum.LineType.Microstrip)
                    {
                        if (port.Connector.ConnectorType < CalKitConst.SSSTConnectorId.W_1)
                        {
                            // The coax choice is saved before the port is switched to its
                            // remembered microstrip connector.
                            this.coaxConnectorId[ctr] = port.Connector.ConnectorType;
                            port.Connector.ConnectorType = this.microstripConnectorId[ctr];
                        }//end of if
                        else
                        {
                            this.microstripConnectorId[ctr] = port.Connector.ConnectorType;
                        }//end of else
                    }//end of if (Microstrip)
                    ctr++;
                }//end of foreach
            }//end of if NOT Wave Guide.
        }//EOM UpdateConnectors()

        #endregion //Cal Kit Handling Methods

        #region Setup Methods
        /// <summary>
        /// Do the setup for the CalKit procedures.
        /// </summary>
        /// <param name="cal">The Corresponding cal module. (Guaranteed not to be null).</param>
        public override void SetupCalKit(Rendalor.Calibration.BaseCal cal)
        {
            base.SetupCalKit(cal);

            // Change the Sliding Load Bias Attn UI parameters settings.  
            this.SetSlidingLoad(cal);

            // One-port response types get the one-port kit, SOL/SOLT types get the two-port kit,
            // and TRL, LRM and TRM get the TFR setup. Any other cal type also falls back to the
            // two-port kit.
            switch (this.MainCalType)
            {
                case CalType.VNAEReflectionOnlyOnePort:
                case CalType.VNAE_Reflection_Only_Response:
                case CalType.VNAE_Response:
                case CalType.VNAE_Recip_Reflection_Only_Response:
                    SetupOnePortCalKit(cal);
                    break;
                case CalType.VNAESOLT:
                case CalType.VNAESOLR:
                case CalType.VNAESOLRIsolation:
                case CalType.VNAE_SOL_Response:
                case CalType.VNAE_Recip_SOL_Response:
                case CalType.VNAE_AdvCal_SOLR:
                    SetupTwoPortCalKit(cal);
                    break;
                case CalType.VNAETRL:
                case CalType.VNAELRM:
                case CalType.VNAETRM:
                    SetupTwoPortTFR(cal);
                    break;
                default:
                    SetupTwoPortCalKit(cal);
                    break;
            }//end of switch
        }//end of BaseCalSetupCalKit()

        /// <summary>
        /// Check that the current CalType is one that supports this CalMethod.
        /// Interface for the CalClass.
        /// </summary>
        /// <returns>The new CalType</returns>
        public override AC_MiddleTierPublic.MTEnum.CalType CheckAppropriateCalType()
        {
            //Do nothing, CalType is appropriate for this CalMethod.
            AC_MiddleTierPublic.MTEnum.CalType test = this.CalType;
            // SSST accepts any cal type, so the current one is returned as it is.
            return test;
        }//end of CheckAppropriateCalType()

        /// <summary>
        /// Setup the Microstrip line parameters.
        /// </summary>
        /// <param name="cal">The Corresponding cal module. (Guaranteed not to be null).</param>
        public override void SetupMicrostripParameter(Rendalor.Calibration.BaseCal cal)
        {
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.Microstrip,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.EffectiveDielectric,
                this.MicrostripParams.EffectiveDielectric);
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.Microstrip,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.StripWidth,
                this.MicrostripParams.StripWidth);
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.Microstrip,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.SubstrateDielectric,
                this.MicrostripParams.SubstrateDielectric);
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.Microstrip,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.SubstrateThickness,
                this.MicrostripParams.SubstrateThickness);
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.Microstrip,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.Impedance,
                this.MicrostripParams.Impedance);
        }//EOM ASGSetupMicrostripParam()

        /// <summary>
        /// Setup the Wave Guide line parameters.
        /// </summary>
        /// <param name="cal">The Corresponding cal module. (Guaranteed not to be null).</param>
        public override void SetupWaiveGuideParameter(Rendalor.Calibration.BaseCal cal)
        {
            // Only the dielectric and cutoff frequency of the selected waveguide kit are sent.
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.WaveGuide,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.Dieletric,
                this.WaveGuideParams.Dieletric);
            cal.CalKitDataIn(AC_MiddleTierPublic.MTEnum.LineType.WaveGuide,
                AC_MiddleTierPublic.MTEnum.LineTypeParameters.CutoffFreq,
                this.WaveGuideParams.CutOffFreq);
        }//EOM ASGSetupWGParam()

        #endregion //Setup Methods
    }//end of RFCalSSST Class
}//EOF namespace AC_MiddleTier.Impl.PostProcessing.Calibration
