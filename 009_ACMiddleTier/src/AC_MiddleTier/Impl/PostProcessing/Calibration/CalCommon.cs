/*
 * Holds the multiline TRL settings for a channel: a collection of line devices, each owning a line
 * model, and a match model holding load models and an electrical line delta. The device collection
 * creates its devices and passes itself as their parent, so each device can read the channel
 * number through it. When a device's type is set, it uses that channel number to flag a
 * standard-calibration action on the channel's calibrator. Each type writes its fields under fixed
 * names for serialization and rethrows errors, logging most of them. SetToDefault on each type
 * resets children in place instead of rebuilding them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal class MTRLDeviceCollection : IMTRLDeviceCollection, IIMTRLDeviceCollection, ISerializable
    {
        private ChannelEnum chanNum;
        /// <summary>
        /// chanNum is stored before the devices are made because each MTRLDevice constructor reads
        /// parent.ChanNum to build its line model. Devices are numbered from 0, so maxDevice 3
        /// gives devices 0, 1 and 2 with line lengths 0.001, 0.002 and 0.003.
        /// </summary>
        public MTRLDeviceCollection(int maxPort, int maxDevice, ChannelEnum chanNum, CalNum calNum)
        {
            this.chanNum = chanNum;
            MtrlDevices = new List<IMTRLDevice>(maxDevice);
            for (LRXDevicesNum dev = 0; dev < (LRXDevicesNum)maxDevice; dev++)
            {
                MTRLDevice mtrlDevice = new MTRLDevice(maxPort, 
                                                       dev, 
													   this, 
                                                       calNum);

                MtrlDevices.Add(mtrlDevice);
            }
            this.calNum = calNum;
        }
        #region ISerializable Members
		/// <summary>
		/// Only the device list is read here; the channel and calibration numbers are not among the
		/// stored values.
		/// </summary>
		protected MTRLDeviceCollection(SerializationInfo info, StreamingContext context)
		{
			try 
			{
                mtrlDevices = (List<IMTRLDevice>)info.GetValue("MTRLDevices", typeof(List<IMTRLDevice>));
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in deserialization of MTRLDeviceCollection", e);
				throw;
			}
		}
        #endregion

        /// <summary>
        /// The collection holds only MTRLDevice objects, each reset to its defaults.
        /// </summary>
        internal void SetToDefault()
        {
            // Each entry is cast to MTRLDevice, so the list must hold only that type.
            foreach (IMTRLDevice device in this.mtrlDevices)
            {
                ((MTRLDevice)device).SetToDefault();          
            }                
        }

        /// <summary>
        /// Only grows the list. New devices continue numbering from the current Count up to
        /// maxDevice - 1, built with a port count of 4 and this collection's calNum. For example,
        /// Count 2 and maxDevice 4 add devices 2 and 3, while a maxDevice at or below Count does
        /// nothing.
        /// </summary>
        internal void AddDevices(int maxDevice)
        {
            if (Count < maxDevice)
            {
                for (LRXDevicesNum dev = (LRXDevicesNum) Count; dev < (LRXDevicesNum)maxDevice; dev++)
                {
                    MTRLDevice mtrlDevice = new MTRLDevice(4,
                                                           dev,
                                                           this,
                                                           calNum);

                    MtrlDevices.Add(mtrlDevice);
                }
            }
        }
        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				info.AddValue("MTRLDevices", mtrlDevices);
			}
			catch
			{
				throw;
			}
		}
        #endregion

        #region IMTRLDeviceCollection and IIMTRLDeviceCollection Methods and Properties     
        private List<IMTRLDevice> mtrlDevices;
        public List<IMTRLDevice> MtrlDevices
        {
            get { return mtrlDevices; }
            set { mtrlDevices = value; }
        }

        public int Count
        {
            get { return MtrlDevices.Count; }
        }

        public IEnumerator<IMTRLDevice> GetEnumerator()
        {
            return this.MtrlDevices.GetEnumerator();
        }

		/// <summary>
		/// The key's integer value is the list position, which matches the device numbers because
		/// devices are appended in order from 0.
		/// </summary>
		public IMTRLDevice this[LRXDevicesNum key]
		{
			get {return this.MtrlDevices[(int) key];}
			set {this.MtrlDevices[(int) key] = value;}
		}

		public ChannelEnum ChanNum
		{
			get {return this.chanNum;}
			set {this.chanNum = value;}
		}
        /// <summary>
        /// Set only by the public constructor; AddDevices passes it to every device it creates.
        /// </summary>
        private readonly CalNum calNum;

        #endregion
    }

    [Serializable]
    internal class MTRLMatchModel : IMTRLMatchModel, ISerializable
    {
        /// <summary>
        /// Raised by the ElectricalLineDelta setter with the new value, after a valid value is
        /// stored.
        /// </summary>
        public event EventHandler<OneParamEventArg<double>> ElectricalLineDeltaChangedEvent;
        private ILoadModelCollection loadModelCollection;
        private readonly ChannelEnum chanNum;

        /// <summary>
        /// One load model collection sized by maxPort; the delta starts at the default through its
        /// field initializer.
        /// </summary>
        public MTRLMatchModel(int maxPort, ChannelEnum chanNum)
        {
            this.LoadModelCollection = new LoadModelCollection(maxPort);
            this.chanNum = chanNum;
        }

        #region ISerializable Members
		/// <summary>
		/// Entries are read by name; an absent "ElectricalLineDelta" keeps the default from the
		/// field initializer, and the channel number is not among the stored values.
		/// </summary>
		protected MTRLMatchModel(SerializationInfo info, StreamingContext context)
		{
			try
			{
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "LoadModelCollection":
							{
                                loadModelCollection = (ILoadModelCollection)entry.Value;
								break;
							}
                        case "ElectricalLineDelta":
                            {
                                electricalLineDelta = (Double)entry.Value;
                                break;
                            }
                    }
                }                 
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Serialization of MTRLMatchModel.", e);
				throw;
			}
		}

        /// <summary>
        /// The load models are reset in place and the default delta is written to the field
        /// directly, so no range check runs and the changed event is not raised.
        /// </summary>
        internal void SetToDefault()
        {
            ((LoadModelCollection)this.LoadModelCollection).SetToDefault();
            this.electricalLineDelta = MTConstants.ElectricalLineDefaultDelta;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				info.AddValue("LoadModelCollection", loadModelCollection);
                info.AddValue("ElectricalLineDelta", this.electricalLineDelta);

			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MTRLMatchModel.", e);
				throw;
			}
		}
        #endregion


        #region IMTRLMatchModel Methods and Properties
        public ILoadModelCollection LoadModelCollection
        {
            get { return loadModelCollection; }
            set { this.loadModelCollection = value; }
        }

        /// <summary>
        /// Another name for LoadModelCollection; both read and write the same field.
        /// </summary>
        public ILoadModelCollection Matches
        {
            get 
            {
                return this.LoadModelCollection;
            }
            set
            {
                this.loadModelCollection = value;

            }
        }

        /// <summary>
        /// The 2-port load collection made by the constructor is replaced when Matches is assigned
        /// the clone of this model's loads. The delta goes through the setter, so it is
        /// range-checked, and the new object has no event subscribers yet.
        /// </summary>
        public void CreateMemberwiseClone(out IMTRLMatchModel matchModel)
        {
            matchModel = new MTRLMatchModel(2, this.chanNum);

            ILoadModelCollection clone;
            this.loadModelCollection.CreateMemberwiseClone(out clone);

            matchModel.ElectricalLineDelta = this.ElectricalLineDelta;
            matchModel.Matches = clone;
        }

        private double electricalLineDelta = MTConstants.ElectricalLineDefaultDelta;


        /// <summary>
        /// Values outside ElectricalLineMinDelta to ElectricalLineMaxDelta throw
        /// VNAArgumentException and leave the field unchanged. A valid value is stored even when it
        /// equals the old one, and the event fires every time.
        /// </summary>
        public double ElectricalLineDelta
        {
            get { return this.electricalLineDelta; }
            set 
            {
                if (value < MTConstants.ElectricalLineMinDelta ||
                    value > MTConstants.ElectricalLineMaxDelta)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNAException,
                                             "Electrical Line Delta out of range [0-1]",
                                             "Not Allowed");
                }
                this.electricalLineDelta = value;

                if (ElectricalLineDeltaChangedEvent != null)
                {
                    ElectricalLineDeltaChangedEvent(this, new OneParamEventArg<double>(this.electricalLineDelta));
                }
            }
        }
 #endregion


    }

    [Serializable]
    internal class MTRLDevice : IMTRLDevice, ISerializable
    {
        /// <summary>
        /// Position of the device in its collection; it fixes the line length.
        /// </summary>
        private readonly LRXDevicesNum deviceNum;
        private IIMTRLDeviceCollection parentDevice;
        internal IIMTRLDeviceCollection ParentDevice
        {
            get { return parentDevice; }
            set { parentDevice = value; }
        }

        /// <summary>
        /// Each device starts as a Line with one line model stored under P1_P2, whose length is
        /// (deviceNum + 1) / 1000, so device 0 gets 0.001 and device 4 gets 0.005. parent must
        /// already have its ChanNum set.
        /// </summary>
        public MTRLDevice(int maxPort, LRXDevicesNum num, IIMTRLDeviceCollection parent, CalNum calNum)
        {
            this.type = LRXDeviceType.Line;
            this.parentDevice = parent;
            this.deviceNum = num;

            this.type = LRXDeviceType.Line;

			lineModels = new Dictionary<TransmissionPort,ILRXLineModel>(2);

            LRXLineModel _lineModel = new LRXLineModel(parent.ChanNum,
                                                       this.deviceNum, calNum);
            
            _lineModel.Length = ((int)this.deviceNum + 1.0d) / 1000.0d;

			lineModels.Add(TransmissionPort.P1_P2, _lineModel);

        }

        #region ISerializable Members
        private LRXDeviceType type = LRXDeviceType.Line;
        /// <summary>
        /// All four stored values are restored, including the back-link to the owning collection.
        /// </summary>
        protected MTRLDevice(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.deviceNum = (LRXDevicesNum)
                                  info.GetValue("DeviceNum", typeof(LRXDevicesNum));

                type = (LRXDeviceType)
                                       info.GetValue("Type", typeof(LRXDeviceType));

                lineModels = (IDictionary<TransmissionPort, ILRXLineModel>)
                             info.GetValue("LineModels", typeof(IDictionary<TransmissionPort,
                                                                           ILRXLineModel>));

                parentDevice = 
                    (IIMTRLDeviceCollection)info.GetValue("ParentDevice", typeof(IIMTRLDeviceCollection));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in deserialization of LRXDevice", e);
                throw;
            }
        }
        /// <summary>
        /// Each line model is reset, then its length is set again from the device number, so a
        /// reset model ends with the length it had at construction.
        /// </summary>
        internal void SetToDefault()
        {
            this.type = LRXDeviceType.Line;
            IDictionary<TransmissionPort, ILRXLineModel> dict = this.lineModels;
            foreach (KeyValuePair<TransmissionPort, ILRXLineModel> pair in dict)
            {
                ((LRXLineModel) pair.Value).SetToDefault();
                ((LRXLineModel)pair.Value).Length = ((int)this.deviceNum + 1.0d) / 1000.0d;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("DeviceNum", deviceNum);
                info.AddValue("Type", type);
                info.AddValue("LineModels", lineModels);
                info.AddValue("ParentDevice", this.parentDevice);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of LRXDevice", e);
                throw;
            }
        }
        #endregion


        private readonly IDictionary<TransmissionPort, ILRXLineModel> lineModels;

        /// <summary>
        /// Looks up the calibrator for the parent's channel in the global access-point list, marks
        /// a standard calibration as needed and asks it to re-check pending actions; parentDevice
        /// must be set.
        /// </summary>
        private void SetCalActions()
        {
            IIRFCalibratorCalAction calActions =
                ChannelAccessPointsCollection.Instance[parentDevice.ChanNum].TrAccessPointObj.TRCommonRFCalAccess.CalActions;
            calActions.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.StandardCal);
            calActions.CheckNeededAction();
        }
        #region ILRXDevice and ILRXDeviceInternal Methods and Properties        
        /// <summary>
        /// Only Line is accepted. Setting any other value throws inside the setter, where the
        /// exception is caught; the calibration action is still flagged and the type stays
        /// unchanged. Setting the current value does nothing.
        /// </summary>
        public LRXDeviceType Type
        {
            get { return type; }
            set
            {
                try
                {
                    if (type != value)
                    {
                        if (value != LRXDeviceType.Line)
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidArgument,
                                                     "Device must be line for mTRL",
                                                     "Wrong value");
                        }
                        this.type = value;

                        SetCalActions();
                    }
                }
                catch (VNAArgumentException)
                {
                    SetCalActions();
                }
            }
        }        
        

        private  IDictionary<TransmissionPort, 
                                           ILRXLineModel> LineModels
        {
            get { return lineModels; }
        }


        /// <summary>
        /// Returns the P1_P2 entry, the one the constructor adds.
        /// </summary>
        public ILRXLineModel LineModel
        {
            get { return lineModels[TransmissionPort.P1_P2]; }
        }


        #endregion
    }
}
