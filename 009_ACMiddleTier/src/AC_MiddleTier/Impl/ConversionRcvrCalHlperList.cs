/*
 * Holds receiver calibration data in two forms. The first is a container of three separately
 * settable lists of frequencies, coefficients and effective power. The second is a single point
 * with one frequency, coefficient and power that sorts by frequency. The getters return the
 * container's own list instances, and CleanUp empties and drops all three.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    class ConversionRcvrCalHlperList : IIConversionRcvrCalHlperList
    {
        List<double> freqList;
        List<float> coefficients;
        List<float> calEffPwrUsed;

        /// <summary>
        /// Starts with three empty lists so callers can Add without a null check; nothing here
        /// keeps the three lists the same length.
        /// </summary>
        internal ConversionRcvrCalHlperList()
        {
            freqList = new List<double>();
            coefficients = new List<float>();
            calEffPwrUsed = new List<float>();

        }
        public List<double> FreqList
        {
            get { return this.freqList; }
            set { this.freqList = value; }
        }

        public List<float> Coefficients
        {
            get { return this.coefficients; }
            set { this.coefficients = value; }
        }

        public List<float> EffPwrUsed
        {
            get { return this.calEffPwrUsed; }
            set { this.calEffPwrUsed = value; }
        }

        /// <summary>
        /// Clearing and setting Capacity to 0 releases each backing array, which also empties any
        /// list a caller got earlier through a getter, since it is the same instance. Afterwards
        /// the properties return null until they are set again, and the null checks let CleanUp run
        /// twice.
        /// </summary>
        public void CleanUp()
        {
            if (calEffPwrUsed != null)
            {
                calEffPwrUsed.Clear();
                calEffPwrUsed.Capacity = 0;
                calEffPwrUsed = null;
            }

            if (coefficients != null)
            {
                coefficients.Clear();
                coefficients.Capacity = 0;
                coefficients = null;
            }

            if (freqList != null)
            {
                freqList.Clear();
                freqList.Capacity = 0;
                freqList = null;
            }
        }
    }

    class RcvrCalObject : IIRcvrCalObject, IComparable<IIRcvrCalObject>
    {
        double freq;
        float effPwr;
        float coeff;

        internal RcvrCalObject(double freq, float coeff, float pwr)
        {
            this.freq = freq;
            this.coeff = coeff;
            this.effPwr = pwr;
        }
        public double Freq
        {
            get { return this.freq; }
            set { this.freq = value; }
        }

        public float EffPwr
        {
            get { return this.effPwr; }
            set { this.effPwr = value; }
        }

        public float Coeff
        {
            get { return this.coeff; }
            set { this.coeff = value; }
        }

        // Default comparer, orders by frequency.
        public int CompareTo(IIRcvrCalObject other)
        {
            // Example: a point at 1.0e9 compared with one at 2.0e9 returns a negative value, so
            // sorting a list of these points puts them in ascending frequency.
            return this.Freq.CompareTo(other.Freq);
        }

        /// <summary>
        /// The parameter order here is freq, pwr, coeff, unlike the constructor's freq, coeff, pwr,
        /// so moving a call between the two means swapping the last two arguments.
        /// </summary>
        public void SetValues(double freq, float pwr, float coeff)
        {
            this.Freq = freq;
            this.EffPwr = pwr;
            this.Coeff = coeff;
        }
    }

}
