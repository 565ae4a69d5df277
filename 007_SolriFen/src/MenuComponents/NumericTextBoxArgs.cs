/*
 * Holds the settings for a numeric entry box: the value, its range, decimal places, step sizes and
 * unit prefixes. Three constructors fill these fields with defaults or caller values. Setting the
 * value to zero also resets the unit prefix to NONE, so the order of assignments matters.
 * DNumericValue gives the same value as a double.
 */
using System;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// The setters store values without checking them, so a value outside Minimum..Maximum or a
    /// Minimum above Maximum is kept as given.
    /// </summary>
    internal class NumericTextBoxArgs : INumericTextBoxArgs
    {
        public decimal LargeIncrement
        {
            get
            {
                return largeIncrement;
            }
            set
            {
                largeIncrement = value;
            }
        }

        public decimal SmallIncrement
        {
            get
            {
                return smallIncrement;
            }
            set
            {
                smallIncrement = value;
            }
        }

        public AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix IncrementUnits
        {
            get
            {
                return incrementUnits;
            }
            set
            {
                incrementUnits = value;
            }
        }

        /// <summary>
        /// Zero carries no unit, so assigning zero clears TerminatorPrefix. For example, a value of
        /// 0 with prefix NONE is the result even if the prefix was set to something else before.
        /// </summary>
        public decimal NumericValue
        {
            get
            {
                return numericValue;
            }
            set
            {
                numericValue = value;
                // CompareTo(0) also matches a zero that has scale, such as 0.00m, because decimal
                // comparison ignores trailing zeros.
                if (value.CompareTo(0) == 0)
                    TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
            }
        }

        public decimal Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }

        public decimal Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        public int DecimalPlaces
        {
            get
            {
                return decimalPlaces;
            }
            set
            {
                decimalPlaces = value;
            }
        }

        public AC_MiddleTierPublic.Utilities.Terminator.TerminatorType TerminatorType
        {
            get
            {
                return terminatorType;
            }
            set
            {
                terminatorType = value;
            }
        }

        public AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix TerminatorPrefix
        {
            get
            {
                return terminatorPrefix;
            }
            set
            {
                terminatorPrefix = value;
            }
        }

        public string ParamLabel
        {
            get
            {
                return strParamLabel;
            }
            set
            {
                strParamLabel = value;
            }
        }

        private decimal maximum;
        private decimal minimum;
        private int decimalPlaces;
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType;
        private decimal numericValue;
        private decimal largeIncrement;
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix terminatorPrefix;
        private string strParamLabel;
        private decimal smallIncrement;
        /// <summary>
        /// No constructor assigns IncrementUnits, so every instance starts with NONE until a caller
        /// changes it.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix incrementUnits = Terminator.TerminatorPrefix.NONE;

        /// <summary>
        /// Sets TerminatorPrefix after NumericValue, but the zero value would have set NONE anyway,
        /// so the last line only restates the default.
        /// </summary>
        public NumericTextBoxArgs()
        {   //fill in some defaults.
            DecimalPlaces = 14;
            Minimum = 0;
            Maximum = 1000000;
            NumericValue = 0;
            TerminatorType = Terminator.TerminatorType.pM;
            SmallIncrement = 1;
            LargeIncrement = 5;
            TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
        }

        /// <summary>
        /// TerminatorPrefix is assigned after NumericValue, so a caller passing value 0 with a
        /// non-NONE prefix keeps that prefix. If the order were swapped, the zero would clear it.
        /// </summary>
        public NumericTextBoxArgs(decimal paramValue, Terminator.TerminatorType terminatorType, Terminator.TerminatorPrefix prefix)
        {
            DecimalPlaces = 14;
            Minimum = 0;
            Maximum = 1000000;
            NumericValue = paramValue;
            TerminatorType = terminatorType;
            TerminatorPrefix = prefix;
            SmallIncrement = 1;
            LargeIncrement = 5;
        }
        /// <summary>
        /// Uses the caller's range and decimal places but the fixed steps of 1 and 5. As in the
        /// other constructor, the prefix is set last so a zero value does not clear it.
        /// </summary>
        public NumericTextBoxArgs(decimal paramValue, Terminator.TerminatorType terminatorType, decimal max, decimal min, int decPlaces, Terminator.TerminatorPrefix prefix)
        {
            DecimalPlaces = decPlaces;
            Minimum = min;
            Maximum = max;
            NumericValue = paramValue;
            TerminatorType = terminatorType;
            SmallIncrement = 1;
            LargeIncrement = 5;
            TerminatorPrefix = prefix;
        }

        #region IEntryFieldArgs Members

        /// <summary>
        /// Converts the stored decimal to double for callers that need a double. Very precise
        /// values can round in the conversion.
        /// </summary>
        public double DNumericValue
        {
            get { return Convert.ToDouble(NumericValue); }
        }

        #endregion
    }
}
