/*
 * Holds the impedance settings of one time-domain gate: a reference impedance, a local impedance
 * and a flag that turns gate modification on. Each public setter stores the value and asks the
 * owning gate to reinitialize its time-domain function. The impedance setters first check the
 * value's range. Each setter then raises its change event. InitializeFromClone and SetToDefault
 * write the fields directly, so they skip the range check, the parent call and the events. Only
 * the two impedances and the flag are serialized.
 */
using System;
using System.Globalization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing 
{
    [Serializable]
    internal class GateImpedance : IGateImpedance, ISerializable
    {
        private double referenceImpedance;
        private double localImpedance;
        private bool modifyGate;
        /// <summary>
        /// Owning gate, told through InformParentToInitTDFunction after every property change; only
        /// the public constructors set it, so an instance built by deserialization leaves it null.
        /// </summary>
        private readonly IITimeDomainGate parent;
        /// <summary>
        /// Only the three-argument constructor sets this; the others leave the enum's default
        /// value, and it is not serialized.
        /// </summary>
        private readonly GateImpedanceType gateImpedanceType;

        public GateImpedanceType GateImpedanceType
        {
            get { return gateImpedanceType; }
        }

        /// <summary>
        /// The float trace impedance is widened to double and used for both impedances, so they
        /// start equal, with modifyGate false.
        /// </summary>
        public GateImpedance(IITimeDomainGate tdParent, GateImpedanceType type, float traceImpedance)
        {
            gateImpedanceType = type;
            parent = tdParent;
            localImpedance = traceImpedance;
            referenceImpedance = traceImpedance;
        }

        public GateImpedance(IITimeDomainGate tdParent, float traceImpedance)
        {
            parent = tdParent;
            localImpedance = traceImpedance;
            referenceImpedance = traceImpedance;
        }

        /// <summary>
        /// Leaves both impedances at 0.0, below the 0.1 minimum the setters enforce, until
        /// SetToDefault or InitializeFromClone fills them.
        /// </summary>
        public GateImpedance(IITimeDomainGate tdParent)
        {
            parent = tdParent;
        }
        #region Serialization and Deserialization
        /// <summary>
        /// Entries are matched by name and unknown names are skipped; a missing name leaves that
        /// field at its default, so a stream without ModifyGate restores it as false. A failed cast
        /// is logged and rethrown.
        /// </summary>
        protected GateImpedance(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry info_Value in info)
                {
                    switch (info_Value.Name)
                    {
                        case "ReferenceImpedance":
                            referenceImpedance = (double)info_Value.Value;
                            break;
                        case "LocalImpedance":
                            localImpedance = (double)info_Value.Value;
                            break;
                        case "ModifyGate":
                            modifyGate = (bool)info_Value.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of GateImpedance.", ex);
                throw;
            }
        }
        /// <summary>
        /// Writes the same three names the deserializing constructor matches, so a name changed in
        /// only one place is lost on load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ReferenceImpedance", referenceImpedance);
                info.AddValue("LocalImpedance", localImpedance);
                info.AddValue("ModifyGate", modifyGate);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of GateImpedance.", ex);
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Copies straight into the fields, so no range check runs, the parent is not told and no
        /// event fires; a null clone gives 50.0 for both impedances and false for ModifyGate.
        /// </summary>
        internal void InitializeFromClone(IGateImpedance clone)
        {
            try
            {
                if (clone != null)
                {
                    referenceImpedance = clone.ReferenceImpedance;
                    localImpedance = clone.LocalImpedance;
                    modifyGate = clone.ModifyGate;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in calling InitializeFromClone of GateImpedance.", ex);
                throw;
            }
        }

        internal void SetToDefault()
        {
            modifyGate = false;
            referenceImpedance = 50.0;
            localImpedance = 50.0;
        }

        public double ReferenceImpedance
        {
            get
            {
                return referenceImpedance;
            }
            set
            {
                // The accepted range is 0.1 to 1e6 inclusive. For example, 0.1 and 1e6 both
                // pass. A value outside it throws before anything is stored or raised.
                if (value < 0.1)
                {
                    throw new VNAArgumentException(ExceptionEnum.m_Err_FormatException,
                                                   "Out of range, must be positive and greater than " + 0.1.ToString(CultureInfo.InvariantCulture),
                                                   "Out of range.");
                }
                if (value > 1e6)
                {
                    throw new VNAArgumentException(ExceptionEnum.m_Err_FormatException,
                                                   "Out of range, must be less than ." + 1e6.ToString(CultureInfo.InvariantCulture),
                                                   "Out of range.");
                }
                // The field is stored before the parent is told, so anything the parent reads back
                // from this object during that call sees the new value. The event comes last and
                // is skipped when nothing is subscribed. Setting the same value again still
                // notifies and raises.
                referenceImpedance = value;
                parent.InformParentToInitTDFunction();
                if (ReferenceImpedanceChangedEvent != null)
                    ReferenceImpedanceChangedEvent(this, new ThreeParamEventArgs<double>(referenceImpedance));
            }
        }
        public double LocalImpedance
        {
            get
            {
                return localImpedance;
            }
            set
            {
                // Same inclusive bounds as ReferenceImpedance; for example 0.05 throws and leaves
                // localImpedance unchanged.
                if (value < 0.1)
                {
                    throw new VNAArgumentException(ExceptionEnum.m_Err_FormatException,
                                                   "Out of range, must be positive and greater than " + 0.1.ToString(CultureInfo.InvariantCulture),
                                                   "Out of range.");
                }
                if (value > 1e6)
                {
                    throw new VNAArgumentException(ExceptionEnum.m_Err_FormatException,
                                                   "Out of range, must be less than " + 1e6.ToString(CultureInfo.InvariantCulture),
                                                   "Out of range.");
                }
                localImpedance = value;
                parent.InformParentToInitTDFunction();
                if (LocalImpedanceChangedEvent != null)
                    LocalImpedanceChangedEvent(this, new ThreeParamEventArgs<double>(localImpedance));
            }
        }
        public bool ModifyGate
        {
            get { return modifyGate; }
            set
            {
                // No range check here, and like the impedance setters it notifies the parent and
                // raises its event even when the value is unchanged.
                modifyGate = value;
                parent.InformParentToInitTDFunction();
                if (ModifyGateChangedEvent != null)
                    ModifyGateChangedEvent(this, new ThreeParamEventArgs<bool>(modifyGate));
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> ModifyGateChangedEvent;
        public event EventHandler<ThreeParamEventArgs<double>> ReferenceImpedanceChangedEvent;
        public event EventHandler<ThreeParamEventArgs<double>> LocalImpedanceChangedEvent;
    }
}
