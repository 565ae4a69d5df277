/*
 * Holds the settings shared by modular extension-module controls and saves and restores them
 * through ISerializable. These settings are a control-bit enable flag, receiver and source on/off
 * switches, a source leveling mode, and a start delay with its on/off flag. The abstract class is
 * the base for the BB and MM module-control classes, which call the protected serialization
 * constructor and override GetObjectData, chaining to this one first. GetObjectData and the
 * serialization constructor use the same six string keys, so a key renamed in one must be renamed
 * in the other. Only DelayVal is range-checked; every other property stores whatever it is given.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal abstract class ModularExtModuleCtrl : IModularExtModuleCtrl, ISerializable
    {
        public bool ExtModularCtrlBitEn
        {
            get { return extModuleCtrlBitEn; }
            set { extModuleCtrlBitEn = value; }
        }
        /// <summary>
        /// Field initializers also run before the serialization constructor body, so these defaults
        /// remain for any key that is never read.
        /// </summary>
        private bool extModuleCtrlBitEn = false;

        public bool ReceiverOn
        {
            get { return receiverOn; }
            set { receiverOn = value; }
        }
        private bool receiverOn = true;

        public bool SourceOn
        {
            get { return sourceOn; }
            set { sourceOn = value; }
        }
        private bool sourceOn = true;

        public SourceLeveling SourceLevelingType
        {
            get { return sourceLeveling; }
            set { sourceLeveling = value; }
        }
        private SourceLeveling sourceLeveling = SourceLeveling.OPEN_LOOP;

        public bool DelayOn
        {
            get { return delayOn; }
            set { delayOn = value; }
        }
        private bool delayOn = false;

        public float DelayVal
        {
            get { return delayVal; }
            set
            {
                try
                {
                    //Check for out of range value first.
                    bool bSetToLimitValue = ValidateDelayVal(ref value);

                    // The clamped value is what gets stored, so an out-of-range request still
                    // changes the delay, e.g. 12 is stored as 10.
                    delayVal = value;

                    // A clamped value is reported only in GPIB remote mode: the
                    // VNAArgumentException raised here is caught by the catch below and written to
                    // the event log, while in local mode the clamp happens silently.
                    if ((bSetToLimitValue) && (SystemControl.Instance.GpibInRemote))
                    {
                        throw new VNAArgumentException(ExceptionEnum.OUT_OF_RANGE, "Start delay time is out of range. Not allowed.", "Out of range");
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting DelayVal of modularextModuleCtrl", e);
                }
            }
        }

        private float delayVal = 0f;

        /// <summary>
        /// Clamps val in place to the 0 to 10 range and returns true when it had to. For example,
        /// -1 becomes 0 and 12 becomes 10, both returning true, while 5 is left as is and returns
        /// false.
        /// </summary>
        private bool ValidateDelayVal(ref float val)
        {
            float maxValue   = 10f;
            float minValue   = 0;
            float smallValue = 0.00000001f;
            bool bLimitValue = false;
            
            //Check for out of limit range value first.
            if ((val < minValue - smallValue) || (val > maxValue + smallValue))
            {
                bLimitValue = true;
            }

            if (val < minValue)
            {
                val = minValue;
                bLimitValue = true;
            }
            else if (val > maxValue)
            {
                val = maxValue;
                bLimitValue = true;
            }

            return bLimitValue;
        }

        public ModularExtModuleCtrl()
        {
        }

        /// <summary>
        /// Reads the keys written by GetObjectData. If a key is missing or of the wrong type, the
        /// exception is logged and every field not yet read keeps its initializer default.
        /// </summary>
        protected ModularExtModuleCtrl(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.receiverOn = info.GetBoolean("ReceiverOn");
                this.sourceOn = info.GetBoolean("SourceOn");
                this.sourceLeveling = ((SourceLeveling)(info.GetValue("SourceLeveling", typeof(SourceLeveling))));
                this.delayOn = info.GetBoolean("DelayOn");
                this.delayVal = info.GetSingle("DelayVal");
                // The enable flag is stored under the key ExtSrcCtrlBitEn, not under its property
                // name.
                this.extModuleCtrlBitEn = info.GetBoolean("ExtSrcCtrlBitEn");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of MultipleSrcBand.", e);
            }
        }

        /// <summary>
        /// Virtual so derived classes can add their own keys after calling this base method; an
        /// exception while adding values is logged here rather than passed to the caller.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Store the contents of the array we used to store the
            //items in the collection in the SerializationInfo object.
            try
            {
                info.AddValue("ReceiverOn", this.receiverOn);
                info.AddValue("SourceOn", this.sourceOn);
                info.AddValue("SourceLeveling", this.sourceLeveling);
                info.AddValue("DelayOn", this.delayOn);
                info.AddValue("DelayVal", this.delayVal);
                info.AddValue("ExtSrcCtrlBitEn", this.extModuleCtrlBitEn);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of ModularBBExtModuleCtrl.cs", e);
            }
        }

    }
}
