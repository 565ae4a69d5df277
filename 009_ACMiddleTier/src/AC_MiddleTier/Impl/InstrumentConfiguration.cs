/*
 * Holds one instrument's configuration: the handle that identifies it, a list of internal serial
 * numbers, a DSP version number, and the state of its 10 MHz and 100 MHz reference connections.
 * Both constructors start the DSP version at zero and both references at Invalid; the
 * parameterless one uses the handle "00000000". Setting either reference property first stores the
 * value and then raises that property's event with it, so subscribers reading the property see the
 * new state.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    internal class InstrumentConfiguration : IInstrumentConfiguration
    {
        private string handle;
        private List<string> internalSerialNumber;
        private UInt32 dspVersionNumber;
        private MTEnum.TenMHzReference tenMHzReference;
        private MTEnum.HundredMHzReference hundredMHzReference;

        public InstrumentConfiguration()
        {
            // This default handle is the same key the collection constructor uses for its seeded
            // default entry.
            this.handle = "00000000";
            this.dspVersionNumber = 0;
            this.internalSerialNumber = new List<string>();
            this.tenMHzReference = MTEnum.TenMHzReference.Invalid;
            this.hundredMHzReference = MTEnum.HundredMHzReference.Invalid;
        }

        public InstrumentConfiguration(string handle)
        {
            this.handle = handle;
            this.dspVersionNumber = 0;
            this.internalSerialNumber = new List<string>();
            this.tenMHzReference = MTEnum.TenMHzReference.Invalid;
            this.hundredMHzReference = MTEnum.HundredMHzReference.Invalid;
        }

        public string Handle { get { return handle; } }
        /// <summary>
        /// The list itself is returned, so callers add or remove serial numbers directly on this
        /// configuration.
        /// </summary>
        public List<string> InternalSerialNumber { get { return internalSerialNumber; } }
        public string VersionNumber { get { return ""; } }
        public string LastBackwardCompatibleVersionNumber { get { return ""; } }
        /// <summary>
        /// The only settable scalar besides the two reference properties, and setting it raises no
        /// event.
        /// </summary>
        public UInt32 DSPVersionNumber { get { return dspVersionNumber; } set { dspVersionNumber = value; } }

        public MTEnum.TenMHzReference TenMHzReferenceConnection
        {
            get { return tenMHzReference; }
            set
            {
                tenMHzReference = value;
                // The null check skips raising when nothing is subscribed; otherwise the event
                // fires on every set, even when the value is unchanged.
                if (TenMHzReferenceConnectedEvent != null)
                {
                    TenMHzReferenceConnectedEvent(this, new OneParamEventArg<MTEnum.TenMHzReference>(value));
                }
            }
        }

        public MTEnum.HundredMHzReference HundredMHzRefConnection
        {
            get { return hundredMHzReference; }
            set
            {
                // Same store-then-notify order as the 10 MHz property, raising its own separate
                // event.
                hundredMHzReference = value;
                if (HundredMHzReferenceConnectedEvent != null)
                {
                    HundredMHzReferenceConnectedEvent(this, new OneParamEventArg<MTEnum.HundredMHzReference>(value));
                }
            }
        }

        public event System.EventHandler<OneParamEventArg<MTEnum.TenMHzReference>> TenMHzReferenceConnectedEvent;
        public event System.EventHandler<OneParamEventArg<MTEnum.HundredMHzReference>> HundredMHzReferenceConnectedEvent;
    }
}
