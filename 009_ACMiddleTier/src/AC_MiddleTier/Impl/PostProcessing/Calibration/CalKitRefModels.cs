/*
 * Defines the reference models that describe a calibration kit's standards for each connector sex
 * (SSST, SSLT, SOLX, W1). It also defines the kits that hold a female and a male model or a single
 * sexless one, the connector of an SSST short, the LRX/mTRL line and reflect standards, and the
 * header data of a kit file. Models start from default sub-models through SetToDefault, are saved
 * and restored through ISerializable under fixed keys, and take values from a clone by copying
 * into their existing sub-models. Display and test port labels come from RefModelLabel.
 * Deserialization failures are logged and, except in SSSTConnector, rethrown; cloning failures are
 * logged and swallowed.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The label of a kit's reference model of one sex: a female standard reads "(F)" and mates
    /// with a male test port "(M)", and the other way round; a model without sex (microstrip) has
    /// no suffix.
    /// </summary>
    internal static class RefModelLabel
    {
        internal static string Of(string kitName, MTEnum.ConnectorSex sex, bool testPort)
        {
            // For example, a kit named X with a female model gives "X(F)" as its label and "X(M)"
            // as its test port label. A male model gives the reverse.
            if (sex == MTEnum.ConnectorSex.Female)
                return kitName + (testPort ? "(M)" : "(F)");
            if (sex == MTEnum.ConnectorSex.Male)
                return kitName + (testPort ? "(F)" : "(M)");
            // Unknown, or any sex other than Female and Male, returns the bare name, as for the
            // microstrip model built with ConnectorSex.Unknown.
            return kitName;
        }
    }

    /// <summary>
    /// SSST reference model: three offset shorts of one sex. The factory coefficients are default
    /// models; the kit's file fills them in (CalKitFileReaderWriter).
    /// </summary>
    [Serializable]
    internal class SSSTRefModel : ISSSTRefModel, ISerializable
    {
        private MTEnum.ConnectorSex sex;
        private string kitName;

        /// <summary>
        /// Chains to the name-based constructor, taking the name from SSSLTKitName by the id's
        /// integer value.
        /// </summary>
        internal SSSTRefModel(CalKitConst.SSSTConnectorId id, MTEnum.ConnectorSex s, ICalKitAccessPoint kitAccess)
            : this(CalKitConst.SSSLTKitName[(int)id], s)
        {
        }

        protected SSSTRefModel(string kitName, MTEnum.ConnectorSex s)
        {
            this.kitName = kitName;
            sex = s;
            // SetToDefault is virtual, so for an SSLTRefModel this call already runs the derived
            // override and creates its load models before the derived constructor body runs. The
            // override assigns only auto-properties, so it needs nothing from the derived
            // constructor.
            SetToDefault();
        }

        protected SSSTRefModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                sex = (MTEnum.ConnectorSex)info.GetValue("Sex", typeof(MTEnum.ConnectorSex));
                kitName = info.GetString("KitName");
                // Deserialization does not call SetToDefault. ShortsModel comes only from the
                // stored data.
                ShortsModel = (IShortModelCollection)info.GetValue("ShortsModel", typeof(IShortModelCollection));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTRefModel.", e);
                throw;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Sex", sex);
            info.AddValue("KitName", kitName);
            info.AddValue("ShortsModel", ShortsModel);
        }

        protected virtual void SetToDefault()
        {
            // Replaces the collection with a new one of three shorts, so a reference to the
            // previous collection no longer follows this model.
            ShortsModel = new ShortModelCollection(3);
        }

        internal void RestoreFactoryCoef(CalKitConst.SSSTConnectorId id, MTEnum.ConnectorSex s)
        {
            // Unlike InitializeFromClone, this also resets the kit name and sex before rebuilding
            // the default shorts.
            kitName = CalKitConst.SSSLTKitName[(int)id];
            sex = s;
            SetToDefault();
        }

        internal void InitializeFromClone(ISSSTRefModel clone)
        {
            try
            {
                // Always copies exactly three shorts by index into the existing ShortModel
                // objects. The name and sex are not copied. If one index throws, the catch logs it
                // and the shorts after it keep their old values.
                for (int i = 0; i < 3; i++)
                    ((ShortModel)ShortsModel[i]).InitializeFromClone(clone.ShortsModel[i]);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSSTRefModel.", e);
            }
        }

        protected string KitName
        {
            get { return kitName; }
            set { kitName = value; }
        }

        public MTEnum.ConnectorSex Sex { get { return sex; } protected set { sex = value; } }
        public IShortModelCollection ShortsModel { get; set; }
        /// <summary>
        /// Label shows the model's own sex; TestPortLabel shows the mating sex, as worked out in
        /// RefModelLabel.
        /// </summary>
        public string Label { get { return RefModelLabel.Of(kitName, sex, false); } }
        public string TestPortLabel { get { return RefModelLabel.Of(kitName, sex, true); } }
    }

    /// <summary>
    /// SSLT reference model: the SSST offset shorts plus a fixed and a sliding load; above
    /// SlidingLoadMinFreq the sliding load is used.
    /// </summary>
    [Serializable]
    internal class SSLTRefModel : SSSTRefModel, ISSLTRefModel
    {
        /// <summary>
        /// Takes the name from the same SSSLTKitName table, indexed by the SSLT connector id's
        /// integer value.
        /// </summary>
        internal SSLTRefModel(CalKitConst.SSLTConnectorId id, MTEnum.ConnectorSex s, ICalKitAccessPoint kitAccess)
            : base(CalKitConst.SSSLTKitName[(int)id], s)
        {
        }

        protected SSLTRefModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // The base constructor has already read the sex, name and shorts, so only the load
                // keys and the sliding frequency are read here.
                LoadModel1 = (ILoadModel)info.GetValue("LoadModel1", typeof(ILoadModel));
                LoadModel2 = (ILoadModel)info.GetValue("LoadModel2", typeof(ILoadModel));
                SlidingLoadMinFreq = info.GetDouble("SlidingLoadMinFreq");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSLTRefModel.", e);
                throw;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("LoadModel1", LoadModel1);
            info.AddValue("LoadModel2", LoadModel2);
            info.AddValue("SlidingLoadMinFreq", SlidingLoadMinFreq);
        }

        protected override void SetToDefault()
        {
            // The base runs first to create the three shorts; then two new load models replace any
            // existing ones, and the sliding frequency goes to 0.
            base.SetToDefault();
            LoadModel1 = new LoadModel();
            LoadModel2 = new LoadModel();
            SlidingLoadMinFreq = 0;
        }

        internal void RestoreFactoryCoef(CalKitConst.SSLTConnectorId id, MTEnum.ConnectorSex s)
        {
            // The name and sex are private to the base, so they are reset through its protected
            // setters before the virtual reset runs.
            KitName = CalKitConst.SSSLTKitName[(int)id];
            Sex = s;
            SetToDefault();
        }

        internal void InitializeFromClone(ISSLTRefModel clone)
        {
            // Called outside this try: the base catches and logs its own failures, so the loads
            // below are still copied after a failed short copy.
            base.InitializeFromClone(clone);
            try
            {
                ((LoadModel)LoadModel1).InitializeFromClone(clone.LoadModel1);
                ((LoadModel)LoadModel2).InitializeFromClone(clone.LoadModel2);
                SlidingLoadMinFreq = clone.SlidingLoadMinFreq;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSLTRefModel.", e);
            }
        }

        public ILoadModel LoadModel1 { get; set; }
        public ILoadModel LoadModel2 { get; set; }
        public double SlidingLoadMinFreq { get; set; }
    }

    /// <summary>
    /// SOLX reference model: short, open, a fixed and a sliding load of one sex. The factory
    /// coefficients are default models; the kit's file fills them in.
    /// </summary>
    [Serializable]
    internal class SOLXRefModel : ISOLXRefModel, ISerializable
    {
        private MTEnum.ConnectorSex sex;
        private string kitName;

        /// <summary>
        /// Takes the kit name directly. The coax kit passes its label, the microstrip kit passes
        /// its label with ConnectorSex.Unknown.
        /// </summary>
        internal SOLXRefModel(string kitName, MTEnum.ConnectorSex s)
        {
            this.kitName = kitName;
            sex = s;
            SetToDefault();
        }

        /// <summary>
        /// Every sub-model is read from the stream. SetToDefault is not called, so all eight keys
        /// must be present.
        /// </summary>
        protected SOLXRefModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                sex = (MTEnum.ConnectorSex)info.GetValue("Sex", typeof(MTEnum.ConnectorSex));
                kitName = info.GetString("KitName");
                ShortModel = (IShortModel)info.GetValue("ShortModel", typeof(IShortModel));
                OpenModel = (IOpenModel)info.GetValue("OpenModel", typeof(IOpenModel));
                LoadModel1 = (ILoadModel)info.GetValue("LoadModel1", typeof(ILoadModel));
                LoadModel2 = (ILoadModel)info.GetValue("LoadModel2", typeof(ILoadModel));
                SlidingLoadMinFreq = info.GetDouble("SlidingLoadMinFreq");
                ShortAngle = info.GetDouble("ShortAngle");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SOLXRefModel.", e);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Sex", sex);
            info.AddValue("KitName", kitName);
            info.AddValue("ShortModel", ShortModel);
            info.AddValue("OpenModel", OpenModel);
            info.AddValue("LoadModel1", LoadModel1);
            info.AddValue("LoadModel2", LoadModel2);
            info.AddValue("SlidingLoadMinFreq", SlidingLoadMinFreq);
            info.AddValue("ShortAngle", ShortAngle);
        }

        /// <summary>
        /// Creates new sub-model instances. References obtained earlier from ShortModel, OpenModel
        /// or the loads no longer follow this model, whereas InitializeFromClone keeps the same
        /// instances.
        /// </summary>
        internal void SetToDefault()
        {
            ShortModel = new ShortModel();
            OpenModel = new OpenModel();
            LoadModel1 = new LoadModel();
            LoadModel2 = new LoadModel();
            SlidingLoadMinFreq = 0;
            ShortAngle = 0;
        }

        internal void InitializeFromClone(ISOLXRefModel clone)
        {
            // Copies into the existing short, open and load models in this order, then the two
            // numbers. A failure part way is logged and leaves the rest unchanged.
            try
            {
                ((ShortModel)ShortModel).InitializeFromClone(clone.ShortModel);
                ((OpenModel)OpenModel).InitializeFromClone(clone.OpenModel);
                ((LoadModel)LoadModel1).InitializeFromClone(clone.LoadModel1);
                ((LoadModel)LoadModel2).InitializeFromClone(clone.LoadModel2);
                SlidingLoadMinFreq = clone.SlidingLoadMinFreq;
                ShortAngle = clone.ShortAngle;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SOLXRefModel.", e);
            }
        }

        public MTEnum.ConnectorSex Sex { get { return sex; } }
        public IShortModel ShortModel { get; set; }
        public IOpenModel OpenModel { get; set; }
        public ILoadModel LoadModel1 { get; set; }
        public ILoadModel LoadModel2 { get; set; }
        public double SlidingLoadMinFreq { get; set; }
        public double ShortAngle { get; set; }
        public string Label { get { return RefModelLabel.Of(kitName, sex, false); } }
        public string TestPortLabel { get { return RefModelLabel.Of(kitName, sex, true); } }
    }

    /// <summary>
    /// A coaxial SOLX kit: one reference model for each connector sex.
    /// </summary>
    [Serializable]
    internal class SOLXCoaxRefModelKit : CalKit, ISOLXCoaxRefModelKit
    {
        private CalKitConst.SOLXConnectorId kitId;
        private ISOLXRefModel femaleModel;
        private ISOLXRefModel maleModel;

        internal SOLXCoaxRefModelKit(CalKitConst.SOLXConnectorId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            kitId = id;
            Label = CalKitConst.SOLXKitName[(int)id];
            // Both models copy the label as it is now. A later change to the kit's Label does not
            // rename them, because kitName is set only here and in deserialization.
            femaleModel = new SOLXRefModel(Label, MTEnum.ConnectorSex.Female);
            maleModel = new SOLXRefModel(Label, MTEnum.ConnectorSex.Male);
        }

        protected SOLXCoaxRefModelKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                kitId = (CalKitConst.SOLXConnectorId)info.GetValue("KitId", typeof(CalKitConst.SOLXConnectorId));
                femaleModel = (ISOLXRefModel)info.GetValue("FemaleModel", typeof(ISOLXRefModel));
                maleModel = (ISOLXRefModel)info.GetValue("MaleModel", typeof(ISOLXRefModel));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SOLXCoaxRefModelKit.", e);
                throw;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The id is written with its type given explicitly, and the serialization constructor
            // reads it back as SOLXConnectorId.
            info.AddValue("KitId", kitId, kitId.GetType());
            info.AddValue("FemaleModel", femaleModel);
            info.AddValue("MaleModel", maleModel);
        }

        internal void InitializeFromClone(ISOLXCoaxRefModelKit clone)
        {
            try
            {
                base.InitializeFromClone(clone);
                // Unlike the waveguide kits, the clone's KitId is copied too, so this kit takes on
                // the clone's id.
                kitId = clone.KitId;
                ((SOLXRefModel)femaleModel).InitializeFromClone(clone.FemaleModel);
                ((SOLXRefModel)maleModel).InitializeFromClone(clone.MaleModel);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SOLXCoaxRefModelKit.", e);
            }
        }

        public CalKitConst.SOLXConnectorId KitId
        {
            get { return kitId; }
            set { kitId = value; }
        }

        public ISOLXRefModel MaleModel { get { return maleModel; } }
        public ISOLXRefModel FemaleModel { get { return femaleModel; } }
        public string CalKitModelNumber { get { return ModelStr; } }
        public string CalKitSerialNumber { get { return SerialNumber; } }

        /// <summary>
        /// Resets this kit; the W1 kit shares its standards, so it is reset with it.
        /// </summary>
        public void RestoreFactoryCoef()
        {
            // The W1 kit is reset first, through the access point cast to the concrete
            // W1RefModelKit. When no access point is set, only this kit is reset.
            if (KitAccessPoint != null)
                ((W1RefModelKit)KitAccessPoint.W1Kit).RestoreFactoryCoef();
            RestoreFactoryCoefExclW1();
        }

        /// <summary>Resets only this kit's own models and serial number.</summary>
        internal void RestoreFactoryCoefExclW1()
        {
            SerialNumber = "XXXXXX";
            ((SOLXRefModel)femaleModel).SetToDefault();
            ((SOLXRefModel)maleModel).SetToDefault();
        }
    }

    /// <summary>
    /// A microstrip SOLX kit: one reference model, without sex.
    /// </summary>
    [Serializable]
    internal class SOLXMicrostripRefModelKit : CalKit, ISOLXMicrostripRefModelKit
    {
        private CalKitConst.SOLXConnectorId kitId;
        private ISOLXRefModel model;

        internal SOLXMicrostripRefModelKit(CalKitConst.SOLXConnectorId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            kitId = id;
            // The label is built the same way as MicroStripKit's, with underscores in the id's
            // name turned into spaces.
            Label = id.ToString().Replace('_', ' ');
            // ConnectorSex.Unknown makes Label and TestPortLabel both equal the plain kit name.
            model = new SOLXRefModel(Label, MTEnum.ConnectorSex.Unknown);
        }

        protected SOLXMicrostripRefModelKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                kitId = (CalKitConst.SOLXConnectorId)info.GetValue("KitId", typeof(CalKitConst.SOLXConnectorId));
                model = (ISOLXRefModel)info.GetValue("Model", typeof(ISOLXRefModel));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SOLXMicrostripRefModelKit.", e);
                throw;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("KitId", kitId, kitId.GetType());
            info.AddValue("Model", model);
        }

        internal void InitializeFromClone(ISOLXMicrostripRefModelKit clone)
        {
            try
            {
                base.InitializeFromClone(clone);
                // Copies the clone's id as well, then its single model in place.
                kitId = clone.KitId;
                ((SOLXRefModel)model).InitializeFromClone(clone.Model);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SOLXMicrostripRefModelKit.", e);
            }
        }

        public CalKitConst.SOLXConnectorId KitId
        {
            get { return kitId; }
            set { kitId = value; }
        }

        public ISOLXRefModel Model { get { return model; } }
    }

    /// <summary>
    /// The W1 kit: a male and a female W1 reference model.
    /// </summary>
    [Serializable]
    internal class W1RefModelKit : CalKit, IW1Kit
    {
        private IW1RefModel femaleModel;
        private IW1RefModel maleModel;

        internal W1RefModelKit(ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            // The label is fixed; it does not come from an id table like the other kits.
            Label = "W1";
            femaleModel = new W1RefModel(MTEnum.ConnectorSex.Female);
            maleModel = new W1RefModel(MTEnum.ConnectorSex.Male);
        }

        protected W1RefModelKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                femaleModel = (IW1RefModel)info.GetValue("FemaleModel", typeof(IW1RefModel));
                maleModel = (IW1RefModel)info.GetValue("MaleModel", typeof(IW1RefModel));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of W1RefModelKit", e);
                throw;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("FemaleModel", femaleModel);
            info.AddValue("MaleModel", maleModel);
        }

        internal void InitializeFromClone(IW1Kit clone)
        {
            try
            {
                base.InitializeFromClone(clone);
                // Both models are copied through CopyModel. If the female copy throws, the male
                // model is not copied.
                CopyModel((W1RefModel)femaleModel, clone.FemaleModel);
                CopyModel((W1RefModel)maleModel, clone.MaleModel);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of W1RefModelKit.", e);
            }
        }

        /// <summary>
        /// Writes into the existing short, open and first load models and the three offset shorts
        /// by index, then assigns the label and sliding load frequency. An exception at any step
        /// leaves the later parts unchanged.
        /// </summary>
        private static void CopyModel(W1RefModel to, IW1RefModel from)
        {
            ((ShortModel)to.ShortModel).InitializeFromClone(from.ShortModel);
            ((OpenModel)to.OpenModel).InitializeFromClone(from.OpenModel);
            ((LoadModel)to.LoadModel1).InitializeFromClone(from.LoadModel1);
            for (int i = 0; i < 3; i++)
                ((ShortModel)to.OffsetShorts[i]).InitializeFromClone(from.OffsetShorts[i]);
            to.Label = from.Label;
            to.SlidingLoadMinFreq = from.SlidingLoadMinFreq;
        }

        /// <summary>
        /// The male model is reset before the female, and each is given its own sex; then the
        /// serial number is set to "XXXXXX".
        /// </summary>
        public void RestoreFactoryCoef()
        {
            ((W1RefModel)maleModel).RestoreFactoryCoef(MTEnum.ConnectorSex.Male);
            ((W1RefModel)femaleModel).RestoreFactoryCoef(MTEnum.ConnectorSex.Female);
            SerialNumber = "XXXXXX";
        }

        public IW1RefModel MaleModel { get { return maleModel; } }
        public IW1RefModel FemaleModel { get { return femaleModel; } }
    }

    /// <summary>
    /// The connector of an SSST short: its kit id and sex. The model is looked up in the system's
    /// kits each time it is read: the coax kit's model of that sex, or the microstrip kit's model
    /// for a connector without sex.
    /// </summary>
    [Serializable]
    internal class SSSTConnector : ISSSTConnector, ISerializable
    {
        internal SSSTConnector()
        {
            // The serial number starts empty. ConnectorType and ConnectorSex start at their enums'
            // default values.
            SerialNum = string.Empty;
        }

        /// <summary>
        /// A failure here is logged but not rethrown. The connector keeps the fields read before
        /// the failure and defaults for the rest.
        /// </summary>
        protected SSSTConnector(SerializationInfo info, StreamingContext context)
        {
            try
            {
                ConnectorType = (CalKitConst.SSSTConnectorId)info.GetValue("ConnectorType", typeof(CalKitConst.SSSTConnectorId));
                ConnectorSex = (MTEnum.ConnectorSex)info.GetValue("Sex", typeof(MTEnum.ConnectorSex));
                SerialNum = info.GetString("SerialNum");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTConnector.", e);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ConnectorType", ConnectorType);
            info.AddValue("Sex", ConnectorSex);
            info.AddValue("SerialNum", SerialNum);
        }

        internal void InitializeFromClone(ISSSTConnector clone)
        {
            // A null clone leaves this connector unchanged.
            if (clone == null)
                return;
            ConnectorType = clone.ConnectorType;
            ConnectorSex = clone.ConnectorSex;
            SerialNum = clone.SerialNum;
        }

        public CalKitConst.SSSTConnectorId ConnectorType { get; set; }
        public MTEnum.ConnectorSex ConnectorSex { get; set; }
        public string SerialNum { get; set; }

        public ISSSTRefModel ConnectorInfo
        {
            get
            {
                // Resolved on every read through SystemControl.Instance, so the result follows the
                // current system kits and no model is stored here. The same ConnectorType value is
                // cast to SSSTCoaxialConnectorId or SSSTMicrostripConnectorId, so those enums'
                // values must line up with SSSTConnectorId's.
                ICalKitAccessPoint kits = SystemControl.Instance.CalKitAccess;
                if (ConnectorSex == MTEnum.ConnectorSex.Female)
                    return kits.SSSTCoaxKits[(CalKitConst.SSSTCoaxialConnectorId)ConnectorType].FemaleModel;
                if (ConnectorSex == MTEnum.ConnectorSex.Male)
                    return kits.SSSTCoaxKits[(CalKitConst.SSSTCoaxialConnectorId)ConnectorType].MaleModel;
                // Any sex other than Female or Male, including Unknown, selects the microstrip
                // kit's single model.
                return kits.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorType].Model;
            }
        }
    }

    /// <summary>
    /// Line standard of an LRX/mTRL device: its length and loss at a reference frequency. Each
    /// change is announced with the device number and the calibration it belongs to.
    /// </summary>
    [Serializable]
    internal class LRXLineModel : ILRXLineModel
    {
        /// <summary>
        /// The channel, device and calibration numbers are fixed at construction. Events carry the
        /// device and calibration numbers; the channel is only exposed through ChanNum.
        /// </summary>
        private readonly MTEnum.ChannelEnum chanNum;
        private readonly MTEnum.LRXDevicesNum deviceNum;
        private readonly MTEnum.CalNum calNum;
        private double length, lineLoss, refFrequency;

        public event EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> LineLengthChangedEvent;
        public event EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> LineLossChangedEvent;
        public event EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> RefFrequencyChangedEvent;

        internal LRXLineModel(MTEnum.ChannelEnum chanNum, MTEnum.LRXDevicesNum deviceNum, MTEnum.CalNum calNum)
        {
            this.chanNum = chanNum;
            this.deviceNum = deviceNum;
            this.calNum = calNum;
            SetToDefault();
        }

        /// <summary>A lossless line of zero length.</summary>
        internal void SetToDefault()
        {
            // Writes the fields directly, so a reset raises none of the change events.
            length = 0;
            lineLoss = 0;
            refFrequency = 0;
        }

        private void Raise(EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> handler, double value)
        {
            if (handler != null)
                handler(this, new ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>(value, deviceNum, calNum));
        }

        public MTEnum.ChannelEnum ChanNum { get { return chanNum; } }
        /// <summary>
        /// Each setter stores the value and then raises its event with that value, even when the
        /// value has not changed.
        /// </summary>
        public double Length { get { return length; } set { length = value; Raise(LineLengthChangedEvent, value); } }
        public double LineLoss { get { return lineLoss; } set { lineLoss = value; Raise(LineLossChangedEvent, value); } }
        public double RefFrequency { get { return refFrequency; } set { refFrequency = value; Raise(RefFrequencyChangedEvent, value); } }
    }

    /// <summary>
    /// Reflect standard of an LRX/mTRL calibration, open-like or short-like, behind an offset
    /// length.
    /// </summary>
    [Serializable]
    internal class LRXReflectDevice : ILRXReflectDevice
    {
        /// <summary>
        /// The reflection type and calibration number are fixed at construction. Only the offset
        /// length can change.
        /// </summary>
        private readonly MTEnum.LRXReflectionType reflectionType;
        private readonly MTEnum.CalNum calNum;
        private double offsetLength;

        public event EventHandler<TwoParamEventArgs<double, MTEnum.CalNum>> OffsetLengthChangedEvent;

        internal LRXReflectDevice(MTEnum.LRXReflectionType reflectionType, MTEnum.CalNum calNum)
        {
            this.reflectionType = reflectionType;
            this.calNum = calNum;
            SetToDefault();
        }

        /// <summary>No offset.</summary>
        internal void SetToDefault()
        {
            offsetLength = 0;
        }

        public MTEnum.LRXReflectionType ReflectionType { get { return reflectionType; } }

        public double OffsetLength
        {
            get { return offsetLength; }
            set
            {
                // The field is stored before the event is raised, so a handler that reads
                // OffsetLength sees the new value.
                offsetLength = value;
                if (OffsetLengthChangedEvent != null)
                    OffsetLengthChangedEvent(this, new TwoParamEventArgs<double, MTEnum.CalNum>(value, calNum));
            }
        }
    }

    /// <summary>
    /// What a kit file's header tells before the kit is installed: label, serial number, the
    /// calibration method it is for, and whether its devices have a sex.
    /// </summary>
    internal class CalKitFileInfo : ICalKitFileInfo
    {
        /// <summary>
        /// Plain settable values with no checks; a reader fills them from a kit file's header.
        /// </summary>
        public string Label { get; set; }
        public string SerialNumber { get; set; }
        public MTEnum.CalMethod CalMethod { get; set; }
        public bool IsSexless { get; set; }
    }
}
