/*
 * Holds three flags: the synch-enable bit and the A1 and A2 PAE bits. Each time one is set, it
 * raises a matching event so listeners can react to the new value.
 */
using System;
using AC_MiddleTierPublic;
using System.Xml.Serialization;

namespace AC_MiddleTier.Impl
{
    internal class PAESynchControl : ITSPAEAndSynchControl
    {
        private bool enableSynchBit = false;
        private bool a1PAE = false;
        private bool a2PAE = false;

        #region ITSPAEAndSynchControl Members
        public event EventHandler<OneParamEventArg<bool>> EnabledSynchBitChangeEvent;

        public event EventHandler<OneParamEventArg<bool>> A1PAEChangeEvent;

        public event EventHandler<OneParamEventArg<bool>> A2PAEChangeEvent;

        public bool EnableSynchBit
        {
            get { return enableSynchBit; }
            set
            {
                // The field is updated before the event fires, so handlers reading EnableSynchBit
                // see the new value. The event fires on every set, even when the value is
                // unchanged, and the null check skips it when nothing is subscribed.
                enableSynchBit = value;

                if (EnabledSynchBitChangeEvent != null)
                {
                    EnabledSynchBitChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }
        public bool A1PAE
        {
            get { return a1PAE; }
            set
            {
                a1PAE = value;

                if (A1PAEChangeEvent != null)
                {
                    A1PAEChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }

        public bool A2PAE
        {
            get { return a2PAE; }
            set
            {
                a2PAE = value;

                if (A2PAEChangeEvent != null)
                {
                    A2PAEChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }

       
        #endregion
    }
}
