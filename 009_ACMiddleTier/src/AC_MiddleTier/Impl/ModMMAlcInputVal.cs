using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One frequency and power pair in the calibration table; sorting orders pairs by frequency
    /// only.
    /// </summary>
    [Serializable]
    class ModMMAlcInputVal:IModMMAlcInputVal,IComparable<IModMMAlcInputVal>,ISerializable
    {

        #region Data Members

        private double freq;
        private float pwr;

        #endregion Data Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="freq"></param>
        /// <param name="pwr"></param>
        public ModMMAlcInputVal(double freq, float pwr)
        {
            // Values are set through the properties here, while the other members write the fields
            // directly; both routes store the same values.
            this.Freq = freq;
            this.Pwr = pwr;
        }

        #endregion Constructor

        #region Serialization

        /// <summary>
        /// De-Serialization Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ModMMAlcInputVal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.freq = info.GetDouble("Freq");
                this.pwr = info.GetSingle("Pwr");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// GetObjectData method used for serialization/deserialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Field names here must match those read in the deserialization constructor.
            try
            {
                info.AddValue("Freq", freq);
                info.AddValue("Pwr", pwr);

            }
            catch (Exception)
            {
            }
        }

        #endregion Serialization

        #region Interfaces

        /// <summary>
        /// Method used to create a copy the object.
        /// </summary>
        /// <param name="clone"></param>
        internal void InitializeFromClone(IModMMAlcInputVal clone)
        {
            try
            {
                this.freq = clone.Freq;
                this.pwr = clone.Pwr;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to set this object to its default values.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.freq = 0.0;
                this.pwr = 0.0f;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Property to represent input frequency value,
        /// </summary>
        public double Freq
        {
            get { return freq; }
            set { freq = value; }
        }

        /// <summary>
        /// Property to represent input power value,
        /// </summary>
        public float Pwr
        {
            get { return pwr; }
            set { pwr = value; }
        }

        /// <summary>
        /// Method used to set the freq  and pwr values in sync.
        /// </summary>
        /// <param name="freq"></param>
        /// <param name="pwr"></param>
        public void SetValues(double freq, float pwr)
        {
            // Sets both values together so a slot never holds a new frequency with an old power.
            this.freq = freq;
            this.pwr = pwr;
        }
        #endregion Interfaces



        public int CompareTo(IModMMAlcInputVal other)
        {
            // Ordering uses frequency alone, so pairs with equal frequency compare as equal
            // whatever their power.
            return this.Freq.CompareTo(other.Freq);
        }

    }
}
