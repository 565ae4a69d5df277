/*
 * Holds the settings for several multi-standard network-extraction setups and for the standard
 * models of the generalized B types (open/short, load and S1P-file based), as serializable,
 * resettable and copyable objects. The D 4-port and F classes extend the D 2-port class, which,
 * like the G class, extends MultiStandardNetworks, so each layer first defers to its base and then
 * handles only its own fields. Every class follows one lifecycle: custom ISerializable save and
 * restore by named entries, SetToDefault to reset, and InitializeFromClone to copy values from
 * another instance through its interface. Errors in these paths are written to the event log
 * through MtELWrapper; only some of them are rethrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Adds a two-entry estimated-delay table, keyed 0 and 1, to the base network settings, and is
    /// the base class for the D 4-port and F setups.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class MultiStandardTypeDNetworks2Port : MultiStandardNetworks, IMultiStandardTypeDNetworks2Port
    {
        /// <summary>
        /// Has no field initializer, so only the normal constructor and a deserialized
        /// "EsimatedDelay" entry give it a dictionary; the public setter can replace it with any
        /// dictionary, including null.
        /// </summary>
        private IDictionary<uint,double> estimatedDelay;
        public MultiStandardTypeDNetworks2Port(IICommonRFCalParamAccess commonParam, MultiStandardNtwkExtractionType type) : base(commonParam, type)
        {
            // Keys 0 and 1 are seeded here because SetToDefault and InitializeFromClone write only
            // those two keys and read keys 0 and 1 from the clone.
            estimatedDelay = new Dictionary<uint,double>();
            estimatedDelay.Add(0, 0.0);
            estimatedDelay.Add(1, 0.0);
        }

        #region ISerializable Implementation

        /// <summary>
        /// The base constructor restores its own entries first; this loop then walks the same
        /// SerializationInfo again and picks out only this class's key, ignoring every other entry
        /// through the default branch.
        /// </summary>
        protected MultiStandardTypeDNetworks2Port(SerializationInfo info, StreamingContext context):base(info,context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        // The key text must match the one written in GetObjectData exactly, or the
                        // delays are not restored and the field stays null.
                        case "EsimatedDelay":
                            estimatedDelay = (IDictionary<uint, double>)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed cast leaves the object
                // partly restored rather than aborting deserialization.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MultiStandardTypeDNetworks2Port", ex);
            }            
        }

        /// <summary>
        /// Writes the base entries before this class's entry; SerializationInfo.AddValue throws on
        /// a name that was already added, so entry names must be unique across the whole class
        /// chain.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("EsimatedDelay", estimatedDelay);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MultiStandardTypeDNetworks2Port", ex);
            }
        }

        #endregion

        #region IClonable Implementation

        /// <summary>
        /// A null clone resets this object to defaults instead of copying; a clone whose
        /// EstimatedDelay is null leaves the local delays as they were.
        /// </summary>
        internal void InitializeFromClone(IMultiStandardTypeDNetworks2Port clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);

                    if (clone.EstimatedDelay != null)
                    {
                        // Values are copied into the existing dictionary rather than sharing the
                        // clone's dictionary, so later edits to either object do not affect the
                        // other; a clone dictionary that lacks key 0 or 1 throws
                        // KeyNotFoundException, which the catch below logs.
                        estimatedDelay[0] = clone.EstimatedDelay[0];
                        estimatedDelay[1] = clone.EstimatedDelay[1];
                    }
                }
                else
                {
                    // SetToDefault is virtual, so on a derived instance this also resets the
                    // derived fields.
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MultiStandardTypeDNetworks2Port", ex);
            }            
        }

        /// <summary>
        /// Resets the base fields first, then zeroes both delays; derived overrides call this
        /// before resetting their own fields.
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                // Guards against a dictionary removed through the EstimatedDelay setter or never
                // restored during deserialization.
                if (estimatedDelay != null)
                {
                    estimatedDelay[0] = 0.0;
                    estimatedDelay[1] = 0.0;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MultiStandardTypeDNetworks2Port", ex);
            }            
        }

        #endregion

        #region IMultiStandardNetworkExtractionSetup Member

        /// <summary>
        /// The getter hands out the live dictionary, so callers that change it change this object's
        /// state directly.
        /// </summary>
        public IDictionary<uint, double> EstimatedDelay
        {
            get { return estimatedDelay; }
            set { estimatedDelay = value; }
        }

        #endregion
    }


    /// <summary>
    /// Adds a choice of transmission port pair to the D 2-port settings, limited to Ports13And24
    /// unless the external ports test set is on.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class MultiStandardTypeDNetworks4Port : MultiStandardTypeDNetworks2Port, IMultiStandardTypeDNetworks4Port
    {
        /// <summary>
        /// Field initializers run in every constructor, including the deserialization one, so a
        /// stream without a "SelectedPorts" entry keeps Ports13And24.
        /// </summary>
        private TransmissionPort selectedPorts = TransmissionPort.Ports13And24;
        public MultiStandardTypeDNetworks4Port(IICommonRFCalParamAccess commonParam, MultiStandardNtwkExtractionType type):base(commonParam,type){}

        #region ISerializable Implementation

        protected MultiStandardTypeDNetworks4Port(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "SelectedPorts":
                            // The unboxing cast requires the stored entry to be a
                            // TransmissionPort; any other type throws, and the catch logs it.
                            selectedPorts = (TransmissionPort)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MultiStandardTypeDNetworks4Port", ex);
            }  
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                // Stored after the base entries, so the full chain writes the base entries, then
                // "EsimatedDelay", then "SelectedPorts".
                info.AddValue("SelectedPorts", selectedPorts);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MultiStandardTypeDNetworks4Port", ex);
            }
        }

        #endregion

        #region IClonable Implementation

        internal void InitializeFromClone(IMultiStandardTypeDNetworks4Port clone)
        {
            try
            {
                if (clone != null)
                {
                    // Copies the base fields and the delay table before the port selection.
                    base.InitializeFromClone(clone);

                    // Assigns the field directly and so skips the test-set check made in the
                    // SelectedPorts setter.
                    selectedPorts = clone.SelectedPorts;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MultiStandardTypeDNetworks4Port", ex);
            }  
        }

        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                // Ports13And24 is also the only value the setter accepts when the external ports
                // test set is off.
                selectedPorts = TransmissionPort.Ports13And24;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MultiStandardTypeDNetworks4Port", ex);
            }
        }

        #endregion

        #region IMultiStandardNetworkExtractionSetup Member

        public TransmissionPort SelectedPorts
        {
            get { return selectedPorts; }
            set
            {
                // The configuration is read at each assignment, so whether a value is allowed
                // depends on the test-set state at that moment; for example, setting a value other
                // than Ports13And24 with the test set off throws and leaves the field unchanged.
                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    if (value != TransmissionPort.Ports13And24)
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidParameterValue,
                                                       "On Two Port System can only have Port 1-2 as selection.",
                                                       "Not Available.");
                    }
                }

                selectedPorts = value;

            }
        }

        #endregion
    }
    /// <summary>
    /// Adds a dominant path, held as a TransmissionPort and as a MultiStandardDominantPath, to the
    /// D 2-port settings.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class MultiStandardTypeFNetworks : MultiStandardTypeDNetworks2Port, IMultiStandardTypeFNetworks
    {
        /// <summary>
        /// Both path fields start at their defaults so a stream lacking either entry still yields
        /// defined values.
        /// </summary>
        private TransmissionPort dominantPath = TransmissionPort.Ports12Or34;
        private MultiStandardDominantPath dominantPathV2 = MultiStandardDominantPath.DominantPath1;
        public MultiStandardTypeFNetworks(IICommonRFCalParamAccess commonParam, MultiStandardNtwkExtractionType type):base(commonParam,type){}

        #region ISerializable Implementation

        protected MultiStandardTypeFNetworks(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {                
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        // A "DominantPath" entry is accepted when the stream contains one,
                        // although GetObjectData below writes only "DominantPathV2".
                        case "DominantPath":
                            dominantPath = (TransmissionPort)entry.Value;
                            break;
                        case "DominantPathV2":
                            dominantPathV2 = (MultiStandardDominantPath)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MultiStandardTypeFNetworks", ex);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                // Only the V2 path is written; dominantPath is not saved, so after a round trip it
                // comes back at its field-initializer default.
                info.AddValue("DominantPathV2", dominantPathV2);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MultiStandardTypeFNetworks", ex);
            }
        }

        #endregion

        #region IClonable Implementation

        internal void InitializeFromClone(IMultiStandardTypeFNetworks clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);

                    // A clone whose DominantPath is anything but Ports12Or34 has that value
                    // converted to DominantPathV2 by casting its underlying number; dominantPath
                    // itself is not changed in that branch.
                    if (clone.DominantPath != TransmissionPort.Ports12Or34)
                    {
                        dominantPathV2 = (MultiStandardDominantPath)clone.DominantPath;
                    }
                    else
                    {
                        dominantPath = TransmissionPort.Ports12Or34;
                        // When the clone's DominantPath is the default, its DominantPathV2 is
                        // taken as is.
                        dominantPathV2 = clone.DominantPathV2;
                    }
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MultiStandardTypeFNetworks", ex);
            }
        }

        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();
                // Resets both path fields to the same defaults as their field initializers.
                dominantPath = TransmissionPort.Ports12Or34;
                dominantPathV2 = MultiStandardDominantPath.DominantPath1;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MultiStandardTypeFNetworks", ex);
            }
        }

        #endregion

        #region IMultiStandardNetworkExtractionSetup Member

        /// <summary>
        /// Plain storage with no validation; any TransmissionPort value is accepted.
        /// </summary>
        public TransmissionPort DominantPath
        {
            get
            {
                return dominantPath;
            }
            set { dominantPath = value; }
        }

        public MultiStandardDominantPath DominantPathV2
        {
            get { return dominantPathV2; }
            set { dominantPathV2 = value; }
        }


        #endregion
    }

    /// <summary>
    /// Holds dominant path and port assignment settings directly on top of MultiStandardNetworks,
    /// without the delay table of the D types.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class MultiStandardTypeGNetworks : MultiStandardNetworks, IMultiStandardTypeGNetworks
    {
        private TransmissionPort dominantPath = TransmissionPort.Ports12Or34;
        private MultiStandardDominantPath dominantPathV2 = MultiStandardDominantPath.DominantPath1;
        /// <summary>
        /// The default assignment is also used when the stream lacks a "PortAssignment" entry.
        /// </summary>
        private MultiStandardPortAssignment portAssignment = MultiStandardPortAssignment.PortAssignmentABCD;
        public MultiStandardTypeGNetworks(IICommonRFCalParamAccess commonParam, MultiStandardNtwkExtractionType type):base(commonParam,type){}

        #region ISerializable Implementation

        protected MultiStandardTypeGNetworks(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "DominantPath":
                            dominantPath = (TransmissionPort)entry.Value;
                            break;
                        case "DominantPathV2":
                            dominantPathV2 = (MultiStandardDominantPath)entry.Value;
                            break;
                        case "PortAssignment":
                            portAssignment = (MultiStandardPortAssignment)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MultiStandardTypeGNetworks", ex);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                // As in the F class, dominantPath is not written, only DominantPathV2 and
                // PortAssignment.
                info.AddValue("DominantPathV2", dominantPathV2);
                info.AddValue("PortAssignment", portAssignment);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MultiStandardTypeGNetworks", ex);
            }
        }

        #endregion

        #region IClonable Implementation

        internal void InitializeFromClone(IMultiStandardTypeGNetworks clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);

                    // Same conversion as the F class: a non-default DominantPath is cast into
                    // DominantPathV2, otherwise the clone's DominantPathV2 is copied.
                    if (clone.DominantPath != TransmissionPort.Ports12Or34)
                    {
                        dominantPathV2 = (MultiStandardDominantPath)clone.DominantPath;
                    }
                    else
                    {
                        dominantPath = TransmissionPort.Ports12Or34;
                        dominantPathV2 = clone.DominantPathV2;
                    }

                    // Copied in both branches, independent of the dominant-path handling above.
                    portAssignment = clone.PortAssignment;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MultiStandardTypeGNetworks", ex);
            }
        }

        internal override void SetToDefault()
        {
            try
            {
                // Base fields are reset first, then the three local fields return to their
                // field-initializer values.
                base.SetToDefault();
                dominantPath = TransmissionPort.Ports12Or34;
                dominantPathV2 = MultiStandardDominantPath.DominantPath1;
                portAssignment = MultiStandardPortAssignment.PortAssignmentABCD;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MultiStandardTypeGNetworks", ex);
            }
        }

        #endregion

        #region IMultiStandardNetworkExtractionSetup Member

        public TransmissionPort DominantPath
        {
            get
            {
                return dominantPath;
            }
            set { dominantPath = value; }
        }

        /// <summary>
        /// No validation; the value is stored as given.
        /// </summary>
        public MultiStandardPortAssignment PortAssignment
        {
            get
            {
                return portAssignment;
            }
            set
            {
                portAssignment = value;
            }
        }

        public MultiStandardDominantPath DominantPathV2
        {
            get { return dominantPathV2; }
            set { dominantPathV2 = value; }
        }


        #endregion
    }

    #region Generalized B Implementations

    /// <summary>
    /// Models an open or short standard as an offset length plus a reflect loss model; the standard
    /// type is fixed when the object is created.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class GeneralizedBOpenShortModel: IGeneralizedBStandardModel
    {
        private double offsetLength;
        /// <summary>
        /// Read-only, so it is set only by the two constructors; InitializeFromClone and
        /// SetToDefault leave it unchanged.
        /// </summary>
        private readonly GeneralizedBStandardType type;
        private IReflectLossModel lossModel;

        public GeneralizedBOpenShortModel(GeneralizedBStandardType type)
        {
            this.type = type;
            // Every new instance starts with a loss model built from two zero values.
            lossModel = new ReflectLossModel(0.0, 0.0);
        }

        #region ISerializable Implementation

        /// <summary>
        /// Unlike the network classes above, this constructor rethrows after logging, so a bad
        /// stream fails deserialization instead of yielding a half-built object.
        /// </summary>
        protected GeneralizedBOpenShortModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Type":
                            type = (GeneralizedBStandardType) entry.Value;
                            break;
                        case "Length":
                            offsetLength = (double)entry.Value;
                            break;
                        case "LossModel":
                            // A stream without a "LossModel" entry leaves lossModel null;
                            // InitializeFromClone and SetToDefault then create a fresh zero model.
                            lossModel = (IReflectLossModel)entry.Value;
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of GeneralizedBOpenShortModel.", ex);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Type", type);
                info.AddValue("Length", offsetLength);
                // The loss model is added as an object, so it is serialized along with this model.
                info.AddValue("LossModel", lossModel);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of GeneralizedBOpenShortModel", ex);
            }
        }

        #endregion

        #region IClonable Implementation

        internal void InitializeFromClone(IGeneralizedBStandardModel clone)
        {
            try
            {
                if (clone != null)
                {
                    // The offset length is copied but the type is not, so copying from a clone of
                    // a different type keeps this object's type.
                    offsetLength = clone.OffsetLength;

                    // The existing loss model is updated in place, which needs it to be a
                    // ReflectLossModel; any other implementation makes the cast throw and the
                    // catch log it, with offsetLength already copied.
                    if (lossModel != null)
                    {
                        ((ReflectLossModel)lossModel).InitializeFromClone(clone.LossModel);
                    }
                    else
                    {
                        // With no local loss model, a new zero model is created instead of copying
                        // values from the clone's model.
                        lossModel = new ReflectLossModel(0.0, 0.0);
                    }
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of GeneralizedBOpenShortModel", ex);
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // Zeroes the length and resets the loss model in place, or creates a zero model
                // when none exists.
                offsetLength = 0.0;
                if (lossModel != null)
                {
                    ((ReflectLossModel)lossModel).SetToDefault();
                }
                else
                {
                    lossModel = new ReflectLossModel(0.0, 0.0);;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of GeneralizedBOpenShortModel", ex);
            }
        }

        #endregion

        #region IGeneralizedBStandardModel Interface

        public double OffsetLength
        {
            get { return offsetLength; }
            set { offsetLength = value; }
        }

        /// <summary>
        /// No setter, matching the read-only field.
        /// </summary>
        public GeneralizedBStandardType Type
        {
            get { return type; }
        }

        public IReflectLossModel LossModel
        {
            get { return lossModel; }
            set { lossModel = value; }
        }

        #endregion
    }

    /// <summary>
    /// Models a load standard by resistance, inductance and offset length; it has no loss model.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class GeneralizedBLoadModel: IGeneralizedBLoadModel
    {
        private double resistance;
        private double inductance;
        private double offsetLength;

        public GeneralizedBLoadModel()
        {
            // Defaults are applied here, so a new load starts at 50.0 resistance with zero
            // inductance and length.
            this.SetToDefault();
        }   

        #region ISerializable Implementation


        /// <summary>
        /// SetToDefault is not called on this path, so any field missing from the stream stays 0,
        /// not the constructor defaults.
        /// </summary>
        protected GeneralizedBLoadModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {                        
                        case "Length":
                            offsetLength = (double)entry.Value;
                            break;
                        case "Resistance":
                            resistance = (double)entry.Value;
                            break;
                        case "Inductance":
                            inductance = (double)entry.Value;
                            break;                       
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of GeneralizedBLoadModel.", ex);
                // Rethrown after logging, so a bad stream aborts deserialization.
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entry names here must match those read above; order does not matter because the
                // reader switches on the name.
                info.AddValue("Resistance", resistance);
                info.AddValue("Length", offsetLength);
                info.AddValue("Inductance", inductance);
                
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of GeneralizedBLoadModel", ex);
            }
        }

        #endregion

        #region IClonable Implementation


        internal void InitializeFromClone(IGeneralizedBLoadModel clone)
        {
            try
            {
                if (clone != null)
                {
                    // Fields are assigned directly, so a negative resistance from the clone is
                    // copied without the clamping done in the Resistance setter.
                    offsetLength = clone.OffsetLength;
                    resistance = clone.Resistance;
                    inductance = clone.Inductance;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of GeneralizedBLoadModel", ex);
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // These are the same values the normal constructor starts with.
                resistance = 50.0;
                inductance = 0.0;
                offsetLength = 0.0;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of GeneralizedBLoadModel", ex);
            }
        }

        #endregion
        
        #region IGeneralizedBLoadModel Interface

        public double Inductance
        {
            get { return inductance; }
            set { inductance = value; }
        }

        public double Resistance
        {
            get { return resistance; }
            set
            {
                // Negative input is clamped rather than rejected; for example, setting -5.0 stores
                // 0 and returns, while 0.0 and positive values are stored as given.
                if (value < 0.0)
                {
                    resistance = 0;
                    return;
                }

                resistance = value;
            }
        }

        /// <summary>
        /// Get/Set the Offset Length
        /// </summary>
        public double OffsetLength
        {
            get { return offsetLength; }
            set { offsetLength = value; }
        }

        public GeneralizedBStandardType Type
        {
            // Fixed by the class, not stored, so it is never serialized.
            get { return GeneralizedBStandardType.GeneralizedBLoad; }
        }

        /// <summary>
        /// Both accessors throw NotSupportedException; callers must check Type before touching
        /// LossModel on this model.
        /// </summary>
        public IReflectLossModel LossModel
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        #endregion
    }

    /// <summary>
    /// Models a standard whose data comes from an S1P file named by a path, and raises an event
    /// when that path is set through the property.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    internal class GeneralizedBS1PModel: IGeneralizedBS1PModel
    {
        /// <summary>
        /// Set to a single space by the public constructor; a deserialized stream without
        /// "FilePath" leaves it null.
        /// </summary>
        private string filePath;
        #region ISerializable Implementation

        /// <summary>
        /// Only the path is restored; no event is raised because the field is assigned directly.
        /// </summary>
        protected GeneralizedBS1PModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "FilePath":
                            filePath = (string)entry.Value;
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of GeneralizedBS1PModel.", ex);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Any exception from this call is discarded without logging, so a failure here
                // simply leaves the entry out of the stream.
                info.AddValue("FilePath", filePath);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region IClonable Implementation
        public GeneralizedBS1PModel()
        {
            // Starts with a single-space path, which IsFileValid reports as invalid.
            SetToDefault();
        }

        internal void InitializeFromClone(IGeneralizedBS1PModel clone)
        {
            try
            {
                if (clone != null)
                {
                    // Assigns the field directly, so FilePathChangedEvent is not raised when
                    // copying from a clone.
                    filePath = clone.FilePathName;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of GeneralizedBS1PModel", ex);
            }
            
        }

        internal void SetToDefault()
        {
            try
            {
                // A single space, not null or empty; for example, IsFileValid then passes the null
                // and length checks (length 1) and returns false only because File.Exists(" ") is
                // false.
                filePath = " ";
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of GeneralizedBS1PModel", ex);
            }
        }

        #endregion

        #region IGeneralizedBS1PModel Interface

        public string FilePathName
        {
            get { return filePath; }
            set 
            { 
                    // The new path is stored before subscribers are called, so handlers reading
                    // FilePathName see the new value; no check is made that the file exists.
                    filePath = value;

                    // Copying the delegate to a local keeps the null check and the call on the
                    // same list, even if the last subscriber detaches in between.
                    EventHandler handler = FilePathChangedEvent;

                    if (handler != null)
                    {
                        // The event argument carries this model itself, and the event fires on
                        // every assignment, including one with an unchanged path.
                        handler(this, new OneParamEventArg<IGeneralizedBS1PModel>(this));
                    }
            }
        }

        public event EventHandler FilePathChangedEvent;

        /// <summary>
        /// Fixed by the class and not stored.
        /// </summary>
        public GeneralizedBStandardType Type
        {
            get { return GeneralizedBStandardType.GeneralizedB_S1P; }
        }

        /// <summary>
        /// Gets the S1P data from the selected S1P file.
        /// </summary>
        /// <returns>Get S1P Data.</returns>
        public IS1PData GetS1PData()
        {
            IS1PData s1PData = null;

            try
            {
                // The existence check comes first, so a missing file gives a VNAArgumentException
                // with InvalidFileReference instead of whatever MTS1PData would raise.
                if (System.IO.File.Exists(filePath))
                {
                    s1PData = new MTS1PData(filePath);
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.InvalidFileReference,
                          "File does not exist.",
                          "Invalid File");
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetS1PData of GeneralizedBS1PModel", ex);
                // Both the missing-file exception and any failure while reading the file are
                // logged and then passed to the caller, so this method either returns loaded data
                // or throws; it never returns null.
                throw;
            }

            return s1PData;
        }

        /// <summary>
        /// Returns true when a file path has been detected and the file has been found.
        /// </summary>
        public bool IsFileValid
        {
            get
            {
                // Checks run in order: a null path or an empty path returns false before
                // File.Exists is called, and only an existing file returns true.
                if (FilePathName != null)
                {
                    if (FilePathName.Length > 0)
                    {
                        if (System.IO.File.Exists(filePath))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }
        #endregion
    }


    #endregion
}
