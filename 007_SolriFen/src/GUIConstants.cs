/*
 * Shared GUI constants and two static lookup helpers. One helper steps through a table of IFBW
 * values, and the other maps a channel layout to the number of channels it displays. Both helpers
 * keep no state of their own. They read the public static table and count, which any caller can
 * reassign.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen{
    /// <summary>
    /// GUI Constant class, containing differen constant values.
    /// </summary>
public class GUIConstants
    {
        #region Constants
        public const int MaxMenuDigits = 6;
        /// <summary>
        /// Hertz in a gigahertz: the broadband cal dialogs show the breakpoint in GHz.
        /// </summary>
        public const double OneGigaHz = 1e9;
        /// <summary>
        /// The recommendation note under the broadband cal dialogs' breakpoint frequency (the text
        /// their designers give the label).
        /// </summary>
        public const string BroadbandCalBreakPointNote = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
        /// <summary>
        /// Public and non-const, so it can be reassigned at run time. GetNextIFBWValueByCurValue
        /// uses it as an upper bound, taking the smaller of it and the table length.
        /// </summary>
        public static int NUM_IFBW_VALUES = 25;
        /// <summary>
        /// Lowest index stepping can reach, so stepping back from the first entry stays at 1000000.
        /// </summary>
        private const int IFBW_MIN_INDEX = 0;

        /// <summary>
        /// File dialog filter of the multiline TRL cal kit files.
        /// </summary>
        public const string mTRLFilter = "mTRL Cal Kit Files (*.mlcf)|*.mlcf";

        /// <summary>
        /// Names of the measurement applications as menus, tool tips and option descriptions
        /// show them.
        /// </summary>
        public const string IMDView = "IMDView";
        public const string PulseView = "PulseView";
        public const string ModView = "ModView";
        public const string WaveformView = "WaveformView";
        public const string SpectrumAnalysis = "Spectrum Analysis";

        /// <summary>
        /// Tool tip of an item that is available, and the start of the tool tip of one that is
        /// not (the name of what it needs follows).
        /// </summary>
        public const string NoToolTipText = "";
        public const string NotAvailableToolTipText = "Not available with ";

        #endregion

        #region Public Member Variables
        /// <summary>
        /// Ordered from largest to smallest, with 24 entries. Stepping works by index, so a
        /// positive increment gives a smaller value. The array is public and mutable, and the
        /// stepping method reads whatever it holds at call time.
        /// </summary>
        public static Decimal[] mnIFBWValues = { 1000000, 
                                                 500000,
                                                 300000,
                                                 200000,
                                                 100000,
                                                 50000,
                                                 30000,
                                                 20000,
                                                 10000,
                                                 5000,
                                                 3000,
                                                 2000,
                                                 1000,
                                                 500,
                                                 300,
                                                 200,
                                                 100,
                                                 50,
                                                 30,
                                                 20,
                                                 10,
                                                 5,
                                                 3,
                                                 1};
        #endregion

        #region Methods
        /// <summary>
        /// Returns how many channels a layout shows, falling back to 1 for any layout not listed in
        /// the switch. Several layouts share a count: TwoByThree and ThreeByTwo both give 6, and
        /// FourByThreeSpan gives 12.
        /// </summary>
        public static int GetMaxChannelsDisplay(AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum val)
        {
            int numMax = 1;
            switch (val)
            {
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.Single: numMax = 1; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.SideBySide:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.StackedChannel: numMax = 2; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.SideBySideByTwo:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.StackedByTwo: numMax = 3; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.ThreeByThree:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.TwoByTwo:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.TwoByTwoSpan:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.TwoHorizontalStackedChannel:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.TwoVerticalStackedChannel:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.CompareBySix:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.CompareByEight:
                    numMax = 4; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.ThreeByTwo:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.ThreeByTwoSpan: numMax = 6; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.FourByTwo:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.FourByTwoSpan: numMax = 8; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.ThreeByThreeSpan: numMax = 9; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.TwoByThreeSpan:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.TwoByThree: numMax = 6; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.FourByThreeSpan:
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.FourByThree: numMax = 12; break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.FourByFourSpan: numMax = 16; break;
            }
            return numMax;
        }

        /// <summary>
        /// Finds dCurVal by exact Decimal equality in mnIFBWValues, moves nNumofIncr positions
        /// (negative moves toward larger values) and clamps the index. A value not in the table is
        /// returned unchanged, with no rounding to a neighbouring entry.
        /// </summary>
        public static Decimal GetNextIFBWValueByCurValue(Decimal dCurVal,int nNumofIncr)
        {
            int nCurIndex = 0;
            bool bFound = false;
            // The first match wins; nCurIndex counts the entries passed before it.
            foreach (Decimal val in mnIFBWValues)
            {
                if (val == dCurVal)
                {
                    bFound = true;
                    break;
                }
                ++nCurIndex;
            }
            if (bFound)
            {
                // Example: 1000 sits at index 12. An increment of 2 gives index 14, which is 300.
                // An increment of -20 gives -8, which is clamped to 0 and returns 1000000.
                nCurIndex += nNumofIncr;
                // With the count at 25 and the table at 24 entries, the maximum index is 23, so
                // stepping past the end returns 1. Taking the minimum keeps the index inside the
                // array, whichever of the two is smaller.
                int nMaxIndex = Math.Min(NUM_IFBW_VALUES, mnIFBWValues.Length) - 1;
                if (nCurIndex > nMaxIndex)
                    nCurIndex = nMaxIndex;
                else if (nCurIndex < IFBW_MIN_INDEX)
                    nCurIndex = IFBW_MIN_INDEX;
                return mnIFBWValues[nCurIndex];
            }
            else
                return (dCurVal);
        }

        #endregion


    }
}
