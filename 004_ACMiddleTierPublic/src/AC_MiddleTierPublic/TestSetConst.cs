/*
 * Fixed test set data: band identifiers for two families of test sets, default RF and LO power and
 * multiplier values, and for each WR band a start value, a stop value and RF and LO divisors.
 * Every member is an enum or a const, so nothing here changes at run time. The per-band constants
 * match the TestSetBand members WR1pt5 to WR15 by name.
 */
namespace AC_MiddleTierPublic
{
    public class TestSetConst
    {
        /// <summary>
        /// Numbering restarts at 0 with WR1pt5, so WR1pt5 to WR15 take the values 0 to 10 and
        /// Band170GHz is 14. InitialBand = 7 has the same value as WR10Ext, so the two compare
        /// equal and cannot both be case labels in one switch.
        /// </summary>
        public enum TestSetBand { InitialBand = 7, WR1pt5 = 0, WR2pt2, WR3 ,WR5, WR6, WR8, WR10, WR10Ext, WR12, WR12Ext, WR15,
            /// <summary>
            /// Every name after Band170GHz is an alias sharing an earlier value; for example,
            /// TS_10_GHz, BANDID_WR10 and WR10 are all 6. Enum.ToString on such a value may return
            /// any of its names.
            /// </summary>
            BbReceiverOnly, BB, Band110GHz, Band170GHz, TS_10E_GHz = WR10Ext, WR10_Ext = WR10Ext, TS_10_GHz = WR10, TS_12E_GHz = WR12Ext, TS_12_GHz = WR12, TS_15_GHz = WR15, TS_3_GHz = WR3, TS_5_GHz = WR5, TS_6_GHz = WR6, TS_8_GHz = WR8, WR01pt5 = WR1pt5, WR02pt2 = WR2pt2, WR03 = WR3, WR05 = WR5, WR06 = WR6, WR08 = WR8, WR12_Ext = WR12Ext, BANDID_WR10 = WR10, BANDID_WR10E = WR10Ext, BANDID_WR12 = WR12, BANDID_WR12E = WR12Ext, BANDID_WR15 = WR15, BANDID_WR3 = WR3, BANDID_WR5 = WR5, BANDID_WR6 = WR6, BANDID_WR8 = WR8, WR10E = WR10Ext, WR12E = WR12Ext, WR1p5 = WR1pt5, WR2p2 = WR2pt2 };
        /// <summary>
        /// The VDI test set bands. VDI_BAND1_RADIOWAVE to VDI_WR12 are contiguous: the VDI test set
        /// collection walks that range.
        /// </summary>
        public enum VDITestSetBand { VDI_BAND1_RADIOWAVE, VDI_BAND2, VDI_BAND3, VDI_BAND4, VDI_BAND5, VDI_BAND6, VDI_BAND7, VDI_BAND8, VDI_BAND9, VDI_WR15, VDI_WR12,
            /// <summary>
            /// Counting from VDI_BAND1_RADIOWAVE = 0, this BB is 22 and VDITestSetBandUndefine is
            /// 46. This BB therefore differs from TestSetBand.BB (12), and casting between the two
            /// enums by number does not match names.
            /// </summary>
            BAND_WR10_VDI, BAND_WR12_VDI, BAND_WR15_VDI, BAND_WR1_0_VDI, BAND_WR1_5_VDI, BAND_WR2_2_VDI, BAND_WR3_4_VDI, BAND_WR4_3_VDI, BAND_WR5_1_VDI, BAND_WR6_5_VDI, BAND_WR8_VDI, BB, Band220_325GHz, TS_stmw_c1, TS_stmw_c10, TS_stmw_c12, TS_stmw_c15, TS_stmw_c1p5, TS_stmw_c2p2, TS_stmw_c3p4, TS_stmw_c4p3, TS_stmw_c5p1, TS_stmw_c6p5, TS_stmw_c8, VDIA, VDIE1, VDIE2, VDIUWB1, VDIUWB2, VDIUWB3, VDIUWB4, VDIUWB5, VDIUWB6, VDIUWB7, VDIUWB8, VDITestSetBandUndefine };
        /// <summary>
        /// As consts, these values are copied into every assembly that uses them, so a change
        /// reaches that assembly only after it is rebuilt.
        /// </summary>
        public const float RFDefaultPower = 13f;
        public const float LODefaultPower = 17f;
        /// <summary>
        /// Equals the number of TestSetBand members from WR1pt5 to WR15, the ones that have band
        /// constants below.
        /// </summary>
        public const int numOfTestSet = 11;

