/*
 * Keeps the WinForms controls of an LRL/MTRL calibration dialog in step with the calibration model
 * objects, using three nested helper classes. The first turns a chosen calibration port pair and a
 * swap configuration into the four port roles X, Y, Z and W and the thru paths between them, and
 * its property setters rewrite label and button text as values change. The second moves
 * per-calibration (CalA or CalB) MTRL settings both ways between dialog controls and IMTRLSubSet
 * objects, and between the line-definition tables and the chosen line representation. The third
 * sets a few TRL controls that are passed in as arguments and holds no state of its own. The
 * owning dialog must assign the control fields before any setter or update method runs.
 * SwapPortConfig must be set before UpdateIndividualPort and UpdateThruPorts are called, because
 * both read it.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Holds only the nested helper classes and has no members of its own.
    /// </summary>
    class HelperClassForMTRLAndLRL
    {
        #region HelperDialogForLRLandMTRL
        /// <summary>
        /// Stores the dialog's port-role labels, its thru-info buttons and the current role
        /// assignments. Most property setters write into a label or button, so those fields must be
        /// assigned before the first set, or the setter throws NullReferenceException.
        /// </summary>
        internal class LRLAndMTRLCollectionObjects
        {
            //Label buttons that need to be renamed using 1234 values
            internal Button thruYZInfo;
            /// <summary>
            /// These buttons are written only by the YW, XW and XZ setters, with YZ being the
            /// fourth. No button exists for the XY or ZW paths.
            /// </summary>
            internal Button thruYWInfo;
            internal Button thruXWInfo;
            internal Button thruXZInfo;

            // Port number assigment for Label buttons
            internal PortNumberEnum xPort = PortNumberEnum.One;
            /// <summary>
            /// Together with xPort, these starting values match the Port13/Straight row of
            /// UpdateIndividualPort. Field initializers bypass the setters, so no label text comes
            /// from them until a property is set.
            /// </summary>
            internal PortNumberEnum yPort = PortNumberEnum.Three;
            internal PortNumberEnum zPort = PortNumberEnum.Two;
            internal PortNumberEnum wPort = PortNumberEnum.Four;
            /// <summary>
            /// These are only starting pairings. UpdateThruPorts overwrites all six, and the
            /// buttons show nothing derived from these values until a setter runs.
            /// </summary>
            internal TransmissionPort xzPort = TransmissionPort.Port12;
            internal TransmissionPort xWPort = TransmissionPort.Port13;
            internal TransmissionPort yZPort = TransmissionPort.Port24;
            internal TransmissionPort yWPort = TransmissionPort.Port34;
            internal TransmissionPort xyPort = TransmissionPort.Port14;
            internal TransmissionPort zwPort = TransmissionPort.Port23;

            //Set Port number Labels depending of CalPort and swap Port configuration
            internal Label portXLabel;
            /// <summary>
            /// The XPort, YPort, WPort and ZPort setters rewrite these labels, so each one must be
            /// non-null before UpdateIndividualPort runs.
            /// </summary>
            internal Label portYLabel;
            internal Label portWLabel;
            internal Label portZLabel;

            //Swap Cal Port configuration
            LRXmTRLSwapCalPorts swapPortConfig = LRXmTRLSwapCalPorts.Straight;

            /// <summary>
            /// Setting this property only stores the value. The labels and buttons keep their old
            /// text until UpdateIndividualPort and UpdateThruPorts are run again.
            /// </summary>
            internal LRXmTRLSwapCalPorts SwapPortConfig
            {
                get {return swapPortConfig;}
                set { swapPortConfig = value; }
            }

            /// <summary>
            /// Only swapCal is used here. The stored configuration is whatever
            /// HelperClass.SetSwapPortConfig leaves in the field through the ref argument.
            /// </summary>
            internal void SetSwappedConfig(LRXmTRLSwapCalPorts swapCal, IRFCalibrator MTCalibrator, bool isLRX)
            {

                HelperClass.SetSwapPortConfig( swapCal, ref swapPortConfig);
            }

            /// <summary>
            /// Each of the four port-number setters stores the value and then replaces its label
            /// text with HelperClass's string for that port number.
            /// </summary>
            internal PortNumberEnum XPort
            {
                get { return xPort; }
                set { xPort = value;  portXLabel.Text = GetAppropriatePortString(value);}
            }

            internal PortNumberEnum YPort
            {
                get { return yPort; }
                set { yPort = value; portYLabel.Text = GetAppropriatePortString(value); }
            }

            internal PortNumberEnum WPort
            {
                get { return wPort; }
                set { wPort = value; portWLabel.Text = GetAppropriatePortString(value); }
            }

            internal PortNumberEnum ZPort
            {
                get { return zPort; }
                set { zPort = value; portZLabel.Text = GetAppropriatePortString(value); }
            }

            /// <summary>
            /// Each thru setter stores the pairing and then refreshes the matching info button
            /// through GetAppropriateThruInfoString.
            /// </summary>
            internal TransmissionPort YZPort
            {
                get { return yZPort; }
                set { yZPort = value; thruYZInfo.Text = GetAppropriateThruInfoString(value); }
            }

            internal TransmissionPort YWPort
            {
                get { return yWPort; }
                set { yWPort = value; thruYWInfo.Text = GetAppropriateThruInfoString(value); }
            }

            internal TransmissionPort XZPort
            {
                get { return xzPort; }
                set { xzPort = value; thruXZInfo.Text = GetAppropriateThruInfoString(value); }
            }

            /// <summary>
            /// XYPort and ZWPort have no button, so their setters only store the value.
            /// </summary>
            internal TransmissionPort XYPort
            {
                get { return xyPort; }
                set { xyPort = value; }
            }

            internal TransmissionPort ZWPort
            {
                get { return zwPort; }
                set { zwPort = value; }
            }

            internal TransmissionPort XWPort
            {
                get { return xWPort; }
                set { xWPort = value; thruXWInfo.Text = GetAppropriateThruInfoString(value); }
            }

            /// <summary>
            /// These are instance wrappers over HelperClass, so the setters can format text without
            /// naming the static class.
            /// </summary>
            internal string GetAppropriateThruInfoString(TransmissionPort  t)
            {
                return HelperClass.GetAppropriateThruInfoString(t);
            }

            internal string GetAppropriatePortString(PortNumberEnum p)
            {
                return HelperClass.GetAppropriatePortString(p);
            }

            //Validate thruXWChecked.. directions
            internal bool ValidateThrus(bool isthruXWChecked, bool isthruXZChecked,
                                   bool isthruYWChecked, bool isthruYZChecked)
            {
                // Returns true when at least one thru direction is checked, and false only when
                // all four are unchecked.
                if (isthruXWChecked || isthruXZChecked || isthruYWChecked || isthruYZChecked)
                {
                    return true;
                }
                return false;
            }

            //Stablish default values for port numbers per cal port
            internal void UpdateIndividualPort(TransmissionPort p)
            {
                // X and Y receive the two ports of the calibration pair, and Z and W receive the
                // remaining two, lower number first in Straight. SwapPortsA swaps X with Y,
                // AllPortsA swaps Z with W, and AllPortsB does both. Port12 and Port34 ignore the
                // swap setting. A port value or swap value not listed here leaves all four roles
                // unchanged. Every assignment goes through a setter, so all four labels are
                // rewritten.
                switch (p)
                {
                    // This case is fixed regardless of swapPortConfig: X=1, Y=2, Z=3, W=4.
                    case TransmissionPort.Port12:
                        XPort = PortNumberEnum.One;
                        YPort = PortNumberEnum.Two;
                        ZPort = PortNumberEnum.Three;
                        WPort = PortNumberEnum.Four;
                        break;
                    case TransmissionPort.Port13:
                        // Worked example for Port13: Straight gives X=1, Y=3, Z=2 and W=4. The
                        // other three rows are that row with X/Y swapped, Z/W swapped, or both
                        // swapped.
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XPort = PortNumberEnum.One;
                                YPort = PortNumberEnum.Three;
                                ZPort = PortNumberEnum.Two;
                                WPort = PortNumberEnum.Four;
                                break;
                            // X and Y trade places compared with Straight, while Z and W stay the
                            // same.
                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XPort = PortNumberEnum.Three;
                                YPort = PortNumberEnum.One;
                                ZPort = PortNumberEnum.Two;
                                WPort = PortNumberEnum.Four;
                                break;
                            // Z and W trade places compared with Straight, while X and Y stay the
                            // same.
                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XPort = PortNumberEnum.One;
                                YPort = PortNumberEnum.Three;
                                ZPort = PortNumberEnum.Four;
                                WPort = PortNumberEnum.Two;
                                break;
                            // Both pairs are swapped, so the row combines SwapPortsA and
                            // AllPortsA.
                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XPort = PortNumberEnum.Three;
                                YPort = PortNumberEnum.One;
                                ZPort = PortNumberEnum.Four;
                                WPort = PortNumberEnum.Two;
                                break;
                        }
                        break;
                    case TransmissionPort.Port14:
                        // For Port14 the same four-row pattern applies to the pair 1/4, with the
                        // leftover ports 2/3 placed in Z and W.
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XPort = PortNumberEnum.One;
                                YPort = PortNumberEnum.Four;
                                ZPort = PortNumberEnum.Two;
                                WPort = PortNumberEnum.Three;
                                break;
                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XPort = PortNumberEnum.Four;
                                YPort = PortNumberEnum.One;
                                ZPort = PortNumberEnum.Two;
                                WPort = PortNumberEnum.Three;
                                break;
                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XPort = PortNumberEnum.One;
                                YPort = PortNumberEnum.Four;
                                ZPort = PortNumberEnum.Three;
                                WPort = PortNumberEnum.Two;
                                break;
                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XPort = PortNumberEnum.Four;
                                YPort = PortNumberEnum.One;
                                ZPort = PortNumberEnum.Three;
                                WPort = PortNumberEnum.Two;
                                break;
                        }
                        break;
                    case TransmissionPort.Port23:
                        // For Port23 the pair 2/3 goes to X and Y, and the leftover ports 1/4 go
                        // to Z and W.
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XPort = PortNumberEnum.Two;
                                YPort = PortNumberEnum.Three;
                                ZPort = PortNumberEnum.One;
                                WPort = PortNumberEnum.Four;
                                break;
                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XPort = PortNumberEnum.Three;
                                YPort = PortNumberEnum.Two;
                                ZPort = PortNumberEnum.One;
                                WPort = PortNumberEnum.Four;
                                break;
                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XPort = PortNumberEnum.Two;
                                YPort = PortNumberEnum.Three;
                                ZPort = PortNumberEnum.Four;
                                WPort = PortNumberEnum.One;
                                break;
                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XPort = PortNumberEnum.Three;
                                YPort = PortNumberEnum.Two;
                                ZPort = PortNumberEnum.Four;
                                WPort = PortNumberEnum.One;
                                break;
                        }
                        break;
                    case TransmissionPort.Port24:
                        // For Port24 the pair 2/4 goes to X and Y, and the leftover ports 1/3 go
                        // to Z and W.
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XPort = PortNumberEnum.Two;
                                YPort = PortNumberEnum.Four;
                                ZPort = PortNumberEnum.One;
                                WPort = PortNumberEnum.Three;
                                break;
                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XPort = PortNumberEnum.Four;
                                YPort = PortNumberEnum.Two;
                                ZPort = PortNumberEnum.One;
                                WPort = PortNumberEnum.Three;
                                break;
                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XPort = PortNumberEnum.Two;
                                YPort = PortNumberEnum.Four;
                                ZPort = PortNumberEnum.Three;
                                WPort = PortNumberEnum.One;
                                break;
                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XPort = PortNumberEnum.Four;
                                YPort = PortNumberEnum.Two;
                                ZPort = PortNumberEnum.Three;
                                WPort = PortNumberEnum.One;
                                break;
                        }
                        break;
                    // This case is fixed regardless of swapPortConfig: X=3, Y=4, Z=1, W=2.
                    case TransmissionPort.Port34:
                        XPort = PortNumberEnum.Three;
                        YPort = PortNumberEnum.Four;
                        ZPort = PortNumberEnum.One;
                        WPort = PortNumberEnum.Two;
                        break;
                }
            }

            //Update Thru Ports for transmission paths
            internal void UpdateThruPorts(TransmissionPort p)
            {

                // For every case listed, each thru path is the port pair that UpdateIndividualPort
                // gives the two named roles for the same inputs. For example, Port13/SwapPortsA
                // gives X=3, Y=1, Z=2 and W=4, so XW is Port34, XZ is Port23, YW is Port14 and YZ
                // is Port12. XY is always the calibration pair and ZW its complement, whatever the
                // swap setting. Unlisted inputs change nothing.
                switch (p)
                {
                    // With X=1, Y=2, Z=3 and W=4, XW pairs 1 and 4, XZ pairs 1 and 3, and so on.
                    // XY is Port12 and ZW is Port34.
                    case TransmissionPort.Port12:
                        XWPort = TransmissionPort.Port14;
                        XZPort = TransmissionPort.Port13;
                        YWPort = TransmissionPort.Port24;
                        YZPort = TransmissionPort.Port23;
                        XYPort = TransmissionPort.Port12;
                        ZWPort = TransmissionPort.Port34;
                        break;
                    case TransmissionPort.Port13:
                        // Inside each swap row, XY and ZW stay fixed at Port13 and Port24. Only
                        // the four cross paths move with the swap.
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XWPort = TransmissionPort.Port14;
                                XZPort = TransmissionPort.Port12;
                                YWPort = TransmissionPort.Port34;
                                YZPort = TransmissionPort.Port23;
                                XYPort = TransmissionPort.Port13;
                                ZWPort = TransmissionPort.Port24;
                                break;

                            // The X/Y swap exchanges the XW path with YW and the XZ path with YZ,
                            // compared with Straight.
                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XWPort = TransmissionPort.Port34;
                                XZPort = TransmissionPort.Port23;
                                YWPort = TransmissionPort.Port14;
                                YZPort = TransmissionPort.Port12;
                                XYPort = TransmissionPort.Port13;
                                ZWPort = TransmissionPort.Port24;
                                break;

                            // The Z/W swap exchanges the XW path with XZ and the YW path with YZ,
                            // compared with Straight.
                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XWPort = TransmissionPort.Port12;
                                XZPort = TransmissionPort.Port14;
                                YWPort = TransmissionPort.Port23;
                                YZPort = TransmissionPort.Port34;
                                XYPort = TransmissionPort.Port13;
                                ZWPort = TransmissionPort.Port24;
                                break;
                            // Swapping both pairs swaps every cross path, so XW here takes the YZ
                            // path from Straight.
                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XWPort = TransmissionPort.Port23;
                                XZPort = TransmissionPort.Port34;
                                YWPort = TransmissionPort.Port12;
                                YZPort = TransmissionPort.Port14;
                                XYPort = TransmissionPort.Port13;
                                ZWPort = TransmissionPort.Port24;
                                break;
                        }
                        break;
                    case TransmissionPort.Port14:
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XWPort = TransmissionPort.Port13;
                                XZPort = TransmissionPort.Port12;
                                YWPort = TransmissionPort.Port34;
                                YZPort = TransmissionPort.Port24;
                                XYPort = TransmissionPort.Port14;
                                ZWPort = TransmissionPort.Port23;
                                break;

                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XWPort = TransmissionPort.Port34;
                                XZPort = TransmissionPort.Port24;
                                YWPort = TransmissionPort.Port13;
                                YZPort = TransmissionPort.Port12;
                                XYPort = TransmissionPort.Port14;
                                ZWPort = TransmissionPort.Port23;
                                break;

                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XWPort = TransmissionPort.Port12;
                                XZPort = TransmissionPort.Port13;
                                YWPort = TransmissionPort.Port24;
                                YZPort = TransmissionPort.Port34;
                                XYPort = TransmissionPort.Port14;
                                ZWPort = TransmissionPort.Port23;
                                break;

                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XWPort = TransmissionPort.Port24;
                                XZPort = TransmissionPort.Port34;
                                YWPort = TransmissionPort.Port12;
                                YZPort = TransmissionPort.Port13;
                                XYPort = TransmissionPort.Port14;
                                ZWPort = TransmissionPort.Port23;
                                break;
                        }
                        break;
                    case TransmissionPort.Port23:
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XWPort = TransmissionPort.Port24;
                                XZPort = TransmissionPort.Port12;
                                YWPort = TransmissionPort.Port34;
                                YZPort = TransmissionPort.Port13;
                                XYPort = TransmissionPort.Port23;
                                ZWPort = TransmissionPort.Port14;
                                break;

                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XWPort = TransmissionPort.Port34;
                                XZPort = TransmissionPort.Port13;
                                YWPort = TransmissionPort.Port24;
                                YZPort = TransmissionPort.Port12;
                                XYPort = TransmissionPort.Port23;
                                ZWPort = TransmissionPort.Port14;
                                break;

                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XWPort = TransmissionPort.Port12;
                                XZPort = TransmissionPort.Port24;
                                YWPort = TransmissionPort.Port13;
                                YZPort = TransmissionPort.Port34;
                                XYPort = TransmissionPort.Port23;
                                ZWPort = TransmissionPort.Port14;
                                break;

                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XWPort = TransmissionPort.Port13;
                                XZPort = TransmissionPort.Port34;
                                YWPort = TransmissionPort.Port12;
                                YZPort = TransmissionPort.Port24;
                                XYPort = TransmissionPort.Port23;
                                ZWPort = TransmissionPort.Port14;
                                break;
                        }
                        break;
                    case TransmissionPort.Port24:
                        switch (swapPortConfig)
                        {
                            case LRXmTRLSwapCalPorts.Straight:
                                XWPort = TransmissionPort.Port23;
                                XZPort = TransmissionPort.Port12;
                                YWPort = TransmissionPort.Port34;
                                YZPort = TransmissionPort.Port14;
                                XYPort = TransmissionPort.Port24;
                                ZWPort = TransmissionPort.Port13;
                                break;

                            case LRXmTRLSwapCalPorts.SwapPortsA:
                                XWPort = TransmissionPort.Port34;
                                XZPort = TransmissionPort.Port14;
                                YWPort = TransmissionPort.Port23;
                                YZPort = TransmissionPort.Port12;
                                XYPort = TransmissionPort.Port24;
                                ZWPort = TransmissionPort.Port13;
                                break;

                            case LRXmTRLSwapCalPorts.AllPortsA:
                                XWPort = TransmissionPort.Port12;
                                XZPort = TransmissionPort.Port23;
                                YWPort = TransmissionPort.Port14;
                                YZPort = TransmissionPort.Port34;
                                XYPort = TransmissionPort.Port24;
                                ZWPort = TransmissionPort.Port13;
                                break;

                            case LRXmTRLSwapCalPorts.AllPortsB:
                                XWPort = TransmissionPort.Port14;
                                XZPort = TransmissionPort.Port34;
                                YWPort = TransmissionPort.Port12;
                                YZPort = TransmissionPort.Port23;
                                XYPort = TransmissionPort.Port24;
                                ZWPort = TransmissionPort.Port13;
                                break;
                        }
                        break;
                    // Port34 ignores swapPortConfig and mirrors the fixed Port34 row of
                    // UpdateIndividualPort: X=3, Y=4, Z=1, W=2.
                    case TransmissionPort.Port34:
                        XWPort = TransmissionPort.Port23;
                        XZPort = TransmissionPort.Port13;
                        YWPort = TransmissionPort.Port24;
                        YZPort = TransmissionPort.Port14;
                        XYPort = TransmissionPort.Port34;
                        ZWPort = TransmissionPort.Port12;
                        break;
                }
            }
        }

        #endregion HelperDialogForLRLAndMTRL
        /// <summary>
        /// Can be reused by LRL or MTRL because their UIs are so similar
        /// </summary>
        internal class TwoPortAndFourPortMTRLCommonFunctions
        {
            /// <summary>
            /// SHORTLIKE and OPENLIKE are the combo-box items selected when the model is shown. The
            /// reverse mapping reads SelectedIndex, so "Short-Like" must be item 0 for a round trip
            /// to keep its value. EFFLENCOL names the grid column that validation reads.
            /// </summary>
            public const string SHORTLIKE = "Short-Like";
            public const string OPENLIKE = "Open-Like";
            public const string EFFLENCOL = "effectiveLengthCol";

            /// <summary>
            /// The owning dialog assigns these control references, and every method below uses them
            /// directly without null checks.
            /// </summary>
            internal RadioButton delayARadioButton, delayBRadioButton;
            internal RadioButton lengthARadioButton;
            internal RadioButton lengthBRadioButton;
            internal RadioButton phyLengthARadioButton , phyLengthBRadioButton;
            internal NumericUpDown refImpedancePE;
            internal NumericUpDown dielectricPE;
            internal NumericUpDown shortOffsetLengthCalAPE;
            internal NumericUpDown shortOffsetLengthCalBPE;
            internal RadioButton refPlaneLocEndCalA;
            internal RadioButton refPlaneLocEndCalB;
            internal NumericUpDown openOffsetLengthCalAPE;
            internal NumericUpDown openOffsetLengthCalBPE;
            internal ComboBox reflectionTypeDropBoxCalA;
            internal ComboBox reflectionTypeDropBoxCalB;
            internal CheckBox useMatchCalA;
            internal CheckBox useMatchCalB;
            internal CheckBox optLenSuperWeightChkBoxCalA;
            internal CheckBox optLenSuperWeightChkBoxCalB;
            internal TextBox kitNameATextBox;
            internal TextBox kitNameBTextBox;
            internal RadioButton refPlaneLocMiddleCalA;
            internal RadioButton refPlaneLocMiddleCalB;
            internal Button matchInfoBtnCalA;
            internal Button matchInfoBtnCalB;
            /// <summary>
            /// The port radio buttons are declared in the pairs that are checked together: each
            /// CalA choice is shown with the CalB button for the complementary pair.
            /// </summary>
            internal RadioButton oneThreeCalA, twoFourCalB;
            internal RadioButton oneFourCalA, twoThreeCalB;
            internal RadioButton twoThreeCalA, oneFourCalB;
            internal RadioButton twoFourCalA, oneThreeCalB;
            internal CheckBox enforcedPassivityCalA, enforcedPassivityCalB;
            /// <summary>
            /// These are the two line-definition tables, one per calibration.
            /// GetMtrlLineDefTableControlByCalNum selects between them.
            /// </summary>
            internal MTRLLineDefTableControl mtrlLineDefTableControlCalA;
            internal MTRLLineDefTableControl mtrlLineDefTableControlCalB;


            /// <summary>
            /// Gathers the displayed effective-length text of the active rows in both tables and
            /// passes both lists to the model's own validator. The result is whatever
            /// ValidateMTRLLineLength returns.
            /// </summary>
            internal bool ValidateEntriesForMTRLTable(IMTRLCal MTRLParams)
            {
                List<String> calAEffLenList = new List<String>();
                List<String> calBEffLenList = new List<String>();

                // The line count comes back as a string, and int.Parse throws FormatException if
                // it is not an integer.
                int calANumLines = int.Parse(mtrlLineDefTableControlCalA.GetNumberLinesForTRLCal());
                int calBNumLines = int.Parse(mtrlLineDefTableControlCalB.GetNumberLinesForTRLCal());

                // Only the first calANumLines rows are read, so any hidden rows beyond the count
                // are not part of validation.
                for (int i = 0; i < calANumLines; i++)
                {
                    calAEffLenList.Add(mtrlLineDefTableControlCalA.GetGridView().Rows[i].
                                        Cells[EFFLENCOL].FormattedValue.ToString());
                }

                for (int i = 0; i < calBNumLines; i++)
                {
                    calBEffLenList.Add(mtrlLineDefTableControlCalB.GetGridView().Rows[i].
                                        Cells[EFFLENCOL].FormattedValue.ToString());
                }

                // The CalA list and the CalB list are passed in that order.
                return MTRLParams.ValidateMTRLLineLength(calAEffLenList, calBEffLenList ); 
            }

            /// <summary>
            /// Lets the user edit match data on a copy of the model, so cancelling leaves
            /// matchInfoCal untouched. Device A is fixed here, and calPort preselects the port
            /// shown in the dialog.
            /// </summary>
            internal void ShowMatchInfoDlgForMTRL(IMTRLMatchModel matchInfoCal, TransmissionPort calPort, CalNum calNum)
            {
                IMTRLMatchModel tempMatch;
                // ElectricalLineDelta is assigned to the copy explicitly after cloning, so the
                // dialog always starts from the source's current delta.
                matchInfoCal.CreateMemberwiseClone(out tempMatch);
                tempMatch.ElectricalLineDelta = matchInfoCal.ElectricalLineDelta;

                // The match dialog is opened for the MTRL method with the thread-match type, using
                // the copy's matches and delta.
                UserDefineMatchDlg userDefineMatch = new UserDefineMatchDlg(tempMatch.Matches, false, 
                                                        CalMethod.MTRL, LRXMatchType.ThreadMatch, tempMatch.ElectricalLineDelta);

                userDefineMatch.SetDeviceNumAndCalNum(LRXDevicesNum.DevA, calNum);
                userDefineMatch.SelectedPort = calPort;
                DialogResult userClicked = userDefineMatch.ShowDialog();

                // Only on OK are Matches and ElectricalLineDelta written back to the caller's
                // model. Any other result discards the edits.
                if (userClicked == DialogResult.OK)
                {
                    matchInfoCal.Matches = userDefineMatch.Matches;
                    matchInfoCal.ElectricalLineDelta = userDefineMatch.ElectricalLineDelta;
                }
            }

            /// <summary>
            /// Checks the radio button for linRep on the given calibration, where any calNum other
            /// than CalA is treated as CalB. It then converts that table's values to the newly
            /// checked representation. The radio button must be checked first, because the
            /// conversion step reads the representation back from the radio buttons.
            /// </summary>
            internal void SetLineRepresentationforCal(LRXLineRepresentation linRep, CalNum calNum,
                Dictionary<CalNum, LRXLineRepresentation> lineRepresentation)
            {
                switch (linRep)
                {
                    case LRXLineRepresentation.Delay:
                        if (calNum == CalNum.CalA)
                            delayARadioButton.Checked = true;
                        else
                            delayBRadioButton.Checked = true;
                        break;

                    case LRXLineRepresentation.Length:
                        if (calNum == CalNum.CalA)
                            lengthARadioButton.Checked = true;
                        else
                            lengthBRadioButton.Checked = true;
                        break;

                    case LRXLineRepresentation.UnNormalizedPhyLength:
                        if (calNum == CalNum.CalA)
                            phyLengthARadioButton.Checked = true;
                        else
                            phyLengthBRadioButton.Checked = true;
                        break;

                    // An unknown representation throws before any radio button or table changes.
                    default:
                        throw new ArgumentException("Invalid LineRepresentation");
                }
                // The conversion runs after the radio state changes, so it sees the representation
                // the user now wants.
                SetLineValuebyRepresentationforCal(calNum, lineRepresentation);
            }

            /// <summary>
            /// Converts one table's line values from the representation recorded in
            /// lineRepresentation to the one currently checked, using the dielectric value, and
            /// then records the new one. For example, if CalA is recorded as Delay and Length is
            /// checked, the table is called with (Length, Delay, dielectric) and the entry becomes
            /// Length. The dictionary must already hold calNum, or the indexer throws
            /// KeyNotFoundException.
            /// </summary>
            internal void SetLineValuebyRepresentationforCal(CalNum calNum,
                Dictionary<CalNum, LRXLineRepresentation> lineRepresentation)
            {
                // When neither Length nor Delay is checked, this yields UnNormalizedPhyLength,
                // which the final branch below handles.
                LRXLineRepresentation lineRep = GetLineRepresentationRadioButtonChecked(calNum);

                // The three branches differ only in the target passed. In each, the old entry is
                // read before it is overwritten, because the table needs the source
                // representation.
                if (lineRep == LRXLineRepresentation.Length)
                {
                    GetMtrlLineDefTableControlByCalNum(calNum).SetLineValuebyRepresentation(LRXLineRepresentation.Length,
                                                                      lineRepresentation[calNum],
                                                                      Convert.ToDouble(dielectricPE.Value));
                    // The record is updated only after the table has converted its values, so the
                    // entry always matches what the table shows.
                    lineRepresentation[calNum] = LRXLineRepresentation.Length;
                }
                else if (lineRep == LRXLineRepresentation.Delay)
                {
                    GetMtrlLineDefTableControlByCalNum(calNum).SetLineValuebyRepresentation(LRXLineRepresentation.Delay, 
                                                                      lineRepresentation[calNum],
                                                                      Convert.ToDouble(dielectricPE.Value));
                    lineRepresentation[calNum] = LRXLineRepresentation.Delay;
                }
                else
                {
                    //LRXLineRepresentation.UnNormalizedPhyLength
                    GetMtrlLineDefTableControlByCalNum(calNum).SetLineValuebyRepresentation(LRXLineRepresentation.UnNormalizedPhyLength,
                                                                   lineRepresentation[calNum],
                                                                   Convert.ToDouble(   dielectricPE.Value) );
                    lineRepresentation[calNum] = LRXLineRepresentation.UnNormalizedPhyLength;
                }
            }

            /// <summary>
            /// Maps CalA and CalB to their tables. This is the single place where a calibration
            /// number picks a table for the conversion and update methods.
            /// </summary>
            internal MTRLLineDefTableControl GetMtrlLineDefTableControlByCalNum(CalNum calNum)
            {
                switch (calNum)
                {
                    case CalNum.CalA:
                        return mtrlLineDefTableControlCalA;

                    case CalNum.CalB:
                        return mtrlLineDefTableControlCalB;

                    // Any other value throws ArgumentException instead of returning null.
                    default:
                        throw new ArgumentException( "Invalid Cal number passed to method GetMtrlLineDefTableControlByCalNum");

                }
            }

            /// <summary>
            /// Copies the non-line settings of one calibration from the controls into mtrlSubSet.
            /// This is the reverse of UpdateNonMTRLTableControlsforCal. Only the match model for
            /// the given calNum is read, and the other one is ignored. Any calNum other than CalA
            /// or CalB throws ArgumentException.
            /// </summary>
            internal void UpdateNonLineRelatedParamsByCal( IMTRLSubSet mtrlSubSet,  CalNum calNum, 
                                                            IMTRLMatchModel matchInfoCalA,  IMTRLMatchModel matchInfoCalB )
            {
                switch (calNum)
                {
                    case CalNum.CalA:
                        // If the end radio button is not checked, the thru-middle reference is
                        // chosen, so the middle radio button itself is never read.
                        if (refPlaneLocEndCalA.Checked)
                            mtrlSubSet.RefPlaneLocation = LRXRefPlaneLocation.LRXPortEndReference;
                        else
                            mtrlSubSet.RefPlaneLocation = LRXRefPlaneLocation.LRXThruMiddleReference;

                        // An offset box is read only while it is visible, so a hidden box leaves
                        // the model's value as it was. Box values are 1000 times the model value,
                        // so 25 in the box stores 0.025.
                        if (shortOffsetLengthCalAPE.Visible)
                            mtrlSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalAPE.Value) / 1000;

                        if (openOffsetLengthCalAPE.Visible)
                            mtrlSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalAPE.Value) /
                                                                                1000;

                        // Index 0 means short-like, and every other index, including -1 for no
                        // selection, means open-like.
                        mtrlSubSet.ReflectComponent.ReflectionTypetoUse = reflectionTypeDropBoxCalA.SelectedIndex == 0 ?
                                                                                   LRXReflectionTypeUse.ShortLike :
                                                                                   LRXReflectionTypeUse.OpenLike;

                        mtrlSubSet.UseMatch = useMatchCalA.Checked;
                        mtrlSubSet.OptimalLength = optLenSuperWeightChkBoxCalA.Checked;
                        // Matches and delta are copied from the match model that
                        // ShowMatchInfoDlgForMTRL may have updated, not from any control.
                        mtrlSubSet.MatchModel.Matches = matchInfoCalA.Matches;
                        mtrlSubSet.MatchModel.ElectricalLineDelta = matchInfoCalA.ElectricalLineDelta;
                        
                        mtrlSubSet.ReflectComponent.EnforcedPassivity = enforcedPassivityCalA.Checked;

                        break;

                    // The CalB branch is the same as CalA but reads the CalB controls and
                    // matchInfoCalB.
                    case CalNum.CalB:
                        if (refPlaneLocEndCalB.Checked)
                            mtrlSubSet.RefPlaneLocation = LRXRefPlaneLocation.LRXPortEndReference;
                        else
                            mtrlSubSet.RefPlaneLocation = LRXRefPlaneLocation.LRXThruMiddleReference;

                        if (shortOffsetLengthCalBPE.Visible)
                            mtrlSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalBPE.Value) / 1000;

                        if (openOffsetLengthCalBPE.Visible)
                            mtrlSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalBPE.Value) /
                                                                                1000;

                        mtrlSubSet.ReflectComponent.ReflectionTypetoUse = reflectionTypeDropBoxCalB.SelectedIndex == 0 ?
                                                                                   LRXReflectionTypeUse.ShortLike :
                                                                                   LRXReflectionTypeUse.OpenLike;

                        mtrlSubSet.UseMatch = useMatchCalB.Checked;
                        mtrlSubSet.OptimalLength = optLenSuperWeightChkBoxCalB.Checked;
                        mtrlSubSet.MatchModel.Matches = matchInfoCalB.Matches;
                        mtrlSubSet.MatchModel.ElectricalLineDelta = matchInfoCalB.ElectricalLineDelta;

                        mtrlSubSet.ReflectComponent.EnforcedPassivity = enforcedPassivityCalB.Checked; 
                        break;

                    // Reached for any value other than CalA or CalB.
                    default:
                        throw new ArgumentException("Incorrect argument passed to method: UpdateNonLineRelatedParamsByCal");
                }
            }

            /// <summary>
            /// Appends ten rows to each table, each with the line number and the placeholder cells
            /// "1", "2" and "3". It then hides the rows from LineNum.Three onward, so only the rows
            /// before Three stay visible.
            /// </summary>
            internal void ClearMTRLLineTableControl()
            {
                // Incrementing an enum steps its underlying integer, so the loop runs for every
                // integer from One through Ten.
                for (LineNum i = LineNum.One; i <= LineNum.Ten; i++)
                {
                    // The first cell shows the enum's integer value plus one.
                    string lineNumStr = ((int)i + 1).ToString();
                    mtrlLineDefTableControlCalA.GetGridView().Rows.Add(lineNumStr, "1", "2", "3");
                    mtrlLineDefTableControlCalB.GetGridView().Rows.Add(lineNumStr, "1", "2", "3");
                    // Hiding indexes Rows by the same integer as the loop counter, so it assumes
                    // row positions line up with LineNum values.
                    if (i >= LineNum.Three)
                    {
                        mtrlLineDefTableControlCalA.GetGridView().Rows[(int)i].Visible = false;
                        mtrlLineDefTableControlCalB.GetGridView().Rows[(int)i].Visible = false;
                    }
                }
            }

            /// <summary>
            /// Updates one calibration's subset in three steps: the representation is stored first,
            /// then the control settings are copied, then the table writes its line variables using
            /// the same representation and dielectric value. Any failure in these steps is rethrown
            /// as an ArgumentException that carries only the original message text.
            /// </summary>
            internal void UpdateMTRLParamsByCal(IMTRLCal mtrlParams, CalNum calNum, LRXLineRepresentation lineRep,
                                                    IMTRLMatchModel matchInfoCalA, IMTRLMatchModel matchInfoCalB)
            {
                try
                {
                    //Get the appropraite sub set
                    IMTRLSubSet mtrlSubSet = mtrlParams.MTRLSubSetCollections[calNum];

                    // The representation is stored before the table update, so the subset already
                    // reflects lineRep when the table pushes its values.
                    mtrlSubSet.LineRepresentation = lineRep;

                    // This also throws ArgumentException for an unknown calNum, which the catch
                    // below rewraps.
                    UpdateNonLineRelatedParamsByCal(mtrlSubSet, calNum, matchInfoCalA, matchInfoCalB);

                    // The dielectric value is converted from the decimal control value to double
                    // for the table.
                    GetMtrlLineDefTableControlByCalNum(calNum).UpdateMTVariables(lineRep, Convert.ToDouble(dielectricPE.Value));
                    
                }
                catch (Exception ex)
                {
                    // Only ex.Message is kept. The original exception is not attached as the inner
                    // exception.
                    throw new ArgumentException( "Invalid argument passed to UpdateMTRLParamsByCal: " + ex.Message);
                }
            }

            /// <summary>
            /// Resets the reference impedance to 50 and the dielectric to a fixed value per line
            /// type. Line types other than StripLine and MicroStrip leave the dielectric box
            /// unchanged.
            /// </summary>
            internal void UpdateNonCalSpecificParamsToDefaults(LineType lineType)
            {
                // Setting NumericUpDown.Value outside the control's Minimum/Maximum range throws
                // ArgumentOutOfRangeException, so these defaults must fit the control limits.
                refImpedancePE.Value = Convert.ToDecimal(50);
                if (lineType == LineType.StripLine)
                    dielectricPE.Value = Convert.ToDecimal(1.000649);
                else if (lineType == LineType.MicroStrip)
                    dielectricPE.Value = Convert.ToDecimal(6.69);
            }

            /// <summary>
            /// Checks Length first, then Delay, and falls back to UnNormalizedPhyLength.
            /// GetUILineLengthRepressentation checks in a different order and falls back to Length,
            /// so the two can disagree when no radio button is checked.
            /// </summary>
            internal LRXLineRepresentation GetLineRepresentationRadioButtonChecked(CalNum calNum)
            {
                if ((calNum == CalNum.CalA && lengthARadioButton.Checked) ||
                    (calNum == CalNum.CalB && lengthBRadioButton.Checked))
                    return LRXLineRepresentation.Length;
                else if ( (calNum == CalNum.CalA && delayARadioButton.Checked) ||
                          (calNum == CalNum.CalB && delayBRadioButton.Checked))
                    return LRXLineRepresentation.Delay;
                else
                    return LRXLineRepresentation.UnNormalizedPhyLength;
            }

            /// <summary>
            /// Loads the reference impedance and the dielectric from the calibrator and
            /// application. This is the reverse of UpdateMTSubstrateParams.
            /// </summary>
            internal void UpdateNonCalSpecificParams(IRFCalibrator mtCalibrator, LineType lineType,
                                                                IApplication currentApp)
            {
                refImpedancePE.Value = Convert.ToDecimal(mtCalibrator.RefImpedance);
                // StripLine and Coaxial both read DielectricVal, while MicroStrip reads the
                // effective dielectric. Other line types leave the box as it was.
                if (lineType == LineType.StripLine || lineType == LineType.Coaxial)
                    dielectricPE.Value = Convert.ToDecimal(currentApp.ReferencePlane.DielectricVal);
                else if (lineType == LineType.MicroStrip)
                    dielectricPE.Value = Convert.ToDecimal(currentApp.ReferencePlane.MicroStripParams.EffectiveDielectric);
            }

            /// <summary>
            /// Shows one subset's non-line settings in the controls for that calibration. Any
            /// calNum other than CalA or CalB changes nothing, because there is no default case.
            /// </summary>
            internal void UpdateNonMTRLTableControlsforCal(IMTRLSubSet mtrlSubSet, CalNum calNum)
            {
                switch (calNum)
                {
                    case CalNum.CalA:
                        // Only one reference-plane radio button is checked. The other is left to
                        // its group to clear.
                        if (mtrlSubSet.RefPlaneLocation == LRXRefPlaneLocation.LRXPortEndReference)
                        {
                            refPlaneLocEndCalA.Checked = true;
                        }
                        else
                        {
                            refPlaneLocMiddleCalA.Checked = true;
                        }
                        // The kit name is display only. UpdateNonLineRelatedParamsByCal never
                        // reads it back.
                        kitNameATextBox.Text = mtrlSubSet.LastLoadedCAlKitName;
                        // Model values are multiplied by 1000 for display, so 0.0025 shows as 2.5.
                        // Unlike the read path, these boxes are written even while hidden.
                        shortOffsetLengthCalAPE.Value =
                            Convert.ToDecimal(mtrlSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                        openOffsetLengthCalAPE.Value =
                            Convert.ToDecimal(mtrlSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);

                        useMatchCalA.Checked = mtrlSubSet.UseMatch;
                        // The match-info button is shown only while match use is on.
                        matchInfoBtnCalA.Visible = mtrlSubSet.UseMatch;
                        optLenSuperWeightChkBoxCalA.Checked = mtrlSubSet.OptimalLength;

                        // Selecting by item text requires the combo box to contain exactly these
                        // strings.
                        if (mtrlSubSet.ReflectComponent.ReflectionTypetoUse == LRXReflectionTypeUse.ShortLike)
                            reflectionTypeDropBoxCalA.SelectedItem = SHORTLIKE;
                        else
                            reflectionTypeDropBoxCalA.SelectedItem = OPENLIKE;

                        enforcedPassivityCalA.Checked = mtrlSubSet.ReflectComponent.EnforcedPassivity;

                        break;

                    // The CalB branch is the same as CalA but writes the CalB controls.
                    case CalNum.CalB:
                        if (mtrlSubSet.RefPlaneLocation == LRXRefPlaneLocation.LRXPortEndReference)
                            refPlaneLocEndCalB.Checked = true;
                        else
                            refPlaneLocMiddleCalB.Checked = true;

                        kitNameBTextBox.Text = mtrlSubSet.LastLoadedCAlKitName;
                        shortOffsetLengthCalBPE.Value = Convert.ToDecimal(mtrlSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                        openOffsetLengthCalBPE.Value = Convert.ToDecimal(mtrlSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);

                        useMatchCalB.Checked = mtrlSubSet.UseMatch;
                        matchInfoBtnCalB.Visible = mtrlSubSet.UseMatch;
                        optLenSuperWeightChkBoxCalB.Checked = mtrlSubSet.OptimalLength;

                        if (mtrlSubSet.ReflectComponent.ReflectionTypetoUse == LRXReflectionTypeUse.ShortLike)
                            reflectionTypeDropBoxCalB.SelectedItem = SHORTLIKE;
                        else
                            reflectionTypeDropBoxCalB.SelectedItem = OPENLIKE;


                        enforcedPassivityCalB.Checked = mtrlSubSet.ReflectComponent.EnforcedPassivity;

                        break;
                }
            }

            /// <summary>
            /// Reads both calibrations' port selections into the ref arguments and checks the
            /// radio-button pair that matches CalA's port. In the four cross cases, calBPort keeps
            /// the value read from the model, and the CalB radio shown is always the complement of
            /// CalA's pair.
            /// </summary>
            internal void UpdatePortSelection(IRFCalibrator mtCalibrator, ref TransmissionPort calAPort, ref TransmissionPort calBPort)
            {

                //Port selection
                calAPort = mtCalibrator.MTRLParams.MTRLSubSetCollections[CalNum.CalA].PortSelection;
                // Both subsets must exist in MTRLSubSetCollections, or the indexer throws.
                calBPort = mtCalibrator.MTRLParams.MTRLSubSetCollections[CalNum.CalB].PortSelection;

                // For example, when CalA is Port14, the oneFourCalA and twoThreeCalB buttons are
                // checked.
                switch (calAPort)
                {
                    case TransmissionPort.Port13:
                        oneThreeCalA.Checked = true;
                        twoFourCalB.Checked = true;
                        break;
                    case TransmissionPort.Port14:
                        oneFourCalA.Checked = true;
                        twoThreeCalB.Checked = true;
                        break;
                    case TransmissionPort.Port23:
                        twoThreeCalA.Checked = true;
                        oneFourCalB.Checked = true;
                        break;
                    case TransmissionPort.Port24:
                        twoFourCalA.Checked = true;
                        oneThreeCalB.Checked = true;
                        break;
                    //The values below should'nt normally happen for a Cal. But it won't hurt
                    //setting them as default.
                    case TransmissionPort.Port12:
                    case TransmissionPort.Port34:
                    // Port12, Port34 and any unlisted value fall back to CalA=Port13 and
                    // CalB=Port24, and both ref arguments are overwritten with that pair.
                    default:
                        oneThreeCalA.Checked = true;
                        twoFourCalB.Checked = true;
                        calAPort = TransmissionPort.Port13;
                        calBPort = TransmissionPort.Port24;
                        break;

                }            
            }

            /// <summary>
            /// Handles a CalA port radio-button change by checking the complementary CalB button
            /// and setting both ref ports. For example, choosing oneFourCalA sets CalA to Port14
            /// and CalB to Port23. sender must be a RadioButton, or the cast throws
            /// InvalidCastException.
            /// </summary>
            internal void ChangeCalAPortAssignments(object sender, ref TransmissionPort calAPort, ref TransmissionPort calBPort)
            {
                // The case is matched on the control's Name, so renaming a radio button in the
                // designer silently stops it from being handled.
                switch (((RadioButton)sender).Name)
                {
                    case "oneThreeCalA":

                        // The checked test filters out the event raised when the previously chosen
                        // button becomes unchecked, so only the newly chosen button changes the
                        // ports.
                        if (oneThreeCalA.Checked)
                        {
                            twoFourCalB.Checked = true;

                            calAPort = TransmissionPort.Port13;
                            calBPort = TransmissionPort.Port24;
                        }
                        break;

                    case "oneFourCalA":

                        if (oneFourCalA.Checked)
                        {
                            twoThreeCalB.Checked = true;

                            calAPort = TransmissionPort.Port14;
                            calBPort = TransmissionPort.Port23;
                        }
                        break;

                    case "twoThreeCalA":

                        if (twoThreeCalA.Checked)
                        {
                            oneFourCalB.Checked = true;

                            calAPort = TransmissionPort.Port23;
                            calBPort = TransmissionPort.Port14;
                        }
                        break;

                    case "twoFourCalA":

                        if (twoFourCalA.Checked)
                        {
                            oneThreeCalB.Checked = true;

                            calAPort = TransmissionPort.Port24;
                            calBPort = TransmissionPort.Port13;
                        }
                        break;

                }
            }

            /// <summary>
            /// Writes the reference impedance to the calibrator, and the dielectric to the
            /// application's reference plane for the given line type. This is the reverse of
            /// UpdateNonCalSpecificParams. Line types other than MicroStrip, StripLine and Coaxial
            /// leave the dielectric untouched.
            /// </summary>
            internal void UpdateMTSubstrateParams(IRFCalibrator mtCalibrator, LineType lineType,
                                                        IApplication currentAPP)
            {
                //Update Refimpedance and Dielectric Value to the Calibrator object (which we are going to use to Cal on)
                //Then we call UpdateFromGUI() to update the IApplication object 
                //(which contains the Actual Calibration object used in the app throughout the process)
                mtCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

                //Better not set the values in mtCalibrator here, bad design
                if (lineType == LineType.MicroStrip)
                    currentAPP.ReferencePlane.MicroStripParams.EffectiveDielectric =
                        Convert.ToDouble(dielectricPE.Value);
                else if (lineType == LineType.StripLine || lineType == LineType.Coaxial )
                    currentAPP.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(dielectricPE.Value));
            }

            #region PER CALIBRATION VALUES

            /// <summary>
            /// Each per-calibration setter in this region that takes calNum treats CalA as A and
            /// every other value as B.
            /// </summary>
            public void UpdateRefImpedance(IRFCalibrator mtCalibrator)
            {
                refImpedancePE.Value = Convert.ToDecimal(mtCalibrator.RefImpedance);
            }

            /// <summary>
            /// Checks the end radio button for the port-end reference, and the middle radio button
            /// for any other location.
            /// </summary>
            public void UpdateRefPlaneLocation(LRXRefPlaneLocation refPlaneLocation, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                {
                    if (refPlaneLocation == LRXRefPlaneLocation.LRXPortEndReference)
                        refPlaneLocEndCalA.Checked = true;
                    else
                        refPlaneLocMiddleCalA.Checked = true;
                }
                else
                {
                    if (refPlaneLocation == LRXRefPlaneLocation.LRXPortEndReference)
                        refPlaneLocEndCalB.Checked = true;
                    else
                        refPlaneLocMiddleCalB.Checked = true;
                }
            }

            /// <summary>
            /// Any value other than ShortLike selects the open-like item.
            /// </summary>
            public void UpdateReflectionType(LRXReflectionTypeUse reflectionType, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                {
                    if (reflectionType == LRXReflectionTypeUse.ShortLike)
                        reflectionTypeDropBoxCalA.SelectedItem = SHORTLIKE;
                    else
                        reflectionTypeDropBoxCalA.SelectedItem = OPENLIKE;
                }
                else
                {
                    if (reflectionType == LRXReflectionTypeUse.ShortLike)
                        reflectionTypeDropBoxCalB.SelectedItem = SHORTLIKE;
                    else
                        reflectionTypeDropBoxCalB.SelectedItem = OPENLIKE;
                }
            }

            /// <summary>
            /// The model value is multiplied by 1000 for the box, so 0.0025 becomes 2.5.
            /// </summary>
            public void UpdateShortOffsetLength(double offsetLength, CalNum calNum)
            {
                decimal offsetLengthDecimal = Convert.ToDecimal(offsetLength * 1000);
                if (calNum == CalNum.CalA)
                    shortOffsetLengthCalAPE.Value = offsetLengthDecimal;
                else
                    shortOffsetLengthCalBPE.Value = offsetLengthDecimal;
            }

            public void UpdateOpenOffsetLength(double offsetLength, CalNum calNum)
            {
                decimal offsetLengthDecimal = Convert.ToDecimal(offsetLength * 1000);
                if (calNum == CalNum.CalA)
                    openOffsetLengthCalAPE.Value = offsetLengthDecimal;
                else
                    openOffsetLengthCalBPE.Value = offsetLengthDecimal;
            }

            public void UpdateUseMatch(bool useMatch, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                    useMatchCalA.Checked = useMatch;
                else
                    useMatchCalB.Checked = useMatch;
            }

            public void UpdateOptimalLength(bool useOptimalLength, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                    optLenSuperWeightChkBoxCalA.Checked = useOptimalLength;
                else
                    optLenSuperWeightChkBoxCalB.Checked = useOptimalLength;
            }

            public void UpdateEnforcedPassivity(bool enforcedPassivity, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                    enforcedPassivityCalA.Checked = enforcedPassivity;
                else
                    enforcedPassivityCalB.Checked = enforcedPassivity;
            }

            /// <summary>
            /// The line count is handed to the calibration's table unchanged.
            /// </summary>
            public void UpdateNumberOfLines(short numLines, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                    mtrlLineDefTableControlCalA.UpdateNumberOfLines(numLines);
                else
                    mtrlLineDefTableControlCalB.UpdateNumberOfLines(numLines);
            }

            /// <summary>
            /// Loss is divided by 1000 before display, so 3000 shows as 3.
            /// </summary>
            public void UpdateLineLoss(double loss, LRXDevicesNum deviceNum, CalNum calNum)
            {
                if (calNum == CalNum.CalA )
                    mtrlLineDefTableControlCalA.UpdateLineLoss(Convert.ToDecimal(loss / 1000), deviceNum);
                else
                    mtrlLineDefTableControlCalB.UpdateLineLoss(Convert.ToDecimal(loss / 1000), deviceNum);
            }

            /// <summary>
            /// The reference frequency is divided by 1e9, so 5e9 shows as 5.
            /// </summary>
            public void UpdateLineRefFrequency(double refFreq, LRXDevicesNum deviceNum, CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                    mtrlLineDefTableControlCalA.UpdateLineRefFrequency(Convert.ToDecimal(refFreq / 1e9), deviceNum);
                else
                    mtrlLineDefTableControlCalB.UpdateLineRefFrequency(Convert.ToDecimal(refFreq / 1e9), deviceNum);
            }

            /// <summary>
            /// Writes a model line length, multiplied by 1000, into a table that must be in Length
            /// mode to accept it. If another representation is showing, the method switches to
            /// Length, writes the value, then restores the earlier representation through
            /// SetLineRepresentationforCal. That call converts the table from the representation
            /// recorded in lineRepresentation for this calibration.
            /// </summary>
            public void UpdateLineLength(double length, LRXDevicesNum deviceNum, CalNum calNum,
                                         Dictionary<CalNum, LRXLineRepresentation> lineRepresentation)
            {
                // The user's current representation is captured before it is changed, so it can be
                // restored afterwards.
                LRXLineRepresentation uiLineRep = GetUILineLengthRepressentation(calNum);

                // When the table is not in Length mode, checking the Length radio button first
                // makes the table receive the value in length units.
                if (uiLineRep != LRXLineRepresentation.Length )
                {
                    if (calNum == CalNum.CalA)
                    {
                        lengthARadioButton.Checked = true;
                        mtrlLineDefTableControlCalA.UpdateLineLength(Convert.ToDecimal(length * 1000), deviceNum);
                    }
                    else
                    {
                        lengthBRadioButton.Checked = true;
                        mtrlLineDefTableControlCalB.UpdateLineLength(Convert.ToDecimal(length * 1000), deviceNum);
                    }
                    // Restoring runs after the write, so the newly written length is converted
                    // along with the other rows.
                    this.SetLineRepresentationforCal(uiLineRep,calNum, lineRepresentation);
                }
                else
                {
                    // When the table is already in Length mode, the value is written directly
                    // without any switching.
                    if (calNum == CalNum.CalA)
                        mtrlLineDefTableControlCalA.UpdateLineLength(Convert.ToDecimal(length * 1000), deviceNum);
                    else
                        mtrlLineDefTableControlCalB.UpdateLineLength(Convert.ToDecimal(length * 1000), deviceNum);
                }
            }

            /// <summary>
            /// Checks the physical-length radio button first, then Delay, and treats any other
            /// state, including nothing checked, as Length.
            /// </summary>
            public LRXLineRepresentation GetUILineLengthRepressentation(CalNum calNum)
            {
                if (calNum == CalNum.CalA)
                {
                    if (phyLengthARadioButton.Checked) return LRXLineRepresentation.UnNormalizedPhyLength;
                    else if (delayARadioButton.Checked) return LRXLineRepresentation.Delay;
                }
                else
                {
                    if (phyLengthBRadioButton.Checked) return LRXLineRepresentation.UnNormalizedPhyLength;
                    else if (delayBRadioButton.Checked) return LRXLineRepresentation.Delay;
                }
                return LRXLineRepresentation.Length;
            }

            #endregion PER CALIBRATION VALUES
        }

        /// <summary>
        /// Offers the same per-calibration setters as the MTRL helper, but with the controls passed
        /// as arguments, so it keeps no state and needs no setup.
        /// </summary>
        internal class TwoPortAndFourPortTRLCommonFunctions
        {

            /// <summary>
            /// Copies the calibrator's reference impedance into the given box.
            /// </summary>
            public void UpdateRefImpedance(IRFCalibrator mtCalibrator, NumericUpDown refImpedancePE)
            {
                refImpedancePE.Value = Convert.ToDecimal(mtCalibrator.RefImpedance);
            }

            /// <summary>
            /// Multiplies the offset by 1000 for display. Any calNum other than CalA writes the
            /// CalB box.
            /// </summary>
            public void UpdateShortOffsetLength(double offsetLength, CalNum calNum, NumericUpDown shortOffsetLengthCalAPE,
                                                NumericUpDown shortOffsetLengthCalBPE)
            {
                decimal offsetLengthDecimal = Convert.ToDecimal(offsetLength * 1000);
                if (calNum == CalNum.CalA)
                    shortOffsetLengthCalAPE.Value = offsetLengthDecimal;
                else
                    shortOffsetLengthCalBPE.Value = offsetLengthDecimal;
            }

            /// <summary>
            /// Uses the same ×1000 scaling and CalA-or-else-CalB choice as the short offset.
            /// </summary>
            public void UpdateOpenOffsetLength(double offsetLength, CalNum calNum, NumericUpDown openOffsetLengthCalAPE,
                                               NumericUpDown openOffsetLengthCalBPE)
            {
                decimal offsetLengthDecimal = Convert.ToDecimal(offsetLength * 1000);
                if (calNum == CalNum.CalA)
                    openOffsetLengthCalAPE.Value = offsetLengthDecimal;
                else
                    openOffsetLengthCalBPE.Value = offsetLengthDecimal;
            }

            /// <summary>
            /// Sets the CalA check box for CalA and the CalB check box for any other value.
            /// </summary>
            public void UpdateEnforcedPassivity(bool enforcedPassivity, CalNum calNum, CheckBox enforcedPassivityCalA,
                                                CheckBox enforcedPassivityCalB)
            {
                if (calNum == CalNum.CalA)
                    enforcedPassivityCalA.Checked = enforcedPassivity;
                else
                    enforcedPassivityCalB.Checked = enforcedPassivity;
            }
        }
    }
}
