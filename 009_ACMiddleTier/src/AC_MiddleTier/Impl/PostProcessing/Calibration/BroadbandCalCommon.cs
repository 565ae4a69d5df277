/*
 * Holds the broadband calibration settings that are saved with a calibrator: a list of
 * per-calibration subsets keyed by CalNum, a connector description, ports that each own one
 * connector, and a list of those ports with a swap-port setting. Each type writes its fields into
 * SerializationInfo under fixed names and reads them back by name, logging errors to the event
 * log. The subset collection and the port collection hand one shared common-parameter object down
 * to every child. The subset collection does not write that object, so it reaches the subsets
 * again only through Parent. Connector kit data and serial numbers are not stored on the
 * connector; they are looked up in the global calibration-kit list each time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{	
    [Serializable]
	internal class BroadbandCalSubSetCollection : IBroadbandCalSubSetCollection, ISerializable
	{
        /// <summary>
        /// One subset per calibration number, from Cal0 up to the maximum given at construction;
        /// both indexers treat a key's integer value as its position in this list.
        /// </summary>
        private List<IBroadbandCalSubSet> coll;
       
        private IICommonRFCalParamAccess parent;
        /// <summary>
        /// Setting Parent builds a NormalCal-sized list if none exists, then pushes the new parent
        /// into every subset; each entry must be a BroadbandCalSubSet or the cast throws.
        /// </summary>
        internal IICommonRFCalParamAccess Parent
        {
            get { return parent; }
            set
            {
                parent = value;

                if (coll == null)
                {
                    CreateCollection(CalNum.NormalCal, parent);                   
                }

                if (coll != null)
                {
                    foreach (IBroadbandCalSubSet sub in coll)
                    {
                        ((BroadbandCalSubSet)sub).SetParent(parent);
                    }
                }
            }         
        }

        /// <summary>
        /// The list is built with p first, then Parent is assigned, which stores p and passes it to
        /// each subset again through SetParent.
        /// </summary>
        public BroadbandCalSubSetCollection(CalNum maxCal, IICommonRFCalParamAccess p)
        {
            CreateCollection(maxCal, p);
            Parent = p;            
        }

        #region ISerializable Members
        /// <summary>
        /// The loop is inclusive, so a maxCal equal to Cal0 yields a single subset; any existing
        /// list is replaced, not extended.
        /// </summary>
        private void CreateCollection(CalNum maxCal, IICommonRFCalParamAccess p)
        {
            coll = new List<IBroadbandCalSubSet>();
            for (CalNum iCal = CalNum.Cal0; iCal <= maxCal; iCal++)
            {
                BroadbandCalSubSet subSet = new BroadbandCalSubSet(iCal, p);
                coll.Add(subSet);                
            }            
        }
        /// <summary>
        /// Only the "List" entry is read here and the parent is not restored, so Parent has to be
        /// set before subsets can reach it; read errors are logged and not rethrown.
        /// </summary>
        protected BroadbandCalSubSetCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "List":
                            {
                                coll = (List<IBroadbandCalSubSet>)entry.Value;
                                break;
                            }                        
                    }
                }                 
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of BroadbandCalSubSetCollection.", e);
            }
        }
        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("List", coll);                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Only BreakPointFreq is copied from the clone, matched by CalNum, and other subset state
        /// is untouched; a null clone resets to defaults instead. The clone is indexed with each
        /// local CalNum, so it needs at least as many entries as this list; the null check only
        /// skips null entries.
        /// </summary>
        internal void InitializeFromClone(IBroadbandCalSubSetCollection clone)
        {
            if (clone != null)
            {
                foreach (IBroadbandCalSubSet subset in coll)
                {
                    if (clone[subset.CalNum] != null)
                    {
                        subset.BreakPointFreq = clone[subset.CalNum].BreakPointFreq;
                    }
                }
                
            }
            else
            {
                SetToDefault();
            }
        }
        /// <summary>
        /// Every subset gets the same fixed break-point frequency; a null list is left as it is.
        /// </summary>
        internal void SetToDefault()
        {
            if (coll != null)
            {
                foreach (IBroadbandCalSubSet subset in coll)
                {
                    subset.BreakPointFreq = 6.7e+10;
                    
                }
            }
        }

		 
		public IBroadbandCalSubSet this[CalNum key]
		{
			get {return coll[(int)key];}
			internal set {coll[(int)key] = value;}
		}

		/// <summary>
		/// A one-port key indexes the same list by its integer value, so CalOnePortNum and CalNum
		/// keys with equal numbers reach the same subset.
		/// </summary>
		public IBroadbandCalSubSet this[CalOnePortNum key]
		{
			get {return coll[(int)key];}
			internal set {coll[(int)key] = value;}
		}

		public System.Collections.Generic.IEnumerator<IBroadbandCalSubSet> GetEnumerator()
		{
			return this.coll.GetEnumerator();
		}

		public int Count
		{
			get {return this.coll.Count;}
		}
		#endregion
	}

    [Serializable]
    internal class BroadbandCalConnector : IBroadbandCalConnector, ISerializable
    {
        /// <summary>
        /// Key into the global coax kit list; together with sex it picks the reference model.
        /// </summary>
        private CalKitConst.BroadbandCalConnectorId connectorType;
        private ConnectorSex sex = ConnectorSex.Female;
        internal BroadbandCalConnector()
            :base()
        { }
        protected BroadbandCalConnector(SerializationInfo info, StreamingContext context)
        {
            try 
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "ConnectorType":
                            {
                                connectorType = (CalKitConst.BroadbandCalConnectorId)entry.Value;
                                break;
                            }
                        case "Sex":
                            {
                                sex = (ConnectorSex)entry.Value;
                                break;
                            }
                    }
                }                 
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of BroadbandCalConnector.", e);
            }
        }
        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ConnectorType", connectorType);
                info.AddValue("Sex", sex);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BroadbandCalConnector.", e);
                throw;
            }
        }

        #region IBroadbandCalConnector Properties and Methods
        /// <summary>
        /// connectorType is mapped through HelperFunctions.GetAppropriateConnectorId to a kit in
        /// the global broadband coax kit list, and that kit's female or male model is chosen by
        /// sex; any sex other than Female yields the male model.
        /// </summary>
        private IBroadbandCalRefModel GetCoaxModel()
        {
            IBroadbandCalRefModel model;
            if (this.ConnectorSex == ConnectorSex.Female)
            {
                model = SystemControl.Instance.CalKitAccess.BroadbandCalCoaxKits[
                               HelperFunctions.GetAppropriateConnectorId(connectorType)].FemaleModel;
            }
            else
            {
                model = SystemControl.Instance.CalKitAccess.BroadbandCalCoaxKits[
                               HelperFunctions.GetAppropriateConnectorId(connectorType)].MaleModel;
            }
            return model;
        }

        /// <summary>
        /// Looked up on every read, so it follows the current kit list rather than a stored copy.
        /// </summary>
        public IBroadbandCalRefModel ConnectorInfo
        {
            get { return GetCoaxModel(); }
        }
        		 
		public ConnectorSex ConnectorSex
		{
			get {return sex;}
			set {sex = value;}
		}
         
        
		public CalKitConst.BroadbandCalConnectorId ConnectorType
		{
			get {return connectorType;}
			set {connectorType = value;}
		}


        private string GetCoaxSerialNum()
        {
            return ((ICalKit)SystemControl.Instance.CalKitAccess.BroadbandCalCoaxKits[
                                       HelperFunctions.GetAppropriateConnectorId(this.connectorType)]).SerialNumber;
        }

        private void SetCoaxSerialNum(string val)
        {
            ((ICalKit)SystemControl.Instance.CalKitAccess.BroadbandCalCoaxKits[
                                       HelperFunctions.GetAppropriateConnectorId(this.connectorType)]).SerialNumber = val;
        }
        /// <summary>
        /// The serial number belongs to the shared kit, not to this connector: setting it changes
        /// the kit entry that every connector mapping to the same kit sees, and GetObjectData does
        /// not write it.
        /// </summary>
        public string SerialNum
        {
            get { return GetCoaxSerialNum(); }
            set { SetCoaxSerialNum(value); }
        }

		#endregion
    }


    [Serializable]
    internal class BroadbandCalPort : CalPortBase, IBroadbandCalPort
    {
        /// <summary>
        /// Set to a new female connector by the public constructor and restored from the
        /// "Connector" entry on deserialization.
        /// </summary>
        private IBroadbandCalConnector connector;
        public BroadbandCalPort(IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            Connector = new BroadbandCalConnector();            
        }
        
        #region ISerializable Members
        protected BroadbandCalPort(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Connector":
                            {
                                connector = (IBroadbandCalConnector)entry.Value;
                                break;
                            }                        
                    }
                }                 
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in BroadbandCalPort Serialization", e);
            }
        }
        
        /// <summary>
        /// Base fields are written first, then the connector under "Connector"; errors are logged
        /// and rethrown.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("Connector", this.Connector);                
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BroadbandCalPort", e);
                throw;
            }
        }
        #endregion
        /// <summary>
        /// The calibrator is reached through the common-parameter object held by the base class.
        /// </summary>
        internal AC_MiddleTierPublic.PostProcessing.IRFCalibrator Calibrator
        {
            get { return this.commonStruct.Parent; }
        }

        #region IBroadbandCalPort Members
		public IBroadbandCalConnector Connector
		{
			get {return this.connector;}
			set {this.connector = value;}
		}             
        #endregion
    }

    [Serializable]
    internal class BroadbandCalPortCollection : IBroadbandCalPortCollection, ISerializable
    {
        private List<IBroadbandCalPort> calPortList;
        public List<IBroadbandCalPort> CalPortList
        {
            get { return calPortList; }
            set { calPortList = value; }
        }
        /// <summary>
        /// CalPort12 is the start value here and the only value SetToDefault resets.
        /// </summary>
        private SOLTSwapPortConfig swapPortConfig = SOLTSwapPortConfig.CalPort12;
		/// <summary>
		/// Creates num ports that all share commonStruct; a num of 0 gives an empty list.
		/// </summary>
		public BroadbandCalPortCollection(int num, IICommonRFCalParamAccess commonStruct)
		{
            calPortList = new List<IBroadbandCalPort>(num);
            for (int index = 0; index < num; index++ )
            {
                BroadbandCalPort port = new BroadbandCalPort(commonStruct);
                calPortList.Add(port);
            }
		}        
        #region ISerializable Members
		
        /// <summary>
        /// Entries are read by name; a missing "SwapPortConfig" leaves the CalPort12 start value
        /// and a missing "CalPortList" leaves the list null. Errors are logged, not rethrown.
        /// </summary>
        protected BroadbandCalPortCollection( SerializationInfo info, StreamingContext context)
        {
          try  
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "CalPortList":
                            {
                                calPortList = (List<IBroadbandCalPort>)entry.Value;
                                break;
                            }
                        case "SwapPortConfig":
                            {
                                swapPortConfig = (SOLTSwapPortConfig)entry.Value;
                                break;
                            }
                    }
                }            
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of BroadbandCalPortCollection.", e);
            }
        }
		
        public void GetObjectData(SerializationInfo info, StreamingContext context) 
        {           
            try
            {
                info.AddValue("CalPortList", calPortList);
                info.AddValue("SwapPortConfig", this.swapPortConfig);
            }
            catch(Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BroadbandCalPortCollection", e);
                throw;
            }
        }        
        #endregion

        internal void SetToDefault()
        {
            swapPortConfig = SOLTSwapPortConfig.CalPort12;
        }
        #region IBroadbandCalPortCollection Members
		public SOLTSwapPortConfig SwapPortConfig
        {
            get { return swapPortConfig; }
            set { swapPortConfig = value; }
        }

        /// <summary>
        /// HelperClass receives the field by ref and writes the resulting configuration into it
        /// directly.
        /// </summary>
        public void SetSwapPortConfig(SOLTSwapCalPorts swapCal)
        {
            HelperClass.SetSwapPortConfig(swapCal, ref swapPortConfig);
        }

        /// <summary>
        /// Re-links every port to a new common-parameter object; each entry must be a
        /// BroadbandCalPort or the cast throws, and a null list is skipped.
        /// </summary>
        public void AssignCommonStruct(IICommonRFCalParamAccess commonStruct)
		{
            if (calPortList != null)
            {
                foreach (IBroadbandCalPort p in calPortList)
                {
                    ((BroadbandCalPort)p).CommonStruct = commonStruct;
                }
            }
		}

		/// <summary>
		/// The key is unboxed to int, so it must be a boxed int; a boxed enum or long throws
		/// InvalidCastException.
		/// </summary>
		public IBroadbandCalPort this[object key]
		{
            
			get {return CalPortList[(int)key] ;}
            set {CalPortList[(int)key] = value ;}
        }

        public IEnumerator<IBroadbandCalPort> GetEnumerator()
        {
            return this.CalPortList.GetEnumerator();
        }

        public int Count
        {
            get { return CalPortList.Count; }
        }

        #endregion
    }
}
