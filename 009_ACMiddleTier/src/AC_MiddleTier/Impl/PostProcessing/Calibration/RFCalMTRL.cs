/*
 * Configures an MTRL calibration from two subsets of settings, CALA and CALB, and moves those
 * settings to and from an XML kit file. Before a calibration runs, SetupCalKit and
 * SetupTwoPortCalKit push line lengths, losses, load models and reflect offsets from the subsets
 * into a BaseCal. They choose which subsets and ports take part from CalType and the collection's
 * three-port setting. Measurement calls mostly forward to the base class, with transmission routed
 * to either a reciprocal or a thru measurement. WriteMTRLFileFromMT writes the kit file element by
 * element, and ReadMTRLFileIntoMT reads it back in the same order, scaling units on the way and
 * applying everything at the end through UpdateMTVariables. The subset collection is the shared
 * state: the constructor builds it, serialization stores it under the key Coll, and CleanUpObjects
 * releases it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Rendalor.Calibration;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Xml;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// This is the MTRL Object
    /// It offers methods that apply to an MTRL object and override 
    /// methods that apply to a Mt TRL object
    /// </summary>
    [Serializable()]
    internal class RFCalMTRL : RFCalBase, IMTRLCal
    {
        private const string BANDSTR = "Line";
        /// <summary>
        /// Backing store for MTRLSubSetCollections, holding the CALA and CALB subsets. It is
        /// serialized under the key Coll and set to null by CleanUpObjects, after which every
        /// access through MTRLSubSetCollections sees null.
        /// </summary>
        private IMTRLSubSetCollection coll;
        /// <summary>
        /// Port count given to the public constructor; it sizes the collection that SetToDefault
        /// resets and the instance CreateDefaultInstance builds. The deserialization constructor
        /// does not assign this field, so it is zero on a deserialized object.
        /// </summary>
        private readonly int maxPortCount;
        /// <summary>
        /// Written as FileVersion by WriteMTRLFileFromMT. On reading, any version other than the
        /// exact string 1.0 is expected to carry an EnforcedPassivity element in its reflection
        /// component.
        /// </summary>
        protected string calFileVersionNum = "2.0";
        public RFCalMTRL(int maxPorts, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            // The collection gets the same common structures the base receives, so the subsets and
            // this object start from one shared set.
            coll = new MTRLSubSetCollection(maxPorts, CalNum.CALB, commonStruct);
            // The table is sized from the global configuration rather than from maxPortCount, so
            // building it before that field is assigned has no effect on it.
            CreateMeasurementCompletedTable();
            maxPortCount = maxPorts;
        }

        /// <summary>
        /// Builds a fresh instance with this object's port count and common structures. None of
        /// this object's subset settings carry over, because the constructor creates a new
        /// collection.
        /// </summary>
        public void CreateDefaultInstance(out IMTRLCal mtrlCal)
        {
            mtrlCal = new RFCalMTRL(maxPortCount, CommonRFStructures);
        }

        /// <summary>
        /// Restores base state first, then the subset collection from the Coll entry that
        /// GetObjectData writes; the key strings in the two methods must match. This constructor
        /// neither restores maxPortCount nor rebuilds the completed-measurement table.
        /// </summary>
        protected RFCalMTRL(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                coll = (IMTRLSubSetCollection)info.GetValue("Coll", typeof(IMTRLSubSetCollection));
                // If there are conditions where CommonRFStructures is not set this may cause and exception
                // then SetupCalKit and other methods may blow up. This is a defensive measure 
                //   while we wait for a better analysis on the conditions by resident CAL experts.
            }
            catch (System.Exception)
            {
                // The above may not be prefectly robust doe to the fact that this 
                // object has been modified many times in a rapid development environment over a year.
            }

        }

        /// <summary>
        /// Resets the existing collection in place from the stored port count and the current
        /// common structures. The cast expects the concrete MTRLSubSetCollection that the
        /// constructor builds.
        /// </summary>
        internal void SetToDefault()
        {
            ((MTRLSubSetCollection)MTRLSubSetCollections).SetToDefault(maxPortCount, CommonRFStructures);
        }

        /// <summary>
        /// Base data is written first, then the collection under Coll. An exception while adding
        /// Coll is caught here, while anything the base call throws reaches the caller.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                try
                {
                    info.AddValue("Coll", coll);
                }
                catch (System.Exception)
                {
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Nothing is rebuilt after deserialization; the collection has already been restored by
        /// the serialization constructor.
        /// </summary>
        public void OnDeserialization(object sender)
        {

        }

        /// <summary>
        /// Releases base members first, then the subsets' own objects, and finally drops the
        /// collection reference. Exceptions are logged rather than thrown, so a failure partway
        /// through leaves coll still set.
        /// </summary>
        internal override void CleanUpObjects()
        {
            try
            {
                // Clean up base members
                base.CleanUpObjects();

                // Cleanup collections
                ((MTRLSubSetCollection)MTRLSubSetCollections).CleanUpObjects();

                coll = null;
            }
            catch (System.Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUp() of RFCalAC.cs.",e);
            }
        }

        public override IICommonRFCalParamAccess CommonRFStructures
        {
            get
            {
                return base.CommonRFStructures;
            }
            // Setting the common structures also points the collection's Parent at the new value,
            // so the subsets follow the same structures. coll has no field initializer, so it is
            // null whenever this setter runs from the base constructor or after CleanUpObjects,
            // and the null check skips the update then.
            set
            {
                base.CommonRFStructures = value;
                // Do this check because sometimes when the MT is initialized it is with a null value.
                // The singleton with the HW collections doesn't exist yet.
                if (MTRLSubSetCollections != null)
                {
                    ((MTRLSubSetCollection)MTRLSubSetCollections).Parent = value;
                }
            }
        }

        /// <summary>
        /// Identifies this object to callers as the mtMtrl method; SetupCalKit registers the same
        /// enum value for each port pair it configures.
        /// </summary>
        public override AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get { return AC_MiddleTierPublic.MTEnum.CalMethod.mtMtrl; }
        }

        /// <summary>
        /// Load, open, short and isolation measurements need no MTRL-specific handling and go
        /// straight to the base class.
        /// </summary>
        public override void MeasureLoad(PortNumberEnum port)
        {
            base.MeasureLoad(port);
        }

        /// <summary>
        /// Only the first load step exists for this cal. The numbered variants throw for every
        /// port, so callers must not route extra load steps here.
        /// </summary>
        public override void MeasureLoad2(PortNumberEnum port)
        {
            throw new System.Exception("The method or operation is not implemented for MTRL cal.");
        }

        public override void MeasureLoad3(PortNumberEnum port)
        {
            throw new System.Exception("The method or operation is not implemented for MTRL cal.");
        }

        public override void MeasureIsolation(TransmissionPort port)
        {
            base.MeasureIsolation(port);
        }

        public override void MeasureOpen(PortNumberEnum port)
        {
            base.MeasureOpen(port);
        }

        public override void MeasureShort(PortNumberEnum port)
        {
            base.MeasureShort(port);

        }

        /// <summary>
        /// Transmission has three outcomes. When IsHandlingThruUpdateUsingAutocal returns true for
        /// the port, nothing is measured here. Otherwise a reciprocal measurement is made when the
        /// port pair is set to use one and the cal type allows it. In all other cases an ordinary
        /// thru is measured.
        /// </summary>
        public override void MeasureTransmission(TransmissionPort port)
        {
            if (!IsHandlingThruUpdateUsingAutocal(port))
            {
                // recip not thru, recip is related to the TRL port
                if (TransmissionPorts[port].UseReciprocal && ReciprocalAllow(CalType))
                {
                    base.MeasureRecip(port);
                }
                else
                {
                    base.MeasureTransmission(port);
                }
            }
        }

        /// <summary>
        /// As with the extra load steps, the numbered transmission variants throw for every port.
        /// </summary>
        public override void MeasureTransmission2(TransmissionPort port)
        {
            throw new System.Exception("The method or operation is not implemented for MTRL cal.");
        }

        public override void MeasureTransmission3(TransmissionPort port)
        {
            throw new System.Exception("The method or operation is not implemented for MTRL cal.");
        }

        public override void MeasureTransmission4(TransmissionPort port)
        {
            throw new System.Exception("The method or operation is not implemented for MTRL cal.");
        }

        /// <summary>
        /// Shortcut to the cal action flags held by the common structures; SetMatchInfoChanged
        /// writes through it.
        /// </summary>
        internal IIRFCalibratorCalAction CalActions
        {
            get { return CommonRFStructures.CalActions; }
        }

        /// <summary>
        /// CALA subset, read throughout the port-based CalKitDataIn override.
        /// </summary>
        private IMTRLSubSet CalA { get { return MTRLSubSetCollections[CalNum.CALA]; } }

        /// <summary>
        /// Replaces any previous table with sixteen entries: ten line measurements, the reflect,
        /// and the open, short, reciprocal, transmission and isolation measurements. Every entry is
        /// sized from the global configuration's port count including external test sets, not from
        /// the port count given to this object.
        /// </summary>
        public override void CreateMeasurementCompletedTable()
        {
            this.MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>() {                    
                {CalMeasurementType.MTRL_LINE1, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE1,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE2, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE2,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE3, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE3,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE4, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE4,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE5, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE5,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE6, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE6,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE7, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE7,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE8, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE8,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE9, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE9,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_LINE10, new CalMeasurementCollection(CalMeasurementType.MTRL_LINE10,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.MTRL_REFLECT, new CalMeasurementCollection(CalMeasurementType.MTRL_REFLECT,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},

                {CalMeasurementType.CAL_OPEN, new CalMeasurementCollection(CalMeasurementType.CAL_OPEN,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.CAL_SHORT, new CalMeasurementCollection(CalMeasurementType.CAL_SHORT,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.CAL_RECIP, new CalMeasurementCollection(CalMeasurementType.CAL_RECIP,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.CAL_TRANSMISSION, new CalMeasurementCollection(CalMeasurementType.CAL_TRANSMISSION,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)},
                {CalMeasurementType.CAL_ISOLATION, new CalMeasurementCollection(CalMeasurementType.CAL_ISOLATION,SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal)}
            };
        }

        /// <summary>
        /// This called from PreCalAction.cs
        /// </summary>
        public override void SetupCalKit(BaseCal cal)
        {
            // Base setup runs first, then the line, load and reflect-offset data from
            // SetupTwoPortCalKit. Only after that are the per-port method, the short-or-open
            // choice and the reference plane added, beginning with CALA.
            base.SetupCalKit(cal);

            //Always set Cal kit data
            SetupTwoPortCalKit(cal);

            IMTRLSubSet currMTRLCalSet = MTRLSubSetCollections[CalNum.CALA];

            // pt is the cal-port form of CALA's port pair and is reused for the short and
            // reference-plane calls below.
            CalPort pt = HelperFunctions.ConvertTransmissionPortToCalPort(currMTRLCalSet.PortSelection);
            cal.addPortMethod(HelperFunctions.ConvertTransmissionPortToCalPort(currMTRLCalSet.PortSelection), CalMethod.mtMtrl);
            // UseShort_Port is given true when the reflect standard is SHORT and false for any
            // other reflect type, always on band one.
            if (currMTRLCalSet.ReflectComponent.ReflectionTypetoUse == LRXReflectionTypeUse.SHORT)
            {
                cal.UseShort_Port(BandNum.one, pt, true);
            }
            else
            {
                cal.UseShort_Port(BandNum.one, pt, false);
            }
            cal.RefPlane_Port(pt, currMTRLCalSet.RefPlaneLocation);

            // The cal type decides how the second port set is configured. A three-port singleton
            // cal either adds CALB on the port chosen for the two-measurement case or sets up the
            // thru kit. Every other type treats CALB as a second two-port set.
            if (this.CalType == CalType.MTRL_3PORT_SINGLETON)
            {
                if (MTRLSubSetCollections.ThreePortCalType == LRXThreePortCalType.TWO_MTRL_TWO_MEASUREMENTS)
                {
                    currMTRLCalSet = MTRLSubSetCollections[CalNum.CALB];
                    // In the two-measurement three-port case, CALB's port pair comes from the
                    // collection's CalBPortForThreePortTwoMTRL rather than from CALB's own
                    // PortSelection.
                    TransmissionPort p = MTRLSubSetCollections.CalBPortForThreePortTwoMTRL;
                    pt = HelperFunctions.ConvertTransmissionPortToCalPort(p);
                    cal.addPortMethod(HelperFunctions.ConvertTransmissionPortToCalPort(p), CalMethod.mtMtrl);
                    if (currMTRLCalSet.ReflectComponent.ReflectionTypetoUse == LRXReflectionTypeUse.SHORT)
                    {
                        cal.UseShort_Port(BandNum.one, pt, true);
                    }
                    else
                    {
                        cal.UseShort_Port(BandNum.one, pt, false);
                    }
                    cal.RefPlane_Port(pt, currMTRLCalSet.RefPlaneLocation);
                }
                else // singleton
                {
                    // The singleton case adds no second MTRL port method here and hands off to
                    // CheckAndSetThruCalKit instead.
                    CheckAndSetThruCalKit(cal);
                }
            }
            else // 2 Port Cals
            {
                // Setup CAL B if 'MTRL Line II' is checked in Calibrate Through and Line Measurements menu
                currMTRLCalSet = MTRLSubSetCollections[CalNum.CALB];
                pt = HelperFunctions.ConvertTransmissionPortToCalPort(currMTRLCalSet.PortSelection);
                // CALB's port pair is registered with the mtMtrl method whether or not CALB is
                // used; only the reflect choice and reference plane below depend on IsUsed.
                cal.addPortMethod(HelperFunctions.ConvertTransmissionPortToCalPort(currMTRLCalSet.PortSelection), CalMethod.mtMtrl);

                // MTRL II can only be TRL if uncoupled ports.
                if (currMTRLCalSet.IsUsed)
                {
                    if (currMTRLCalSet.ReflectComponent.ReflectionTypetoUse == LRXReflectionTypeUse.SHORT)
                    {
                        cal.UseShort_Port(BandNum.one, pt, true);
                    }
                    else
                    {
                        cal.UseShort_Port(BandNum.one, pt, false);
                    }
                    cal.RefPlane_Port(pt, currMTRLCalSet.RefPlaneLocation);
                }
            }

            // A two-line TRL cal also needs the base thru kit check, which runs last, after every
            // port method has been registered.
            if (this.CalType == CalType.TWO_LINE_TRL)
            {
                base.CheckAndSetThruCalKit(cal);
            }
        }
        /// <summary>
        /// This is public because the MTRL_II object also uses this.
        /// </summary>
        /// <param name="cal"></param>
        public override void SetupTwoPortCalKit(BaseCal cal)
        {
            //Always setup CAL A
            IMTRLSubSet currMTRLCalSet = MTRLSubSetCollections[CalNum.CALA];
            // CALA data is always sent, on CALA's own port pair.
            CalKitDataIn(cal, currMTRLCalSet, currMTRLCalSet.PortSelection);

            // Cal B setups

            currMTRLCalSet = MTRLSubSetCollections[CalNum.CALB];

            // CALB data follows the same branching as SetupCalKit. The two-measurement case uses
            // the three-port CALB port. The singleton case uses the singleton reflect and thru
            // data. A two-port cal uses CALB's own pair, and only when CALB is used.
            if (this.CalType == CalType.MTRL_3PORT_SINGLETON)
            {
                if (MTRLSubSetCollections.ThreePortCalType == LRXThreePortCalType.TWO_MTRL_TWO_MEASUREMENTS)
                {
                    CalKitDataIn(cal, currMTRLCalSet, MTRLSubSetCollections.CalBPortForThreePortTwoMTRL);
                }
                else // singleton
                {
                    CalKitDataInForSingleton(cal);
                }
            }
            else
            {
                // 2 port either TRL or TRL II
                if (currMTRLCalSet.IsUsed)
                {
                    CalKitDataIn(cal, currMTRLCalSet, currMTRLCalSet.PortSelection);
                }
            }
        }
        /// <summary>
        /// This is a public helper so that MTRL II chan im objects can use it.
        /// CalA and CalB in Chan-IM objects aren't the same.
        /// This may be ungly, but it will work for now.  No one will dare ever change it.
        /// </summary>
        public void CalKitDataIn(BaseCal cal, IMTRLSubSet calIn, TransmissionPort portSelection)
        {
            // MTRL_Cal object will have SHORT and OPEN specified already, just need LINES, Load & RefPlane values..
            IMTRLDevice dev = null;
            CalPort cp = HelperFunctions.ConvertTransmissionPortToCalPort(portSelection);
            
            // Inclusive upper bound for the line loop: the device whose enum value is NumLines -
            // 1. Devices in that range whose Type isn't Line are skipped, so no line data is sent
            // for them.
            LRXDevicesNum maxLines = (LRXDevicesNum)(calIn.NumLines - 1);
            PortNumberEnum port1 = PortNumberEnum.NONE;
            PortNumberEnum port2 = PortNumberEnum.NONE;

            // Splits the transmission port into its two port numbers. portA and portB below are
            // their cal-port forms and receive the load and reflect-offset data.
            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref port1, ref port2, portSelection);

            CalPort portA = HelperFunctions.ConvertPortNumToCalPort(port1);
            CalPort portB = HelperFunctions.ConvertPortNumToCalPort(port2);

            // process lines
            for (LRXDevicesNum i = LRXDevicesNum.LINE1; i <= maxLines; i++)
            {
                dev = calIn.MTRLDevice[i];
                if (dev.Type == LRXDeviceType.Line)
                {
                    // Each line sends its length, loss and loss reference frequency to all ports.
                    // The values are in the units ReadLineInfo stores: meters, dB per meter and
                    // hertz.
                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(i),
                        StdParam.STD_LENGTH, CalPort.ALL_PORTS,
                        ((ILineReflectCalLineModel)dev.LineModel).Length);

                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(i),
                        StdParam.STD_LOSS, CalPort.ALL_PORTS,
                        dev.LineModel.LineLoss);

                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(i),
                        StdParam.STD_LOSS_FREQ, CalPort.ALL_PORTS,
                        dev.LineModel.RefFrequency);
                }
            }

            // process load
            if (calIn.UseMatch)
            {
                // The first port of the pair always takes the load model stored under PORT_1, and
                // the second port the one under PORT_2, whatever port numbers the pair actually
                // has. Example: if the pair splits into ports 3 and 4, port 3 gets PORT_1's model.
                CalPort calPort = portA;
                ILoadModel loadModel = calIn.MatchModel.Matches[PortNumberEnum.PORT_1];

                // Measured S1P data replaces the parametric model only when the load is marked as
                // S1P and its use is enabled. Otherwise length, capacitance, four inductances,
                // line impedance and resistance are sent one at a time.
                if (loadModel.IsLoadS1P && loadModel.UseS1PData)
                {
                    cal.SetS1PCharData(StdType.STD_LOAD, calPort, loadModel.S1PData);
                }
                else
                {
                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LENGTH, calPort, loadModel.Length);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_CAP, calPort,
                        loadModel.Capacitance);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L0, calPort,
                        loadModel.Inductance0);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L1, calPort,
                        loadModel.Inductance1);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L2, calPort,
                        loadModel.Inductance2);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L3, calPort,
                        loadModel.Inductance3);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_IMPED, calPort,
                        loadModel.LineImped);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LOAD_RES, calPort,
                        loadModel.Resistance);
                }

                // Same steps for the second port, using the PORT_2 load model.
                calPort = portB;
                loadModel = calIn.MatchModel.Matches[PortNumberEnum.PORT_2];

                if (loadModel.IsLoadS1P && loadModel.UseS1PData)
                {
                    cal.SetS1PCharData(StdType.STD_LOAD, calPort, loadModel.S1PData);
                }
                else
                {
                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LENGTH, calPort, loadModel.Length);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_CAP, calPort, 
                        loadModel.Capacitance);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L0, calPort,
                        loadModel.Inductance0);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L1, calPort,
                        loadModel.Inductance1);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L2, calPort,
                        loadModel.Inductance2);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L3, calPort,
                        loadModel.Inductance3);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_IMPED, calPort,
                        loadModel.LineImped);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LOAD_RES, calPort,
                        loadModel.Resistance);
                }
            }

            // process refplane

            cal.CalKitDataIn(StdType.STD_OPEN,
                StdParam.STD_LENGTH, portA,
                calIn.ReflectComponent.OpenLike.OffsetLength);

            // The open offset above and this short offset go to port A, then the same pair goes to
            // port B. Both offsets are sent whichever reflect type is in use; SetupCalKit makes
            // the type choice through UseShort_Port.
            cal.CalKitDataIn(StdType.STD_SHORT,
                StdParam.STD_LENGTH, portA,
                calIn.ReflectComponent.ShortLike.OffsetLength);

            cal.CalKitDataIn(StdType.STD_OPEN,
                StdParam.STD_LENGTH, portB,
                calIn.ReflectComponent.OpenLike.OffsetLength);

            cal.CalKitDataIn(StdType.STD_SHORT,
                StdParam.STD_LENGTH, portB,
                calIn.ReflectComponent.ShortLike.OffsetLength);
        }

        /// <summary>
        /// Sends the singleton reflect standard for the single-ended port, then the thru kit for
        /// the singleton thru port. A short sends its length and four inductances. Any other
        /// singleton reflect type is treated as an open and sends its length and four capacitance
        /// terms.
        /// </summary>
        private void CalKitDataInForSingleton(BaseCal cal)
        {
            // process refplane
            // *** RP MAY NOT BE REQUIRED BECAUSE BOTH REFLECTION CAL A & B
            //     ARE ON THE SAME PORT 

            CalPort portA = (CalPort)MTRLSubSetCollections.ThreePortSingleEndedPort;

            // The single-ended port above is converted by a direct enum cast, so its numeric value
            // is used as the CalPort value. Both models are fetched, but only the one matching
            // ReflectType is sent.
            IShortModel shorty = MTRLSubSetCollections.SingletonSetup.ShortModel;
            IOpenModel oppy = MTRLSubSetCollections.SingletonSetup.OpenModel;

            // process singleton reflections
            if (MTRLSubSetCollections.SingletonSetup.ReflectType == LRXSingletonReflectType.SHORT)
            {
                // NOTE: this sets up a port for short with an inductance
                //   Though the link module model used for setup has more inductances,
                //   the current cal core doesn't appear to offer that.
                cal.CalKitDataIn(StdType.STD_SHORT,
                    StdParam.STD_LENGTH, portA,
                    shorty.Length);

                cal.CalKitDataIn(StdType.STD_SHORT,
                    StdParam.STD_L0, portA,
                    shorty.Inductance0);

                cal.CalKitDataIn(StdType.STD_SHORT,
                    StdParam.STD_L1, portA,
                    shorty.Inductance1);

                cal.CalKitDataIn(StdType.STD_SHORT,
                    StdParam.STD_L2, portA,
                    shorty.Inductance2);

                cal.CalKitDataIn(StdType.STD_SHORT,
                    StdParam.STD_L3, portA,
                    shorty.Inductance3);
            }
            else
            {
                cal.CalKitDataIn(StdType.STD_OPEN,
                    StdParam.STD_LENGTH, portA,
                    oppy.Length);

                cal.CalKitDataIn(StdType.STD_OPEN,
                    StdParam.STD_CAP, portA,
                    oppy.Capacitance0);

                cal.CalKitDataIn(StdType.STD_OPEN,
                    StdParam.STD_COFF1, portA,
                    oppy.Capacitance1);

                cal.CalKitDataIn(StdType.STD_OPEN,
                    StdParam.STD_COFF2, portA,
                    oppy.Capacitance2);

                cal.CalKitDataIn(StdType.STD_OPEN,
                    StdParam.STD_COFF3, portA,
                    oppy.Capacitance3);
            }

            // redefine cal port for thru setup
            TransmissionPort tp = MTRLSubSetCollections.ThreePortSingletonThruPort;
            // The thru port is passed both as a cal port and as a transmission port.
            SetupThruCalKit(cal,
                HelperFunctions.ConvertTransmissionPortToCalPort(tp), tp);
        }

        /// <summary>
        /// Port-based variant that ignores both of its port arguments. Line, load and reflect data
        /// all come from CALA, and the two ports come from the common structures' PortX and PortY.
        /// Unlike the subset variant, line data goes to CalPort.UNKNOWN, and load models are looked
        /// up by PortX and PortY rather than by PORT_1 and PORT_2.
        /// </summary>
        public override void CalKitDataIn(BaseCal cal, CalPort calPort, PortNumberEnum port)
        {
            // MTRL_Cal object will have SHORT and OPEN specified already, just need LINES, Load & RefPlane values..
            IMTRLDevice dev = null;
            LRXDevicesNum maxLines;

            // Same inclusive bound as the subset variant: lines up to the enum value NumLines - 1.
            maxLines = (LRXDevicesNum)(CalA.NumLines - 1);

            // process lines
            for (LRXDevicesNum i = LRXDevicesNum.LINE1; i <= maxLines; i++)
            {
                dev = CalA.MTRLDevice[i];
                if (dev.Type == LRXDeviceType.Line)
                {
                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(i),
                        StdParam.STD_LENGTH, CalPort.UNKNOWN,
                        ((ILineReflectCalLineModel)dev.LineModel).Length);

                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(i),
                        StdParam.STD_LOSS, CalPort.UNKNOWN,
                        dev.LineModel.LineLoss);

                    cal.CalKitDataIn(HelperFunctions.ConvertLRXDeviceNumToStdType(i),
                        StdParam.STD_LOSS_FREQ, CalPort.UNKNOWN,
                        dev.LineModel.RefFrequency);
                }
            }

            CalPort calPortA;
            ILoadModel loadModel;

            // process load
            if (CalA.UseMatch)
            {
                // The incoming value "calport" isn't too useful because it's only
                //   one of two ports to perform a cal on, and it is assigned a UNKNOWN
                //   value from the UI, so this has to be redone to get port A.
                calPortA = HelperFunctions.ConvertPortNumToCalPort(CommonRFStructures.PortX);

                loadModel = CalA.MatchModel.Matches[this.CommonRFStructures.PortX];

                // As in the subset variant, S1P data is used only when both flags are set.
                if (loadModel.IsLoadS1P && loadModel.UseS1PData)
                {
                    cal.SetS1PCharData(StdType.STD_LOAD, calPortA, loadModel.S1PData);
                }
                else
                {
                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LENGTH, calPortA, loadModel.Length);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_CAP, calPortA,
                        loadModel.Capacitance);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L0, calPortA,
                        loadModel.Inductance0);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L1, calPortA,
                        loadModel.Inductance1);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L2, calPortA,
                        loadModel.Inductance2);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L3, calPortA,
                        loadModel.Inductance3);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_IMPED, calPortA,
                        loadModel.LineImped);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LOAD_RES, calPortA,
                        loadModel.Resistance);
                }

                // The incoming value "calport" isn't too useful because it's only
                //   one of two ports to perform a cal on, and it is assigned a UNKNOWN
                //   value from the UI, so this has to be redone to get port B.
                CalPort calPortB = HelperFunctions.ConvertPortNumToCalPort(CommonRFStructures.PortY);
                loadModel = CalA.MatchModel.Matches[this.CommonRFStructures.PortY];

                if (loadModel.IsLoadS1P && loadModel.UseS1PData)
                {
                    cal.SetS1PCharData(StdType.STD_LOAD, calPortB, loadModel.S1PData);
                }
                else
                {
                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LENGTH, calPortB, loadModel.Length);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_CAP, calPortB,
                        loadModel.Capacitance);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L0, calPortB,
                        loadModel.Inductance0);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L1, calPortB,
                        loadModel.Inductance1);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L2, calPortB,
                        loadModel.Inductance2);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_L3, calPortB,
                        loadModel.Inductance3);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_IMPED, calPortB,
                        loadModel.LineImped);

                    cal.CalKitDataIn(StdType.STD_LOAD,
                        StdParam.STD_LOAD_RES, calPortB,
                        loadModel.Resistance);
                }
            }

            // process refplane

            // The incoming value "calport" isn't too useful because it's only
            //   one of two ports to perform a cal on, and it is assigned a UNKNOWN
            //   value from the UI, so this has to be redone to get port A.
            CalPort portA = HelperFunctions.ConvertPortNumToCalPort(CommonRFStructures.PortX);

            // The incoming value "calport" isn't too useful because it's only
            //   one of two ports to perform a cal on, and it is assigned a UNKNOWN
            //   value from the UI, so this has to be redone to get port B.
            CalPort portB = HelperFunctions.ConvertPortNumToCalPort(CommonRFStructures.PortY);

            // Reflect offsets come from CALA and go to PortX and then PortY, with an open and a
            // short offset for each.
            cal.CalKitDataIn(StdType.STD_OPEN,
                StdParam.STD_LENGTH, portA,
                CalA.ReflectComponent.OpenLike.OffsetLength);

            cal.CalKitDataIn(StdType.STD_SHORT,
                StdParam.STD_LENGTH, portA,
                CalA.ReflectComponent.ShortLike.OffsetLength);

            cal.CalKitDataIn(StdType.STD_OPEN,
                StdParam.STD_LENGTH, portB,
                CalA.ReflectComponent.OpenLike.OffsetLength);

            cal.CalKitDataIn(StdType.STD_SHORT,
                StdParam.STD_LENGTH, portB,
                CalA.ReflectComponent.ShortLike.OffsetLength);
        }

        public override void UpdateConnectors(LineType type)
        {
            // MTRL doesn't use this
        }

        /// <summary>
        /// Returns the current cal type.
        /// </summary>
        /// <returns></returns>
        public override CalType CheckAppropriateCalType()
        {
            CalType ct = this.CalType;

            return ct;
        }

        /// <summary>
        /// Sends five microstrip properties from MicrostripParams; UpdateMTVariables sets the same
        /// properties when a microstrip kit file is loaded.
        /// </summary>
        public override void SetupMicrostripParameter(BaseCal cal)
        {
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.EFFECDIELECT, this.MicrostripParams.EffectiveDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.WIDTH, this.MicrostripParams.StripWidth);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.DIELECT, this.MicrostripParams.SubstrateDielectric);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.THICKNESS, this.MicrostripParams.SubstrateThickness);
            cal.CalKitDataIn(LineType.Microstrip, LineTypeParameters.Z0, this.MicrostripParams.Impedance);
        }

        public ILRXWaveGuideKit WaveGuideParams
        {
            get
            {
                // Every access returns the kit stored under USER_SELECTABLE in the global cal kit
                // access, so the reads here and the writes in UpdateMTVariables all address that
                // one kit.
                return SystemControl.Instance.CalKitAccess.LRXWaveGuideKits[CalKitConst.LRXWaveGuideKitId.USER_SELECTABLE];
            }
        }

        /// <summary>
        /// Sends the waveguide dielectric and cutoff frequency from the user-selectable kit;
        /// loading a waveguide kit file sets both.
        /// </summary>
        public override void SetupWaiveGuideParameter(BaseCal cal)
        {
            cal.CalKitDataIn(LineType.Waveguide, LineTypeParameters.DIELECTRIC, this.WaveGuideParams.Dieletric);
            cal.CalKitDataIn(LineType.Waveguide, LineTypeParameters.CUTOFF, this.WaveGuideParams.CutOffFreq);
        }

        /// <summary>
        /// Returns true only when the file was parsed and every value was applied. lineType is the
        /// file's media whenever parsing reached the apply step, even if applying failed. It is
        /// this object's LineType if parsing threw.
        /// </summary>
        public bool ReadKitFromXMLFile(string filename, out LineType lineType, CalNum calNum)
        {
            // Specific to MTRL
            return ReadMTRLFileIntoMT(filename, out lineType, calNum);
        }

        /// <summary>
        /// Reopens the file from the start and then searches forward for each tag in turn, leaving
        /// the reader on the last tag found.
        /// </summary>
        private void RestartReader(ref System.Xml.XmlTextReader rd, string filename, List<string> parentTags)
        {
            RestartReader(ref rd, filename);
            
            // move the reader back to the ending embedded tag positions
            foreach (string tag in parentTags)
            {
                rd.ReadToFollowing(tag);
            }
        }

        /// <summary>
        /// Closes the current reader and opens a new one at the start of the same file, with
        /// external resolution disabled as on the first reader. The ref parameter lets the caller's
        /// variable take the new reader.
        /// </summary>
        private void RestartReader(ref System.Xml.XmlTextReader rd, string filename)
        {
            rd.Close();
            rd = new System.Xml.XmlTextReader(filename);
            rd.XmlResolver = null;
        }

        /// <summary>
        /// Parses a kit file by searching forward for each element name in the order
        /// WriteMTRLFileFromMT writes them. Values are collected into locals and arrays, then
        /// applied all at once through UpdateMTVariables. A failure while parsing is logged and
        /// false is returned, and the reader is still closed afterwards.
        /// </summary>
        private bool ReadMTRLFileIntoMT(string filename, out LineType lineType, CalNum calNum)
        {
            lineType = LineType.Coaxial;

            bool ret = false;

            string linetypeString;

            XmlTextReader rd = new XmlTextReader(filename);
            // With no resolver, the reader does not fetch external resources that the file refers
            // to.
            rd.XmlResolver = null;

            IMTRLDeviceCollection currMTRLDevice;

            // select proper subset
            IMTRLSubSet mtrlSubSet = MTRLSubSetCollections[calNum];
            // Devices come from CALA for CALA and from CALB for any other calNum, while mtrlSubSet
            // is looked up by calNum itself.
            if (calNum == CalNum.CALA)
            {
                currMTRLDevice = CalKitA.MTRLDevice;
            }
            else
            {
                currMTRLDevice = CalKitB.MTRLDevice;
            }

            string newKitName = "";
            LineType newLinetype;
            double newReferenceImpedance;
            double newcutoffFreq;
            double newSubstrateDielectric;
            double newStripWidth;
            double newSubstrateThickness;
            double newEffectiveDielectric;
            double newMicroStripImpedance;
            CalKitConst.MicrostripKitId newmicristripId;
            string newmicristripLabel;
            LRXRefPlaneLocation refPlane;
            short newNumOfLines;

            // Line arrays are indexed by (int)LineNum and hold ten entries, so every LineNum below
            // MAX_LINES must convert to 0 through 9.
            double[] newLength = new double[10];
            double[] newLoss = new double[10];
            double[] newLossFreq = new double[10];

            // Port arrays hold PORT_1 at index 0 and PORT_2 at index 1.
            double[] newPortRes = new double[2];
            double[] newPortImpedence = new double[2];

            double[] newPort_Length0 = new double[2];
            double[] newPort_Length1 = new double[2];
            double[] newPort_Length2 = new double[2];
            double[] newPort_Length3 = new double[2];

            double[] newPort_C0 = new double[2];
            double[] newPort_C1 = new double[2];
            double[] newPort_C2 = new double[2];
            double[] newPort_C3 = new double[2];

            double[] newPort_L0 = new double[2];
            double[] newPort_L1 = new double[2];
            double[] newPort_L2 = new double[2];
            double[] newPort_L3 = new double[2];

            LRXReflectionTypeUse newReflectionType;
            double newOpenlikeOffsetLength;
            double newShortlikeOffsetLength;
            double newelectricalLineDelta;
            bool newUseMatch;
            bool newOptimalLength;
            double newMicrostripDielectric;
            bool newEnforcedPassivity;

            // Overwrites the Coaxial default, so if parsing throws before the apply step the
            // caller gets this object's current line type.
            lineType = this.LineType;

            try
            {
                rd.ReadToFollowing("MTRL_CalKit");

                rd.ReadToFollowing("FileVersion");
                // The version only decides whether the reflection component contains an
                // EnforcedPassivity element.
                string version = rd.ReadElementContentAsString();

                rd.ReadToFollowing("KitName");
                newKitName = rd.ReadElementContentAsString();

                #region Process MediaType
                rd.ReadToFollowing("Media");
                linetypeString = rd.ReadElementContentAsString();
                // Any media string other than these three names becomes Coaxial. Example: the
                // writer emits GroundedCPW as that enum name, and it is read back as Coaxial.
                switch (linetypeString)
                {
                    case "Coaxial":
                        newLinetype = LineType.Coaxial;
                        break;
                    case "Waveguide":
                        newLinetype = LineType.Waveguide;
                        break;
                    case "Microstrip":
                        newLinetype = LineType.Microstrip;
                        break;
                    default:
                        newLinetype = LineType.Coaxial;
                        break;
                } 
                #endregion

                #region Read Global Variables

                rd.ReadToFollowing("ReferenceImpedance");
                // The reference impedance is applied for every media.
                newReferenceImpedance = rd.ReadElementContentAsDouble();

                rd.ReadToFollowing("CutoffFrequency");
                {
                    // The writer puts 0 here for every media except waveguide, and only waveguide
                    // applies it, so the placeholder is never used.
                    newcutoffFreq = rd.ReadElementContentAsDouble();
                }

                // it has been decided that microstrip dielectric
                // will no longer be read from a file.
                // This function should go through the manufacturing process again.
                // cal files written prior to this change may have missing code in the file.
                // So, this code prevents that from being a crash.
                if (rd.ReadToFollowing("MicrostripDielectric"))
                {
                    newMicrostripDielectric = rd.ReadElementContentAsDouble();
                }
                else
                {
                    // The writer emits MicrostripDielectric only for microstrip media, so for any
                    // other media the search runs to the end of the file and fails. Reopening the
                    // file lets the search for DielectricConstant start from the top again;
                    // without it, every later read would fail at the end of the file.
                    newMicrostripDielectric = 0;
                    RestartReader(ref rd, filename);
                }

                rd.ReadToFollowing("DielectricConstant");
                // For non-microstrip media, this element and the next three hold fixed
                // placeholders from the writer. They are read to keep the order, and
                // UpdateMTVariables applies them only for microstrip.
                newSubstrateDielectric = rd.ReadElementContentAsDouble();

                rd.ReadToFollowing("LineWidth");
                newStripWidth = rd.ReadElementContentAsDouble();

                rd.ReadToFollowing("MicrostripImpedance");
                newMicroStripImpedance = rd.ReadElementContentAsDouble();

                rd.ReadToFollowing("Thickness");
                newSubstrateThickness = rd.ReadElementContentAsDouble();

                rd.ReadToFollowing("EffectiveDielectric");
                // EffectiveDielectric is applied for every media: to MicrostripParams for
                // microstrip, to the reference plane's coaxial dielectric for coaxial, and to the
                // user-selectable waveguide kit otherwise.
                newEffectiveDielectric = rd.ReadElementContentAsDouble();

                // If, and only if the new linetype is a microstrip,
                // read the media definer metadata
                if (newLinetype == LineType.Microstrip)
                {
                    rd.ReadToFollowing("MicrostripMediaDefinerID");
                    // The id is parsed as an integer and cast to the kit id enum only for
                    // microstrip media. For any other media the writer's placeholders are skipped
                    // by the next search, and the id becomes UNDEFINED_KIT with an empty label.
                    newmicristripId = (CalKitConst.MicrostripKitId)rd.ReadElementContentAsInt();

                    rd.ReadToFollowing("MicrostripMediaDefiner");
                    newmicristripLabel = rd.ReadElementContentAsString();
                }
                else
                {
                    newmicristripId = CalKitConst.MicrostripKitId.UNDEFINED_KIT;
                    newmicristripLabel = "";
                }

                rd.ReadToFollowing("ReferencePlaneLocation");
                linetypeString = rd.ReadElementContentAsString();
                // Only the exact string Ends selects ends; any other text, including Middle,
                // selects the middle.
                if (linetypeString == "Ends")
                {
                    refPlane = LRXRefPlaneLocation.REFPLANE_ENDS;
                }
                else
                {
                    refPlane = LRXRefPlaneLocation.REFPLANE_MIDDLE;
                }

                // "Effective Length", "Physical Length" or "Delay" 

                rd.ReadToFollowing("LineRepresentation");
                linetypeString = rd.ReadElementContentAsString();
                // Unlike the other values, the line representation is stored on the subset during
                // parsing. It therefore stays changed even if a later read throws and nothing else
                // is applied. Unknown text maps to effective length.
                switch (linetypeString)
                {
                    case "Effective Length":
                        mtrlSubSet.LineRepresentation = LRXLineRepresentation.EffectiveLength; break;
                    case "Physical Length":
                        mtrlSubSet.LineRepresentation = LRXLineRepresentation.PhysicalLength; break;
                    case "Delay":
                        mtrlSubSet.LineRepresentation = LRXLineRepresentation.Delay; break;
                    default:
                        mtrlSubSet.LineRepresentation = LRXLineRepresentation.EffectiveLength; break;
                }

                rd.ReadToFollowing("NumberOfLines");

                // NumberOfLines limits how many lines the calibration uses, but every line slot is
                // still read below.
                newNumOfLines = (short)(rd.ReadElementContentAsInt());

                #endregion

                // Read each line's information
                for (LineNum i = LineNum.LINE1; i < LineNum.MAX_LINES; i++)
                {
                    // All MAX_LINES line blocks are read in document order, whatever NumberOfLines
                    // says; the writer always writes that many, so the two stay aligned.
                    ReadLineInfo(i, ref rd,
                        newLength, newLoss, newLossFreq);
                }


                // Read Reflection Component Information
                ReadReflectionComponent(ref rd, out newReflectionType, out newOpenlikeOffsetLength, out newShortlikeOffsetLength, out newEnforcedPassivity, version);

                // Read LoadModel Information
                ReadMatchInfo(ref rd,
                       newPortRes, newPortImpedence,
                       newPort_Length0, newPort_Length1,
                       newPort_Length2, newPort_Length3,
                       newPort_C0, newPort_C1,
                       newPort_C2, newPort_C3,
                       newPort_L0, newPort_L1,
                       newPort_L2, newPort_L3, out newUseMatch, out newelectricalLineDelta);

                {
                    rd.ReadToFollowing("OptimalLength");
                    // Read last because the writer puts OptimalLength after the load model.
                    newOptimalLength = rd.ReadElementContentAsBoolean();
                }

                // Apply changes - this is where we update the local variables
                ret = UpdateMTVariables(currMTRLDevice, mtrlSubSet, newKitName, newLinetype, newReferenceImpedance, newcutoffFreq,
                        newSubstrateDielectric, newStripWidth, newSubstrateThickness, newEffectiveDielectric, newMicroStripImpedance, newmicristripId, newmicristripLabel,
                        refPlane, newNumOfLines,
                        newLength,
                        newLoss,
                        newLossFreq,
                        newPortRes,
                        newPortImpedence,
                        newPort_Length0,
                        newPort_Length1,
                        newPort_Length2,
                        newPort_Length3,
                        newPort_C0,
                        newPort_C1,
                        newPort_C2,
                        newPort_C3,
                        newPort_L0,
                        newPort_L1,
                        newPort_L2,
                        newPort_L3,
                        newReflectionType,
                        newOpenlikeOffsetLength,
                        newShortlikeOffsetLength,
                        newMicrostripDielectric,
                        newUseMatch,
                        newOptimalLength,
                        newelectricalLineDelta,
                        newEnforcedPassivity);

                // Reached even when UpdateMTVariables returns false, so the media is reported
                // whenever parsing completed.
                lineType = newLinetype;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in UpdateMTVariables of RFCalMTRL.", e);
            }

            rd.Close();

            return ret;
        }

        /// <summary>
        /// Reads UseMatch and MatchThreshold, then the two port load models into index 0 and index
        /// 1 of each array. When applied, the threshold becomes MatchModel.ElectricalLineDelta.
        /// </summary>
        private void ReadMatchInfo(ref System.Xml.XmlTextReader rd, double[] newResistance, double[] newImpedence,
            double[] newlength0, double[] newlength1, double[] newlength2, double[] newlength3, double[] newC0, double[] newC1, double[] newC2, double[] newC3,
             double[] newL0, double[] newL1, double[] newL2, double[] newL3, out bool useMatch, out double electricalLineDelta)
        {
            rd.ReadToFollowing("UseMatch");
            // UseMatch is written as lowercase true or false, which the XML boolean parser
            // accepts.
            useMatch = rd.ReadElementContentAsBoolean();

            rd.ReadToFollowing("MatchThreshold");
            electricalLineDelta = rd.ReadElementContentAsDouble();

            ReadPortLoadModel(PortNumberEnum.PORT_1, ref rd, out newResistance[0], out newImpedence[0],
                out newlength0[0], out newlength1[0], out newlength2[0], out newlength3[0], out newC0[0], out newC1[0],
                out newC2[0], out newC3[0], out newL0[0], out newL1[0], out newL2[0], out newL3[0]);
            ReadPortLoadModel(PortNumberEnum.PORT_2, ref rd, out newResistance[1], out newImpedence[1],
                out newlength0[1], out newlength1[1], out newlength2[1], out newlength3[1], out newC0[1], out newC1[1],
                out newC2[1], out newC3[1], out newL0[1], out newL1[1], out newL2[1], out newL3[1]);
        }

        /// <summary>
        /// Reads the reflection component in the writer's order: EnforcedPassivity for file
        /// versions other than 1.0, then ReflectType, then the two offset lengths.
        /// </summary>
        private void ReadReflectionComponent(ref System.Xml.XmlTextReader rd, out LRXReflectionTypeUse newReflectionType,
            out double newOpenlikeOffsetLength, out double newShortlikeOffsetLength, out bool newEnforcedPassivity, string version)
        {
            string tempStr;
            if (!version.Equals("1.0"))
            {
                rd.ReadToFollowing("EnforcedPassivity");
                // Read as text and compared case-insensitively because the writer uses
                // bool.ToString, which gives True or False, while the XML boolean parser accepts
                // only lowercase true and false, 1 and 0. Example: True lowercases to true and
                // yields true; any other text yields false.
                tempStr = rd.ReadElementContentAsString();

                if (tempStr.ToLowerInvariant().Equals("true"))
                {
                    newEnforcedPassivity = true;
                }
                else
                {
                    newEnforcedPassivity = false;
                }
            }
            else
            {
                // Version 1.0 files have no such element, so passivity defaults to off and no
                // search runs past the reflect type looking for one.
                newEnforcedPassivity = false;
            }

            string thenode = "ReflectType";
            rd.ReadToFollowing(thenode);
            thenode = rd.ReadElementContentAsString();
            // Open and Short map directly, and any other text becomes OPEN, whereas the writer
            // writes Short for any type other than OPEN.
            switch (thenode)
            {
                case "Open":
                    {
                        newReflectionType = LRXReflectionTypeUse.OPEN;
                    }
                    break;
                case "Short":
                    {
                        newReflectionType = LRXReflectionTypeUse.SHORT;
                    }
                    break;
                default:
                    {
                        newReflectionType = LRXReflectionTypeUse.OPEN;
                    }
                    break;
            }

            rd.ReadToFollowing("Open-likeOffsetLength");
            // Offsets are held in millimeters in the file and in meters here. Example: 12.5 in the
            // file becomes 0.0125, and the writer multiplies by 1000 to write 12.5 again.
            newOpenlikeOffsetLength = rd.ReadElementContentAsDouble() / 1000;

            rd.ReadToFollowing("Short-likeOffsetLength");
            newShortlikeOffsetLength = rd.ReadElementContentAsDouble() / 1000;
        }

        private void ReadLineInfo(LineNum lineNum, ref System.Xml.XmlTextReader rd,
            double[] newLength, double[] newLoss, double[] newLossFreq)
        {
            // Each value is then found by searching for its name, so lines are matched to indexes
            // purely by their order in the document, not by their wrapper element names.
            rd.Read();  // move to device info

            // read length, loss, and loss frequency
            rd.ReadToFollowing("Length");
            // Worked scaling: 25 in the file becomes 0.025, a loss of 0.002 becomes 2, and a
            // frequency of 5 becomes 5e9. WriteLineDeviceInfo reverses each of these.
            newLength[(int)lineNum] = rd.ReadElementContentAsDouble() / 1000;  // Software manages length in meters rather than mm

            rd.ReadToFollowing("Loss");
            newLoss[(int)lineNum] = rd.ReadElementContentAsDouble() * 1000.0;  // Software manages loss in dB/m, rather than dB/mm

            rd.ReadToFollowing("LossFrequency");
            newLossFreq[(int)lineNum] = rd.ReadElementContentAsDouble() * 1e9;  // Software manages freq in Hz, not ghz
        }

        /// <summary>
        /// Applies the parsed values in a fixed order: kit name and reference impedance,
        /// media-specific dielectric and geometry, reference plane and line count, every line, the
        /// reflection component, the load models, then OptimalLength. Returns true only if every
        /// step ran. If a step fails, the earlier steps stay applied, and false is returned after
        /// logging.
        /// </summary>
        private bool UpdateMTVariables(IMTRLDeviceCollection CurrMTRLDevice, IMTRLSubSet CurrMTRLCalSet, 
            string newKitName, LineType newLineType, double newReferenceImpedance, double newCutOffFreq,
            double newSubstrateDielectric, double newStripWidth, double newSubstrateThickness,
            double newEffectiveDielectric, double newMicroStripImpedance, CalKitConst.MicrostripKitId newMicristripId, string newMicristripLabel,
            LRXRefPlaneLocation newRefPlaneLocation, short newNumOfLines,
            double[] newLength, double[] newLoss, double[] newLossFreq,
            double[] newResistance, double[] newImpedance,
            double[] newlength0, double[] newlength1, double[] newlength2, double[] newlength3,
            double[] newC0, double[] newC1, double[] newC2, double[] newC3,
            double[] newL0, double[] newL1, double[] newL2, double[] newL3,
            LRXReflectionTypeUse newReflectionType, double newOpenlikeOffsetLength, double newShortlikeOffsetLength,
            double microstripDielectric, bool useMatch, bool optimalLength, double electricalLineDelta, bool enforcedPassivity)
        {

            bool ret = false;

            try
            {
                // Store global information
                CurrMTRLCalSet.LastLoadedCAlKitName = newKitName;
                this.ReferenceImpedance = newReferenceImpedance;

                // Cutoff is applied only for waveguide, so the 0 written for other media never
                // overwrites the waveguide kit.
                if (newLineType == LineType.Waveguide)
                    this.WaveGuideParams.CutOffFreq = newCutOffFreq;


                if (newLineType == LineType.Microstrip)
                {
                    // The reference plane's microstrip dielectric takes the MicrostripDielectric
                    // value, which is 0 when the file had none.
                    ActionClass.ChannelComponents.ReferencePlane.MicroStripParams.EffectiveDielectric = microstripDielectric;

                    this.CommonRFStructures.MicrostripKitId = newMicristripId;
                    this.MicrostripParams.Label = newMicristripLabel;

                    // We need to set the stored properties, since we don't yet 
                    // export a CalKit object directly
                    MicrostripParams.SubstrateDielectric = newSubstrateDielectric;
                    MicrostripParams.StripWidth = newStripWidth;
                    MicrostripParams.SubstrateThickness = newSubstrateThickness;
                    MicrostripParams.EffectiveDielectric = newEffectiveDielectric;
                    MicrostripParams.Impedance = newMicroStripImpedance;
                }
                else if (newLineType == LineType.Coaxial)
                {
                    // Coaxial files carry the reference plane's dielectric in EffectiveDielectric,
                    // as the writer stores it, so this restores it. GroundedCPW files are read as
                    // coaxial and take this path too.
                    ActionClass.ChannelComponents.ReferencePlane.SetCoaxialDielectricfromValue(newEffectiveDielectric);
                }
                else
                {
                    // The reader only produces three media values, so this branch is reached for
                    // waveguide and sets the user-selectable kit's dielectric.
                    WaveGuideParams.Dieletric = newEffectiveDielectric;
                }

                CurrMTRLCalSet.RefPlaneLocation = newRefPlaneLocation;

                CurrMTRLCalSet.NumLines = newNumOfLines;

                // update information for each band
                for (LineNum i = LineNum.LINE1; i < LineNum.MAX_LINES; i++)
                {
                    // Every line slot is updated, not just the first NumLines, so slots beyond the
                    // count also take the file's values.
                    UpdateMTBandInfo((LRXDevicesNum)i, CurrMTRLDevice, newLength, newLoss, newLossFreq);
                }

                // update information for reflection component
                UpdateMTReflectionComponent(CurrMTRLCalSet, newOpenlikeOffsetLength, newShortlikeOffsetLength, newReflectionType, enforcedPassivity);

                // update information for match component
                UpdateMatchInfo(CurrMTRLCalSet, newResistance, newImpedance,
                    newlength0, newlength1, newlength2, newlength3, newC0, newC1, newC2, newC3,
                    newL0, newL1, newL2, newL3, useMatch, electricalLineDelta);


                CurrMTRLCalSet.OptimalLength = optimalLength;

                ret = true;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in UpdateMTVariables of RFCalMTRL.", e);
            }

            return ret;

        }

        /// <summary>
        /// Sets UseMatch and the threshold first, then port 1 from index 0 and port 2 from index 1
        /// of every array.
        /// </summary>
        private void UpdateMatchInfo(IMTRLSubSet CurrMTRLCalSet, double[] newResistance, double[] newImpedance,
            double[] newlength0, double[] newlength1, double[] newlength2, double[] newlength3, double[] newC0,
            double[] newC1, double[] newC2, double[] newC3, double[] newL0, double[] newL1, double[] newL2, double[] newL3, bool useMatch, double electricalLineDelta)
        {
            CurrMTRLCalSet.UseMatch = useMatch;
            CurrMTRLCalSet.MatchModel.ElectricalLineDelta = electricalLineDelta;

            // update information for match component
            UpdatePortLoadModel(PortNumberEnum.PORT_1, CurrMTRLCalSet, newResistance[0], newImpedance[0], newlength0[0], newlength1[0], newlength2[0], newlength3[0], newC0[0], newC1[0], newC2[0], newC3[0], newL0[0], newL1[0], newL2[0], newL3[0]);
            UpdatePortLoadModel(PortNumberEnum.PORT_2, CurrMTRLCalSet, newResistance[1], newImpedance[1], newlength0[1], newlength1[1], newlength2[1], newlength3[1], newC0[1], newC1[1], newC2[1], newC3[1], newL0[1], newL1[1], newL2[1], newL3[1]);

        }

        /// <summary>
        /// Stores the offsets in meters, as converted by ReadReflectionComponent, together with the
        /// passivity flag and the reflect type that SetupCalKit reads for UseShort_Port.
        /// </summary>
        private void UpdateMTReflectionComponent(IMTRLSubSet CurrMTRLCalSet,
            double newOpenlikeOffsetLength, double newShortlikeOffsetLength, LRXReflectionTypeUse newReflectionType, bool newEnforcedPassivity)
        {
            CurrMTRLCalSet.ReflectComponent.OpenLike.OffsetLength = newOpenlikeOffsetLength;
            CurrMTRLCalSet.ReflectComponent.ShortLike.OffsetLength = newShortlikeOffsetLength;
            CurrMTRLCalSet.ReflectComponent.ReflectionTypetoUse = newReflectionType;
            CurrMTRLCalSet.ReflectComponent.EnforcedPassivity = newEnforcedPassivity;
        }

        /// <summary>
        /// Copies one line slot, using lineNum's integer value as the array index. The caller casts
        /// LineNum to LRXDevicesNum, so both enums must number lines the same way for the right
        /// device to be picked.
        /// </summary>
        private void UpdateMTBandInfo(LRXDevicesNum lineNum, IMTRLDeviceCollection CurrMTRLDevice, double[] newLength, double[] newLoss, double[] newLossFreq)
        {
            ((ILineReflectCalLineModel)CurrMTRLDevice[lineNum].LineModel).Length = newLength[(int)lineNum];
            CurrMTRLDevice[lineNum].LineModel.LineLoss = newLoss[(int)lineNum];
            CurrMTRLDevice[lineNum].LineModel.RefFrequency = newLossFreq[(int)lineNum];
        }

        private void ReadPortLoadModel(PortNumberEnum portID, ref System.Xml.XmlTextReader reader, out double newResistance, out double newImpedance,
            out double newlength0, out double newlength1, out double newlength2, out double newlength3, 
            out double newC0, out double newC1, out double newC2, out double newC3, out double newL0, out double newL1, out double newL2, out double newL3)
        {
            // The port tag is found by the name WritePortLoadModel gives it. The child elements must follow in
            // exactly this order, because each search continues from the last one.
            reader.ReadToFollowing(GetPortLoadModelTag(portID));   // Read root tag for Port1 or Port2

            reader.ReadToFollowing("Resistance");
            newResistance = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("Impedance");
            newImpedance = reader.ReadElementContentAsDouble();

            // XML names are case-sensitive, so these lowercase length elements are distinct from
            // the Length elements inside the line blocks.
            reader.ReadToFollowing("length0");
            newlength0 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("length1");
            newlength1 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("length2");
            newlength2 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("length3");
            newlength3 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("C0");
            newC0 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("C1");
            newC1 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("C2");
            newC2 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("C3");
            newC3 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("L0");
            newL0 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("L1");
            newL1 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("L2");
            newL2 = reader.ReadElementContentAsDouble();

            reader.ReadToFollowing("L3");
            newL3 = reader.ReadElementContentAsDouble();
        }

        /// <summary>
        /// Writes all fourteen values onto the port's load model. An exception is logged here and
        /// not passed on, so UpdateMTVariables still returns true.
        /// </summary>
        private void UpdatePortLoadModel(PortNumberEnum portID, IMTRLSubSet CurrMTRLCalSet, double newResistance, double newImpedance,
          double newlength0, double newlength1, double newlength2, double newlength3, double newC0, double newC1, double newC2, double newC3, double newL0, double newL1, double newL2, double newL3)
        {
            try
            {
                ILoadModelCollection matchModel = CurrMTRLCalSet.MatchModel.Matches;

                matchModel[portID].Resistance = newResistance;
                matchModel[portID].LineImped = newImpedance;
                matchModel[portID].Length = newlength0;
                matchModel[portID].Length1 = newlength1;
                matchModel[portID].Length2 = newlength2;
                matchModel[portID].Length3 = newlength3;
                matchModel[portID].Capacitance = newC0;
                matchModel[portID].Capacitance1 = newC1;
                matchModel[portID].Capacitance2 = newC2;
                matchModel[portID].Capacitance3 = newC3;
                matchModel[portID].Inductance0 = newL0;
                matchModel[portID].Inductance1 = newL1;
                matchModel[portID].Inductance2 = newL2;
                matchModel[portID].Inductance3 = newL3;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in UpdatePortLoadModel of RFCalMTRL.", e);
            }
        }

        /// <summary>
        /// Returns true only when both lists vary. A list counts as changed if any entry differs,
        /// as a string, from its first entry. Example: A of 5, 5, 7 is changed and B of 3, 3 is
        /// not, so the result is false. A list with zero or one entries never counts as changed.
        /// The comparison is exact text, so 5 and 5.0 are different.
        /// </summary>
        public bool ValidateMTRLLineLength(System.Collections.Generic.List<string> valuesCalA, System.Collections.Generic.List<string> valuesCalB)
        {
            bool aHasChanged = false;
            bool bHasChanged = false;

            int countA = valuesCalA.Count;
            int countB = valuesCalB.Count;

            // list is an ordered representation of the L2 to L10 values of each kit.
            for (int i = 1; i < countA; i++)
            {
                if (!valuesCalA[0].Equals(valuesCalA[i]))
                {
                    aHasChanged = true;
                    break;
                }
            }

            for (int i = 1; i < countB; i++)
            {
                if (!valuesCalB[0].Equals(valuesCalB[i]))
                {
                    bHasChanged = true;
                    break;
                }
            }

            if (aHasChanged)
            {
                return bHasChanged;
            }

            return false;
        }

        /// <summary>
        /// Writes the selected subset's settings as a kit file that ReadKitFromXMLFile can load
        /// back.
        /// </summary>
        public void WriteKitToXMLFile(LineType linetype, string filename, string kitname, CalNum calNum)
        {
            // MTRL ONLY
            WriteMTRLFileFromMT(linetype, filename, kitname, calNum);
        }

        /// <summary>
        /// Writes the subset for calNum as an MTRL_CalKit file. The element order here is the order
        /// ReadMTRLFileIntoMT expects, so the two must change together. All numbers are written
        /// with the invariant culture's ToString. The reader parses with XML rules, which accept a
        /// period as the decimal separator.
        /// </summary>
        private void WriteMTRLFileFromMT(LineType linetype, string filename, string kitname, CalNum calNum)
        {
            IMTRLDeviceCollection currMtrlDevice;
            IMTRLSubSet mtrlSubSet;
            string tmpStr = "";

            // CALA selects CALA's devices and any other calNum selects CALB's, matching the
            // reader's choice.
            if (calNum == CalNum.CALA)
            {
                currMtrlDevice = CalKitA.MTRLDevice;
            }
            else
            {
                currMtrlDevice = CalKitB.MTRLDevice;
            }

            // select proper subset
            mtrlSubSet = MTRLSubSetCollections[calNum];

            // A null encoding gives the writer's default UTF-8 output. Indentation does not affect
            // the reader, which searches by element name.
            System.Xml.XmlTextWriter outdData = new System.Xml.XmlTextWriter(filename, null);
            outdData.Formatting = System.Xml.Formatting.Indented;
            outdData.WriteStartDocument();

            // write basic file information
            outdData.WriteComment("Calkit Coefficient File Name: (Model# + Serial#).MLCF");
            outdData.WriteComment("all values in standard units");

            outdData.WriteStartElement("MTRL_CalKit");
            outdData.WriteElementString("FileVersion", calFileVersionNum);
            outdData.WriteElementString("KitName", kitname.ToString());
            // The subset records this kit name as last loaded as soon as writing starts, before
            // the file is complete.
            mtrlSubSet.LastLoadedCAlKitName = kitname;
            outdData.WriteElementString("Media", linetype.ToString());
            outdData.WriteElementString("ReferenceImpedance", ReferenceImpedance.ToString(CultureInfo.InvariantCulture));

            if (linetype == LineType.Waveguide)
            {
                outdData.WriteElementString("CutoffFrequency", WaveGuideParams.CutOffFreq.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // Non-waveguide media get a fixed 0, so the reader still finds a CutoffFrequency
                // element in its expected place.
                outdData.WriteElementString("CutoffFrequency", "0");
            }
            // Write Microstrip parameters

            if (linetype == LineType.Microstrip)
            {
                // MicrostripDielectric is written only here; its absence for other media is what
                // sends the reader down its reopen path.
                outdData.WriteElementString("MicrostripDielectric",
                    this.ActionClass.ChannelComponents.ReferencePlane.MicroStripParams.EffectiveDielectric.ToString(CultureInfo.InvariantCulture));
                outdData.WriteElementString("DielectricConstant", MicrostripParams.SubstrateDielectric.ToString(CultureInfo.InvariantCulture));
                outdData.WriteElementString("LineWidth", MicrostripParams.StripWidth.ToString(CultureInfo.InvariantCulture));
                outdData.WriteElementString("MicrostripImpedance", MicrostripParams.Impedance.ToString(CultureInfo.InvariantCulture));
                outdData.WriteElementString("Thickness", MicrostripParams.SubstrateThickness.ToString(CultureInfo.InvariantCulture));
                outdData.WriteElementString("EffectiveDielectric", MicrostripParams.EffectiveDielectric.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // Placeholders keep the four geometry elements present for every media so the
                // reader's forward searches find them; the reader applies them only for
                // microstrip.
                outdData.WriteElementString("DielectricConstant", "1");
                outdData.WriteElementString("LineWidth", "1");
                outdData.WriteElementString("MicrostripImpedance", "50");
                outdData.WriteElementString("Thickness", "1");
                // Coaxial and GroundedCPW store the reference plane's dielectric, and any other
                // non-microstrip media stores the waveguide kit's.
                if ((linetype == LineType.Coaxial) || (linetype == LineType.GroundedCPW))
                {
                    tmpStr = this.ActionClass.ChannelComponents.ReferencePlane.DielectricVal.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    tmpStr = this.WaveGuideParams.Dieletric.ToString(CultureInfo.InvariantCulture);
                }
                outdData.WriteElementString("EffectiveDielectric", tmpStr);
            }

            string microstripLabel;
            string microstripId;

            // The media-definer id and label depend on this object's current LineType, while the
            // blocks above use the linetype argument. The reader reads them only when the file's
            // media is microstrip.
            if (this.LineType == LineType.Microstrip)
            {
                microstripLabel = this.MicrostripParams.Label;
                // Written as the kit id's integer value, which the reader parses as an integer and
                // casts back.
                microstripId = ((int)(this.MicrostripParams.KitId)).ToString();
            }
            else
            {
                microstripLabel = " ";
                microstripId = " ";
            }

            outdData.WriteElementString("MicrostripMediaDefinerID", microstripId);
            outdData.WriteElementString("MicrostripMediaDefiner", microstripLabel);

            
            // reference plane location
            if (mtrlSubSet.RefPlaneLocation == LRXRefPlaneLocation.REFPLANE_ENDS)
            {
                tmpStr = "Ends";
            }
            else
            {
                tmpStr = "Middle";
            }
            outdData.WriteElementString("ReferencePlaneLocation", tmpStr);

            // The written strings must match the reader's switch labels exactly; any other enum
            // value is written as Effective Length.
            switch (mtrlSubSet.LineRepresentation)
            {
                case LRXLineRepresentation.EffectiveLength:
                    tmpStr = "Effective Length"; break;
                case LRXLineRepresentation.PhysicalLength:
                    tmpStr = "Physical Length"; break;
                case LRXLineRepresentation.Delay:
                    tmpStr = "Delay"; break;
                default:
                    tmpStr = "Effective Length"; break;
            }
            outdData.WriteElementString("LineRepresentation", tmpStr);

            outdData.WriteElementString("NumberOfLines", mtrlSubSet.NumLines.ToString());

            // write line information
            for (LineNum i = LineNum.LINE1; i < LineNum.MAX_LINES; i++)
            {
                // All MAX_LINES lines are written whatever NumLines is, so the reader, which reads
                // that many blocks, stays aligned.
                WriteLineInfo(currMtrlDevice, i, outdData);
            }

            // write reflection component information
            WriteReflectionComponent(mtrlSubSet, outdData);

            // write Match information
            WriteMatchInfo(mtrlSubSet, outdData);

            // write optimal information

            if (mtrlSubSet.OptimalLength == true)
            {
                // Lowercase text, which the reader's XML boolean parse accepts.
                outdData.WriteElementString("OptimalLength", "true");
            }
            else
            {
                outdData.WriteElementString("OptimalLength", "false");
            }
            // fin
            outdData.WriteEndElement();
            // WriteEndDocument closes any elements still open, then Flush and Close write
            // everything out to the file.
            outdData.WriteEndDocument();
            outdData.Flush();
            outdData.Close();
        }

        /// <summary>
        /// Writes EnforcedPassivity, ReflectType and both offsets inside a ReflectionComponent
        /// element, in the order ReadReflectionComponent reads them.
        /// </summary>
        private void WriteReflectionComponent(IMTRLSubSet currMTRLCalSet, System.Xml.XmlTextWriter tw)
        {
            string tempStr = "";

            LRXReflectionTypeUse reflect = currMTRLCalSet.ReflectComponent.ReflectionTypetoUse;

            tw.WriteStartElement("ReflectionComponent");
            // bool.ToString gives True or False with a capital letter, which is why the reader
            // compares this value case-insensitively instead of parsing it as a boolean.
            tw.WriteElementString("EnforcedPassivity", currMTRLCalSet.ReflectComponent.EnforcedPassivity.ToString());

            switch (reflect)
            {
                case LRXReflectionTypeUse.OPEN:
                    {
                        tempStr = "Open";
                    }
                    break;
                case LRXReflectionTypeUse.SHORT:
                // Any reflect type other than OPEN is written as Short.
                default:
                    {
                        tempStr = "Short";
                    }
                    break;
            }

            tw.WriteElementString("ReflectType", tempStr);
            // Offsets are held in meters and written in millimeters, so 0.0125 becomes 12.5.
            tw.WriteElementString("Open-likeOffsetLength", (currMTRLCalSet.ReflectComponent.OpenLike.OffsetLength * 1000).ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("Short-likeOffsetLength", (currMTRLCalSet.ReflectComponent.ShortLike.OffsetLength * 1000).ToString(CultureInfo.InvariantCulture));

            tw.WriteEndElement();
        }
        /// <summary>
        /// Each line gets its own element named after its LineNum, with Length, Loss and
        /// LossFrequency inside. The reader finds the children by order and never checks the
        /// wrapper name.
        /// </summary>
        private void WriteLineInfo(IMTRLDeviceCollection CurrMTRLDevice, LineNum l, System.Xml.XmlTextWriter tw)
        {
            tw.WriteStartElement(l.ToString());
            WriteLineDeviceInfo(CurrMTRLDevice, tw, (LRXDevicesNum)l);
            tw.WriteEndElement();
        }

        private void WriteLineDeviceInfo(IMTRLDeviceCollection currMTRLDevice, System.Xml.XmlTextWriter tw, LRXDevicesNum deviceNum)
        {
            // Worked scaling: a length of 0.025 m writes 25, a loss of 2 dB/m writes 0.002, and a
            // reference frequency of 5e9 Hz writes 5. ReadLineInfo reverses each.
            tw.WriteElementString("Length", (((ILineReflectCalLineModel)currMTRLDevice[deviceNum].LineModel).Length * 1000).ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("Loss", (currMTRLDevice[deviceNum].LineModel.LineLoss / 1000).ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("LossFrequency", (currMTRLDevice[deviceNum].LineModel.RefFrequency / 1e9).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes UseMatch, the threshold taken from ElectricalLineDelta and the two port models
        /// inside a LoadModel element.
        /// </summary>
        private void WriteMatchInfo(IMTRLSubSet currMTRLCalSet, System.Xml.XmlTextWriter tw)
        {
            tw.WriteStartElement("LoadModel");
            if (currMTRLCalSet.UseMatch == true)
            {
                // Lowercase text, for the reader's boolean parse.
                tw.WriteElementString("UseMatch", "true");
            }
            else
            {
                tw.WriteElementString("UseMatch", "false");
            }

            tw.WriteElementString("MatchThreshold", currMTRLCalSet.MatchModel.ElectricalLineDelta.ToString(CultureInfo.InvariantCulture));

            WritePortLoadModel(PortNumberEnum.PORT_1, currMTRLCalSet, tw);
            WritePortLoadModel(PortNumberEnum.PORT_2, currMTRLCalSet, tw);

            tw.WriteEndElement();
        }

        /// <summary>
        /// The element name of a port's load model, shared by WritePortLoadModel and
        /// ReadPortLoadModel. Ports other than 1 to 4 get an empty name, which the writer rejects.
        /// </summary>
        private static string GetPortLoadModelTag(PortNumberEnum portID)
        {
            string tempStr = "";
            switch (portID)
            {
                case PortNumberEnum.PORT_1:
                    tempStr = "Port1";
                    break;
                case PortNumberEnum.PORT_2:
                    tempStr = "Port2";
                    break;
                case PortNumberEnum.PORT_3:
                    tempStr = "Port3";
                    break;
                case PortNumberEnum.PORT_4:
                    tempStr = "Port4";
                    break;
            }
            return tempStr;
        }

        /// <summary>
        /// Writes fourteen values for one port in the exact element order ReadPortLoadModel
        /// searches for. Unlike line and reflect-offset values, these are written without unit
        /// scaling.
        /// </summary>
        private void WritePortLoadModel(PortNumberEnum portID, IMTRLSubSet currMTRLCalSet, System.Xml.XmlTextWriter tw)
        {
            tw.WriteStartElement(GetPortLoadModelTag(portID));

            ILoadModelCollection loadmodel = currMTRLCalSet.MatchModel.Matches;

            tw.WriteElementString("Resistance", (loadmodel[portID].Resistance).ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("Impedance", (loadmodel[portID].LineImped).ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("length0", loadmodel[portID].Length.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("length1", loadmodel[portID].Length1.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("length2", loadmodel[portID].Length2.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("length3", loadmodel[portID].Length3.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("C0", loadmodel[portID].Capacitance.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("C1", loadmodel[portID].Capacitance1.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("C2", loadmodel[portID].Capacitance2.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("C3", loadmodel[portID].Capacitance3.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("L0", loadmodel[portID].Inductance0.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("L1", loadmodel[portID].Inductance1.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("L2", loadmodel[portID].Inductance2.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("L3", loadmodel[portID].Inductance3.ToString(CultureInfo.InvariantCulture));

            tw.WriteEndElement();
        }

        /// <summary>
        /// CALA subset; the file reader and writer take its device collection when CALA is
        /// selected.
        /// </summary>
        public IMTRLSubSet CalKitA
        {
            get { return MTRLSubSetCollections[CalNum.CALA]; }
        }
        public IMTRLSubSet CalKitB
        {
            get { return MTRLSubSetCollections[CalNum.CALB]; }
        }

        /// <summary>
        /// Sends length, first inductance and line impedance for one standard to each port of a
        /// pair, with the PORT_1 model going to the first port and the PORT_2 model to the second.
        /// port1 and port2 start as PORT_1 and PORT_2 and keep those values unless the helper
        /// changes them.
        /// </summary>
        private void CalKitDataInCalcMatches(BaseCal cal, ILoadModelCollection currentLoads, StdType deviceName, TransmissionPort p)
        {
            PortNumberEnum port1 = PortNumberEnum.PORT_1;
            PortNumberEnum port2 = PortNumberEnum.PORT_2;

            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref port1, ref port2, p);

            ILoadModel load = null;
            load = currentLoads[PortNumberEnum.PORT_1];

            // Port One always processed
            CalPort portOne = HelperFunctions.ConvertPortNumToCalPort(port1);
            cal.CalKitDataIn(deviceName,
                StdParam.STD_LENGTH, portOne,
                load.Length);
            cal.CalKitDataIn(deviceName,
                StdParam.STD_L0, portOne,
                load.Inductance0);
            cal.CalKitDataIn(deviceName,
                StdParam.STD_IMPED, portOne,
                load.LineImped);

            // Port Two always processed
            load = currentLoads[PortNumberEnum.PORT_2];
            CalPort portTwo = HelperFunctions.ConvertPortNumToCalPort(port2);
            cal.CalKitDataIn(deviceName,
                StdParam.STD_LENGTH, portTwo,
                load.Length);
            cal.CalKitDataIn(deviceName,
                StdParam.STD_L0, portTwo,
                load.Inductance0);
            cal.CalKitDataIn(deviceName,
                StdParam.STD_IMPED, portTwo,
                load.LineImped);
        }

        /// <summary>
        /// Returns the field directly: null after CleanUpObjects, and null on a deserialized object
        /// whose Coll entry could not be read.
        /// </summary>
        public IMTRLSubSetCollection MTRLSubSetCollections
        {
            get { return coll; }
        }

        /// <summary>
        /// Raises the REDO_ALL_STEPS flag on the shared cal action flags, for callers to use after
        /// changing match settings.
        /// </summary>
        public void SetMatchInfoChanged()
        {
            CalActions.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.REDO_ALL_STEPS);
        }

        /// <summary>
        /// The table is sized by this cal itself, whatever port count is passed.
        /// </summary>
        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            CreateMeasurementCompletedTable();
        }
    }
}
