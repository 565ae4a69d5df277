/*
 * Models the thru and reflection standards of the factory RF cal and their per-port collections,
 * each with its own binary serialization. A thru model stores length, loss, reference frequency
 * and impedance for one port pair and raises ThruParamsEvent on each change. The thru collection
 * builds one model per port pair from a fixed table and the port collection one reflection model
 * per port, both sized from maxPorts and capped at four ports. Both collections can reset all
 * their models or copy values from another collection, matching entries by port id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The factory RF cal's thru standard between two ports: its length, loss at a reference
    /// frequency, and impedance. Each change is announced to the listeners.
    /// </summary>
    [Serializable]
    internal class FactoryRFCalThruModel : IFactoryRFCalThruModel, ISerializable
    {
        /// <summary>The factory thrus are 50 ohm lines.</summary>
        internal const double DefaultImpedance = 50.0;

        /// <summary>
        /// Fixed at construction; InitializeFromClone copies every value except this one, so a
        /// model keeps its pair.
        /// </summary>
        private readonly MTEnum.TransmissionPort portId;
        private double length, lineLoss, refFrequency;
        private double impedance = DefaultImpedance;

        /// <summary>
        /// The field target puts NonSerialized on the delegate field, so subscribers are not
        /// written with the model and a deserialized model starts with none.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<IFactoryRFCalThruModel>> ThruParamsEvent;

        internal FactoryRFCalThruModel(MTEnum.TransmissionPort portId)
        {
            this.portId = portId;
            DefaultSetup();
        }

        protected FactoryRFCalThruModel(SerializationInfo info, StreamingContext context)
        {
            portId = (MTEnum.TransmissionPort)info.GetValue("PortId", typeof(MTEnum.TransmissionPort));
            length = info.GetDouble("Length");
            lineLoss = info.GetDouble("LineLoss");
            refFrequency = info.GetDouble("RefFrequency");
            // Unlike the public constructor, DefaultSetup is not run here, so every value comes
            // from the stream.
            impedance = info.GetDouble("Impedance");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("PortId", portId);
            info.AddValue("Length", length);
            info.AddValue("LineLoss", lineLoss);
            info.AddValue("RefFrequency", refFrequency);
            info.AddValue("Impedance", impedance);
        }

        /// <summary>A lossless zero-length 50 ohm thru.</summary>
        internal void DefaultSetup()
        {
            length = 0;
            lineLoss = 0;
            refFrequency = 0;
            impedance = DefaultImpedance;
        }

        /// <summary>
        /// A null clone leaves all values unchanged. Impedance has no setter, so it only changes
        /// here or in DefaultSetup; one event is raised after all four values are copied.
        /// </summary>
        internal void InitializeFromClone(IFactoryRFCalThruModel clone)
        {
            if (clone == null)
                return;
            length = clone.Length;
            lineLoss = clone.LineLoss;
            refFrequency = clone.RefFrequency;
            impedance = clone.Impedance;
            OnThruParamsChanged();
        }

        private void OnThruParamsChanged()
        {
            // Copies the delegate before the null check so an unsubscribe between check and call
            // cannot leave it null.
            EventHandler<OneParamEventArg<IFactoryRFCalThruModel>> handler = ThruParamsEvent;
            if (handler != null)
                handler(this, new OneParamEventArg<IFactoryRFCalThruModel>(this));
        }

        public double Impedance { get { return impedance; } }

        /// <summary>
        /// Each setter raises the event on every assignment, even when the value is the same.
        /// </summary>
        public double LineLoss
        {
            get { return lineLoss; }
            set { lineLoss = value; OnThruParamsChanged(); }
        }

        public double RefFrequency
        {
            get { return refFrequency; }
            set { refFrequency = value; OnThruParamsChanged(); }
        }

        public double Length
        {
            get { return length; }
            set { length = value; OnThruParamsChanged(); }
        }

        public MTEnum.TransmissionPort PortId { get { return portId; } }
    }

    /// <summary>
    /// The factory RF cal's thrus, one for each pair of ports from port 1 up to the port after
    /// maxPorts (maxPorts is the first port of the last pair: Port1 on a two-port system, Port3
    /// with the external ports test set).
    /// </summary>
    [Serializable]
    internal class FactoryRFCalThruModelCollection : IFactoryRFCalThruModelCollection, ISerializable
    {
        /// <summary>
        /// Row is the first port's index, column the second port's index minus one; the constructor
        /// only reads cells whose column is at least their row, so the Unassigned cells are never
        /// reached.
        /// </summary>
        private static readonly MTEnum.TransmissionPort[,] PairOf =
        {
            { MTEnum.TransmissionPort.Port12, MTEnum.TransmissionPort.Port13, MTEnum.TransmissionPort.Port14 },
            { MTEnum.TransmissionPort.Unassigned, MTEnum.TransmissionPort.Port23, MTEnum.TransmissionPort.Port24 },
            { MTEnum.TransmissionPort.Unassigned, MTEnum.TransmissionPort.Unassigned, MTEnum.TransmissionPort.Port34 },
        };

        private Dictionary<MTEnum.TransmissionPort, IFactoryRFCalThruModel> thrus;

        internal FactoryRFCalThruModelCollection(MTEnum.PortNumberEnum maxPorts, ISystemControl sysCtrl)
        {
            // Example: (int)maxPorts of 1 gives three ports and pairs (0,1), (0,2), (1,2), read as
            // PairOf[0,0], PairOf[0,1] and PairOf[1,1]: Port12, Port13, Port23. A value of 2 or
            // more is capped at four ports and all six pairs.
            int numPorts = Math.Min((int)maxPorts + 2, 4);
            thrus = new Dictionary<MTEnum.TransmissionPort, IFactoryRFCalThruModel>();
            for (int first = 0; first < numPorts - 1; first++)
            {
                for (int second = first + 1; second < numPorts; second++)
                {
                    MTEnum.TransmissionPort pair = PairOf[first, second - 1];
                    // Dictionary.Add throws on a repeated key; each (first, second) pair is
                    // visited once, so every pair is added once.
                    thrus.Add(pair, new FactoryRFCalThruModel(pair));
                }
            }
        }

        protected FactoryRFCalThruModelCollection(SerializationInfo info, StreamingContext context)
        {
            // The dictionary is read back as one value; the models inside restore through their
            // own serialization constructor.
            thrus = (Dictionary<MTEnum.TransmissionPort, IFactoryRFCalThruModel>)info.GetValue("Thrus",
                typeof(Dictionary<MTEnum.TransmissionPort, IFactoryRFCalThruModel>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Thrus", thrus);
        }

        internal void DefaultSetup()
        {
            foreach (IFactoryRFCalThruModel thru in thrus.Values)
                ((FactoryRFCalThruModel)thru).DefaultSetup();
        }

        /// <summary>Takes the clone's values for the thrus both collections have.</summary>
        internal void InitializeFromClone(IFactoryRFCalThruModelCollection clone)
        {
            if (clone == null)
            {
                DefaultSetup();
                return;
            }
            // For each own thru, scans the whole clone for the same PortId: thrus only in the
            // clone are ignored, thrus missing from it keep their values, and each match raises
            // that thru's ThruParamsEvent. Six pairs mean at most 36 comparisons.
            foreach (KeyValuePair<MTEnum.TransmissionPort, IFactoryRFCalThruModel> thru in thrus)
            {
                IEnumerator<IFactoryRFCalThruModel> e = clone.GetEnumerator();
                while (e.MoveNext())
                {
                    if (e.Current.PortId == thru.Key)
                        ((FactoryRFCalThruModel)thru.Value).InitializeFromClone(e.Current);
                }
            }
        }

        public int Count { get { return thrus.Count; } }

        public IFactoryRFCalThruModel this[MTEnum.TransmissionPort key]
        {
            // Throws KeyNotFoundException for a pair this collection was not built with.
            get { return thrus[key]; }
        }

        public IEnumerator<IFactoryRFCalThruModel> GetEnumerator()
        {
            return thrus.Values.GetEnumerator();
        }
    }

    /// <summary>The factory RF cal's reflection standards of one port: open and short offsets.</summary>
    [Serializable]
    internal class FactoryRFCalResponseModel : IFactoryRFCalResponseModel, ISerializable
    {
        /// <summary>
        /// The offsets are auto-properties, so a new model starts with both at 0, the same values
        /// DefaultSetup sets.
        /// </summary>
        private readonly MTEnum.PortNumberEnum portId;

        internal FactoryRFCalResponseModel(MTEnum.PortNumberEnum portId)
        {
            this.portId = portId;
        }

        protected FactoryRFCalResponseModel(SerializationInfo info, StreamingContext context)
        {
            portId = (MTEnum.PortNumberEnum)info.GetValue("PortID", typeof(MTEnum.PortNumberEnum));
            // Assigns through the property setters, which only store.
            ShortOffsetLength = info.GetDouble("ShortOffsetLength");
            OpenOffsetLength = info.GetDouble("OpenOffsetLength");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("PortID", portId);
            info.AddValue("ShortOffsetLength", ShortOffsetLength);
            info.AddValue("OpenOffsetLength", OpenOffsetLength);
        }

        /// <summary>No offsets.</summary>
        internal void DefaultSetup()
        {
            ShortOffsetLength = 0;
            OpenOffsetLength = 0;
        }

        public double ShortOffsetLength { get; set; }
        public double OpenOffsetLength { get; set; }
        public MTEnum.PortNumberEnum PortID { get { return portId; } }
    }

    /// <summary>The factory RF cal's ports, port 1 up to the port after maxPorts.</summary>
    [Serializable]
    internal class FactoryRFCalPortCollection : IFactoryRFCalPortCollection, ISerializable
    {
        private Dictionary<MTEnum.PortNumberEnum, IFactoryRFCalResponseModel> ports;

        internal FactoryRFCalPortCollection(MTEnum.PortNumberEnum maxPorts, ISystemControl sysCtrl)
        {
            // Same port count as the thru collection: (int)maxPorts plus two, at most four, keyed
            // by the enum values cast from 0 up to that count minus one.
            int numPorts = Math.Min((int)maxPorts + 2, 4);
            ports = new Dictionary<MTEnum.PortNumberEnum, IFactoryRFCalResponseModel>();
            for (int i = 0; i < numPorts; i++)
            {
                ports.Add((MTEnum.PortNumberEnum)i, new FactoryRFCalResponseModel((MTEnum.PortNumberEnum)i));
            }
        }

        protected FactoryRFCalPortCollection(SerializationInfo info, StreamingContext context)
        {
            ports = (Dictionary<MTEnum.PortNumberEnum, IFactoryRFCalResponseModel>)info.GetValue("Ports",
                typeof(Dictionary<MTEnum.PortNumberEnum, IFactoryRFCalResponseModel>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Ports", ports);
        }

        internal void DefaultSetup()
        {
            foreach (IFactoryRFCalResponseModel port in ports.Values)
                ((FactoryRFCalResponseModel)port).DefaultSetup();
        }

        internal void InitializeFromClone(IFactoryRFCalPortCollection clone)
        {
            if (clone == null)
            {
                DefaultSetup();
                return;
            }
            // Copies only ports this collection has; a clone port with another PortID is skipped
            // and ports the clone lacks keep their offsets. Unlike the thru copy, no event is
            // raised.
            IEnumerator<IFactoryRFCalResponseModel> e = clone.GetEnumerator();
            while (e.MoveNext())
            {
                IFactoryRFCalResponseModel mine;
                if (ports.TryGetValue(e.Current.PortID, out mine))
                {
                    mine.ShortOffsetLength = e.Current.ShortOffsetLength;
                    mine.OpenOffsetLength = e.Current.OpenOffsetLength;
                }
            }
        }

        public int Count { get { return ports.Count; } }

        public IFactoryRFCalResponseModel this[MTEnum.PortNumberEnum key]
        {
            // Throws KeyNotFoundException for a port outside the built range.
            get { return ports[key]; }
        }

        public IEnumerator<IFactoryRFCalResponseModel> GetEnumerator()
        {
            return ports.Values.GetEnumerator();
        }
    }
}
