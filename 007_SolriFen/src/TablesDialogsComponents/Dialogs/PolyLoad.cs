/*
 * Holds a polynomial load model of capacitance, inductance and length coefficients for orders 0 to
 * 3. The constructor copies them from an ILoadModel, and the properties read or replace each one
 * directly. updateFromPolyDlg later overwrites only the order 1 to 3 terms with values from
 * PolynomialLoadTerms, each divided by a fixed power of ten. The order-0 terms change only through
 * the constructor or their setters.
 */
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class PolyLoad : IPolyload
    {
        #region Fields
        /// <summary>
        /// Twelve backing fields, one per property. Suffix 0 is exposed through the unsuffixed
        /// property names.
        /// </summary>
        private double cap0 = 0;
        private double cap1 = 0;
        private double cap2 = 0;
        private double cap3 = 0;
        private double induct0 =0;
        private double induct1 = 0;
        private double induct2 = 0;
        private double induct3 = 0;
        private double length0 = 0;
        private double length1 = 0;
        private double length2 = 0;
        private double length3 = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Copies all twelve coefficients from loadModel. A null loadModel throws
        /// NullReferenceException on the first member access.
        /// </summary>
        public PolyLoad(AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel loadModel)
        {
            this.cap0   = loadModel.Capacitance;
            this.cap1   = loadModel.Capacitance1;
            this.cap2   = loadModel.Capacitance2;
            this.cap3   = loadModel.Capacitance3;
            this.length0  = loadModel.Length;
            this.length1  = loadModel.Length1;
            this.length2  = loadModel.Length2;
            this.length3  = loadModel.Length3;
            // The source member is named Inductance0, but the value is exposed here as Inductance.
            this.induct0 = loadModel.Inductance0;
            this.induct1 = loadModel.Inductance1;
            this.induct2 = loadModel.Inductance2;
            this.induct3 = loadModel.Inductance3;
        }
        #endregion

        #region Accessor Methods

        public double Capacitance
        {
            get
            {
                return cap0;
            }
            set
            {
                cap0 = value;
            }
        }

        public double Capacitance1
        {
            get
            {
                return cap1;
            }
            set
            {
                cap1 = value;
            }
        }

        public double Capacitance2
        {
            get
            {
                return cap2;
            }
            set
            {
                cap2 = value;
            }
        }

        public double Capacitance3
        {
            get
            {
                return cap3;
            }
            set
            {
                cap3 = value;
            }
        }

        /// <summary>
        /// Backed by induct0, the order-0 inductance term, which updateFromPolyDlg never changes.
        /// </summary>
        public double Inductance
        {
            get
            {
                return induct0;
            }
            set
            {
                induct0 = value;
            }
        }

        public double Inductance1
        {
            get
            {
                return induct1;
            }
            set
            {
                induct1 = value;
            }
        }

        public double Inductance2
        {
            get
            {
                return induct2;
            }
            set
            {
                induct2 = value;
            }
        }

        public double Inductance3
        {
            get
            {
                return induct3;
            }
            set
            {
                induct3 = value;
            }
        }

        public double Length1
        {
            get
            {
                return length1;
            }
            set
            {
                length1 = value;
            }
        }

        public double Length2
        {
            get
            {
                return length2;
            }
            set
            {
                length2 = value;
            }
        }

        public double Length3
        {
            get
            {
                return length3;
            }
            set
            {
                length3 = value;
            }
        }

        /// <summary>
        /// Backed by length0, the order-0 length term, which is set only here or by the
        /// constructor.
        /// </summary>
        public double Length
        {
            get
            {
                return length0;
            }
            set
            {
                length0 = value;
            }
        }

        #endregion

        #region Member Methods
        /// <summary>
        /// Replaces the nine higher-order terms in place from values entered in the dialog. The
        /// divisor grows by a factor of 1E+9 per order within each quantity.
        /// </summary>
        public void updateFromPolyDlg(PolynomialLoadTerms terms)
        {
            // A null terms leaves every coefficient unchanged rather than zeroing it.
            if (terms != null)
            {
                // The capacitance divisors run 1E+27, 1E+36, 1E+45. For example,
                // terms.Capacitance1 = 2.5 stores cap1 = 2.5E-27.
                cap1 = terms.Capacitance1 / 1E+27;
                cap2 = terms.Capacitance2 / 1E+36;
                cap3 = terms.Capacitance3 / 1E+45;
                // The inductance divisors run 1E+24, 1E+33, 1E+42, so Inductance1 = 4 becomes
                // 4E-24.
                induct1 = terms.Inductance1 / 1E+24;
                induct2 = terms.Inductance2 / 1E+33;
                induct3 = terms.Inductance3 / 1E+42;
                // The length divisors run 1E+12, 1E+21, 1E+30. Length1 = 3 becomes 3E-12.
                length1 = terms.Length1 / 1E+12;
                length2 = terms.Length2 / 1E+21;
                length3 = terms.Length3 / 1E+30;
            }
        }
        #endregion
    }
}
