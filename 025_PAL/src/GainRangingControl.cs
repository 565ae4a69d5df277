/*
 * Holds one gain-ranging setting: a VGARefChannel fixed at construction, plus a mutable gain value
 * and gain state. The None initializer on the state field is always overwritten by the constructor
 * argument, and GainVal reads as zero until it is set.
 */
using System;

namespace PAL
{
    public class GainRangingControl : IGainRangingControl
    {
        private PALEnums.VGARefChannel type;
        private uint val;
        private PALEnums.GainState state = PALEnums.GainState.None;

        public GainRangingControl(PALEnums.VGARefChannel t, PALEnums.GainState state)
        {
            this.type = t;
            this.state = state;
        }

        public PALEnums.VGARefChannel Type
        {
            get { return this.type; }
        }

        public uint GainVal
        {
            get { return this.val; }
            set { this.val = value; }
        }

        public PALEnums.GainState GainState
        {
            get { return this.state; }
            set { this.state = value; }
        }
    }
}