        public const int defaultRFMult = 1; 
        public const int defaultLOMult = 1;

        public const double WR1pt5_BandStart = 5.0e11;
        public const double WR1pt5_BandStop = 7.5e11;
        public const int WR1pt5_RFDiv = 30;
        public const int WR1pt5_LODiv = 28;


        public const double WR2pt2_BandStart = 3.25e11;
        public const double WR2pt2_BandStop = 5.0e11;
        public const int WR2pt2_RFDiv = 30;
        public const int WR2pt2_LODiv = 28;


        public const double WR3_BandStart = 2.2e11;
        public const double WR3_BandStop = 3.25e11;
        public const int WR3_RFDiv = 18;
        public const int WR3_LODiv = 18;

        public const double WR5_BandStart = 1.4e11;
        public const double WR5_BandStop = 2.2e11;
        public const int WR5_RFDiv = 12;
        public const int WR5_LODiv = 12;

        /// <summary>
        /// Band ranges overlap. WR6 (1.1e11 to 1.7e11) shares 1.4e11 to 1.7e11 with WR5 and 1.1e11
        /// to 1.4e11 with WR8, so one frequency can lie in several bands.
        /// </summary>
        public const double WR6_BandStart = 1.1e11;
        public const double WR6_BandStop = 1.7e11;
        public const int WR6_RFDiv = 12;
        public const int WR6_LODiv = 10;

        public const double WR8_BandStart = 0.9e11;
        public const double WR8_BandStop = 1.4e11;
        public const int WR8_RFDiv = 12;
        public const int WR8_LODiv = 8;

        public const double WR10_BandStart = 0.75e11;
        public const double WR10_BandStop = 1.1e11;
        public const int WR10_RFDiv = 6;
        public const int WR10_LODiv = 8;

        /// <summary>
        /// Uses the same stop value and divisors as WR10 but lowers the start from 0.75e11 to
        /// 0.67e11; WR12Ext likewise widens WR12 to 0.56e11 to 0.94e11.
        /// </summary>
        public const double WR10Ext_BandStart = 0.67e11;
        public const double WR10Ext_BandStop = 1.1e11;
        public const int WR10Ext_RFDiv = 6;
        public const int WR10Ext_LODiv = 8;

        public const double WR12_BandStart = 0.6e11;
        public const double WR12_BandStop = 0.9e11;
        public const int WR12_RFDiv = 6;
        public const int WR12_LODiv = 5;

        public const double WR12Ext_BandStart = 0.56e11;
        public const double WR12Ext_BandStop = 0.94e11;
        public const int WR12Ext_RFDiv = 6;
        public const int WR12Ext_LODiv = 5;

        public const double WR15_BandStart = 0.5e11;
        public const double WR15_BandStop = 0.75e11;
        public const int WR15_RFDiv = 4;
        public const int WR15_LODiv = 5;

        /// <summary>
        /// The VDI WR12 test set band (the WR12 band) and its multipliers for the -24 and -20
        /// modules; its neighbours VDI_WR15 and VDI_BAND9 use the same scheme.
        /// </summary>
        public const double VDIWR12BandStart = WR12_BandStart;
        public const double VDIWR12BandStop = WR12_BandStop;
        /// <summary>
        /// All four divisors are 6, while WR12_LODiv is 5, so the LO divisor here does not follow
        /// WR12's.
        /// </summary>
        public const int VDIWR12RFDivNeg24 = 6;
        public const int VDIWR12LODivNeg24 = 6;
        public const int VDIWR12RFDivNeg20 = 6;
        public const int VDIWR12LODivNeg20 = 6;
    }
}
