/*
 * Holds the display settings of one indicator: whether it is on, its Y value, X position, label
 * and an optional readout text. Values are read publicly through the interface but written only
 * inside this assembly, and serialization stores none of them.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class GCIndicator : IGCIndicator, ISerializable
    {
        private bool isOn = false;
        private float indicatorYValue;
        /// <summary>
        /// Both text fields start as empty strings, so readers get an empty label or readout rather
        /// than null until one is set.
        /// </summary>
        private string indicatorLabel = "";
        private float indicatorXPosition;
        private bool isReadoutStringOn;
        private string readoutString = "";


        public GCIndicator()
        {
        }

        #region IGCIndicator Members

        public bool IsOn
        {
            get { return this.isOn; }
            internal set { this.isOn = value; }
        }

        public float IndicatorYValue
        {
            get { return this.indicatorYValue; }
            internal set { this.indicatorYValue = value; }
        }

        public float IndicatorXPosition
        {
            get { return this.indicatorXPosition; }
            internal set { this.indicatorXPosition = value; }
        }

        public string IndicatorLabel
        {
            get { return this.indicatorLabel; }
            internal set { this.indicatorLabel = value; }
        }

        public bool IsReadoutStringOn
        {
            get { return this.isReadoutStringOn; }
            internal set { this.isReadoutStringOn = value; }
        }

        public string ReadoutString
        {
            get { return this.readoutString; }
            internal set { this.readoutString = value; }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Reads nothing, so a deserialized indicator keeps only the field initial values: off,
        /// zero positions and empty text.
        /// </summary>
        public GCIndicator(SerializationInfo info, StreamingContext context)
        {
            // DO: Nothing at this time. Deserialization is not supported in Api. 
        }

        /// <summary>
        /// Adds no entries, so none of the indicator's values survive serialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // DO: Nothing at this time. Serialization is not supported in Api. 
        }
        #endregion
    }

}
