/*
 * Holds a time-domain gate's loss value and the reference frequency it applies at, and checks each
 * against a fixed range when set through its property. Each setter stores the chosen value in a
 * finally block, so an out-of-range set both changes the stored value to the nearest limit and
 * throws VNAArgumentException to the caller. After every property set, the owning gate is told
 * first and the matching event is raised second. Serialization keeps only the two numbers.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing 
{
    [Serializable]
    internal class GateLossSetup : AC_MiddleTierPublic.PostProcessing.IGateLossSetup, ISerializable
    {
        private double loss;
        private double frequency;


        /// <summary>
        /// The owning gate, told to rebuild its time-domain function after each Loss or
        /// RefFrequency set. Because it is readonly, only a constructor can assign it.
        /// </summary>
        private readonly IITimeDomainGate parent;


        /// <summary>
        /// Raised with the value actually stored, which may be the clamped limit rather than the
        /// value passed in.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<double>> LossChangedEvent;


        public event EventHandler<ThreeParamEventArgs<double>> RefFrequencyChangedEvent;



        /// <param name="tdParent"></param>
        public GateLossSetup(IITimeDomainGate tdParent)
        {
            // Deserialization does not set parent, so it stays null and the Loss and RefFrequency
            // setters skip the parent notice on a restored instance.
            this.parent = tdParent;
        }


        #region Deserialize.
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected GateLossSetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so unknown names are ignored and a missing entry
                // leaves its field at 0. A bad cast is logged and rethrown, which fails the whole
                // restore.
                foreach (SerializationEntry userInfo in info)
                {
                    switch (userInfo.Name)
                    {
                        case "Frequency":
                            frequency = (double)userInfo.Value;
                            break;
                        case "Loss":
                            loss = (double)userInfo.Value;
                            break;

                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of GateImpedance.", e);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Only these two values are written; the parent and event subscribers are not, so
                // a restored instance starts with none of them.
                info.AddValue("Frequency", frequency);
                info.AddValue("Loss", loss);

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of GateImpedance.", e);
                throw;
            }
        } 
        #endregion

        internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.IGateLossSetup clone)
        {
            try
            {
                // Writes straight into the fields, so no range check runs and neither the parent
                // nor any subscriber hears of the change.
                if (clone != null)
                {
                    frequency = clone.RefFrequency;
                    loss = clone.Loss;
                }
                else
                {
                    SetToDefault();
                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in calling InitializeFromClone of GateImpedance.", e);
                throw;
            }

        }

        internal void SetToDefault()
        {
            // Zero loss and zero frequency lie inside both setters' ranges. Like
            // InitializeFromClone, this sends no notices.
            frequency = 0;
            loss = 0;
        }

        #region IGateLossSetup Members

        public double Loss
        {
            get
            {
                return loss;
            }
            set
            {
                // Starts at the current loss, so the finally writes the old value back if nothing
                // later replaces it.
                double locLoss = loss; 

                try
                {
                    // Both limits are inclusive, so exactly 1e13 is accepted. Setting 2e13 chooses
                    // 1e13 and throws. The finally then stores 1e13, calls the parent and raises
                    // LossChangedEvent with 1e13, and only after that does the exception reach the
                    // caller.
                    if (value > 1e13)
                    {
                        locLoss = 1e13;
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InvalidGateLoss,
                            "Out of range, max is " + 1e13.ToString(System.Globalization.CultureInfo.InvariantCulture) + " db/s .",
                            "Out of range.");
                    }
                    else if (value < -1e13)
                    {
                        locLoss = -1e13;
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InvalidGateLoss,
                            "Out of range, min. is " + (-1e13).ToString(System.Globalization.CultureInfo.InvariantCulture) + " db/s .",
                            "Out of range.");

                    }
                    else
                    {
                        locLoss = value;

                    }
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
                {
                    // Rethrows the range error unchanged; the finally below still runs as it
                    // leaves the setter.
                    throw;
                }
                finally
                {
                    // Runs after both successful and failed range checks, so the parent and
                    // subscribers are told after every set, even one that throws.
                    loss = locLoss;
                    if (parent != null)
                    {
                        parent.InformParentToInitTDFunction();
                    }
                    if (LossChangedEvent != null)
                    {
                        LossChangedEvent(this, new ThreeParamEventArgs<double>(this.loss)); 
                    }
                }

            }
        }

        public double RefFrequency
        {
            get
            {
                return frequency;

            }
            set
            {
                double locFreq = frequency;
                try
                {
                    // Zero is accepted. Setting -5 stores 0 and throws, and setting 1e14 stores
                    // 9.9e13 and throws, each after the finally's notices.
                    if (value < 0)
                    {
                        locFreq = 0;
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InvalidGateLoss,
                            "Out of range, must be positive.",
                            "Out of range.");

                    }
                    else if(value > 9.9e+13)
                    {
                        locFreq = 9.9e+13;
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InvalidGateLoss,
                            "Out of range, must be less than 99THz.",
                            "Out of range.");
                    }
                    else
                    {
                        locFreq = value;
                    
                    }
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    // Follows the same pattern as Loss: the stored frequency, not the value passed
                    // in, goes to RefFrequencyChangedEvent.
                    frequency = locFreq;
                    if (parent != null)
                    {
                        parent.InformParentToInitTDFunction();
                    }
                    if (RefFrequencyChangedEvent != null)
                    {
                        RefFrequencyChangedEvent(this, new  ThreeParamEventArgs<double>(this.frequency));
                    }
                }
            
            }
        }

        #endregion
    }

}
