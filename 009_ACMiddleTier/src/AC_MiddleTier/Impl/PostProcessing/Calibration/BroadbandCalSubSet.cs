/*
 * Stores one broadband calibration setting, a breakpoint frequency keyed by a CalNum, and asks the
 * parent calibration parameters for a restart when that frequency is set through BreakPointFreq.
 * Only the breakpoint and the key are serialized. The parent link is not, so it must be restored
 * with SetParent before setter changes raise the restart flag again.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class BroadbandCalSubSet : IBroadbandCalSubSet, ISerializable
    {

        private MTEnum.CalNum key;
        private IICommonRFCalParamAccess commonStruct;

        public BroadbandCalSubSet(MTEnum.CalNum key, IICommonRFCalParamAccess c)
        {
            this.key = key;
            commonStruct = c;
            
        }
        /// <summary>
        /// Reads entries by name and ignores unknown ones; a missing BreakPointFreq leaves the
        /// field initializer's value, and a failure is logged without rethrowing, so a partly
        /// restored object can result.
        /// </summary>
        protected BroadbandCalSubSet(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "BreakPointFreq":
                            breakpointFreq = (double)entry.Value;
                            break;
                        case "Key":
                            key = (MTEnum.CalNum)entry.Value;
                            break;
                        default:
                            break;
                    }

                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of BroadbandCalSubSet.", e);
            }
        }



        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("BreakPointFreq", breakpointFreq);
                info.AddValue("Key", key);
            }
            catch
            {
                throw;
            }
        }
        
        internal void SetParent(IICommonRFCalParamAccess c)
        {
            commonStruct = c;
        }
        

        /// <summary>
        /// Copies the breakpoint through the field rather than the property, so cloning never
        /// raises the restart action.
        /// </summary>
        internal void InitializeFromClone(IBroadbandCalSubSet clone)
        {
             breakpointFreq = clone.BreakPointFreq;
             key = clone.CalNum;
        }

        internal void SetToDefault()
        {
           // Same value as the field initializer; written directly, so no restart action is
           // raised.
           breakpointFreq = 67e9;
        }

        public MTEnum.CalNum CalNum
        {
            get { return key; }
        } 

        double breakpointFreq = 67e9;
        public double BreakPointFreq
        {
            get
            {
                return breakpointFreq;
            }
            set
            {
                breakpointFreq = value;
                // With no parent set, as after deserialization until SetParent runs, the value is
                // stored but no restart is requested.
                if (commonStruct != null)
                {
                    commonStruct.SetActionNeeded((ushort)CalActionBitField.ActionFlag.RestartAction);
                }
            }
        }
    }


}
