/*
 * Holds the per-port settings of SOLX, SSLT and SSST calibrations. RFCalPortCollection creates one
 * port per number from 0 to num-1 through the CreatePort factory, and it serializes only its list.
 * Each RFCalConnectorPort adds its id, connector, load selection, load type and response type to
 * whatever CalPortBase writes. The connector classes store only a kit id, a sex and a serial
 * number, and they fetch the reference model from SystemControl's cal-kit access on every read.
 * From that model comes the sliding-load minimum frequency that decides whether a sweep also needs
 * the fixed load. After a restore, AssignCommonStruct must run before the ports rely on their
 * common parameters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The ports of an SOLX, SSLT or SSST calibration, one per physical port, indexed by port
    /// number (a PortNumberEnum or its int). Like MSSTCalPortCollection, the common cal
    /// parameters are not serialized: AssignCommonStruct hands them back after a restore.
    /// </summary>
    [Serializable]
    internal abstract class RFCalPortCollection<TPort> : ISerializable where TPort : class, ICalPort
    {
        /// <summary>
        /// The list position equals the port number, because ports are added in numeric order.
        /// </summary>
        private List<TPort> calPortList;

        protected RFCalPortCollection(int num, IICommonRFCalParamAccess commonStruct)
        {
            // The capacity is preset. A num of 0 gives an empty collection.
            calPortList = new List<TPort>(num);
            for (int i = 0; i < num; i++)
            {
                // Port i gets the PortNumberEnum value whose number is i. CreatePort is a virtual
                // call made during base construction, before any derived constructor body runs, so
                // an override must not depend on derived fields. The overrides here only construct
                // a port.
                calPortList.Add(CreatePort((MTEnum.PortNumberEnum)i, commonStruct));
            }
        }

        protected RFCalPortCollection(SerializationInfo info, StreamingContext context)
        {
            // The key must match the one GetObjectData writes, or the restore throws.
            calPortList = (List<TPort>)info.GetValue("CalPortList", typeof(List<TPort>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CalPortList", calPortList);
        }

        protected abstract TPort CreatePort(MTEnum.PortNumberEnum port, IICommonRFCalParamAccess commonStruct);

        /// <summary>Hands the common cal parameters to each port (after deserialization).</summary>
        public void AssignCommonStruct(IICommonRFCalParamAccess commonStruct)
        {
            if (calPortList == null)
                return;
            foreach (TPort port in calPortList)
            {
                // Ports that do not derive from CalPortBase are skipped, because the as cast
                // yields null for them.
                CalPortBase p = port as CalPortBase;
                if (p != null)
                    p.CommonStruct = commonStruct;
            }
        }

        public TPort this[object key]
        {
            // Convert.ToInt32 takes either a PortNumberEnum or an int, so PortNumberEnum value 2
            // and the int 2 reach the same port. A null key converts to 0, and an index outside
            // the list throws.
            get { return calPortList[Convert.ToInt32(key)]; }
            // The setter swaps in a whole port object. That port keeps whatever CommonStruct it
            // was built with.
            set { calPortList[Convert.ToInt32(key)] = value; }
        }

        /// <summary>
        /// A public GetEnumerator lets foreach iterate the ports by pattern, even though the class
        /// does not declare IEnumerable.
        /// </summary>
        public IEnumerator<TPort> GetEnumerator()
        {
            return calPortList.GetEnumerator();
        }

        public int Count
        {
            get { return calPortList.Count; }
        }
    }

    /// <summary>
    /// A port of an SOLX/SSLT/SSST calibration: its connector, its load selection and type and
    /// its response cal type.
    /// </summary>
    [Serializable]
    internal abstract class RFCalConnectorPort<TConnector> : CalPortBase
    {
        /// <summary>
        /// Fixed at construction or restore. The port list uses it only as the position at
        /// creation.
        /// </summary>
        private readonly MTEnum.PortNumberEnum portId;
        private TConnector connector;
        /// <summary>
        /// New ports start with Load1, a fixed load and a basic response cal. The deserializing
        /// constructor overwrites all three.
        /// </summary>
        private MTEnum.LoadSelection loadSelection = MTEnum.LoadSelection.Load1;
        private MTEnum.LoadType loadType = MTEnum.LoadType.Fixed;
        private MTEnum.ResponseCalType responseType = MTEnum.ResponseCalType.Basic;

        protected RFCalConnectorPort(MTEnum.PortNumberEnum portId, TConnector connector, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            this.portId = portId;
            this.connector = connector;
        }

        protected RFCalConnectorPort(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Each key read here must match a name written in GetObjectData below.
            portId = (MTEnum.PortNumberEnum)info.GetValue("PortID", typeof(MTEnum.PortNumberEnum));
            connector = (TConnector)info.GetValue("Connector", typeof(TConnector));
            loadSelection = (MTEnum.LoadSelection)info.GetValue("LoadSelection", typeof(MTEnum.LoadSelection));
            loadType = (MTEnum.LoadType)info.GetValue("LoadType", typeof(MTEnum.LoadType));
            responseType = (MTEnum.ResponseCalType)info.GetValue("ResponseType", typeof(MTEnum.ResponseCalType));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base entries are written first so the CalPortBase data is part of every port's
            // record.
            base.GetObjectData(info, context);
            info.AddValue("PortID", portId);
            info.AddValue("Connector", connector);
            info.AddValue("LoadSelection", loadSelection);
            info.AddValue("LoadType", loadType);
            info.AddValue("ResponseType", responseType);
        }

        public MTEnum.PortNumberEnum PortID { get { return portId; } }

        public TConnector Connector
        {
            get { return connector; }
            set { connector = value; }
        }

        public MTEnum.LoadSelection LoadSelection
        {
            get { return loadSelection; }
            set { loadSelection = value; }
        }

        public MTEnum.LoadType LoadType
        {
            get { return loadType; }
            set { loadType = value; }
        }

        public MTEnum.ResponseCalType ResponseType
        {
            get { return responseType; }
            set { responseType = value; }
        }

        /// <summary>
        /// The lowest frequency the port's sliding load covers: the waveguide kit's on a waveguide
        /// line, else the connector model's.
        /// </summary>
        protected abstract double SlidingLoadMinFreq { get; }

        /// <summary>
        /// A sliding load covers only frequencies from its minimum up; a sweep starting below it
        /// needs the fixed load as well.
        /// </summary>
        public bool CheckIfLoadReqdInSlidingLoad(double startFreq)
        {
            // Example: with a minimum of 2e9 and a start of 1e9 the result is true. A start equal
            // to the minimum gives false.
            return startFreq < SlidingLoadMinFreq;
        }
    }

    [Serializable]
    internal class SSSTCalPort : RFCalConnectorPort<ISSSTConnector>, ISSSTCalPort
    {
        public SSSTCalPort(MTEnum.PortNumberEnum portId, IICommonRFCalParamAccess commonStruct)
            : base(portId, new SSSTConnector(), commonStruct)
        {
            // A new SSST port defaults to a female 2.4 mm coaxial connector.
            Connector.ConnectorType = CalKitConst.SSSTConnectorId.SSST_Coaxial_2_4mm;
            Connector.ConnectorSex = MTEnum.ConnectorSex.Female;
        }

        protected SSSTCalPort(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>An SSST cal has no load.</summary>
        protected override double SlidingLoadMinFreq { get { return 0; } }
    }

    [Serializable]
    internal class SSSTCalPortCollection : RFCalPortCollection<ISSSTCalPort>, ISSSTCalPortCollection
    {
        public SSSTCalPortCollection(int num, IICommonRFCalParamAccess commonStruct)
            : base(num, commonStruct)
        {
        }

        protected SSSTCalPortCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override ISSSTCalPort CreatePort(MTEnum.PortNumberEnum port, IICommonRFCalParamAccess commonStruct)
        {
            return new SSSTCalPort(port, commonStruct);
        }
    }

    /// <summary>
    /// The connector of an SSLT port: kit id and sex; the model is looked up in the system's kits
    /// on each read (the coax kit's model of that sex, or the microstrip kit's model).
    /// </summary>
    [Serializable]
    internal class SSLTConnector : ISSLTConnector, ISerializable
    {
        internal SSLTConnector()
        {
            // A new connector starts with an empty serial number rather than null.
            SerialNum = string.Empty;
        }

        protected SSLTConnector(SerializationInfo info, StreamingContext context)
        {
            // The keys ConnectorType, Sex and SerialNum must match those in GetObjectData.
            ConnectorType = (CalKitConst.SSLTConnectorId)info.GetValue("ConnectorType", typeof(CalKitConst.SSLTConnectorId));
            ConnectorSex = (MTEnum.ConnectorSex)info.GetValue("Sex", typeof(MTEnum.ConnectorSex));
            SerialNum = info.GetString("SerialNum");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ConnectorType", ConnectorType);
            info.AddValue("Sex", ConnectorSex);
            info.AddValue("SerialNum", SerialNum);
        }

        public CalKitConst.SSLTConnectorId ConnectorType { get; set; }
        public MTEnum.ConnectorSex ConnectorSex { get; set; }
        public string SerialNum { get; set; }

        public ISSLTRefModel ConnectorInfo
        {
            get
            {
                // Female and male select a model in the coax kit table, and any other sex falls
                // through to the microstrip table. The same numeric ConnectorType is cast to the
                // id type of whichever table is chosen, so it must be a valid key there.
                ICalKitAccessPoint kits = SystemControl.Instance.CalKitAccess;
                if (ConnectorSex == MTEnum.ConnectorSex.Female)
                    return kits.SSLTCoaxKits[(CalKitConst.SSLTCoaxialConnectorId)ConnectorType].FemaleModel;
                if (ConnectorSex == MTEnum.ConnectorSex.Male)
                    return kits.SSLTCoaxKits[(CalKitConst.SSLTCoaxialConnectorId)ConnectorType].MaleModel;
                return kits.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorType].Model;
            }
        }
    }

    [Serializable]
    internal class SSLTCalPort : RFCalConnectorPort<ISSLTConnector>, ISSLTCalPort
    {
        public SSLTCalPort(MTEnum.PortNumberEnum portId, IICommonRFCalParamAccess commonStruct)
            : base(portId, new SSLTConnector(), commonStruct)
        {
            // New SSLT ports default to female, so ConnectorInfo resolves through the coax kits.
            Connector.ConnectorSex = MTEnum.ConnectorSex.Female;
        }

        protected SSLTCalPort(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override double SlidingLoadMinFreq
        {
            // Every read goes through ConnectorInfo and therefore through a fresh kit lookup.
            get { return Connector.ConnectorInfo.SlidingLoadMinFreq; }
        }
    }

    [Serializable]
    internal class SSLTCalPortCollection : RFCalPortCollection<ISSLTCalPort>, ISSLTCalPortCollection
    {
        public SSLTCalPortCollection(int num, IICommonRFCalParamAccess commonStruct)
            : base(num, commonStruct)
        {
        }

        protected SSLTCalPortCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override ISSLTCalPort CreatePort(MTEnum.PortNumberEnum port, IICommonRFCalParamAccess commonStruct)
        {
            return new SSLTCalPort(port, commonStruct);
        }
    }

    /// <summary>
    /// The connector of an SOLX port: kit id and sex; the model is looked up in the system's kits
    /// on each read (the coax kit's model of that sex, or the microstrip kit's model).
    /// </summary>
    [Serializable]
    internal class SOLXConnector : ISOLXConnector, ISerializable
    {
        internal SOLXConnector()
        {
            SerialNum = string.Empty;
        }

        protected SOLXConnector(SerializationInfo info, StreamingContext context)
        {
            ConnectorType = (CalKitConst.SOLXConnectorId)info.GetValue("ConnectorType", typeof(CalKitConst.SOLXConnectorId));
            ConnectorSex = (MTEnum.ConnectorSex)info.GetValue("Sex", typeof(MTEnum.ConnectorSex));
            SerialNum = info.GetString("SerialNum");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ConnectorType", ConnectorType);
            info.AddValue("Sex", ConnectorSex);
            info.AddValue("SerialNum", SerialNum);
        }

        public CalKitConst.SOLXConnectorId ConnectorType { get; set; }
        public MTEnum.ConnectorSex ConnectorSex { get; set; }
        public string SerialNum { get; set; }

        public ISOLXRefModel ConnectorInfo
        {
            get
            {
                // The kit selection follows the same rules as the SSLT connector: female or male
                // picks the coax model, and anything else picks the microstrip kit.
                ICalKitAccessPoint kits = SystemControl.Instance.CalKitAccess;
                if (ConnectorSex == MTEnum.ConnectorSex.Female)
                    return kits.SOLXCoaxKits[(CalKitConst.SOLXCoaxialConnectorId)ConnectorType].FemaleModel;
                if (ConnectorSex == MTEnum.ConnectorSex.Male)
                    return kits.SOLXCoaxKits[(CalKitConst.SOLXCoaxialConnectorId)ConnectorType].MaleModel;
                return kits.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorType].Model;
            }
        }
    }

    [Serializable]
    internal class SOLXCalPort : RFCalConnectorPort<ISOLXConnector>, ISOLXCalPort
    {
        public SOLXCalPort(MTEnum.PortNumberEnum portId, IICommonRFCalParamAccess commonStruct)
            : base(portId, new SOLXConnector(), commonStruct)
        {
            // New SOLX ports default to female, so ConnectorInfo resolves through the coax kits.
            Connector.ConnectorSex = MTEnum.ConnectorSex.Female;
        }

        protected SOLXCalPort(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override double SlidingLoadMinFreq
        {
            get { return Connector.ConnectorInfo.SlidingLoadMinFreq; }
        }
    }

    [Serializable]
    internal class SOLXCalPortCollection : RFCalPortCollection<ISOLXCalPort>, ISOLXCalPortCollection
    {
        public SOLXCalPortCollection(int num, IICommonRFCalParamAccess commonStruct)
            : base(num, commonStruct)
        {
        }

        protected SOLXCalPortCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override ISOLXCalPort CreatePort(MTEnum.PortNumberEnum port, IICommonRFCalParamAccess commonStruct)
        {
            return new SOLXCalPort(port, commonStruct);
        }

        /// <summary>ISOLXCalPortCollection is indexed by port number.</summary>
        public ISOLXCalPort this[MTEnum.PortNumberEnum key]
        {
            // The enum key is boxed and passed to the base object indexer, which converts it with
            // Convert.ToInt32. This typed indexer hides the base one for callers using the enum
            // type.
            get { return base[key]; }
            set { base[key] = value; }
        }
    }
}
