/*
 * Holds three ratio-data sets (raw, processed and corrected) both as named fields and as slots 0,
 * 1 and 2 of one list, so callers can reach each set by property or by an enum key. The property
 * setters keep each field and its list slot pointing at the same object. Setting NumPoints creates
 * any missing set and pushes the point count into all three.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;
using System.Xml.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    internal class AxOverOneCollection : IAxOverOneCollection
    {
        private List<IRatioData> axOverOneBuffer;
        private int numPoints;

        public List<IRatioData> AxOverOneBuffer
        {
            get { return axOverOneBuffer; }
            set { axOverOneBuffer = value; }
        }

        /// <summary>
        /// The fields are still null here, so the list starts as three null slots. The setters
        /// below need those slots to exist, because RemoveAt on a shorter list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public AxOverOneCollection()
        {
            AxOverOneBuffer = new List<IRatioData>();
            AxOverOneBuffer.Add(raw);
            AxOverOneBuffer.Add(processed);
            AxOverOneBuffer.Add(corrected);
        }
        public int Count
        {
            get { return AxOverOneBuffer.Count; }
        }

        public int NumPoints
        {
            get
            {
                return numPoints;
            }
            set
            {
                numPoints = value;

                // Creating a RatioData first means the NumPoints assignment never meets a null
                // set, even if no set was assigned before.
                if (this.AxOver1Raw == null)
                {
                    this.AxOver1Raw = new RatioData();
                }
                if(this.AxOver1Raw != null)
                    this.AxOver1Raw.NumPoints = value;

                if (this.AxOver1Processed == null)
                {
                    this.AxOver1Processed = new RatioData();
                }
                if (this.AxOver1Processed != null)
                    this.AxOver1Processed.NumPoints = value;


                if (this.AxOver1Corrected == null)
                {
                    this.AxOver1Corrected = new RatioData();
                }
                if (this.AxOver1Corrected != null)
                    this.AxOver1Corrected.NumPoints = value;
            }
        }

        /// <summary>
        /// The enum is cast to its underlying value and used as the list position, so any value
        /// outside 0 to 2 throws ArgumentOutOfRangeException. A write here replaces only the list
        /// slot, not the raw, processed or corrected field.
        /// </summary>
        public IRatioData this[AxOverOneType key]
        {
            get { return AxOverOneBuffer[(int)key]; }
            set { AxOverOneBuffer[(int)key] = value; }
        }

        IRatioData raw;
        IRatioData processed;
        IRatioData corrected;
            
        public IRatioData AxOver1Raw
        {
            get { return raw; }
            set { raw = value; AxOverOneBuffer.RemoveAt(0); AxOverOneBuffer.Insert(0, raw); }
        }
        public IRatioData AxOver1Processed
        {
            get { return processed; }
            set { processed = value; AxOverOneBuffer.RemoveAt(1); AxOverOneBuffer.Insert(1, processed); }
        }
        public IRatioData AxOver1Corrected
        {
            get { return corrected; }
            set { corrected = value; AxOverOneBuffer.RemoveAt(2); AxOverOneBuffer.Insert(2, corrected); }
        }
    }
}
