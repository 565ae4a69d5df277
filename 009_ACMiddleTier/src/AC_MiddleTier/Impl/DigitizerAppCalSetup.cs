/*
 * Holds one digitizer calibration setup: the repetition timing, processing mode, sync type, CW
 * frequency, point count, capture duration and ADC clock value, plus a dictionary of measurement
 * parameters keyed by receiver type. The public constructor builds that dictionary from a
 * port-count flag. GetObjectData writes every field by name, and the protected constructor reads
 * the fields back by name. SetToDefault and the two InitializeFromClone overloads reset or copy
 * the fields, and each rebuilds the dictionary from the SystemControl configuration if it is null.
 * Those paths catch their own exceptions, so a failure partway leaves the fields that were already
 * set and skips the rest.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Xml.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Digitizer calibration setup with receiver measurements keyed by receiver type. It serializes
    /// by name, so the entry names have to stay stable.
    /// </summary>
    [Serializable()]
    internal class DigitizerAppCalSetup : AC_MiddleTierPublic.IDigitizerAppCalSetup, ISerializable
    {
        #region Data

        /// <summary>
        /// PIP is the default mode, so a fresh setup reports false for IsNotPIP,
        /// IsContinuousPulseMode and IsCProfile.
        /// </summary>
        private DigitizerProcessingMode processingMode = DigitizerProcessingMode.PIP;
        private PulseSyncType syncType = PulseSyncType.Internal;

        /// <summary>
        /// The default interval and frequency agree: 1/0.00001 s = 100000 Hz.
        /// </summary>
        private double repetitionInterval = 0.00001;
        private double repetitionFrequency = 100000;
        /// <summary>
        /// SetToDefault restores this same true value, so the field initializers and the reset path
        /// must be changed together.
        /// </summary>
        private bool coupleRcvrInfo = true;
        /// <summary>
        /// The ul suffix makes the literal a UInt64, which matches the type the deserializer
        /// unboxes ADCFreq to.
        /// </summary>
        private UInt64 adcFreq = 396000000ul;

        /// <summary>
        /// The public constructor always fills this. It is null only after deserializing a stored
        /// null, and the null is then replaced at once with a rebuilt dictionary.
        /// </summary>
        private IDictionary<PulseReceiverType, IPulseMeasurementParameters> measurementLists = null;

        /// <summary>
        /// Deserialization unboxes this as UInt32, so a NumPoints entry stored as any other numeric
        /// type throws and ends the read.
        /// </summary>
        private UInt32 numPoints = 51;
        private double cwFreq = 70000.0;
        private bool isOn = false;
        /// <summary>
        /// Only deserialization and the two InitializeFromClone overloads ever assign this field,
        /// so a new object keeps 0.
        /// </summary>
        private double captureDuration = 0.0;

        #endregion

        #region Constructors

        /// <summary>
        /// With is4Port true the setup gets eight measurement entries, and with false it gets four.
        /// </summary>
        public DigitizerAppCalSetup(bool is4Port)
        {
            CreateMeasurements(is4Port);
        }

        /// <summary>
        /// Always adds the A1 and A2 ratio and statistics entries, and adds the B entries only for
        /// a 4-port setup. A call made while entries already exist would throw on the duplicate
        /// keys.
        /// </summary>
        private void CreateMeasurements(bool is4Port)
        {

            // Each call replaces the dictionary reference, so entries already created are dropped
            // instead of merged.
            measurementLists = new Dictionary<PulseReceiverType, IPulseMeasurementParameters>();

            measurementLists.Add(PulseReceiverType.A1Over1, new PulseMeasurements(PulseReceiverType.A1Over1));
            measurementLists.Add(PulseReceiverType.A2Over1, new PulseMeasurements(PulseReceiverType.A2Over1));
            measurementLists.Add(PulseReceiverType.A1ReceiverStatistics, new PulseMeasurements(PulseReceiverType.A1ReceiverStatistics));
            measurementLists.Add(PulseReceiverType.A2ReceiverStatistics, new PulseMeasurements(PulseReceiverType.A2ReceiverStatistics));

            if (is4Port)
            {
                measurementLists.Add(PulseReceiverType.B1Over1, new PulseMeasurements(PulseReceiverType.B1Over1));
                measurementLists.Add(PulseReceiverType.B2Over1, new PulseMeasurements(PulseReceiverType.B2Over1));

                measurementLists.Add(PulseReceiverType.B1ReceiverStatistics, new PulseMeasurements(PulseReceiverType.B1ReceiverStatistics));
                measurementLists.Add(PulseReceiverType.B2ReceiverStatistics, new PulseMeasurements(PulseReceiverType.B2ReceiverStatistics));
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads entries in whatever order they arrive. Unknown names are skipped, and any field
        /// that is absent keeps its initializer default.
        /// </summary>
        protected DigitizerAppCalSetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The switch matches on the name, so the order of the entries in the stream does
                // not matter.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Mode":
                            // Unboxing an enum needs the exact enum type, so the stored value must
                            // have been written as DigitizerProcessingMode.
                            processingMode = (DigitizerProcessingMode)entry.Value;
                            break;

                        case "SyncType":
                            syncType = (PulseSyncType)entry.Value;
                            break;

                        case "RepetitionInterval":
                            repetitionInterval = (double)entry.Value;
                            break;

                        case "RepetitionFrequency":
                            repetitionFrequency = (double)entry.Value;
                            break;

                        case "ADCFreq":
                            adcFreq = (UInt64)entry.Value;
                            break;

                        case "CoupleRcvrInfo":
                            coupleRcvrInfo = (bool)entry.Value;
                            break;

                        case "NumPoints":
                            numPoints = (UInt32)entry.Value;
                            break;

                        case "CaptureDuration":
                            captureDuration = (double)entry.Value;
                            break;

                         case "IsOn":
                            isOn = (bool)entry.Value;
                            break;

                        case "Measurements":
                            // A stored null dictionary is rebuilt from the live port
                            // configuration. In simulation mode the simulated 4-port flag
                            // overrides it.
                            measurementLists = (IDictionary<PulseReceiverType, IPulseMeasurementParameters>)entry.Value;
                            if (measurementLists == null)
                            {
                                // A live test-set flag of true yields the 4-port set of eight
                                // entries.
                                bool is4 = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                                if (SystemControl.Instance.IsSimulationMode)
                                    is4 = RootFactory.SimulateExt4PortTestSet;

                                CreateMeasurements(is4);
                            }
                            break;

                        case "CwFreq":
                            cwFreq = (double)entry.Value;
                            break;

                        default:
                            // Inside the foreach this continue moves on to the next entry, which
                            // has the same effect as a break here.
                            continue;
                    }//switch
                }//foreach
            }
            catch (Exception ex)
            {
                // A cast failure is logged and stops the remaining entries, leaving those fields
                // at their defaults.
                MtELWrapper.WriteErrorToEventLog(@"Error in serialization of DigitizerAppCalSetup.", ex);
            }
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // Each name written here has to match a case label in the deserializing
                // constructor exactly, or that field falls back to its default on reading.
                info.AddValue("Mode", processingMode);
                info.AddValue("SyncType", syncType);
                info.AddValue("RepetitionInterval", repetitionInterval);
                info.AddValue("RepetitionFrequency", repetitionFrequency);
                info.AddValue("CoupleRcvrInfo", coupleRcvrInfo);
                info.AddValue("NumPoints", numPoints);
                info.AddValue("CwFreq", cwFreq);
                info.AddValue("CaptureDuration", captureDuration);
                info.AddValue("IsOn", isOn);
                // The dictionary is added as one object, so its PulseMeasurements values travel
                // inside the same serialized graph.
                info.AddValue("Measurements", measurementLists);
                info.AddValue("ADCFreq", adcFreq);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Create Objects 'n Stuff


        /// <summary>
        /// captureDuration is not reset here, so it keeps its last value.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {

                // These values repeat the field initializers above, so a reset setup matches a
                // newly built one.
                repetitionInterval = 0.00001;
                repetitionFrequency = 100000;
                processingMode = DigitizerProcessingMode.PIP;
                syncType = PulseSyncType.Internal;
                cwFreq = 70000.0;
                coupleRcvrInfo = true;
                isOn = false;
                numPoints = 51;

                // The dictionary is created on demand before each entry is reset.
                if (measurementLists == null)
                {
                    bool is4 = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                    if (SystemControl.Instance.IsSimulationMode)
                        is4 = RootFactory.SimulateExt4PortTestSet;

                    CreateMeasurements(is4);
                }
                // The cast assumes every value is a PulseMeasurements.
                foreach (KeyValuePair<PulseReceiverType, IPulseMeasurementParameters> kvp in measurementLists)
                {
                    ((PulseMeasurements)kvp.Value).SetToDefault();
                }

                // adcFreq is set after the loop, so an exception from any entry's reset skips this
                // line and leaves the old clock value.
                adcFreq = 396000000ul;
            }
            catch (Exception)
            {
            }
        }

        internal void InitializeFromClone(IDigitizerProcessingSetup applySetup)
        {
            try
            {
                // A null source leaves every field unchanged here, whereas the
                // IDigitizerAppCalSetup overload resets to defaults on null.
                if (applySetup != null)
                {
                    repetitionInterval = applySetup.RepetitionInterval;
                    repetitionFrequency = applySetup.RepetitionFrequency;
                    processingMode = applySetup.ProcessingMode;
                    syncType = applySetup.SyncType;
                    cwFreq = applySetup.CwFreq;
                    coupleRcvrInfo = applySetup.CoupleRcvrInfo;
                    captureDuration = applySetup.CaptureDuration;
                    isOn = applySetup.IsOn;
                    // The point count comes from ModeSelectedNumberOfPointsOrPulses, not from a
                    // plain NumPoints property.
                    numPoints = applySetup.ModeSelectedNumberOfPointsOrPulses;

                    // Existing entries are kept as they are. If the source setup lacks one of
                    // their keys, the indexer throws, the catch swallows it, and adcFreq is never
                    // copied.
                    if (measurementLists == null)
                    {
                        bool is4 = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                        if (SystemControl.Instance.IsSimulationMode)
                            is4 = RootFactory.SimulateExt4PortTestSet;

                        CreateMeasurements(is4);
                    }
                    // The keys come from this object's dictionary, so extra entries in the source
                    // are ignored. Each entry keeps its own instance and copies from the source's
                    // matching entry.
                    foreach (KeyValuePair<PulseReceiverType, IPulseMeasurementParameters> kvp in measurementLists)
                    {
                        ((PulseMeasurements)kvp.Value).InitializeFromClone(applySetup.PulseMeasurements[kvp.Key]);
                    }

                    adcFreq = applySetup.ADCFreq;
                }
            }
            catch (Exception)
            {
            }
        }

        internal void InitializeFromClone(IDigitizerAppCalSetup clone)
        {
            try
            {
                // A null clone resets the setup through SetToDefault instead of leaving it
                // untouched.
                if (clone != null)
                {
                    repetitionInterval = clone.RepetitionInterval;
                    repetitionFrequency = clone.RepetitionFrequency;
                    processingMode = clone.ProcessingMode;
                    syncType = clone.SyncType;
                    cwFreq = clone.CwFreq;
                    coupleRcvrInfo = clone.CoupleRcvrInfo;
                    captureDuration = clone.CaptureDuration;
                    isOn = clone.IsOn;
                    // The fields are copied one at a time, so if a later step throws, the fields
                    // set earlier keep the clone's values.
                    numPoints = clone.NumPoints;

                    if (measurementLists == null)
                    {
                        // Unlike the other paths, this one ignores the simulation override when
                        // deciding on 4-port.
                        CreateMeasurements(SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
                    }
                    // As in the other overload, the lookup is driven by this object's keys, so a
                    // 4-port target copied from a 2-port clone throws on the first B key.
                    foreach (KeyValuePair<PulseReceiverType, IPulseMeasurementParameters> kvp in measurementLists)
                    {
                        ((PulseMeasurements)kvp.Value).InitializeFromClone(clone.Measurements[kvp.Key]);
                    }

                    adcFreq = clone.ADCFreq;
                }
                else
                    SetToDefault();
            }
            catch (Exception)
            {
            }

        }

        #endregion

        #region IDigitizerAppSetup Members

        /// <summary>
        /// Every member of this interface region is read-only except ADCFreq, so the other fields
        /// change only through the reset, clone and deserialization paths.
        /// </summary>
        public bool IsOn
        {
            get { return isOn; }
        }

        public DigitizerProcessingMode ProcessingMode
        {
            get { return processingMode; }
        }

        public PulseSyncType SyncType
        {
            get { return syncType; }
        }

        public double RepetitionInterval
        {
            get { return repetitionInterval;}
        }

        public double RepetitionFrequency
        {
            get { return repetitionFrequency; }
        }

        /// <summary>
        /// Always throws. Callers must not read it.
        /// </summary>
        public IDictionary<PulseGeneratorName, IPulseGenerator> PulseGenerators
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public IDictionary<PulseReceiverType, IPulseMeasurementParameters> Measurements
        {
            get { return measurementLists; }
        }

        public bool CoupleRcvrInfo
        {
            get { return coupleRcvrInfo; }
        }

        public double CaptureDuration
        {
            get
            {
                return captureDuration;
            }
        }


        /// <summary>
        /// False for both PIP and Fast, so Fast also counts as PIP here.
        /// </summary>
        public bool IsNotPIP
        {
            get
            {
                // Tracing the check: mode C matches neither PIP nor Fast, so the property returns
                // true. Mode Fast matches, so it returns false.
                if(((ProcessingMode == DigitizerProcessingMode.PIP) ||
                    (ProcessingMode == DigitizerProcessingMode.Fast)) )
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Fast counts as continuous along with C.
        /// </summary>
        public bool IsContinuousPulseMode
        {
            get
            {
                if (ProcessingMode == DigitizerProcessingMode.C || ProcessingMode == DigitizerProcessingMode.Fast)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Only C counts here. Fast is excluded, although IsContinuousPulseMode includes it.
        /// </summary>
        public bool IsCProfile
        {
            get
            {
                if (ProcessingMode == DigitizerProcessingMode.C)
                    return true;
                return false;
            }
        }

        public double CwFreq
        {
            get { return cwFreq; }
        }

        /// <summary>
        /// Exposes the UInt32 count as stored, with no check against the measurement entries.
        /// </summary>
        public UInt32 NumPoints
        {
            get { return numPoints; }

        }

        public ulong ADCFreq
        {
            get { return adcFreq; }
            // The setter stores any value as given, including 0, and does not pass it on to the
            // measurement entries.
            set {adcFreq = value; }
        }

        #endregion
    }
}
