using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using MSEqnSrc = AC_MiddleTierPublic.MTEnum.MSEqnSrc;
using SrcEnum = AC_MiddleTierPublic.MTEnum.SrcEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One source's (or receiver's) frequency equation in a multiple source band:
    /// freq = (Multiplier / Divisor) * DUT freq + Offset, or the fixed Offset in CW.
    /// </summary>
    [Serializable()]
    internal class MSEqnInfo : IMSEqnInfo
    {
        private readonly SrcEnum srcNum;
        private readonly MSEqnSrc eqnSrc;
        private readonly MultipleSrcBand band;
        private bool cwFlag;
        private int divisor = 1;
        private double multiplier = 1.0;
        private double offset;

        public MSEqnInfo(SrcEnum srcNum, MultipleSrcBand band, MSEqnSrc eqnSrc)
        {
            this.srcNum = srcNum;
            this.band = band;
            this.eqnSrc = eqnSrc;
        }

        public bool CwFlag { get { return cwFlag; } set { cwFlag = value; } }
        public int Divisor { get { return divisor; } set { divisor = value; } }
        public double Multiplier { get { return multiplier; } set { multiplier = value; } }
        public double Offset { get { return offset; } set { offset = value; } }
        public SrcEnum SrcNum { get { return srcNum; } }

        internal MultipleSrcBand Band { get { return band; } }
        internal MSEqnSrc EqnSrc { get { return eqnSrc; } }

        /// <summary>Copies the equation of another source; the source it belongs to stays.</summary>
        internal void SetEqnInfo(IMSEqnInfo eqnInfo)
        {
            cwFlag = eqnInfo.CwFlag;
            divisor = eqnInfo.Divisor;
            multiplier = eqnInfo.Multiplier;
            offset = eqnInfo.Offset;
        }
    }

    /// <summary>
    /// The equation of a source in a BlankMultipleSrcBand, a band that belongs to no channel.
    /// </summary>
    [Serializable()]
    internal class BlankMSEqnInfo : MSEqnInfo
    {
        public BlankMSEqnInfo(SrcEnum srcNum, MSEqnSrc eqnSrc)
            : base(srcNum, null, eqnSrc)
        {
        }
    }

    /// <summary>
    /// The equations of a band's sources (or receivers), one per source. The source enum has
    /// several names for a source (Source1, Src1, ExtSrc1, Port1 …): a key reaches the source its
    /// number names.
    /// </summary>
    [Serializable()]
    internal class MSEqnInfoCollection : IMSEqnInfoCollection
    {
        private readonly List<IMSEqnInfo> equations = new List<IMSEqnInfo>();

        public MSEqnInfoCollection(int count, MultipleSrcBand band, MSEqnSrc eqnSrc)
        {
            for (int i = 0; i < count; i++)
                equations.Add(new MSEqnInfo((SrcEnum)i, band, eqnSrc));
        }

        /// <summary>A copy of clone's equations for another band.</summary>
        public MSEqnInfoCollection(int count, MultipleSrcBand band, MSEqnInfoCollection clone)
        {
            for (int i = 0; i < count; i++)
            {
                MSEqnInfo eqn = new MSEqnInfo((SrcEnum)i, band, ((MSEqnInfo)clone.equations[i]).EqnSrc);
                eqn.SetEqnInfo(clone.equations[i]);
                equations.Add(eqn);
            }
        }

        /// <summary>The equations of a blank band.</summary>
        public MSEqnInfoCollection(int count, MSEqnSrc eqnSrc)
        {
            for (int i = 0; i < count; i++)
                equations.Add(new BlankMSEqnInfo((SrcEnum)i, eqnSrc));
        }

        public IMSEqnInfo this[SrcEnum key]
        {
            get { return equations[Position(key)]; }
            set { ((MSEqnInfo)equations[Position(key)]).SetEqnInfo(value); }
        }

        /// <summary>An external source's equation: Source1 … Source4 are positions 0 … 3.</summary>
        public IMSEqnInfo this[MTEnum.ExtSrcEnum key]
        {
            get
            {
                int pos = (int)key;
                if (pos < 0 || pos >= equations.Count)
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InputArguement, "No such source in this band.", key.ToString());
                return equations[pos];
            }
        }

        public IEnumerator<IMSEqnInfo> GetEnumerator()
        {
            return equations.GetEnumerator();
        }

        /// <summary>
        /// Source1..Source4 are positions 0..3; the other names give their number (Src1, SRC_2,
        /// ExtSrc1, Port2 …: the last digit, from 1), and a name without one is the first source.
        /// </summary>
        private int Position(SrcEnum key)
        {
            int pos = (int)key;
            if (pos < 0 || pos >= equations.Count)
            {
                string name = key.ToString();
                char last = name[name.Length - 1];
                pos = char.IsDigit(last) ? Math.Max(0, last - '1') : 0;
            }
            if (pos >= equations.Count)
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InputArguement, "No such source in this band.", key.ToString());
            return pos;
        }
    }
}
