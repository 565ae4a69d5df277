/*
 * Keeps a fixed pair of indicators in a list addressed by an enum key, plus one color for the
 * whole set that starts at the default from MTConstants. The constructor and InitializeFromClone
 * both fill the list with fresh indicators, and serialization stores the list and the color under
 * named keys.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class GCIndicatorCollection : IGCIndicatorCollection, ISerializable
    {
        List<IGCIndicator> gcIndicatorList;
        /// <summary>
        /// Number of indicators built by both the constructor and InitializeFromClone.
        /// </summary>
        int numOfIndicator = 2;
        Color gcIndicatorColor = MTConstants.DfltGCIndicatorColor;

        public GCIndicatorCollection()
        {
            this.GCIndicatorList = new List<IGCIndicator>(numOfIndicator);
            for (int index = 0; index < numOfIndicator; index++)
            {
                this.GCIndicatorList.Add(new GCIndicator());
            }
        }

        #region IGCIndicatorCollection Members

        public List<IGCIndicator> GCIndicatorList
        {
            get { return gcIndicatorList; }
            set { gcIndicatorList = value; }
        }

        public IGCIndicator this[MTEnum.GCIndicator key]
        {
            // The key's numeric value is the list position, so with two entries only values 0 and
            // 1 resolve; any other value throws ArgumentOutOfRangeException.
            get { return this.GCIndicatorList[(int)key]; }
            internal set { this.GCIndicatorList[(int)key] = value; }
        }

        #endregion

        #region IEnumerable<IGCIndicator> Members

        public IEnumerator<IGCIndicator> GetEnumerator()
        {
            return this.GCIndicatorList.GetEnumerator();
        }

        #endregion

        public Color GcIndicatorColor
        {
            get { return gcIndicatorColor; }
            set { this.gcIndicatorColor = value; }
        }

        #region Serialization

        public GCIndicatorCollection(SerializationInfo info, StreamingContext context)
        {
            // The key names here must match those written in GetObjectData; the indicators come
            // back without state because GCIndicator serializes nothing.
            gcIndicatorList = (List<IGCIndicator>)info.GetValue("GCIndicatorCollection", typeof(List<IGCIndicator>));
            gcIndicatorColor = (Color)info.GetValue("GCIndicatorColor", typeof(Color));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("GCIndicatorCollection", this.gcIndicatorList);
            info.AddValue("GCIndicatorColor", this.gcIndicatorColor);
        }
        #endregion

        /// <summary>
        /// Copies only the color from clone; indicator values are not taken over, and the list is
        /// replaced by two new default indicators.
        /// </summary>
        public void InitializeFromClone(IGCIndicatorCollection clone)
        {
            this.GCIndicatorList = new List<IGCIndicator>(numOfIndicator);
            for (int index = 0; index < numOfIndicator; index++)
            {
                this.GCIndicatorList.Add(new GCIndicator());
            }
            gcIndicatorColor = clone.GcIndicatorColor;
        }

    }
}
