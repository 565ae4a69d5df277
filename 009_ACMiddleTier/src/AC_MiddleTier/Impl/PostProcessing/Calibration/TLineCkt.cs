/*
 * Describes a transmission line by its loss, impedance, reference frequency, length and dielectric
 * choice, and serializes these six values by name. Instances start from the field initializer
 * defaults. They can be refilled from another ITLineCkt through InitializeFromClone or reset
 * through SetToDefault. DielectricVal derives an effective dielectric value from the chosen type.
 * The properties store whatever they are given, with no range checks and no change notification.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Class that specifies the transmission line circuit
    /// </summary>
    [Serializable()]
    internal class TLineCkt : System.Runtime.Serialization.ISerializable, AC_MiddleTierPublic.PostProcessing.ITLineCkt
    {
        //Set class defaults
        private double lineLoss = 0.0;	//Line loss
        /// <summary>
        /// Selects which constant DielectricVal returns. otherDielectricVal is used only when this
        /// is OTHER or a value that switch does not list.
        /// </summary>
        private MTEnum.DielectricEnum dielectricType = MTEnum.DielectricEnum.Air;
        private double otherDielectricVal = 1.0;  //Other dielectric velocity ratio
        private double impedance = 50.0;	//Line impedance
        private double refFreq = 0.0;	//Reference frequency
        private double length = 0.0; //Line length

        //Class constructor
        public TLineCkt()
        {
            //Set class input parameters to default
            lineLoss = 0.0;
            // Resets only four fields; dielectricType and otherDielectricVal keep their
            // initializer values, Air and 1.0.
            impedance = 50.0;
            refFreq = 0.0;
            length = 0.0;
        }

        //Class Deserialization constructor (Implements System.Runtime.Serialization.ISerializable)
        protected TLineCkt(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // Fields are read in this order, and any exception, such as a missing key, is
                // swallowed with no log. Every field after the failing one therefore keeps its
                // initializer default. For example, a missing "Impedance" leaves impedance at 50.0
                // and lineLoss, refFreq and length at 0.0.
                dielectricType = (MTEnum.DielectricEnum)info.GetValue("DielectricType", typeof(MTEnum.DielectricEnum));
                otherDielectricVal = info.GetDouble("OtherDielectricVal");
                impedance = info.GetDouble("Impedance");
                lineLoss = info.GetDouble("LineLoss");
                refFreq = info.GetDouble("RefFreq");
                length = info.GetDouble("Length");
            }
            catch (Exception)
            {
            }
        }

        //Class Serialization method (Implements System.Runtime.Serialization.ISerializable)
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // These key names must match those read by the deserialization constructor. Errors
                // here are swallowed without logging.
                info.AddValue("DielectricType", dielectricType);
                info.AddValue("OtherDielectricVal", otherDielectricVal);
                info.AddValue("Impedance", impedance);
                info.AddValue("LineLoss", lineLoss);
                info.AddValue("RefFreq", refFreq);
                info.AddValue("Length", length);
            }
            catch (Exception)
            {
            }
        }

        internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.ITLineCkt clone)
        {
            try
            {
                // A null clone throws on this first read, before any field is copied, so the
                // instance stays unchanged and only a log entry is written.
                dielectricType = clone.DielectricType;
                otherDielectricVal = clone.OtherDielectricVal;
                impedance = clone.LineImpedance;
                lineLoss = clone.LineLoss;
                refFreq = clone.RefFrequency;
                length = clone.Length;
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of TLineCkt.");
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // Same values as the field initializers, including the dielectric pair that the
                // constructor leaves untouched.
                dielectricType = MTEnum.DielectricEnum.Air;
                otherDielectricVal = 1.0;
                impedance = 50.0;
                lineLoss = 0.0;
                refFreq = 0.0;
                length = 0.0;
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of TLineCkt.");
            }
        }

        public double RefFrequency
        {
            get { return this.refFreq; }
            set { this.refFreq = value; }
        }
        public double LineImpedance
        {
            get { return this.impedance; }
            set { this.impedance = value; }
        }
        public double DielectricVal
        {
            get
            {
                // Starting from otherDielectricVal means an enum value with no case below falls
                // back to it. For example, Teflon yields 2.1, while OTHER with otherDielectricVal
                // set to 3.0 yields 3.0.
                double currVal = otherDielectricVal;
                switch (dielectricType)
                {
                    case MTEnum.DielectricEnum.Air: { currVal = 1.000649; break; }
                    case MTEnum.DielectricEnum.Ex80: { currVal = 1.69; break; }
                    case MTEnum.DielectricEnum.OTHER: { currVal = otherDielectricVal; break; }
                    case MTEnum.DielectricEnum.PE: { currVal = 2.26; break; }
                    case MTEnum.DielectricEnum.Teflon: { currVal = 2.1; break; }
                }
                return currVal;
            }
        }
        public double LineLoss
        {
            get { return this.lineLoss; }
            set { this.lineLoss = value; }
        }
        public MTEnum.DielectricEnum DielectricType
        {
            get { return this.dielectricType; }
            set { this.dielectricType = value; }
        }
        public double OtherDielectricVal
        {
            get { return this.otherDielectricVal; }
            set { this.otherDielectricVal = value; }
        }
        public double Length
        {
            get { return this.length; }
            set { this.length = value; }
        }
    }
}
