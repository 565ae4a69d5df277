/*
 * Converts numbers between base MKS units and prefixed display units, and formats them as strings
 * with prefix and unit text. Going to base units, the code multiplies by a power of ten picked
 * from TerminatorPrefix; ConvertToMKSUnit, ConvertToMKSUnitRtnDouble and ConvertToMKSUnitRtnDec
 * route by TerminatorType to private tables. For the other direction, the ConvertToCurrentUnit
 * overloads route by type to helpers that choose a prefix from the value's magnitude. The display
 * methods call ConvertToCurrentUnit, pick decimal places from the GetCorrect and GetMax tables,
 * format, trim zeros and append text from Terminator's string tables.
 */
using System;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using MTTerminator = AC_MiddleTierPublic.Utilities.Terminator;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Every member is static and none writes a field, so results depend only on the arguments. The
    /// class is not marked static, so it keeps a default public constructor, and an instance holds
    /// nothing.
    /// </summary>
    public   class UnitConversion
    {
        #region ConvertionMethods

        /// <summary>
        /// Only kilo and the larger prefixes scale the value. Any smaller prefix leaves the
        /// multiple at 1, so 5 milli is returned as 5.
        /// </summary>
        private   static double ConvertToMKSFreqUnit(double value, MTTerminator.TerminatorPrefix prefix)
        {
            double multiple = 1;

            // Example: 2.4 with Giga gives 2.4 * 1.0e9 = 2.4e9, and 915 with kilo gives 915000.
            // The public ConvertToMKSUnit sends FreqUnit values here.
            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = 1.0e18;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = 1.0e15;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = 1.0e12;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = 1.0e9;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = 1.0e6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = 1.0e3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none:
                    break;
            }
            // A double product past about 1.8e308 becomes infinity rather than throwing, so a huge
            // input with Exa returns infinity.
            return value * multiple;
        }

        /// <summary>
        /// Scales by the full prefix table, Exa down to atto, and serves the public
        /// ConvertToMKSUnit for every non-frequency type. Example: 5 with milli gives 0.005, 3 with
        /// centi gives 0.03, and 2 with pico gives 2e-12. Prefix none, and any prefix without a
        /// case, keep the multiple at 1 and return the input.
        /// </summary>
        private   static double ConvertToMKSUnit(double value, MTTerminator.TerminatorPrefix prefix)
        {
            double multiple = 1;
            // The fractional multiples such as 0.001 are not exact in binary, so a product can
            // differ from the true decimal result in its last bit.
            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = 1.0e18;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = 1.0e15;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = 1.0e12;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = 1.0e9;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = 1.0e6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = 1.0e3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi:
                    multiple = 0.01;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    multiple = 0.001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro:
                    multiple = 0.000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano:
                    multiple = 0.000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico:
                    multiple = 0.000000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto:
                    multiple = 0.000000000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.atto:
                    multiple = 0.000000000000000001;
                    break;
            }
            // As with the frequency table, there is no exception here: overflow gives infinity,
            // and a product below the smallest double gives 0.
            return value * multiple;
        }

        /// <summary>
        /// The multiply is done in float, and the float product is only widened to double
        /// afterwards. This gives about 7 significant digits, and (float)1e-18 is itself inexact.
        /// </summary>
        private   static double ConvertToMKSUnit(float value, MTTerminator.TerminatorPrefix prefix)
        {
            float multiple = 1;
            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = (float)1.0e18;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = (float)1.0e15;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = (float)1.0e12;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = (float)1.0e9;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = (float)1.0e6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = (float)1.0e3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi:
                    multiple = (float)0.01;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    multiple = (float)0.001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro:
                    multiple = (float)0.000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano:
                    multiple = (float)0.000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico:
                    multiple = (float)0.000000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto:
                    multiple = (float)0.000000000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.atto:
                    multiple = (float)0.000000000000000001;
                    break;
            }
            return value * multiple;
        }

        /// <summary>
        /// Frequency table with the prefix first and the value second. Only kilo through Exa scale,
        /// and every other prefix returns val unchanged. Example: 915 with Mega gives 9.15e8, while
        /// 915 with milli gives 915. The public ConvertToMKSUnitRtnDouble sends FreqUnit values
        /// here.
        /// </summary>
        private   static double ConvertToMKSFreqUnitRtnDouble(MTTerminator.TerminatorPrefix prefix, double val)
        {
            double multiple = 1;

            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = 1.0e18;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = 1.0e15;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = 1.0e12;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = 1.0e9;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = 1.0e6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = 1.0e3;
                    break;
            }

            double sVal = val * multiple;

            return sVal;
        }

        /// <summary>
        /// Full Exa-to-atto table that matches ConvertToMKSUnit(double, prefix) prefix for prefix,
        /// with the arguments in the other order. Example: 25 with micro gives 2.5e-5, and 4 with
        /// Exa gives 4e18. The public ConvertToMKSUnitRtnDouble uses it for DistanceUnit and the
        /// other non-frequency types.
        /// </summary>
        private static double ConvertToMKSUnitRtnDouble(MTTerminator.TerminatorPrefix prefix, double val)
        {
            double multiple = 1;
            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = 1.0e18;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = 1.0e15;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = 1.0e12;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = 1.0e9;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = 1.0e6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = 1.0e3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi:
                    multiple = 0.01;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    multiple = 0.001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro:
                    multiple = 0.000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano:
                    multiple = 0.000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico:
                    multiple = 0.000000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto:
                    multiple = 0.000000000000001;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.atto:
                    multiple = 0.000000000000000001;
                    break;
            }
            double sVal = val * multiple;
            return sVal;
        }

        /// <summary>
        /// new decimal(double) rounds to about 15 significant digits. That is enough for these
        /// powers of ten. There is no centi case here, so centi values pass through unscaled.
        /// </summary>
        private   static decimal ConvertToMKSFreqUnit(MTTerminator.TerminatorPrefix prefix, decimal val)
        {
            // Unlike the double frequency tables, this decimal one does scale milli through atto,
            // so 5 with milli gives 0.005 here but 5 through ConvertToMKSFreqUnit(double, prefix).
            // Example: 2.4 with Giga gives exactly 2400000000.0, with no binary rounding. The
            // public ConvertToMKSUnitRtnDec sends FreqUnit values here.
            decimal multiple = new decimal(1);

            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    // The whole-number multiples use the long constructor and are exact; only the
                    // fractional ones pass through double.
                    multiple = new decimal(1000000000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = new decimal(1000000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = new decimal(1000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = new decimal(1000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = new decimal(1000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = new decimal(1000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    multiple = new decimal(0.001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro:
                    multiple = new decimal(0.000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano:
                    multiple = new decimal(0.000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico:
                    multiple = new decimal(0.000000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto:
                    multiple = new decimal(0.000000000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.atto:
                    multiple = new decimal(0.000000000000000001);
                    break;
            }
            // Decimal multiplication throws OverflowException past about 7.9e28, which Exa reaches
            // for values above about 7.9e10. A product smaller than 1e-28 rounds to 0 instead of
            // throwing.
            decimal sVal = val * multiple;
            return sVal;

        }


        /// <summary>
        /// Divides by the prefix multiple, converting a base-unit value into the prefixed unit.
        /// Example: with Giga, 2.4e9 becomes 2.4. Dividing by the atto multiple on a large value
        /// can exceed the decimal range and throw OverflowException.
        /// </summary>
        public  static decimal ConvertFromBaseToMKSFreqUnit(MTTerminator.TerminatorPrefix prefix, decimal val)
        {
            // Uses the same table as the decimal frequency scaling: it includes milli through atto
            // but has no centi case. Centi therefore divides by 1 and returns val unchanged.
            decimal multiple = new decimal(1);

            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = new decimal(1000000000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = new decimal(1000000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = new decimal(1000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = new decimal(1000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = new decimal(1000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = new decimal(1000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    multiple = new decimal(0.001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro:
                    multiple = new decimal(0.000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano:
                    multiple = new decimal(0.000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico:
                    multiple = new decimal(0.000000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto:
                    multiple = new decimal(0.000000000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.atto:
                    multiple = new decimal(0.000000000000000001);
                    break;
            }
            // For these powers of ten the division exactly undoes the decimal multiply. Example:
            // 2.4 with Giga goes to base as 2400000000.0, and dividing that by the Giga multiple
            // gives 2.4 again. With a small value and a large prefix the quotient keeps at most 28
            // decimal places, so anything under 1e-28 becomes 0.
            decimal sVal = val / multiple;
            return sVal;

        }

        /// <summary>
        /// The Exa multiple times a large value can exceed the decimal maximum of about 7.9e28 and
        /// throw OverflowException. The double overloads would give infinity instead.
        /// </summary>
        private   static decimal ConvertToMKSUnit(MTTerminator.TerminatorPrefix prefix, decimal val)
        {
            // Decimal version of the full table. It matches ConvertToMKSFreqUnit(prefix, decimal)
            // and adds a centi case, so 7 with centi gives 0.07. The public ConvertToMKSUnitRtnDec
            // uses it for every listed non-frequency type.
            decimal multiple = new decimal(1);
            switch (prefix)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Exa:
                    multiple = new decimal(1000000000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Peta:
                    multiple = new decimal(1000000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Tera:
                    multiple = new decimal(1000000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    multiple = new decimal(1000000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    multiple = new decimal(1000000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    multiple = new decimal(1000);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi:
                    multiple = new decimal(0.01);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    multiple = new decimal(0.001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro:
                    multiple = new decimal(0.000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano:
                    multiple = new decimal(0.000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico:
                    multiple = new decimal(0.000000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto:
                    multiple = new decimal(0.000000000000001);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.atto:
                    multiple = new decimal(0.000000000000000001);
                    break;
            }
            // A product smaller than decimal's finest step of 1e-28 rounds to 0 without an
            // exception: 1e-12 with atto gives 0.
            decimal sVal = val * multiple;
            return sVal;
        }
        /// <summary>
        /// Convert a value from one of the current terminator types to the mks system of units (MKS)
        /// </summary>
        /// <param name="value"> value to be converted </param>
        /// <param name="type"> terminator type (distance, frequency, etc.) </param>
        /// <param name="prefix"> prefix of current value (kilo, giga, nano, pico, etc.) </param>
        /// <returns> value converted to MKS </returns>
        public  static double ConvertToMKSUnit(double value, MTTerminator.TerminatorType type, MTTerminator.TerminatorPrefix prefix)
        {
            // The result stays 0 for any type not listed here, such as dBDiv or FloatNone, so the
            // input value is lost rather than passed through. ConvertToMKSUnitRtnDec instead
            // passes unknown types through unchanged.
            double mks = 0;
            switch (type)
            {
                // FreqUnit takes the reduced frequency table, so a sub-unit prefix on a frequency
                // keeps its number. Every type in the next group takes the full table instead.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    mks = ConvertToMKSFreqUnit(value, prefix);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:    
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                    // Example: 12 with nano as TimeUnit gives 1.2e-8, and 50 with kilo as OhmUnit
                    // gives 50000. AngleUnit, PowerUnit and AbsolutePowerUnit are scaled the same
                    // way, so a prefix on them multiplies the value too.
                    mks = ConvertToMKSUnit(value, prefix);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None:
                    // None ignores the prefix entirely: 7 with kilo and type None returns 7.
                    mks = value;
                    break;
            }
            return mks;
        }

        /// <summary>
        /// Unknown types give 0, and None gives the value unchanged.
        /// </summary>
        public  static double ConvertToMKSUnitRtnDouble(MTTerminator.TerminatorPrefix prefix, double val, MTTerminator.TerminatorType type)
        {
            double mksUnitsVal = 0;
            // Gives the same result as ConvertToMKSUnit(value, type, prefix) for every type and
            // prefix, and only the argument order differs. Both send FreqUnit to a kilo-and-up
            // table and the same eleven other types to the full table. None passes straight
            // through, and any other type gives 0.
            switch (type)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    mksUnitsVal = ConvertToMKSFreqUnitRtnDouble(prefix, val);
                    break;
                // DistanceUnit has its own case but calls the same helper as the group below, so
                // it scales in the same way.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                    mksUnitsVal = ConvertToMKSUnitRtnDouble(prefix, val);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                    mksUnitsVal = ConvertToMKSUnitRtnDouble(prefix, val);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None:
                    mksUnitsVal = val;
                    break;
            }
            return mksUnitsVal;
        }
        /// <summary>
        /// Any type not listed, including None, dBDiv and FloatNone, is passed through unchanged.
        /// </summary>
        public   static decimal ConvertToMKSUnitRtnDec(MTTerminator.TerminatorPrefix prefix, decimal val, MTTerminator.TerminatorType type)
        {
            // Differs from the double versions in three ways: the arithmetic is exact decimal,
            // FreqUnit with milli or a smaller prefix is scaled, and unknown types keep their
            // value instead of becoming 0. Example: 3 with milli as FreqUnit gives 0.003 here but
            // 3 through ConvertToMKSUnitRtnDouble. The starting 0.00 is always overwritten,
            // because the default branch catches every other type.
            decimal mksUnitsVal = new decimal(0.00);
            switch (type)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    mksUnitsVal = ConvertToMKSFreqUnit(prefix, val);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                    mksUnitsVal = ConvertToMKSUnit(prefix, val);
                    break;
                default:
                    mksUnitsVal = val;
                    break;
            }
            return mksUnitsVal;
        }
        /// <summary>
        /// Convert a value into the terminator type we are currently using. For example if we are using MHz that is our current value type.
        /// Think of it as find the largest unit used for a value and converting
        /// </summary>
        /// <param name="value">val</param>
        /// <param name="type"> type of the thing, like MHz, distance, etc. </param>
        /// <param name="code"> code for the "current" value type</param>
        /// <returns></returns>
        public   static double ConvertToCurrentUnit(double value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix code)
        {
            double newValue = 0;
            // Each branch sets both the scaled value and code. Every helper assigns its out
            // parameter on all paths, so code is always set on return. The default branch is
            // reached by None, PowerUnit, AbsolutePowerUnit, dBDiv, FloatNone and any other
            // unlisted type; it returns the value unchanged with prefix none, so PowerUnit values
            // never get a prefix.
            switch (type)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    newValue = ConvertToCurrentFreqUnit(value, out code);
                    break;
                // Example: 0.25 as DistanceUnit returns 25 with centi, 0.005 as TimeUnit returns 5
                // with milli, and 1500 as OhmUnit returns 1.5 with kilo.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                    newValue = ConvertToCurrentDistanceUnit(value, out code);
                    break;
                // AngleUnit values are never scaled. The degree helper hands back the input with
                // prefix none, so 359.5 stays 359.5.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:
                    newValue = ConvertToCurrentDegreeUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                    newValue = ConvertToCurrentOhmUnit(value, out code);
                    break;
                // Volt, Siemens, Henry, Farad, UnitLess and Time values share one helper. They
                // therefore get the same prefixes, from femto up to kilo, including milli for
                // magnitudes from 0.001 up to 1.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                    newValue = ConvertToCurrentNonFreqUnit(value, out code);
                    break;
                default:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
                    newValue = value;
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Float twin of the double dispatcher, with identical routing. The generic display method
        /// reaches it for float input and for any type that is neither double nor decimal. Its
        /// frequency helper rebuilds the result from the loop remainder, so FreqUnit values carry
        /// float rounding from each division by 1000. The other types scale as in the double
        /// helpers, but with float thresholds.
        /// </summary>
        public   static float ConvertToCurrentUnit(float value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix code)
        {
            float newValue = 0;
            switch (type)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    newValue = ConvertToCurrentFreqUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                    newValue = ConvertToCurrentDistanceUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:
                    newValue = ConvertToCurrentDegreeUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                    newValue = ConvertToCurrentOhmUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                    newValue = ConvertToCurrentNonFreqUnit(value, out code); ;
                    break;
                default:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
                    newValue = value;
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Decimal twin with identical routing. The WithAppropriateDecimalPlaces helpers below call
        /// it, so their rounding starts from an exact scaled value. Example: 0.0025 as DistanceUnit
        /// gives 2.5000 with milli; the trailing zeros come from decimal's scale and appear in
        /// ToString.
        /// </summary>
        public   static decimal ConvertToCurrentUnit(decimal value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix code)
        {
            decimal newValue = new decimal(0.00);
            switch (type)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    newValue = ConvertToCurrentFreqUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                    newValue = ConvertToCurrentDistanceUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:
                    newValue = ConvertToCurrentDegreeUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                    newValue = ConvertToCurrentOhmUnit(value, out code);
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                    newValue = ConvertToCurrentNonFreqUnit(value, out code);
                    break;
                default:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
                    newValue = value;
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Number of decimals needed to show the frequency without losing precision down to 1 Hz.
        /// Example: GHz gets 9 places. Any other prefix gives 0.
        /// </summary>
        public   static int GetCorrectFreqDecimals(MTTerminator.TerminatorPrefix code)
        {
            // Each count equals the power of ten of its prefix, so rounding lands on whole hertz.
            // Example: at Mega, 2.4123456789 rounds to 2.412346, which is 2412346 Hz. Kilo keeps 3
            // places and none keeps 0.
            int roundingDecimals = 0;
            switch (code)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga:
                    roundingDecimals = 9;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega:
                    roundingDecimals = 6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    roundingDecimals = 3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none:
                    roundingDecimals = 0;
                    break;
            }
            return roundingDecimals;
        }

        /// <summary>
        /// Kilovolts keep 6 places, volts 3, millivolts 0. Centi and any unlisted prefix, including
        /// micro, fall back to 0.
        /// </summary>
        public   static int GetCorrectVoltsDecimals(MTTerminator.TerminatorPrefix code)
        {
            int roundingDecimals = 0;
            switch (code)
            {
                // The three counts all end at the millivolt: 6 places of kilovolts, 3 of volts and
                // 0 of millivolts. Example: 1.2345678 with prefix none is shown as 1.235.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo:
                    roundingDecimals = 6;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none:
                    roundingDecimals = 3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli:
                    roundingDecimals = 0;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi:
                    break;
            }
            return roundingDecimals;
        }

        /// <summary>
        /// Power values with no prefix get 2 places. Every other prefix gets 0.
        /// </summary>
        public   static int GetCorrectPowerDecimals(MTTerminator.TerminatorPrefix code)
        {
            int roundingDecimals = 0;
            switch (code)
            {
                // ConvertToCurrentUnit never gives a PowerUnit value a prefix, so on the display
                // path this case always applies. Example: -12.3456 is shown as -12.35.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none:
                    roundingDecimals = 2;
                    break;
            }
            return roundingDecimals;
        }

        /// <summary>
        /// Types not listed get 0 decimals.
        /// </summary>
        public   static int GetMaxDecimalPerTerminatorType(MTTerminator.TerminatorType type)
        {
            int decimals = 0;
            // These counts apply after the value has been scaled into its display prefix, so 4
            // places on TimeUnit means 4 places of the chosen prefix: 1.23456e-9 s is shown in
            // nano as 1.2346. FloatNone and dBDiv have counts here even though
            // ConvertToCurrentUnit never scales them.
            switch (type)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None:
                {
                    decimals = 0;
                    break;
                }
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistanceUnit:
                    decimals = 4;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit:
                {
                    decimals = 2;
                    break;
                }
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBDiv:
                    decimals = 4;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnitLessUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SiemensUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit:
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VoltUnit:
                    decimals = 3;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit:
                {
                    decimals = 2;
                    break;
                }
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FloatNone:
                    decimals = 3;
                    break;
                // Nine places equals the Giga count in GetCorrectFreqDecimals. At smaller
                // frequency prefixes it also keeps digits below 1 Hz.
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit:
                    decimals = 9;
                    break;
            }
            return decimals;
        }

        /// <summary>
        /// Graph types not listed, such as AmAm and AmPm, get 0 decimals.
        /// </summary>
        public   static int GetMaxDecimalPerGraphType(MTEnum.GraphTypeEnum graphTypeEnum) {
            int decimals = 0;
            // For LogMag, Phase, LinMag and GroupDelay, these counts equal what
            // GetMaxDecimalPerTerminatorType gives for the terminator that
            // GetTerminatorTypePerGraphType assigns them: 4, 2, 3 and 4. A change here may call
            // for the matching change there.
            switch (graphTypeEnum) {
                case MTEnum.GraphTypeEnum.LogMag: 
                case MTEnum.GraphTypeEnum.LogMagAndPhase: 
                case MTEnum.GraphTypeEnum.PowerOut:
                case MTEnum.GraphTypeEnum.PowerIn:
                case MTEnum.GraphTypeEnum.LogPolar: 
                case MTEnum.GraphTypeEnum.LogPolarRealImag: 
                case MTEnum.GraphTypeEnum.GroupDelay:
                    decimals = 4;
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    decimals = 2;
                    break;

                case MTEnum.GraphTypeEnum.Swr:
                case MTEnum.GraphTypeEnum.LinMag: 
                case MTEnum.GraphTypeEnum.LinMagAndPhase:
                case MTEnum.GraphTypeEnum.Real: 
                case MTEnum.GraphTypeEnum.Imag: 
                case MTEnum.GraphTypeEnum.RealAndImag:
                case MTEnum.GraphTypeEnum.ImpedanceReal:
                case MTEnum.GraphTypeEnum.ImpedanceImaginary:
                case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                case MTEnum.GraphTypeEnum.Inductance: 
                case MTEnum.GraphTypeEnum.Capacitance:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:              
                case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                case MTEnum.GraphTypeEnum.SmithAdmittance:
                case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                case MTEnum.GraphTypeEnum.SmithImpedance:
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    decimals = 3;
                    break;
            }
            return decimals;
        }

        /// <summary>
        /// Graph types not matched here, including AmAm and AmPm, leave both terminators as the
        /// caller passed them in. Callers must initialise both ref arguments before the call.
        /// </summary>
        public   static void GetTerminatorTypePerGraphType(MTEnum.GraphTypeEnum graphTypeEnum, ref MTTerminator.TerminatorType upperTerminator, ref MTTerminator.TerminatorType lowerTerminator)
        {
            switch (graphTypeEnum)
            {
                // Single-quantity graphs set the lower terminator to None. Graphs that show two
                // quantities, such as magnitude with phase, set both terminators.
                case MTEnum.GraphTypeEnum.LogMag:
                case MTEnum.GraphTypeEnum.LogPolar:
                    upperTerminator = Terminator.TerminatorType.PowerUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    upperTerminator = Terminator.TerminatorType.PowerUnit;
                    lowerTerminator = Terminator.TerminatorType.AngleUnit;
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    upperTerminator = Terminator.TerminatorType.AngleUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;

                // SWR, linear magnitude and every real/imaginary or linear polar form are unitless
                // on both terminators. ImpedanceReal and ImpedanceImaginary are grouped here,
                // while ImpedanceMagnitude gets OhmUnit below.
                case MTEnum.GraphTypeEnum.Swr:
                case MTEnum.GraphTypeEnum.RealAndImag:
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                case MTEnum.GraphTypeEnum.LogPolarRealImag:
                case MTEnum.GraphTypeEnum.LinMag:
                case MTEnum.GraphTypeEnum.Real:
                case MTEnum.GraphTypeEnum.Imag:
                case MTEnum.GraphTypeEnum.ImpedanceReal:
                case MTEnum.GraphTypeEnum.ImpedanceImaginary:
                case MTEnum.GraphTypeEnum.LinearPolar:
                    upperTerminator = Terminator.TerminatorType.UnitLessUnit;
                    lowerTerminator = Terminator.TerminatorType.UnitLessUnit;
                    break;
                case MTEnum.GraphTypeEnum.PowerOut:
                case MTEnum.GraphTypeEnum.PowerIn:
                    upperTerminator = Terminator.TerminatorType.AbsolutePowerUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;

                case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case MTEnum.GraphTypeEnum.LinMagAndPhase:
                    upperTerminator = Terminator.TerminatorType.UnitLessUnit;
                    lowerTerminator = Terminator.TerminatorType.AngleUnit;
                    break;
  
                
                // Example: SmithImpedance returns OhmUnit and None. A value of 1500 then passes
                // through ConvertToCurrentOhmUnit and shows as 1.5 with kilo.
                case MTEnum.GraphTypeEnum.SmithImpedance: 
                case MTEnum.GraphTypeEnum.ImpedanceMagnitude: 
                    upperTerminator = Terminator.TerminatorType.OhmUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;                                      
                case MTEnum.GraphTypeEnum.SmithAdmittance: 
                    upperTerminator = Terminator.TerminatorType.SiemensUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;  
                
  
                case MTEnum.GraphTypeEnum.Inductance: 
                    upperTerminator = Terminator.TerminatorType.HenryUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;


                case MTEnum.GraphTypeEnum.Capacitance: 
                    upperTerminator = Terminator.TerminatorType.FaradUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;

                case MTEnum.GraphTypeEnum.AmPm: 
                case MTEnum.GraphTypeEnum.AmAm: 
                    break;
                // GroupDelay maps to TimeUnit, so its value goes through the femto-to-kilo helper:
                // 2.5e-9 becomes 2.5 with nano.
                case MTEnum.GraphTypeEnum.GroupDelay:
                    upperTerminator = Terminator.TerminatorType.TimeUnit;
                    lowerTerminator = Terminator.TerminatorType.None;
                    break;
            }
        }
        #endregion

        #region PirvateMethods

        private   static double ConvertToCurrentFreqUnit(double value, out MTTerminator.TerminatorPrefix code)
        {
            // roundingDecimals starts at 1 because the first division happens before the loop.
            // Despite its name, it counts divisions by 1000, not decimal places. Any value under
            // 1000 in magnitude, 0 included, leaves with a count of 1.
            int roundingDecimals = 1;

            // The value is divided by 1000 until its integer part is 0, counting one step per
            // thousand. The count is then cast straight to FrequencyTerminator, so the numeric
            // values of that enum must line up with this count. Example: 2.4e9 takes four
            // divisions, giving a count of 4. Negative values count by magnitude, because the cast
            // to int truncates toward zero.
            double vv = value / 1000;
            // Boundary example: 999.9 gives vv 0.9999 and a count of 1, while 1000 gives vv 1,
            // makes one pass and ends with a count of 2. In the same way, 999999 makes one pass
            // and also ends at 2.
            while ((int)(vv) != 0)
            {
                roundingDecimals++;
                vv = vv / 1000;
            }

            // Counts that have no matching enum member fall through to the default branch. Those
            // values come back unscaled with no prefix.
            switch ((MTTerminator.FrequencyTerminator)roundingDecimals)
            {
                // Each branch divides the original value rather than using vv. The result
                // therefore keeps full double precision instead of the rounding from the repeated
                // divisions.
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.GigaHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
                    return value / 1000000000;
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.KiloHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                    return value / 1000;
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.MegaHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
                    return value / 1000000;
                default:
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.Hertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
                    return value;
            }
        }

        private   static float ConvertToCurrentFreqUnit(float value, out MTTerminator.TerminatorPrefix code)
        {
            // Same counting loop as the double overload, done in float. A value under 1000 in
            // magnitude gives a count of 1, and nval is then vv * 1000, which reproduces the input
            // only to float rounding: 500f gives back 500.
            int roundingDecimals = 1;

            float vv = value / 1000f;
            while ((int)vv != 0)
            {
                roundingDecimals++;
                vv = vv / 1000f;
            }

            // This overload returns the leftover fraction times 1000 rather than the input divided
            // by the prefix. Example: 2.5e6 loops to 0.0025 and returns 2.5. The same holds for
            // the decimal overload below.
            float nval = vv * 1000;
            // The prefix switch matches the double overload; only the returned number differs.
            switch ((MTTerminator.FrequencyTerminator)roundingDecimals)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.GigaHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.KiloHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.MegaHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
                    break;
                default:
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.Hertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
                    break;
            }
            return nval;
        }

        private   static decimal ConvertToCurrentFreqUnit(decimal value, out MTTerminator.TerminatorPrefix code)
        {
            // Decimal divisions by 1000 are exact here, so nval is the input scaled exactly.
            // Example: 2500000 gives 2500, then 2.5, then 0.0025, for a count of 3, and 0.0025 *
            // 1000 returns 2.5000.
            int roundingDecimals = 1;

            decimal vv = value / 1000;
            // The explicit decimal-to-int cast throws OverflowException when vv exceeds
            // int.MaxValue. The first check hits that for inputs above about 2.15e12 in magnitude.
            while ((int)(vv) != 0)
            {
                roundingDecimals++;
                vv = vv / 1000;
            }

            decimal nval = vv * 1000;
            switch ((MTTerminator.FrequencyTerminator)roundingDecimals)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.GigaHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.KiloHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.MegaHertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
                    break;
                default:
                case AC_MiddleTierPublic.Utilities.Terminator.FrequencyTerminator.Hertz:
                    code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
                    break;
            }
            return nval;
        }

        /// <summary>
        /// Degree values keep their number and sign, and the prefix is always none.
        /// </summary>
        private   static double ConvertToCurrentDegreeUnit(double value, out MTTerminator.TerminatorPrefix code)
        {
            //in degree
            double sVal = value;
            double v = Math.Abs(value);
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;

            return sVal;
        }

        private   static double ConvertToCurrentOhmUnit(double value, out MTTerminator.TerminatorPrefix code)
        {
            // absV picks the bucket, so a negative value gets the prefix of its magnitude, while
            // sVal keeps the sign: -1500 gives -1.5 with kilo, and 2e-7 gives 200 with nano. An
            // exact 0 lands in the pico bucket. This overload has no zero check, so 0 returns with
            // prefix pico. The display methods reset the prefix when the text is exactly "0".
            double absV = Math.Abs(value);
            double sVal = value;
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;

            // Ohm values only step up to kilo, never to Mega. Values between 0.001 and 1000 stay
            // unprefixed, so 0.5 ohm shows as 0.5, not 500 milli.
            if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001;
            }
            else if (absV < .000000001)
            { // less than -180 in dB
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12;
            }
            else if (absV < .000001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9;
            }
            else if (absV < .001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6;
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            return sVal;
        }

        /// <summary>
        /// Private, and called only by GetAppropDisplayValueAndPrefixUnitsTrimZeroForDC, which
        /// passes a value it has already rounded.
        /// </summary>
        private   static double ConvertToCurrentNonFreqUnitDC(double value, out MTTerminator.TerminatorPrefix code)
        {
            // The value is passed through decimal to take its absolute value. Convert.ToDecimal
            // throws OverflowException for magnitudes above about 7.9e28, and for NaN or infinity.
            // The sign is dropped, so callers always get a non-negative magnitude back.
            double absV = Convert.ToDouble(Math.Abs(Convert.ToDecimal(value)));
            double sVal = absV;
            // Values from 0.001 up to 1000 return with prefix none, so 0.5 is shown as 0.5, not as
            // 500 milli as in ConvertToCurrentNonFreqUnit. Example: 2.5e-5 gives about 25 with
            // micro, and -3300 gives about 3.3 with kilo, because the sign was dropped.
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001;
            }
            else if (absV < .000000000001)
            { 
                // Everything below 1e-9, down to 0, is scaled into pico. There is no femto and no
                // zero reset here, so 0 comes back with prefix pico and is left to the caller's
                // "0" check.
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12;
            }
            else if (absV < .000000001)
            { 
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12;
            }
            else if (absV < .000001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9;
            }
            else if (absV < .001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6;
            }
            else if (absV < .001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= 1000;
            }

            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            return sVal;
        }


        private   static double ConvertToCurrentNonFreqUnit(double value, out MTTerminator.TerminatorPrefix code)
        {
            double absV = Math.Abs(value);
            double sVal = value;
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            // Prefixes step by 1000 from femto to kilo, with milli covering 0.001 up to 1. The
            // shown number is therefore at least 1 and under 1000 for magnitudes from 1e-15 up to
            // 1e6. Larger values still get only kilo, so 2e6 shows as 2000. Example: 0.047 gives
            // about 47 with milli, and 4.7e-11 gives about 47 with pico.
            if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001;
            }
            else if (absV < .000000000001)
            {
                // Magnitudes under 1e-15 still land in femto and show below 1: 3e-17 gives 0.03
                // with femto.
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto;
                sVal *= 1e15;
            }
            else if (absV < .000000001)
            { // less than -180 in dB
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12;
            }
            else if (absV < .000001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9;
            }
            else if (absV < .001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6;
            }
            else if (absV < 1)
            {
                // Unlike the ohm and DC helpers, this one uses milli, so 0.5 gives 500 with milli.
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= 1000;
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            // An exact zero falls into the smallest bucket above. This resets the prefix so that 0
            // is shown with no prefix rather than as femto.
            if (sVal == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;
        }

        private   static double ConvertToCurrentDistanceUnit(double value, out MTTerminator.TerminatorPrefix code)
        {
            double absV = Math.Abs(value);
            double sVal = value;
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            // Large distances go up to Giga, and small distances go through pico, nano, micro,
            // milli and centi. Values from 0.001 up to but not including 0.01 m show in mm. Values
            // from 0.01 up to but not including 1 m show in cm, so 0.5 m appears as 50 cm.
            if (absV >= 1000000000)
            {
                // Example: 2.5e7 gives 25 with Mega, and 1500 gives 1.5 with kilo. There is no
                // Tera step, so values at or above 1e12 show as 1000 or more Giga.
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
                sVal *= 1e-9;
            }
            else if (absV >= 1000000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
                sVal *= 1e-6;
            }

            else if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001;
            }
            else if (absV < .000000001)
            {
                // The small end stops at pico, with no femto, so 5e-13 gives 0.5 with pico.
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12;
            }
            else if (absV < .000001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9;
            }
            else if (absV < .001)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6;
            }
            else if (absV < .01)
            { //mm
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= 1000; // milli meters
            }
            else if (absV < 1)
            { //cm
                // Among the current-unit helpers, only the distance ones use centi.
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi;
                sVal *= 100; //centi meter
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            // An exact 0 lands in the pico bucket, and this reset shows it with no prefix.
            if (sVal == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;
        }

        /// <summary>
        /// Float degree values keep their number and sign, and the prefix is always none.
        /// </summary>
        private   static float ConvertToCurrentDegreeUnit(float value, out MTTerminator.TerminatorPrefix code)
        {
            float sVal = value;
             Math.Abs(value);
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            return sVal;
        }

        private   static float ConvertToCurrentOhmUnit(float value, out MTTerminator.TerminatorPrefix code)
        {
            // Float twin of the double ohm helper, with the same thresholds written as float
            // literals. It adds a zero check, so 0f returns prefix none here, while the double
            // overload returns pico.
            float absV = Math.Abs(value);
            float sVal = value;
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;

            if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001F;
            }
            else if (absV < .000000001f)
            { // less than -180 in dB
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12F;
            }
            else if (absV < .000001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9F;
            }
            else if (absV < .001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6F;
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            if (sVal == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;

        }

        private   static float ConvertToCurrentNonFreqUnit(float value, out MTTerminator.TerminatorPrefix code)
        {
            // Same buckets and zero reset as the double overload. Thresholds such as
            // .000000000001f are only the nearest floats to those powers of ten, so a value right
            // at a boundary is compared against that float, not the exact decimal power.
            float absV = Math.Abs(value);
            float sVal = value;
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001F;
            }
            else if (absV < .000000000001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto;
                sVal *= 1e15F;
            }
            else if (absV < .000000001f)
            { // less than -180 in dB
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12F;
            }
            else if (absV < .000001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9F;
            }
            else if (absV < .001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6F;
            }
            else if (absV < 1f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= 1000F;
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            if (sVal == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;
        }

        private   static float ConvertToCurrentDistanceUnit(float value, out MTTerminator.TerminatorPrefix code)
        {
            // Same buckets as the double distance helper. The scaling multiplies by float literals
            // such as 1e-9f, which are inexact, so 2.5e9f gives 2.5 Giga only to float precision.
            float absV = Math.Abs(value);
            float sVal = value;
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            if (absV >= 1e9f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
                sVal *= 1e-9f;
            }
            else if (absV >= 1e6f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
                sVal *= 1e-6f;
            }

            else if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= .001F;
            }
            else if (absV < .000000001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= 1e12F;
            }
            else if (absV < .000001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= 1e9F;
            }
            else if (absV < .001f)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= 1e6F;
            }
            else if (absV < .01f)
            { //mm
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= 1000F; // milli meters
            }
            else if (absV < 1f)
            { //cm
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi;
                sVal *= 100F; //centi meter
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            if (sVal == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;
        }

        /// <summary>
        /// Decimal degree values keep their number, scale and sign, and the prefix is always none.
        /// </summary>
        private   static decimal ConvertToCurrentDegreeUnit(decimal value, out MTTerminator.TerminatorPrefix code)
        {
            decimal sVal = value;
             Math.Abs(value);
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            return sVal;
        }

        private   static decimal ConvertToCurrentOhmUnit(decimal value, out MTTerminator.TerminatorPrefix code)
        {
            // Decimal twin of the ohm helper. The thresholds built from double round to exact
            // powers of ten, so 1000 itself is kilo, and 0.000999 is micro and gives 999. Unlike
            // the double overload, 0 returns prefix none.
            decimal sVal = value;
            decimal absV = Math.Abs(value);
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;

            if (absV >= 1000)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= new decimal(.001);
            }
            else if (absV < new decimal(.000000001))
            { 
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= new decimal(1000000000000);
            }
            else if (absV < new decimal(.000001))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= new decimal(1000000000);
            }
            else if (absV < new decimal(.001))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= new decimal(1000000);
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            if (sVal == new decimal(0.0))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;

        }



        private   static decimal ConvertToCurrentNonFreqUnit(decimal value, out MTTerminator.TerminatorPrefix code)
        {
            // Exact decimal twin of the double non-frequency helper. Decimal holds at most 28
            // places, so inputs below 1e-28 are already 0 and get prefix none from the zero reset.
            // Example: 4.7e-14 gives 47 with femto.
            decimal sVal = value;
            decimal absV = Math.Abs(value);
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            if (absV >= new decimal(1000))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= new decimal(.001);
            }
            else if (absV < new decimal(.000000000001))
            { 
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.femto;
                sVal *= new decimal(1000000000000000);
            }
            else if (absV < new decimal(.000000001))
            { 
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= new decimal(1000000000000);
            }
            else if (absV < new decimal(.000001))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= new decimal(1000000000);
            }
            else if (absV < new decimal(.001))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= new decimal(1000000);
            }
            else if (absV < new decimal(1))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= new decimal(1000);
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            if (sVal == new decimal(0.0))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;
        }

        private   static decimal ConvertToCurrentDistanceUnit(decimal value, out MTTerminator.TerminatorPrefix code)
        {
            // Exact decimal twin of the distance helper, so the boundaries are sharp: 0.01 is
            // centi and gives 1.00, while 0.0099 is milli and gives 9.9.
            decimal sVal = value;
            decimal absV = Math.Abs(value);
            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            if (absV >= new decimal(1000000000))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
                sVal *= new decimal(.000000001);
            }
            else if (absV >= new decimal(1000000))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
                sVal *= new decimal(.000001);
            }

            else if (absV >= new decimal(1000))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.kilo;
                sVal *= new decimal(.001);
            }
            else if (absV < new decimal(.000000001))
            { 
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pico;
                sVal *= new decimal(1000000000000);
            }
            else if (absV < new decimal(.000001))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
                sVal *= new decimal(1000000000);
            }
            else if (absV < new decimal(.001))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
                sVal *= new decimal(1000000);
            }
            else if (absV < new decimal(.01))
            { //mm
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
                sVal *= new decimal(1000);
            }
            else if (absV < new decimal(1))
            { //cm
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi;
                sVal *= new decimal(100);
            }
            else
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }

            if (sVal == new decimal(0.0))
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            return sVal;
        }
        #endregion

        #region NonStaticMethods

        /// <summary>
        /// Replaces every ASCII digit with replaceChar and leaves all other characters as they are.
        /// Example: '#' and "12.5 V" give "##.# V". A null inputText throws.
        /// </summary>
        public   static string NumericBlanking(char replaceChar, string inputText)
        {
            // Makes ten passes, one per digit, and each pass produces a new string. Only '0' to
            // '9' change, so digits from other scripts, such as full-width numerals, stay as they
            // are. An empty string comes back empty.
            for (char chIndex = '0'; chIndex <= '9'; chIndex++)
            {
                inputText = inputText.Replace(chIndex, replaceChar);
            }
            return inputText;
        }

        /// <summary>
        /// Returns the value scaled to its display prefix and formatted to the type's maximum
        /// places, left-padded to at least spaces characters, then a space, the prefix text and the
        /// unit text. Trailing zeros are kept. Example: 0.0025 as TimeUnit with spaces 8 scales to
        /// 2.5 milli, formats as "2.5000", pads to "  2.5000" and then gets the suffixes.
        /// </summary>
        public   static string GetAppropDisplayValueAndUnitsPadSpaces(double value, MTTerminator.TerminatorType type, int spaces)
        {
            string str = "";
            // Formats with the current culture's ToString, but the "N" format uses an invariant
            // NumberFormatInfo. The "." check therefore depends on the culture. Under a comma
            // culture the value keeps its full default precision.
            Terminator.TerminatorPrefix code = new Terminator.TerminatorPrefix();
            // code starts as the enum's zero value and is always overwritten, because every path
            // of ConvertToCurrentUnit assigns it.
            double newVal = ConvertToCurrentUnit(value, type, out code);
            // When the default text has no point, the value is printed exactly as ToString gives
            // it, unrounded and without group separators: 1500 as AngleUnit prints "1500".
            str = newVal.ToString();
            if (str.Contains("."))
            {
                System.Globalization.NumberFormatInfo i = new System.Globalization.NumberFormatInfo();
                // The decimal count comes from the type alone, not from the chosen prefix, so a
                // TimeUnit value gets 4 places whether it is in milli or pico.
                int decimals = GetMaxDecimalPerTerminatorType(type);
                i.NumberDecimalDigits = decimals;
                // "N" inserts group separators, so 12345.6 becomes "12,345.600" with 3 places.
                str = newVal.ToString("N", i);
                if (str.EndsWith("."))
                {
                    str = str.Trim('.');
                }
            }
            // Shorter text is right-aligned with leading spaces. Longer text is left whole and
            // never cut.
            if (str.Length < spaces)
            {
                str = str.PadLeft(spaces);
            }
            // Exact "0" only. Values such as "0.000" keep their prefix.
            if (str.CompareTo("0") == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            // Angles are shown with no space before the unit, so the padding is trimmed off again
            // for angles.
            if (type != AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AngleUnit)
            {
                str += " ";
            }
            else
            {
                str = str.Trim();
            }
            // Both string tables are indexed by the enum's integer value. Their entries must stay
            // in the same order as the enums.
            str += AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefixString[(int)code] + AC_MiddleTierPublic.Utilities.Terminator.TerminatorTypeString[(int)type];
            return str;
        }

        /// <summary>
        /// Returns the rounded magnitude of a float followed only by a prefix, with no unit text,
        /// no space and no padding. Example: 0.0125f with round 3 rounds to 0.013, stays
        /// unprefixed, and returns "0.013" followed by the none prefix string. Math.Round throws if
        /// round is outside 0 to 15.
        /// </summary>
        public   static string GetAppropDisplayValueAndPrefixUnitsTrimZeroForDC(float value, int round)
        {
            string str = "";
            Terminator.TerminatorPrefix code = new Terminator.TerminatorPrefix();
            // The value is rounded to round places before the prefix is chosen, and the sign is
            // dropped in ConvertToCurrentNonFreqUnitDC. Example: 0.0004f rounded to 3 places
            // becomes 0, and is shown as "0".
            double newVal = ConvertToCurrentNonFreqUnitDC(Math.Round((double)value, round), out code);
            // With round of 3 or less, the rounded value is a multiple of 0.001, so only no prefix
            // or kilo can appear; micro and smaller need round of 4 or more. The default ToString
            // then decides whether formatting runs, so a whole number such as 250 prints as "250".
            str = newVal.ToString();
            if (str.Contains("."))
            {
                System.Globalization.NumberFormatInfo i = new System.Globalization.NumberFormatInfo();
                i.NumberDecimalDigits = round;
                // Kilo values also keep round places. Example: 12345.6789f with round 2 rounds to
                // about 12345.68, scales to 12.34568 kilo and formats as "12.35".
                str = newVal.ToString("N", i);
                // Trailing zeros are trimmed, and then a bare trailing "." is removed. Example:
                // "12.500" becomes "12.5", and "3.000" becomes "3". The TrimEnd('0') only runs
                // when the formatted string has a ".", so integers like "100" are not trimmed down
                // to "1".
                if (str.Contains("."))
                {
                    str = str.TrimEnd('0');
                }
                if (str.EndsWith("."))
                {
                    str = str.Trim('.');
                }
            }
            // Rounding and the dropped sign also turn a small negative into this case. Example:
            // -0.0001f at 3 places rounds to a negative zero, becomes 0, and is returned as "0"
            // with no prefix.
            if (str.CompareTo("0") == 0)
            {
                code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            }
            str = str.Trim();
            // Only the prefix string is appended. TerminatorTypeString is not used here, so the
            // caller adds any unit text.
            str += AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefixString[(int)code];
            return str;
        }

        /// <summary>
        /// Generic front end: it scales the value to its display prefix, formats it to the type's
        /// maximum places, trims trailing zeros, and appends a space, the prefix and the unit text.
        /// Example: 1500.0 as OhmUnit scales to 1.5 kilo; "N" with 3 places gives "1.500", trimming
        /// gives "1.5", and the prefix and unit strings follow "1.5 ".
        /// </summary>
        public   static string GetAppropDisplayValueAndUnitsTrimZero<T>(T value, MTTerminator.TerminatorType type) {

            string str = "";

            Terminator.TerminatorPrefix code = new Terminator.TerminatorPrefix();
            // newVal holds the result boxed, so ToString follows the runtime type. A decimal keeps
            // its scale digits, so 0.0025 as DistanceUnit prints "2.5000" before formatting.
            object newVal = 0;
            // Chooses the double, decimal or float overload from the runtime type. Any other
            // numeric type goes through Convert.ToSingle, which throws if the value is not
            // convertible. A null value throws on GetType.
            if (value.GetType() == typeof(double))
            {

                newVal = ConvertToCurrentUnit(Convert.ToDouble(value), type, out code);
            }
            else if (value.GetType() == typeof(decimal))
            {
                newVal = ConvertToCurrentUnit(Convert.ToDecimal(value), type, out code);
            }
            else
            {
                newVal = ConvertToCurrentUnit(Convert.ToSingle(value), type, out code);
            }
            str = newVal.ToString();
            if (str.Contains("."))
            {
                System.Globalization.NumberFormatInfo i = new System.Globalization.NumberFormatInfo();
               int decimals = GetMaxDecimalPerTerminatorType(type);
               i.NumberDecimalDigits = decimals;
               if (value.GetType() == typeof(float)) {
                   str = Convert.ToSingle(newVal).ToString("N", i);
               }
               // A float input is formatted above and then formatted again by neither branch
               // below, because this if is separate from the float check. An int or other
               // non-listed type keeps its default ToString output.
               if (value.GetType() == typeof(double))
               {
                   str = Convert.ToDouble(newVal).ToString("N", i);
               }
                else if (value.GetType() == typeof(decimal))
                {
                    str = Convert.ToDecimal(newVal).ToString("N", i);
                }
                // AngleUnit values are never scaled, so 12345.5 formats with its group separator
                // as "12,345.50" and trims to "12,345.5".
                if (str.Contains("."))
                {
                    str = str.TrimEnd('0');
                }
                if (str.EndsWith("."))
                {
                    str = str.Trim('.');
                }
            }
            if (str.CompareTo("0") == 0)
            {
                code = Terminator.TerminatorPrefix.none;
            }
            if (type != Terminator.TerminatorType.AngleUnit)
            {
                str += " ";
            }
            else
            {
                str = str.Trim();
            }
            str += Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)type];
            return str;


        }

        // add with decimal places appended
        public   static string GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(double value, MTTerminator.TerminatorType type, int places)
        {

            string str = "";

            Terminator.TerminatorPrefix code = new Terminator.TerminatorPrefix();
            // Example: 0.0123456 as DistanceUnit scales to about 1.23456 centi. With places 2 it
            // formats as "1.23"; with places 6 it formats as "1.234560" and trims to "1.23456".
            double newVal = ConvertToCurrentUnit(value, type, out code);
            str = newVal.ToString();
            // places is set by the caller, not looked up from the type. Zeros are then trimmed, so
            // places is an upper limit, not a fixed width.
            if (str.Contains("."))
            {

                System.Globalization.NumberFormatInfo i = new System.Globalization.NumberFormatInfo();
                i.NumberDecimalDigits = places;
                str = newVal.ToString("N", i);
                if (str.Contains("."))
                {
                    str = str.TrimEnd('0');
                }
                if (str.EndsWith("."))
                {
                    str = str.Trim('.');
                }
            }
            // A value shown as exactly "0" loses its prefix here, before the unit is appended, so
            // 0 as DistanceUnit gets no prefix text.
            if (str.CompareTo("0") == 0)
            {
                code = Terminator.TerminatorPrefix.none;
            }
            if (type != Terminator.TerminatorType.AngleUnit)
            {
                str += " ";
            }
            else
            {
                str = str.Trim();
            }
            str += Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)type];
            return str;


        }

        public   static string GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(double value, MTTerminator.TerminatorType type)
        {


            string str = "";
            int decimals = 0;
            Terminator.TerminatorPrefix code = new Terminator.TerminatorPrefix();
            double newVal = ConvertToCurrentUnit(value, type, out code);
            str = newVal.ToString();
            // Formatting only happens when the default ToString already shows a point, so a whole
            // scaled value skips it and gets no group separator. Example: 0.5 as VoltUnit becomes
            // 500 milli and prints "500", and 1234 degrees stays "1234". With a point, 1.23456 as
            // VoltUnit stays in volts and shows 3 places, "1.235".
            if (str.Contains("."))
            {
                // Frequency, volt and power decimals depend on the chosen prefix. Other types use
                // the per-type maximum.
                switch (type)
                {
                    case Terminator.TerminatorType.FreqUnit:
                        // For FreqUnit the places follow the prefix, so a kilo value keeps 3
                        // places and ends at whole hertz.
                        decimals = GetCorrectFreqDecimals(code);
                        break;
                    case Terminator.TerminatorType.VoltUnit:
                        decimals = GetCorrectVoltsDecimals(code);
                        break;
                    case Terminator.TerminatorType.PowerUnit:
                        decimals = GetCorrectPowerDecimals(code);
                        break;
                    default:
                        decimals = GetMaxDecimalPerTerminatorType(type);
                        break;
                }
                System.Globalization.NumberFormatInfo i = new System.Globalization.NumberFormatInfo();
                i.NumberDecimalDigits = decimals;
                str = newVal.ToString("N", i);
                // The trim is guarded so that a zero-decimal result such as "100" does not lose
                // its real zeros.
                if (str.Contains("."))
                {
                    str = str.TrimEnd('0');
                }
                if (str.EndsWith("."))
                {
                    str = str.Trim('.');
                }
            }
            if (str.CompareTo("0") == 0)
            {
                code = Terminator.TerminatorPrefix.none;
            }
            if (type != Terminator.TerminatorType.AngleUnit)
            {
                str += " ";
            }
            else
            {
                str = str.Trim();
            }
            str += Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)type];
            return str;
        }

        /// <summary>
        /// Converts a one-way travel time in seconds to a distance in metres inside a medium of the
        /// given relative dielectric constant. The speed is c / sqrt(dielectric), with c =
        /// 299792458 m/s. Example: 1 ns at dielectric 4 gives 299792458 / 2 * 1e-9, about 0.1499 m.
        /// A dielectric of zero makes the divisor zero, so the result becomes infinity; a negative
        /// dielectric makes it NaN.
        /// </summary>
        public   static double ConvertTimeToDistanceMKS(double timeVal, double dielectric)
        {
            double distance = 0;
            // permittivity holds the square root of the dielectric, not the dielectric itself.
            double permittivity = CenterSpace.NMath.Core.NMathFunctions.Sqrt(dielectric);
            double permittivityRatio = 299792458 / permittivity;
            // The sign of timeVal passes straight through, so a negative time gives a negative
            // distance.
            distance = permittivityRatio * timeVal;
            return distance;
        }

        /// <summary>
        /// Inverse of ConvertTimeToDistanceMKS: time = sqrt(dielectric) * distance / c. Example:
        /// 0.1499 m at dielectric 4 gives about 1 ns. Keep both methods on the same c and the same
        /// square root so that a round trip returns the input.
        /// </summary>
        public   static double ConvertDistanceToTimeMKS(double distanceVal, double dielectric)
        {
            double timeVal = 0;
            double permittivity = CenterSpace.NMath.Core.NMathFunctions.Sqrt(dielectric);
            // This applies the forward method's operations in reverse order, so a round trip can
            // differ from the input in its last bits.
            timeVal = (permittivity * distanceVal) / 299792458;
            return timeVal;
        }

            /// <summary>
            /// Overload that fixes the dielectric at 1.000649, so the speed used is c /
            /// sqrt(1.000649), roughly 0.99968 c. Example: 1 ns gives about 0.29970 m instead of
            /// 0.29979 m in vacuum.
            /// </summary>
            public   static double ConvertTimeToDistanceMKS(double timeVal)
            {
                // Same arithmetic as the two-argument overload, so
                // ConvertTimeToDistanceMKS(timeVal, 1.000649) gives the same result.
                double dielectric = 1.000649;
               double distance = 0;
            double permittivity = CenterSpace.NMath.Core.NMathFunctions.Sqrt(dielectric);
            double permittivityRatio = 299792458 / permittivity;
            distance = permittivityRatio * timeVal;
            return distance;
            }

            /// <summary>
            /// Overload that uses the same fixed 1.000649 dielectric as the time-to-distance
            /// overload above. Change both constants together, or the two conversions stop being
            /// inverses of each other.
            /// </summary>
            public   static double ConvertDistanceToTimeMKS(double distanceVal)
            {
                    // Equivalent to ConvertDistanceToTimeMKS(distanceVal, 1.000649).
                    double dielectric = 1.000649;
                double timeVal = 0;
            double permittivity = CenterSpace.NMath.Core.NMathFunctions.Sqrt(dielectric);
                timeVal = (permittivity * distanceVal) / 299792458;
               
                return timeVal;
            }

            /// <summary>
            /// Widens a float to double and rounds off the binary noise the widening exposes.
            /// Rounding keeps the leading-zero count plus 3 decimal places, capped at 15. Example:
            /// 0.00123f scales by 10 three times until it reaches at least 1, so it is rounded to 6
            /// places and gives 0.00123. A value of 12.5f needs no scaling and is rounded to 3
            /// places.
            /// </summary>
            public  static double FloatToDoubleRound(float fvalue)
            {
                // val is the exact double of the float, and it is the value that gets rounded and
                // returned. sVal is a scratch float used only to count digits. NaN fails the check
                // below and is returned unchanged.
                double val = fvalue;
                float sVal = fvalue;
                // we want a trunacate at 8 or below after the value is reduced 
                // to 0 e.g 1.23456e-16 needs to be trunacated to add only e give 1.23e-16
                // 1.23456700 we want to trunacate 00 so need 2 digits allowed 

                int integerCounter = 0;
                // Zero and subnormal-free tiny values skip the loop. Without this check a zero
                // input would never reach the ceiling and the loop would never end.
                if (Math.Abs(sVal) >= float.Epsilon)
                {
                    float Ceiling = 1f;
                    // Each pass multiplies by 10 in float, so the count is the number of zeros
                    // after the point plus one. Example: 0.05f takes 2 passes, which gives 2 + 3 =
                    // 5 places, and returns 0.05.
                    while (Math.Abs(sVal) < Ceiling)
                    {
                        sVal = sVal * 10;
                        integerCounter++;
                    }
                    integerCounter = integerCounter + 3; // add 3 digits for the above assumption
                    // Math.Round(double, int) throws for more than 15 digits, so the cap is
                    // required. Very small inputs such as 1e-20 are therefore rounded to 15 places
                    // and come back as 0.
                    if (integerCounter > 15)
                        integerCounter = 15;
                    // Rounding the double rather than the float removes the widening noise.
                    // Example: 0.1f widens to about 0.10000000149, takes 1 pass, and rounds at 4
                    // places to 0.1.
                    val = Math.Round(val, integerCounter);
                }
                return val;
            }
    #endregion

        #region Entry helpers
        /// <summary>
        /// Pulse timing: the step that delays and widths are set in, and the smallest widths and
        /// burst period a pulse setup takes (seconds).
        /// </summary>
        public const double StepSize = 2.5e-9;
        /// <summary>
        /// Both minimum widths equal one step, and the minimum burst period is two steps, 5e-9 s,
        /// so changing StepSize changes all three.
        /// </summary>
        public const double MinWidth = StepSize;
        public const double MinBurstWidth = StepSize;
        public const double MinBurstPeriod = 2 * StepSize;

        /// <summary>
        /// A frequency in hertz shown in its largest prefix, rounded to the places that keep 1 Hz
        /// (GetCorrectFreqDecimals). Example: 2.5e9 gives 2.5 with prefix Giga.
        /// </summary>
        public static decimal ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(decimal value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix prefix)
        {
            // type is passed through as given, so a non-frequency type is scaled by its own helper
            // but still rounded by the frequency table, which gives 0 places for every prefix
            // except kilo, Mega and Giga. Math.Round on decimal sends ties to even: 2.4123465 at 6
            // places stays 2.412346.
            decimal val = ConvertToCurrentUnit(value, type, out prefix);
            return Math.Round(val, GetCorrectFreqDecimals(prefix));
        }

        /// <summary>
        /// As above, with the value first held within min to max (hertz).
        /// </summary>
        public static decimal ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(decimal value, MTTerminator.TerminatorType type, ref MTTerminator.TerminatorPrefix prefix, double min, double max)
        {
            // Clamp runs before scaling, so a value outside min to max is replaced by min or max:
            // 7e9 with max 6e9 is scaled as 6e9. The incoming value of the ref prefix is ignored,
            // because it is passed on as an out argument and overwritten.
            return ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(Clamp(value, min, max), type, out prefix);
        }

        /// <summary>
        /// A time in seconds shown in its largest prefix, rounded to the time unit's places
        /// (GetMaxDecimalPerTerminatorType). Example: 2.5e-6 gives 2.5 with prefix micro.
        /// </summary>
        public static decimal ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces(decimal value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix prefix)
        {
            // Four places of the chosen prefix are kept: 1.23456e-9 becomes 1.2346 with nano. Ties
            // round to even, as in the frequency version.
            decimal val = ConvertToCurrentUnit(value, type, out prefix);
            return Math.Round(val, GetMaxDecimalPerTerminatorType(type));
        }

        /// <summary>
        /// A pulse time in seconds shown in its largest prefix; the time unit's places keep the
        /// pulse step (2.5 ns is 0.0025 us).
        /// </summary>
        public static decimal ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(decimal value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix prefix)
        {
            // Forwards unchanged, so pulse times round exactly like any other TimeUnit value.
            return ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces(value, type, out prefix);
        }

        /// <summary>
        /// As above, with the value first held within min to max (seconds).
        /// </summary>
        public static decimal ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(decimal value, MTTerminator.TerminatorType type, out MTTerminator.TerminatorPrefix prefix, double min, double max)
        {
            // Clamps to min..max in seconds before forwarding; Clamp sets how the bounds are
            // compared.
            return ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Clamp(value, min, max), type, out prefix);
        }

        /// <summary>
        /// The value set on the nearest whole number of steps. Example: 7e-9 with a 2.5e-9 step
        /// gives 7.5e-9.
        /// </summary>
        public static double GetAppropriateValEnsuringStepSize(decimal value, double stepSize)
        {
            // Math.Round on decimal sends a tie to the even step count: 6.25e-9 is 2.5 steps, so
            // it becomes 2 steps, 5e-9, not 7.5e-9. A stepSize of 0 makes the decimal division
            // throw DivideByZeroException, and Convert.ToDecimal throws OverflowException for NaN
            // or infinity.
            decimal step = Convert.ToDecimal(stepSize);
            return Convert.ToDouble(Math.Round(value / step) * step);
        }

        /// <summary>
        /// The value rounded to the given number of decimal places.
        /// </summary>
        public static float RoundFloatToDigit(float value, int digits)
        {
            // The float is widened to double, rounded and narrowed back. The result is therefore
            // the nearest float to the rounded value and may print with extra digits. Digits
            // outside 0 to 15 make Math.Round throw.
            return (float)Math.Round((double)value, digits);
        }

        /// <summary>
        /// True for the limit test types that are polygons (a limit area rather than a line).
        /// </summary>
        public static bool IsPolygonLimitTestType(MTEnum.LimitTestType type)
        {
            // Any other LimitTestType returns false.
            return type == MTEnum.LimitTestType.Polygon || type == MTEnum.LimitTestType.SlopePolygon ||
                type == MTEnum.LimitTestType.PolygonHotspot || type == MTEnum.LimitTestType.SlopePolygonHotspot;
        }

        /// <summary>
        /// A loss per second of travel as a loss per metre in a medium of the given dielectric
        /// (the inverse of the speed in ConvertTimeToDistanceMKS), and back.
        /// </summary>
        public static double ConvertLossTimeToDistanceMKS(double lossPerSecond, double dielectric)
        {
            // Divides by the metres covered in one second at that dielectric. Example: 3 per
            // second at dielectric 1 gives 3 / 299792458, about 1.0e-8 per metre. A dielectric of
            // 0 makes the divisor infinite and the result 0.
            return lossPerSecond / ConvertTimeToDistanceMKS(1.0, dielectric);
        }

        public static double ConvertLossDistanceToTimeMKS(double lossPerMetre, double dielectric)
        {
            // Multiplying by the same speed undoes the division above: about 1.0e-8 per metre at
            // dielectric 1 gives back about 3 per second.
            return lossPerMetre * ConvertTimeToDistanceMKS(1.0, dielectric);
        }

        /// <summary>
        /// The bounds are compared after they are converted to decimal, and that conversion throws
        /// OverflowException for NaN, infinity or magnitudes above about 7.9e28. The lower bound is
        /// tested first. If min is above max, every value below min returns min and every other
        /// value returns max.
        /// </summary>
        private static decimal Clamp(decimal value, double min, double max)
        {
            if (value < Convert.ToDecimal(min)) return Convert.ToDecimal(min);
            if (value > Convert.ToDecimal(max)) return Convert.ToDecimal(max);
            return value;
        }
        #endregion
    }
}
