using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The receivers (ParamDefEnum bits) a response measures on one driving port: the numerator
    /// and denominator bits that are sent to the DSP as the measurement table, compared with the
    /// receivers a sweep measured (MeasBit). Works like UShortBitFieldClass.
    /// </summary>
    [Serializable]
    internal class ResponseTableBitField
    {
        private ushort mask;

        public ushort Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        public ResponseTableBitField()
        {
        }

        public ResponseTableBitField(ushort flg)
        {
            mask = flg;
        }

        public void ClearField()
        {
            Mask = (ushort)MTEnum.ParamDefEnum.Clear;
        }

        public void SetOn(MTEnum.ParamDefEnum flg)
        {
            lock (this)
            {
                Mask |= (ushort)flg;
            }
        }

        public void SetOff(MTEnum.ParamDefEnum flg)
        {
            lock (this)
            {
                Mask &= (ushort)~flg;
            }
        }

        public bool AnyOn()
        {
            return Mask != 0;
        }

        public bool AnyOn(MTEnum.ParamDefEnum flg)
        {
            return (Mask & (ushort)flg) != 0;
        }

        public bool AllOn(ushort flg)
        {
            return (Mask & flg) == flg;
        }
    }
}
