/*
 * Stores the normal and inverted colors of one trace's limit line, both red by default, and
 * reports changes to its SystemColorConfig parent. Each setter stores a new value only when it
 * differs and then passes it to the parent with the trace number. Serialization writes only the
 * two colors.
 */
using System;
using AC_MiddleTier.Impl;
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Limit line color class.
    /// </summary>
    [Serializable]
    class LimitLineColor : AC_MiddleTierPublic.ILimitLineColor, System.Runtime.Serialization.ISerializable
    {
        SystemColorConfig parent;
        /// <summary>
        /// Parent object.
        /// </summary>
        public SystemColorConfig Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }
        private Color limitLineNormal = Color.Red;
        private Color limitLineInvert = Color.Red;
        int traceNum;
        public int TraceNum
        {
            get
            {
                return this.traceNum;
            }
            set
            {
                this.traceNum = value;
            }
        }

        public LimitLineColor(SystemColorConfig parent, int traceNum)
        {
            // The parent must be set before either color setter changes a value, since the setters
            // call into it.
            this.parent = parent;
            this.traceNum = traceNum;
        }

        /// <summary>
        /// Limit line normal.
        /// </summary>
        public Color LimitLineNormal
        {
            get
            {
                return this.limitLineNormal;
            }
            set
            {
                try
                {
                    // Equal values return without notifying the parent. The field is updated
                    // before the parent call, so if that call throws, the new color is kept and
                    // the error is only logged.
                    if (this.limitLineNormal != value)
                    {
                        this.limitLineNormal = value;
                        this.Parent.InformParentLimitLineNormalChange(value, this.traceNum);
                    }
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when setting for limit line normal color ");
                }
            }
        }
        /// <summary>
        /// Limit line invert.
        /// </summary>
        public Color LimitLineInvert
        {
            get
            {
                return this.limitLineInvert;
            }
            set
            {
                try
                {
                    // The invert color follows the same pattern: compare, store, then notify the
                    // parent with this trace's number.
                    if (this.limitLineInvert != value)
                    {
                        this.limitLineInvert = value;
                        this.Parent.InformParentLimitLineInvertChange(value, this.traceNum);
                    }
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when setting for limit line invert color ");
                }
            }
        }

        #region ISerializable Members

        // deserialization
        private LimitLineColor(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Entries are matched by name and unknown names are ignored. Parent and traceNum are
            // not stored, so a deserialized instance has them at their defaults until they are
            // assigned.
            System.Runtime.Serialization.SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();

            while (infoEnumerator.MoveNext())
            {
                System.Runtime.Serialization.SerializationEntry entry = infoEnumerator.Current;

                switch (entry.Name)
                {

                    case "LimitLineNormal":
                        this.limitLineNormal = (Color)entry.Value;
                        break;

                    case "LimitLineInvert":
                        this.limitLineInvert = (Color)entry.Value;
                        break;
                }
            }
        }

        // serialization

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The keys written here must match the names read by the deserialization constructor.
            info.AddValue("LimitLineNormal", this.limitLineNormal);
            info.AddValue("LimitLineInvert", this.limitLineInvert);
        }
        #endregion
    }
}
