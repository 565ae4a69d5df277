/*
 * Extends the shared modular extension-module settings with a VCO over-range value, a
 * common-offset flag and a set of digital output bits, saved and restored alongside the base
 * fields. A new instance creates its own DigitalOutputBits object, while a deserialized one takes
 * it from the DigitalOutputBits entry. The serialization constructor first lets the base read its
 * keys, then walks the entries by name, ignoring names it does not match, including the base keys.
 * VCOOverrange is clamped to 0 through 2e9 before it is stored.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class ModularMMExtModuleCtrl : ModularExtModuleCtrl, IModularMMExtModuleCtrl
    {
        /// <summary>
        /// Default of 2.5e8, which lies inside the 0 to 2e9 range that ValidateVCO enforces.
        /// </summary>
        private double vcoOverrange = 2.5E3 * 1e5;

        private bool commonOffset = false;

        /// <summary>
        /// Readonly: assigned once, in the public constructor or from the stream, and exposed only
        /// through a getter.
        /// </summary>
        private readonly IDigitalOutputBits digitalOutputBits;
        #region IModularMMExtModuleCtrl Members

        public IDigitalOutputBits DigitalOutputBits
        {
            get { return this.digitalOutputBits; }
        }

        #endregion

        public ModularMMExtModuleCtrl()
        {
            this.digitalOutputBits = new DigitalOutputBits();
        }

        protected ModularMMExtModuleCtrl(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Matching entries by name means an absent entry just leaves that field as it is.
                // A cast that fails throws, the catch ends the loop, and any later entries are not
                // applied.
                foreach (SerializationEntry serEntry in info)
                {
                    switch (serEntry.Name)
                    {
                        case "CommonOffset":
                            this.commonOffset = (bool)serEntry.Value;
                            break;
                        case "VCOOverrange":
                            this.vcoOverrange = (double)serEntry.Value;
                            break;
                        case "DigitalOutputBits":
                            this.digitalOutputBits = (IDigitalOutputBits)serEntry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {

            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The base keys are added first, so one SerializationInfo carries both the shared
                // fields and the three added here.
                base.GetObjectData(info, context);
                info.AddValue("CommonOffset", commonOffset);
                info.AddValue("VCOOverrange", vcoOverrange);
                info.AddValue("DigitalOutputBits", this.digitalOutputBits);
            }
            catch
            { }
        }


        public double VCOOverrange
        {
            get { return vcoOverrange; }
            set
            {
                try
                {
                    //Check for out of range value first.
                    bool bSetToLimitValue = ValidateVCO(ref value);

                    // As with DelayVal, the clamped value is kept; in GPIB remote mode the
                    // exception raised below is caught and logged by this setter.
                    vcoOverrange = value;

                    if ((bSetToLimitValue) && (SystemControl.Instance.GpibInRemote))
                    {
                        throw new VNAArgumentException(ExceptionEnum.OUT_OF_RANGE, "VCO Over-range value is out of range. Not allowed.", "Out of range");
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting DelayVal of modularextModuleCtrl", e);
                }
            }
        }

        /// <summary>
        /// Clamps val in place to 0 through 2e9 and reports whether it did. For example, 3e9
        /// becomes 2e9 and -5 becomes 0, both returning true, while 2.5e8 passes unchanged and
        /// returns false.
        /// </summary>
        private bool ValidateVCO(ref double val)
        {
            double maxValue = 2.0E3 * 1e6;
            double minValue = 0;
            bool bLimitValue = false;

            //Check for out of limit range value first.
            if ((val < minValue))
            {
                bLimitValue = true;
            }

            if (val < minValue)
            {
                bLimitValue = true;
                val = minValue;
            }
            else if (val > maxValue)
            {
                bLimitValue = true;
                val = maxValue;
            }

            return bLimitValue;
        }


        public bool CommonOffsetOn
        {
            get
            {
                return commonOffset;
            }
            set
            {
                commonOffset = value;
            }
        }

    }
}
