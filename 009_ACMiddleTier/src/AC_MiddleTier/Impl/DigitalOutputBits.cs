/*
 * Holds the states of five digital output lines, which the default constructor and SetToDefault
 * both set to LOW through ResetDigitalOutputBits. GetObjectData writes each state under a fixed
 * key, and the protected constructor restores states by matching entry names against those same
 * keys. InitializeFromClone copies all five states from any IDigitalOutputBits, or resets them
 * when given null. Errors during serialization, deserialization and cloning are logged to the
 * event log and not rethrown, so callers can get back a partly filled object.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The five digital output lines, which all default to LOW.
    /// </summary>
    [Serializable]
    internal class DigitalOutputBits : IDigitalOutputBits
    {
        #region IDigitalOutputBits Members

        /// <summary>
        /// Each property is a plain pass-through with no validation, so any value of the enum type
        /// can be stored, including one that is not a defined member.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum L_Fsx
        {
            get
            {
                return this.fsx;
            }
            set
            {
                this.fsx = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum L_Fsy
        {
            get
            {
                return this.fsy;
            }
            set
            {
                this.fsy = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum L_Mm
        {
            get
            {
                return this.mm;
            }
            set
            {
                this.mm = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum L_Modular
        {
            get
            {
                return this.modular;
            }
            set
            {
                this.modular = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum L_IFAlc
        {
            get
            {
                return this.ifAlc;
            }
            set
            {
                this.ifAlc = value;
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Unknown names are ignored and absent names leave LOW from the field initializers. A bad
        /// cast stops the restore partway, and the error is logged.
        /// </summary>
        protected DigitalOutputBits(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Because entries are read by walking the stream rather than by fetching each key,
                // a missing key raises no error.
                foreach (SerializationEntry serEntry in info)
                {
                    switch (serEntry.Name)
                    {
                        // Matching is case-sensitive and must use exactly the keys written in
                        // GetObjectData, including the mixed-case "Modular".
                        case "FSX":
                            this.fsx = (AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum)serEntry.Value;
                            break;
                        case "FSY":
                            this.fsy = (AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum)serEntry.Value;
                            break;
                        case "IFALC":
                            this.ifAlc = (AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum)serEntry.Value;
                            break;
                        case "MM":
                            this.mm = (AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum)serEntry.Value;
                            break;
                        case "Modular":
                            this.modular = (AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum)serEntry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed here, so the caller receives an object in which the
                // fields read before the failure are restored and the rest are not.
                MtELWrapper.WriteErrorToEventLog("Error in deserialize DigitalOuptputBits", e);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These key names must stay in step with the constructor's switch cases.
                info.AddValue("FSX", this.fsx);
                info.AddValue("FSY", this.fsy);
                info.AddValue("IFALC", this.ifAlc);
                info.AddValue("MM", this.mm);
                info.AddValue("Modular", this.modular);
            }
            catch (Exception e)
            {
                // After a failure here, info may hold only some of the keys, and the constructor
                // then restores only those.
                MtELWrapper.WriteErrorToEventLog("Error in serialize DigitalOuptputBits", e);
            }
        }
        #endregion
        #region IDigitalOutputBits Members


        /// <summary>
        /// A null clone resets every bit to LOW rather than failing. Otherwise all five values are
        /// copied.
        /// </summary>
        public void InitializeFromClone(IDigitalOutputBits clone)
        {
            try
            {
                if (clone == null)
                    SetToDefault();
                else
                {
                    // The values are read through interface properties, so the source can be any
                    // IDigitalOutputBits implementation, not only this class.
                    this.fsx = clone.L_Fsx;
                    this.fsy = clone.L_Fsy;
                    this.ifAlc = clone.L_IFAlc;
                    this.mm = clone.L_Mm;
                    this.modular = clone.L_Modular;
                }
            }
            catch (Exception e)
            {
                // If a getter on the clone throws, the fields copied before it keep the new values
                // and the later fields keep their old ones.
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(DigitalOuptputBits)", e);
            }
        }

        /// <summary>
        /// This shares ResetDigitalOutputBits with the constructor, so the default state is defined
        /// in one place.
        /// </summary>
        public void SetToDefault()
        {
            this.ResetDigitalOutputBits();
        }

        #endregion

        public DigitalOutputBits()
        {
            this.ResetDigitalOutputBits();
        }

        /// <summary>
        /// Any new output line must be added here, in GetObjectData, in the deserializing switch
        /// and in InitializeFromClone, or it will not be reset, saved or copied.
        /// </summary>
        private void ResetDigitalOutputBits()
        {
            this.fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LOW;
            this.fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LOW;
            this.mm = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LOW;
            this.modular = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LOW;
            this.ifAlc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LOW;
        }

        /// <summary>
        /// These backing fields are written directly by serialization, cloning and reset, which
        /// bypass the property setters.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum fsx;
        private AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum fsy;
        private AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum mm;
        private AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum modular;
        private AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum ifAlc;
    }
}
