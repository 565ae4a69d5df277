/*
 * Holds the pulse settings for a calibration setup: pulse mode, sync type, PRI and PRF, point
 * count, CW and ADC frequencies, capture duration, an on flag, and one measurement-parameter
 * object per receiver. The constructor builds the receiver dictionary through
 * CreatePulseMeasurements. SetToDefault and both InitializeFromClone overloads do the same when
 * the dictionary is missing, sizing it by whether a 4-port test set is in use. After construction,
 * fields change only through those methods, deserialization and the ADCFreq setter; the other
 * IPulseCalSetup properties are read-only views of the fields. Custom serialization writes each
 * field under a fixed name, and the deserializing constructor reads them back by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// class representing the pulse measurement specific setting
    /// </summary>
    [Serializable]
    class PulseCalSetup : AC_MiddleTierPublic.IPulseCalSetup, ISerializable
    {
        // pulse mode
        private AC_MiddleTierPublic.MTEnum.PulseMode pulseMode;
        private AC_MiddleTierPublic.MTEnum.PulseSyncType syncType;
        // pri in sec
        private double pri = 0.00001;
        // prf in Hz
        private double prf = 100000.0;
        // Couple Rc Info
        private bool coupleRcvrInfo = true;
        // ADC Freq
        private ulong adcFreq = 396000000;
        // number of point. used for P and C profile
        private uint numPoints = 51;
        // CW Frequency
        private double cwFreq = 70000;                       // Hz
        // Measurement parameter list
        private IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> 
            pulseMeasurementsList; // collection of measurement parameters. It will have A,B
        /// <summary>
        /// Reported through IsOn. Copied from the source's IsOn when cloning and reset to false by
        /// SetToDefault.
        /// </summary>
        private bool isInPulse = false;
        /// <summary>
        /// Starts at zero. Only deserialization and the two InitializeFromClone overloads change
        /// it; SetToDefault leaves it as it is.
        /// </summary>
        private double captureDuration = 0.0;
        #region Constructor/Serialization/Deserialization
        /// <summary>
        /// Constructor
        /// </summary>
        public PulseCalSetup(bool is4Port)
        {
            // Scalar fields keep their declared initializers, while pulseMode and syncType start
            // at the zero value of their enums until SetToDefault or a clone sets them.
            CreatePulseMeasurements(is4Port);
        }

        /// <summary>
        /// Always replaces the dictionary with a new one, so any existing PulseMeasurements objects
        /// are dropped. A 2-port setup gets four entries (A, B, R1, R2), and is4Port adds C, D, R3
        /// and R4 for eight. Each key goes once into a fresh dictionary, so Add never meets a
        /// duplicate, and each entry is keyed by the receiver type it is built with.
        /// </summary>
        private void CreatePulseMeasurements(bool is4Port)
        {

            pulseMeasurementsList = new Dictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters>();

            pulseMeasurementsList.Add(
                AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverA,
                        new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverA));
            pulseMeasurementsList.Add(
                AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverB,
                        new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverB));

            pulseMeasurementsList.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR1,
                        new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR1));
            pulseMeasurementsList.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR2,
                        new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR2));
            if (is4Port)
            {
                pulseMeasurementsList.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverC,
                    new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverC));
                pulseMeasurementsList.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverD,
                    new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverD));
                pulseMeasurementsList.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR3,
                    new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR3));
                pulseMeasurementsList.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR4,
                    new PulseMeasurements(AC_MiddleTierPublic.MTEnum.PulseReceiverType.ReceiverR4));
            }

        }

        /// <summary>
        /// Field initializers run before this body, so an entry absent from the stream leaves its
        /// field at the declared default. pulseMeasurementsList has no initializer, so it stays
        /// null unless a "PulseMeasurements" entry supplies it. Entries with other names are
        /// ignored.
        /// </summary>
        protected PulseCalSetup(SerializationInfo info, StreamingContext context)
        {

            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "PulseMode":
                            pulseMode = (AC_MiddleTierPublic.MTEnum.PulseMode)(entry.Value);
                            break;

                        case "SyncType":
                            syncType = (AC_MiddleTierPublic.MTEnum.PulseSyncType)(entry.Value);
                            break;

                        case "PRI":
                            pri = (double)(entry.Value);
                            break;

                        case "PRF":
                            prf = (double)(entry.Value);
                            break;

                        case "ADCFreq":
                            adcFreq = (ulong)(entry.Value);
                            break;

                        case "CoupleRcvrInfo":
                            coupleRcvrInfo = (bool)(entry.Value);
                            break;

                        case "NumPoints":
                            numPoints = (uint)(entry.Value);
                            break;

                        case "CaptureDuration":
                            captureDuration = (double)(entry.Value);
                            break;

                        case "InPulse":
                            isInPulse = (bool)(entry.Value);
                            break;

                        case "PulseMeasurements":
                            pulseMeasurementsList = (IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType,
                                                                 AC_MiddleTierPublic.IPulseMeasurementParameters>)
                                                                 (entry.Value);
                            // A null stored dictionary is rebuilt with fresh receiver objects. The
                            // 4-port choice comes from the live configuration, or from the
                            // simulated test-set flag in simulation mode.
                            if (pulseMeasurementsList == null)
                            {
                                bool is4Port = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                                if (SystemControl.Instance.IsSimulationMode)
                                {
                                    is4Port = RootFactory.SimulateExt4PortTestSet;
                                }
                                CreatePulseMeasurements(is4Port);
                            }
                            break;

                        case "CwFreq":
                            cwFreq = (double)(entry.Value);
                            break;

                    }

                }

            }


            catch (Exception e)
            {
                // A failed cast ends the loop here. Fields read before it keep their stored
                // values, later ones keep their initializers, and construction still completes
                // because nothing is rethrown.
                MtELWrapper.WriteErrorToEventLog("Error in serialization of PulseCalSetup.", e);

            }

        }

        /// <summary>
        /// Helper routing use to get the object data
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [System.Security.Permissions.SecurityPermission
           (System.Security.Permissions.SecurityAction.Demand,
           SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {

                info.AddValue("PulseMode", pulseMode);
                info.AddValue("SyncType", syncType);
                info.AddValue("PRI", pri);
                info.AddValue("PRF", prf);
                info.AddValue("CoupleRcvrInfo", coupleRcvrInfo);
                info.AddValue("NumPoints", numPoints);
                info.AddValue("CwFreq", cwFreq);
                info.AddValue("CaptureDuration", captureDuration);
                info.AddValue("InPulse", isInPulse);
                // The dictionary is written as one object, so the receiver parameter objects
                // inside it travel with it and must themselves be serializable.
                info.AddValue("PulseMeasurements", this.pulseMeasurementsList);
                info.AddValue("ADCFreq", adcFreq);

            }
            catch (Exception )
            {
            }
        }
        #endregion
        /// <summary>
        /// Restores the initializer values and sets mode iD and sync VIDEO. The PRI of 0.00001 s
        /// and PRF of 100000 Hz are reciprocals, since 1 / 0.00001 s = 100000 Hz. Exceptions are
        /// absorbed, so a failure part way leaves earlier fields reset and later ones unchanged.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                pri = 0.00001;
                prf = 100000.0;      // Hz
                pulseMode = AC_MiddleTierPublic.MTEnum.PulseMode.iD;
                syncType = AC_MiddleTierPublic.MTEnum.PulseSyncType.VIDEO;
                cwFreq = 70000;       // Hz
                coupleRcvrInfo = true;
                isInPulse = false;
                numPoints = 51;

                // Null here only after a deserialization that did not restore the dictionary. The
                // simulated flag overrides the configured one in simulation mode.
                if (pulseMeasurementsList == null)
                {
                    bool is4Port = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                    if (SystemControl.Instance.IsSimulationMode)
                    {
                        is4Port = RootFactory.SimulateExt4PortTestSet;
                    }
                    CreatePulseMeasurements(is4Port);
                }

                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType,
                                                            AC_MiddleTierPublic.IPulseMeasurementParameters>
                                                            kvp in pulseMeasurementsList)
                {
                    // Each value must be the concrete PulseMeasurements type; any other
                    // implementation throws InvalidCastException. The empty catch absorbs it, so
                    // the remaining receivers and adcFreq are not reset.
                    PulseMeasurements item = (PulseMeasurements)kvp.Value;
                    item.SetToDefault();
                }

                adcFreq = 396000000;
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Copies from a live IPulse: the point count comes from ModeSelectedNumberOfPointsOrPulses
        /// and the on flag from IsOn. A null source leaves every field unchanged, whereas the
        /// IPulseCalSetup overload resets to defaults.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.IPulse applySetup)
        {
            try
            {
                if (applySetup != null)
                {
                    pri = applySetup.PRI;
                    prf = applySetup.PRF;
                    pulseMode = applySetup.PulseMode;
                    syncType = applySetup.SyncType;
                    cwFreq = applySetup.CwFreq;
                    coupleRcvrInfo = applySetup.CoupleRcvrInfo;
                    captureDuration = applySetup.CaptureDuration;
                    isInPulse = applySetup.IsOn;
                    numPoints = applySetup.ModeSelectedNumberOfPointsOrPulses;

                    if (pulseMeasurementsList == null)
                    {
                        bool is4Port = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                        if (SystemControl.Instance.IsSimulationMode)
                        {
                            is4Port = RootFactory.SimulateExt4PortTestSet;
                        }


                        CreatePulseMeasurements(is4Port);
                    }

                    // Walks this setup's own keys and looks each one up in the source, so the
                    // source must hold every receiver this setup has. A missing key throws inside
                    // the try, and the catch swallows it, leaving later receivers and adcFreq
                    // uncopied. Example: a 4-port setup copying from a source that has only A, B,
                    // R1 and R2 stops at the first of C, D, R3 or R4 the loop reaches.
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType,
                                                         AC_MiddleTierPublic.IPulseMeasurementParameters>
                                                        kvp in pulseMeasurementsList)
                    {
                        PulseMeasurements item = (PulseMeasurements)kvp.Value;
                        item.InitializeFromClone(applySetup.PulseMeasurements[kvp.Key]);
                    }

                    adcFreq = applySetup.ADCFreq;
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Copies from another pulse calibration setup, taking NumPoints directly. A null source
        /// resets to defaults.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.IPulseCalSetup clone)
        {
            try
            {

                if (clone != null)
                {
                    pri = clone.PRI;
                    prf = clone.PRF;
                    pulseMode = clone.PulseMode;
                    syncType = clone.SyncType;
                    cwFreq = clone.CwFreq;
                    coupleRcvrInfo = clone.CoupleRcvrInfo;
                    captureDuration = clone.CaptureDuration;
                    isInPulse = clone.IsOn;
                    numPoints = clone.NumPoints;

                    if (pulseMeasurementsList == null)
                    {
                        // Sizes the dictionary from the configured test set alone; the
                        // simulation-mode flag used on the other paths is not read here.
                        CreatePulseMeasurements(SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
                    }

                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType,
                                                         AC_MiddleTierPublic.IPulseMeasurementParameters>
                                                        kvp in pulseMeasurementsList)
                    {
                        PulseMeasurements item = (PulseMeasurements)kvp.Value;
                        // Same lookup rule as the IPulse overload: every key of this setup must
                        // exist in the clone's collection.
                        item.InitializeFromClone(clone.PulseMeasurements[kvp.Key]);
                    }

                    adcFreq = clone.ADCFreq;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception )
            {
            }
        }

        #region IPulseCalSetup Members

        /// <summary>
        /// Backed by isInPulse. With no setter, it changes only through cloning, SetToDefault and
        /// deserialization.
        /// </summary>
        public bool IsOn
        {
            get { return isInPulse; }
        }

        /// <summary>
        /// Returns the current pulse mode
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PulseMode PulseMode
        {
            get { return pulseMode; }
        }

        /// <summary>
        /// Returns the current sync source
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PulseSyncType SyncType
        {
            get { return syncType; }

        }

        /// <summary>
        /// PRI returned in seconds
        /// </summary>
        public double PRI
        {
            get { return pri; }
        }

        /// <summary>
        /// Returns PRF in Hz
        /// </summary>
        public double PRF
        {
            get { return prf; }
        }

        public IDictionary<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGenerator> PulseGenerators
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so callers share the same receiver objects
        /// that cloning and SetToDefault update in place.
        /// </summary>
        public IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> PulseMeasurements
        {
            get { return pulseMeasurementsList; }
        }

        public bool CoupleRcvrInfo
        {
            get { return coupleRcvrInfo; }
        }

        public double CaptureDuration
        {
            get { return captureDuration; }

        }

        /// <summary>
        /// False for iD and P and true for any other mode. Across the three mode flags, P gives
        /// IsNotPIP false, IsContinuousPulseMode true and IsCProfile false; C gives true, true,
        /// true; iD gives false, false, false.
        /// </summary>
        public bool IsNotPIP
        {
            get
            {
                if ((PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.iD) ||
                    (PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.P))
                    return false;
                else
                    return true;
            }

        }

        /// <summary>
        /// True for C and P only.
        /// </summary>
        public bool IsContinuousPulseMode
        {
            get
            {
                if (PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.C ||
                    PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.P)
                    return true;
                else
                    return false;
            }
        }

        public bool IsCProfile
        {
            get
            {
                if (PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.C)
                    return true;
                else
                    return false;
            }
        }


        public double CwFreq
        {
            get { return cwFreq; }

        }

        public uint NumPoints
        {
            get { return numPoints; }

        }

        public ulong ADCFreq
        {
            get { return adcFreq; }
            // Stores the value without checks and raises no event. SetToDefault and both
            // InitializeFromClone overloads overwrite it.
            set { adcFreq = value; }
        }
        #endregion
    }
}
