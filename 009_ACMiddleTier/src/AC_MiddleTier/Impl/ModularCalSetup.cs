/*
 * Holds the settings for one modular calibration pass: whether it applies, a start and stop
 * frequency, a test-set band, a VDI band, a VDI module type and a receiver configuration. Values
 * arrive through AssignValues or the property setters. GetObjectData and the protected
 * SerializationInfo constructor write and read the same named entries, so a key renamed on one
 * side must be renamed on the other. On reading, the last three entries may be absent, in which
 * case their field defaults stand and a shared flag on SystemControl is raised.
 */
using System;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class ModularCalSetup : AC_MiddleTierPublic.IModularCalSetup
    {
        private bool apply;
        private double startFreq;
        private double stopFreq;
        /// <summary>
        /// These initializers also run in the deserialization constructor, so they are the values
        /// kept when the later entries cannot be read.
        /// </summary>
        private AC_MiddleTierPublic.TestSetConst.TestSetBand bandType = AC_MiddleTierPublic.TestSetConst.TestSetBand.BB;
        private AC_MiddleTierPublic.TestSetConst.VDITestSetBand vdiBandType = AC_MiddleTierPublic.TestSetConst.VDITestSetBand.BB;
        private AC_MiddleTierPublic.MTEnum.VDIModuleType vdiModuleType = AC_MiddleTierPublic.MTEnum.VDIModuleType.Modular_BBVDI;
        private AC_MiddleTierPublic.MTEnum.ModularRcvrConfig rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BB;

        /// <summary>
        /// Leaves both frequencies at 0 and the enum fields at their initializers, so a new
        /// instance starts with the calibration switched off.
        /// </summary>
        public ModularCalSetup()
        {
            apply = false;
        }

        /// <summary>
        /// Reads entries by name, so their order in the stream does not matter. The first four
        /// entries are required: if any is missing, the outer catch logs the error and rethrows,
        /// and the object is not built.
        /// </summary>
        protected ModularCalSetup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                apply = info.GetBoolean("Apply");
                startFreq = info.GetDouble("StartFreq");
                stopFreq = info.GetDouble("StopFreq");
                bandType = (AC_MiddleTierPublic.TestSetConst.TestSetBand)info.GetValue("BandType", typeof(AC_MiddleTierPublic.TestSetConst.TestSetBand));

                // Fields are assigned one at a time. If VDIBandType reads but VDIModuleType is
                // missing, vdiBandType keeps the stored value while vdiModuleType and rcvrConfig
                // keep their defaults.
                try
                {
                    // Serialized from 1.11.6 or later.
                    vdiBandType = (AC_MiddleTierPublic.TestSetConst.VDITestSetBand)info.GetValue("VDIBandType", typeof(AC_MiddleTierPublic.TestSetConst.VDITestSetBand));
                    vdiModuleType = (AC_MiddleTierPublic.MTEnum.VDIModuleType)info.GetValue("VDIModuleType", typeof(AC_MiddleTierPublic.MTEnum.VDIModuleType));
                    rcvrConfig = (AC_MiddleTierPublic.MTEnum.ModularRcvrConfig)info.GetValue("RcvrConfig", typeof(AC_MiddleTierPublic.MTEnum.ModularRcvrConfig));
                }
                catch (System.Exception)
                {
                    // Allowance is made for serialized files from 1.11.5 and earlier
                    // versions without RcvrConfig, VDIModuleType and VDIBandType.  Warn
                    // the user when this situation occurs.
                    // Getting here should no longer be possible, but left in just to
                    // have a trace in case this occurs.
                    SystemControl.Instance.SerializationException = true;
                }
            }
            catch (System.Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of BBWaveCalSetup.", e);
                throw;
            }
        }

        /// <summary>
        /// Writes all seven fields under the keys the deserialization constructor reads. A failure
        /// among the first four is logged and rethrown to the caller.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("Apply", apply);
                info.AddValue("StartFreq", startFreq);
                info.AddValue("StopFreq", stopFreq);
                info.AddValue("BandType", bandType); // May 2007 added serialization of wave cal band
                // A failure here only sets the shared flag. The first four entries stay written,
                // which matches what the constructor treats as required.
                try
                {
                    // Save this information as part of addition for Multiple VDIs.
                    info.AddValue("VDIBandType", vdiBandType);
                    info.AddValue("RcvrConfig", rcvrConfig);
                    info.AddValue("VDIModuleType", vdiModuleType);
                }
                catch (System.Exception)
                {
                    SystemControl.Instance.SerializationException = true;
                }
            }
            catch (System.Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BBWaveCalSetup", e);
                throw;
            }
        }

        /// <summary>
        /// Sets every field in one call. The vdiBandId parameter is stored as vdiBandType, and two
        /// parameters share their field names, hence the this qualifiers.
        /// </summary>
        public void AssignValues(bool isOn, double start, double stop,
            AC_MiddleTierPublic.TestSetConst.TestSetBand bandId,
            AC_MiddleTierPublic.TestSetConst.VDITestSetBand vdiBandId,
            AC_MiddleTierPublic.MTEnum.ModularRcvrConfig rcvrConfig,
            AC_MiddleTierPublic.MTEnum.VDIModuleType vdiModuleType)
        {
            apply = isOn;
            startFreq = start;
            stopFreq = stop;
            bandType = bandId;
            this.rcvrConfig = rcvrConfig;
            this.vdiModuleType = vdiModuleType;
            vdiBandType = vdiBandId;
        }

        #region IModularCalSetup Members

        public bool ApplyInCal
        {
            get { return apply; }
            set { apply = value; }
        }

        public double StartFreq
        {
            get { return startFreq; }
            set { startFreq = value; }
        }

        public double StopFreq
        {
            get { return stopFreq; }
            set { stopFreq = value; }
        }

        public AC_MiddleTierPublic.TestSetConst.TestSetBand BandType
        {
            get { return bandType; }
            set { bandType = value; }
        }

        /// <summary>
        /// Worked out from rcvrConfig on every read, not from bandType or vdiBandType. Changing
        /// RcvrConfig therefore changes this result.
        /// </summary>
        public bool IsBB
        {
            get { return Impl.HelperFunctions.IsModularBroadBandType(rcvrConfig); }
        }

        public AC_MiddleTierPublic.TestSetConst.VDITestSetBand VDIBandType
        {
            get { return vdiBandType; }
            set { vdiBandType = value; }
        }

        public AC_MiddleTierPublic.MTEnum.ModularRcvrConfig RcvrConfig
        {
            get { return rcvrConfig; }
            set { rcvrConfig = value; }
        }

        /// <summary>
        /// Only code in this assembly can set the module type after construction. Outside callers
        /// must go through AssignValues.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.VDIModuleType VDIModuleType
        {
            get { return vdiModuleType; }
            internal set { vdiModuleType = value; }
        }
        #endregion
    }
}
