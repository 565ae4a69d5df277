/*
 * Drives the Thru Update step of an RF calibration menu: the user picks a transmission port pair,
 * the menu asks MTCalibrator to remeasure that thru, and then Done finishes the update or Abort
 * discards it. Six selection items cover the pairs 1-2, 1-3, 1-4, 2-3, 2-4 and 3-4.
 * SetVisibleMeasurementSelection shows only the pairs that the existing calibration's port
 * selection uses. Each item's label reads Thru or Reciprocal from the UseReciprocal flag of its
 * port in MTCalibrator.TransmissionPorts, and its check mark comes from the completed-measurement
 * table. Base-class hooks such as updateMenuSelection, the Set...Complete overrides and
 * SetDoneFunc push calibrator state into the items, while HandleSubClick routes clicks back to the
 * calibrator and the dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Object is derived from RMenu, to display the Tran (Thru) Update menu for the VectorStar GUI.
    /// </summary>
    public class RFCalPerformThruUpdateMenuVectorStar : BaseRFCalPerform
    {
        /// <summary>
        /// Opens the thru/reciprocal definition dialog; its two-line label is set in the
        /// constructor.
        /// </summary>
        private SubRMenuItem modifyCalSetUpFunc;
        private ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modifyCalSetupGroupSeparator;
        /// <summary>
        /// Measures the 1-2 pair, the same as thru1Func; it starts hidden, and its check mark is
        /// kept equal to thru1Func's.
        /// </summary>
        private SubRMenuItem thruFunc;
        private ToolStripSeparator thruFuncSeparator;
        /// <summary>
        /// Finishes the update; it is enabled only while the calibrator reports the needed
        /// measurements complete.
        /// </summary>
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        /// <summary>
        /// Asks for confirmation and then aborts the update through AbortCal.
        /// </summary>
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        private GroupSeparator performGroupSeparator;
        /// <summary>
        /// thru1Func to thru6Func map in order to the pairs 1-2, 1-3, 1-4, 2-3, 2-4 and 3-4, as
        /// their Selection strings show. Each one's following separator is always shown or hidden
        /// together with it.
        /// </summary>
        private SelectionRMenuItem thru1Func;
        private ToolStripSeparator thru1Separator;
        private SelectionRMenuItem thru2Func;
        private ToolStripSeparator thru2FuncSeparator;
        private SelectionRMenuItem thru3Func;
        private ToolStripSeparator thru3FuncSeparator;
        private SelectionRMenuItem thru4Func;
        private ToolStripSeparator thru4FuncSeparator;
        private SelectionRMenuItem thru5Func;
        private ToolStripSeparator thru5FuncSeparator;
        private SelectionRMenuItem thru6Func;
        private ToolStripSeparator thru6FuncSeparator;

        /// <summary>
        /// Disposed in Dispose when it is not null; nothing in this class assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor that sets up the name of the menu and initializes the GUI components.
        /// </summary>
        public RFCalPerformThruUpdateMenuVectorStar()
        {
            // Must run first, because every menu item field is null until it is created here.
            InitializeComponent();
            // Set after InitializeComponent so it replaces the MenuName the designer code assigns.
            MenuName = "RFCalPerformThruUpdateMenu";
            // The Environment.NewLine splits the designer's one-line text across two lines on the
            // button.
            cancelFunc.ParamLabel = "Abort Thru" + Environment.NewLine + "Update";
            modifyCalSetUpFunc.ParamLabel = "Define Thru/" + Environment.NewLine + "Reciprocal";

            // Replaces the "Thru Update" title that InitializeComponent sets, but only when
            // IsVesuvius is true.
            if (IsVesuvius) Title = "Thru";
        }

        /// <summary>
        /// Base-class refresh hook: enables Done from the calibrator's completion flag and then
        /// redraws every thru check mark.
        /// </summary>
        protected override void updateMenuSelection()
        {
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
            SetMeasureComplete();
        }

        /// <summary>
        /// Abort cal process and select correct menu.
        /// </summary>
        protected override void AbortCal()
        {
            // Any exception from the message box or the calibrator is logged and swallowed, and
            // the menu stays where it is.
            try
            {
                DialogResult result = DialogResult.None;
                // The confirmation box is modal with this menu as its owner; Cancel or closing the
                // box leaves the calibration untouched.
                result = MessageBox.Show(this, "Abort Thru Update?", "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // The calibrator is aborted before the menu changes, so the thru calibration
                    // menu that opens next sees the aborted state.
                    MTCalibrator.AbortCal();
                    // Go back to Thru cal menu.
                    changeMenu("RFCalTRMenu", false);
                }
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", exc);
            }
        }

        /// <summary>
        /// Item Click event handler used by Thru calibration (Update) Menu
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Items are matched by their Name strings, which must stay equal to the Name values
            // set in InitializeComponent; a name that matches no case does nothing.
            string name = item.Name;

            // Every branch clears its item's check mark before it starts a measurement. The mark
            // returns only when a completion handler or SetMeasureComplete sets it again from the
            // calibrator's state.
            try
            {
                    switch (name)
                    {
                        // The hidden general Thru item measures the same 1-2 pair as thru1Func.
                        case "thruFunc":
                            thruFunc.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission12);
                            break;
                        case "thru1Func":
                            thru1Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission12);
                            break;
                        case "thru2Func":
                            thru2Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission13);
                            break;
                        case "thru3Func":
                            thru3Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission14);
                            break;
                        case "thru4Func":
                            thru4Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission23);
                            break;
                        case "thru5Func":
                            thru5Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission24);
                            break;
                        case "thru6Func":
                            thru6Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.Transmission34);
                            break;
                        // When the external-ports test set is on, the generic DefineThruInfoDlg
                        // opens. Otherwise the four-port ThruInfoQuadDlg opens, preset to the 1-2
                        // pair.
                        case "modifyCalSetUpFunc":
                            if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                            {
                                TableDialogController.ChangeDialog("DefineThruInfoDlg");
                                // The dialog may have switched ports between thru and reciprocal,
                                // so the labels and check marks are rebuilt from the calibrator.
                                ReinitializeAfterDialog();
                                break;
                            }
                            else
                            {
                                ((ThruInfoQuadDlg)TableDialogController.DialogControl.DialogCollection["ThruInfoQuadDlg"]).SetTrPort(MTEnum.TransmissionPort.Transmission12);
                                // The dialog is fetched from the shared DialogCollection by key
                                // and cast; SetTrPort runs before ChangeDialog so the dialog opens
                                // on the 1-2 pair.
                                TableDialogController.ChangeDialog("ThruInfoQuadDlg");
                            }
                            ReinitializeAfterDialog();
                            break;
                        case "doneFunc":
                            // Hands completion to the base class; doneFunc is enabled only after
                            // the calibrator reports the needed measurements complete.
                            SetCalComplete();
                            break;
                        case "cancelFunc":
                            AbortCal();
                            break;
                    }
            }
            catch (Exception e)
            {
                // Exceptions from a click are written to the console and not rethrown, so the menu
                // stays usable.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs after every click, including one that threw, so the base class always sees
                // a pending commit.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Labels go first, then check marks, because the mark lookup depends on the same
        /// UseReciprocal flags that choose each label.
        /// </summary>
        private void ReinitializeAfterDialog()
        {
            SetAppropriateLabel();
            SetMeasureComplete();
        }

        /// <summary>
        /// Builds visibility from the calibrator's per-port IsIncluded flags instead of the cal
        /// port selection, and sets each label to Reciprocal or Thru from UseReciprocal. For
        /// example, with only 1-3 included and reciprocal, thru2Func alone is shown, labelled
        /// Reciprocal. A hidden item keeps its old label.
        /// </summary>
        private void SetVisibleItemsUsingTransPort()
        {
            // Every one of the six TransmissionPort keys is read by indexer, so a missing key
            // throws.
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> _thruRecips = MTCalibrator.TransmissionPorts;
            if (_thruRecips[TransmissionPort.Transmission12].IsIncluded)
            {
                thru1Func.Visible = true;
                thru1Separator.Visible = true;
                if(_thruRecips[TransmissionPort.Transmission12].UseReciprocal)thru1Func.ParamLabel = "Reciprocal";
                else thru1Func.ParamLabel = "Thru";
            }
            else
            {
                thru1Func.Visible = false;
                thru1Separator.Visible = false;
            }
            if (_thruRecips[TransmissionPort.Transmission13].IsIncluded)
            {
                thru2Func.Visible = true;
                thru2FuncSeparator.Visible = true;
                if (_thruRecips[TransmissionPort.Transmission13].UseReciprocal) thru2Func.ParamLabel = "Reciprocal";
                else thru2Func.ParamLabel = "Thru";
            }
            else
            {
                thru2Func.Visible = false;
                thru2FuncSeparator.Visible = false;
            }
            if (_thruRecips[TransmissionPort.Transmission14].IsIncluded)
            {
                thru3Func.Visible = true;
                thru3FuncSeparator.Visible = true;
                if (_thruRecips[TransmissionPort.Transmission14].UseReciprocal) thru3Func.ParamLabel = "Reciprocal";
                else thru3Func.ParamLabel = "Thru";
            }
            else
            {
                thru3Func.Visible = false;
                thru3FuncSeparator.Visible = false;
            }
            if (_thruRecips[TransmissionPort.Transmission23].IsIncluded)
            {
                thru4Func.Visible = true;
                thru4FuncSeparator.Visible = true;
                if (_thruRecips[TransmissionPort.Transmission23].UseReciprocal) thru4Func.ParamLabel = "Reciprocal";
                else thru4Func.ParamLabel = "Thru";
            }
            else
            {
                thru4Func.Visible = false;
                thru4FuncSeparator.Visible = false;
            }

            if (_thruRecips[TransmissionPort.Transmission24].IsIncluded)
            {
                thru5Func.Visible = true;
                thru5FuncSeparator.Visible = true;
                if (_thruRecips[TransmissionPort.Transmission24].UseReciprocal) thru5Func.ParamLabel = "Reciprocal";
                else thru5Func.ParamLabel = "Thru";
            }
            else
            {
                thru5Func.Visible = false;
                thru5FuncSeparator.Visible = false;
            }
            if (_thruRecips[TransmissionPort.Transmission34].IsIncluded)
            {
                thru6Func.Visible = true;
                thru6FuncSeparator.Visible = true;
                if (_thruRecips[TransmissionPort.Transmission34].UseReciprocal) thru6Func.ParamLabel = "Reciprocal";
                else thru6Func.ParamLabel = "Thru";
            }
            else
            {
                thru6Func.Visible = false;
                thru6FuncSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Returns "Reciprocal" when useRecip is true and "Thru" otherwise.
        /// </summary>
        private string GetAppropriateLabel(bool useRecip)
        {
            string label = "Thru";
            if (useRecip) label = "Reciprocal";
            return label;
        }

        /// <summary>
        /// Sets the visible measurements once retrieving from SRC
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            // Chooses which of the six pair items, with their separators, are visible. When
            // useMTCalibratorMethod is true, visibility comes from the per-port IsIncluded flags.
            // Otherwise it comes from the existing calibration's CalPort selection.
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> _thruRecips = MTCalibrator.TransmissionPorts;

            bool useMTCalibratorMethod = false;
            if (useMTCalibratorMethod)
            {
                SetVisibleItemsUsingTransPort();
            }
            else
            {
                // The port selection of the calibration already stored in the calibrator decides
                // which pairs can be updated.
                MTEnum.CalPort currentCalPort = MTCalibrator.ExistingCal.PortSelection;

                // Labels are refreshed for all six items, hidden ones included, so an item that
                // becomes visible later already shows Thru or Reciprocal correctly.
                SetAppropriateLabel();
                // Each case writes all twelve Visible flags, so no visibility from an earlier call
                // carries over. Two-port selections show one pair. Three-port selections show the
                // three pairs among their ports; for example, Port124 shows 1-2, 1-4 and 2-4
                // (thru1, thru3, thru5).
                switch (currentCalPort)
                {
                    case MTEnum.CalPort.Port12:
                    // TR 12
                        thru1Func.Visible = true;
                        thru1Separator.Visible = true;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port13:
                        // TR 13
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = true;
                        thru2FuncSeparator.Visible = true;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port14:
                        // TR 14
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = true;
                        thru3FuncSeparator.Visible = true;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port23:
                        // TR 23
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = true;
                        thru4FuncSeparator.Visible = true;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port24:
                        // TR 24
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = true;
                        thru5FuncSeparator.Visible = true;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port34:
                        // TR 34
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = true;
                        thru6FuncSeparator.Visible = true;
                        break;
                    case MTEnum.CalPort.Port1234:
                        // TR 12, 13, 14, 23, 24, 34
                        thru1Func.Visible = true;
                        thru1Separator.Visible = true;
                        thru2Func.Visible = true;
                        thru2FuncSeparator.Visible = true;
                        thru3Func.Visible = true;
                        thru3FuncSeparator.Visible = true;
                        thru4Func.Visible = true;
                        thru4FuncSeparator.Visible = true;
                        thru5Func.Visible = true;
                        thru5FuncSeparator.Visible = true;
                        thru6Func.Visible = true;
                        thru6FuncSeparator.Visible = true;
                        break;
                    case MTEnum.CalPort.Port123:
                        // TR 12, 13, 23
                        thru1Func.Visible = true;
                        thru1Separator.Visible = true;
                        thru2Func.Visible = true;
                        thru2FuncSeparator.Visible = true;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = true;
                        thru4FuncSeparator.Visible = true;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port124:
                        // TR 12, 14, 24
                        thru1Func.Visible = true;
                        thru1Separator.Visible = true;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = true;
                        thru3FuncSeparator.Visible = true;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = true;
                        thru5FuncSeparator.Visible = true;
                        thru6Func.Visible = false;
                        thru6FuncSeparator.Visible = false;
                        break;
                    case MTEnum.CalPort.Port134:
                        // TR 13, 14, 34
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = true;
                        thru2FuncSeparator.Visible = true;
                        thru3Func.Visible = true;
                        thru3FuncSeparator.Visible = true;
                        thru4Func.Visible = false;
                        thru4FuncSeparator.Visible = false;
                        thru5Func.Visible = false;
                        thru5FuncSeparator.Visible = false;
                        thru6Func.Visible = true;
                        thru6FuncSeparator.Visible = true;
                        break;
                    case MTEnum.CalPort.Port234:
                        // TR 23, 24, 34
                        thru1Func.Visible = false;
                        thru1Separator.Visible = false;
                        thru2Func.Visible = false;
                        thru2FuncSeparator.Visible = false;
                        thru3Func.Visible = false;
                        thru3FuncSeparator.Visible = false;
                        thru4Func.Visible = true;
                        thru4FuncSeparator.Visible = true;
                        thru5Func.Visible = true;
                        thru5FuncSeparator.Visible = true;
                        thru6Func.Visible = true;
                        thru6FuncSeparator.Visible = true;
                        break;
                    // Any selection not listed, such as a single port, shows all six pairs, as
                    // Port1234 does.
                    default:
                        thru1Func.Visible = true;
                        thru1Separator.Visible = true;
                        thru2Func.Visible = true;
                        thru2FuncSeparator.Visible = true;
                        thru3Func.Visible = true;
                        thru3FuncSeparator.Visible = true;
                        thru4Func.Visible = true;
                        thru4FuncSeparator.Visible = true;
                        thru5Func.Visible = true;
                        thru5FuncSeparator.Visible = true;
                        thru6Func.Visible = true;
                        thru6FuncSeparator.Visible = true;
                        break;
                }
            }
         }

        /// <summary>
        /// Reads UseReciprocal for all six ports, so a missing key in TransmissionPorts throws
        /// KeyNotFoundException.
        /// </summary>
        private void SetAppropriateLabel()
        {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> _thruRecips = MTCalibrator.TransmissionPorts;
            thru1Func.ParamLabel = GetAppropriateLabel(_thruRecips[TransmissionPort.Transmission12].UseReciprocal);
            thru2Func.ParamLabel = GetAppropriateLabel(_thruRecips[TransmissionPort.Transmission13].UseReciprocal);
            thru3Func.ParamLabel = GetAppropriateLabel(_thruRecips[TransmissionPort.Transmission14].UseReciprocal);
            thru4Func.ParamLabel = GetAppropriateLabel(_thruRecips[TransmissionPort.Transmission23].UseReciprocal);
            thru5Func.ParamLabel = GetAppropriateLabel(_thruRecips[TransmissionPort.Transmission24].UseReciprocal);
            thru6Func.ParamLabel = GetAppropriateLabel(_thruRecips[TransmissionPort.Transmission34].UseReciprocal);
        }

        /// <summary>
        /// Enables the Done function when the needed calibration measurements are complete.
        /// </summary>
        /// <param name="done">bool, true to enable, false to disable.</param>
        protected override void SetDoneFunc(bool done)
        {
            // Toggles only Enabled; Visible and the check mark are left as they are.
            doneFunc.Enabled = done;
        }

        /// <summary>
        /// Only sets marks and never clears them: a false done, or a type other than THRU or
        /// RECIPROCAL, changes nothing. The 1-2 pair marks both thruFunc and thru1Func, and a port
        /// with no case is ignored.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (done && (type == MTEnum.CalMeasurementType.THRU || type == MTEnum.CalMeasurementType.RECIPROCAL))
            {
                switch (port)
                {
                    case GUIEnum.GUIPort.Transmission12:
                        thruFunc.ShowChecked = true;
                        thru1Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission13:
                        thru2Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission14:
                        thru3Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission23:
                        thru4Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission24:
                        thru5Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission34:
                        thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Same rule as the GUIPort overload, keyed by CalPort; for example, (RECIPROCAL, true,
        /// Port23) sets only thru4Func's mark.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            if (done && (type == MTEnum.CalMeasurementType.THRU || type == MTEnum.CalMeasurementType.RECIPROCAL))
            {
                switch (port)
                {
                    case MTEnum.CalPort.Port12:
                        thruFunc.ShowChecked = true;
                        thru1Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.Port13:
                        thru2Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.Port14:
                        thru3Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.Port23:
                        thru4Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.Port24:
                        thru5Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.Port34:
                        thru6Func.ShowChecked = true;
                        break;
                }
            }
        }
         
        /// <summary>
        /// The SOLX, SSLT and SSST completion hooks all share SetThruCheckMark, so only thru or
        /// reciprocal completions affect this menu.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// CalPort overload of the LRX hook; it follows the same set-only rule through
        /// SetThruCheckMark.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port) // TR
        {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// Unlike the other hooks, this overload ignores the port. It reacts only to THRU, not
        /// RECIPROCAL, and copies done into thruFunc, so it can clear the mark as well as set it.
        /// </summary>
        protected override void SetLRXComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port) // TR
        {
            if(type == MTEnum.CalMeasurementType.THRU)thruFunc.ShowChecked = done;
        }

        /// <summary>
        /// Picks the measurement table to read for a port: RECIPROCAL when that port's
        /// UseReciprocal is set, THRU otherwise.
        /// </summary>
        private MTEnum.CalMeasurementType GetAppropropCalMeasurementType(MTEnum.TransmissionPort p)
        {
            MTEnum.CalMeasurementType t = MTEnum.CalMeasurementType.THRU;
            if (MTCalibrator.TransmissionPorts[p].UseReciprocal) t = MTEnum.CalMeasurementType.RECIPROCAL;
            return t;
        }

        /// <summary>
        /// Rebuilds every check mark from the calibrator's completed table, overwriting what
        /// SetThruCheckMark set, so marks can also be cleared here. For example, if 1-3 uses
        /// reciprocal, thru2Func shows meas[RECIPROCAL].Measurement[Port13].IsDone.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            IDictionary<CalMeasurementType, ICalMeasurementCollection> meas = MTCalibrator.MeasurementsCompletedTable;
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> _thruRecips = MTCalibrator.TransmissionPorts;

            // thruFunc and thru1Func both read the 1-2 entry, so their marks always agree after
            // this call.
            thruFunc.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission12)].Measurement[CalPort.Port12].IsDone;
            thru1Func.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission12)].Measurement[CalPort.Port12].IsDone;
            // Each lookup needs the chosen type in the completed table and the pair in its
            // Measurement map; a missing entry throws KeyNotFoundException.
            thru2Func.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission13)].Measurement[CalPort.Port13].IsDone;
            thru3Func.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission14)].Measurement[CalPort.Port14].IsDone;
            thru4Func.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission23)].Measurement[CalPort.Port23].IsDone;
            thru5Func.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission24)].Measurement[CalPort.Port24].IsDone;
            thru6Func.ShowChecked = meas[GetAppropropCalMeasurementType(TransmissionPort.Transmission34)].Measurement[CalPort.Port34].IsDone;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the owned container is released only when called from
            // Dispose and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called last so the base menu releases its own controls even when components
            // is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes components (menu items) for the RF Cal Perform Thru Update Menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.modifyCalSetUpFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.thruFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.thruFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cancelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.thru1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.thru2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru4Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru5Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru6Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 684);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(169, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Thru Update";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetUpFunc,
            this.modifyCalSetupFuncSeparator,
            this.modifyCalSetupGroupSeparator,
            this.thruFunc,
            this.thruFuncSeparator,
            this.thru1Func,
            this.thru1Separator,
            this.thru2Func,
            this.thru2FuncSeparator,
            this.thru3Func,
            this.thru3FuncSeparator,
            this.thru4Func,
            this.thru4FuncSeparator,
            this.thru5Func,
            this.thru5FuncSeparator,
            this.thru6Func,
            this.thru6FuncSeparator,
            this.performGroupSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(169, 684);
            // 
            // modifyCalSetUpFunc
            // 
            this.modifyCalSetUpFunc.ActiveItem = false;
            this.modifyCalSetUpFunc.AutoSize = false;
            this.modifyCalSetUpFunc.HasAssociatedTable = false;
            this.modifyCalSetUpFunc.Name = "modifyCalSetUpFunc";
            this.modifyCalSetUpFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetUpFunc.ParamLabel = "Define Thru/Reciprocal";
            this.modifyCalSetUpFunc.RadioGroupName = null;
            this.modifyCalSetUpFunc.RadioSelected = false;
            this.modifyCalSetUpFunc.Rollover = false;
            this.modifyCalSetUpFunc.ShowChecked = false;
            this.modifyCalSetUpFunc.ShowHasSubMenu = false;
            this.modifyCalSetUpFunc.ShowRadio = true;
            this.modifyCalSetUpFunc.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetUpFunc.SubMenuName = null;
            this.modifyCalSetUpFunc.TableName = null;
            this.modifyCalSetUpFunc.Text = "Define Thru/Reciprocal";
            this.modifyCalSetUpFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupFuncSeparator
            // 
            this.modifyCalSetupFuncSeparator.Name = "modifyCalSetupFuncSeparator";
            this.modifyCalSetupFuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // modifyCalSetupGroupSeparator
            // 
            this.modifyCalSetupGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifyCalSetupGroupSeparator.Name = "modifyCalSetupGroupSeparator";
            this.modifyCalSetupGroupSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // thruFunc
            // 
            this.thruFunc.ActiveItem = false;
            this.thruFunc.AutoSize = false;
            this.thruFunc.HasAssociatedTable = false;
            this.thruFunc.Name = "thruFunc";
            this.thruFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruFunc.ParamLabel = "Thru";
            this.thruFunc.RadioGroupName = null;
            this.thruFunc.RadioSelected = false;
            this.thruFunc.Rollover = false;
            this.thruFunc.ShowChecked = false;
            this.thruFunc.ShowHasSubMenu = false;
            this.thruFunc.ShowRadio = true;
            this.thruFunc.Size = new System.Drawing.Size(198, 58);
            this.thruFunc.SubMenuName = null;
            this.thruFunc.TableName = null;
            this.thruFunc.Text = "Thru";
            this.thruFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thruFunc.Visible = false;
            // 
            // thruFuncSeparator
            // 
            this.thruFuncSeparator.Name = "thruFuncSeparator";
            this.thruFuncSeparator.Size = new System.Drawing.Size(167, 6);
            this.thruFuncSeparator.Visible = false;
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.NeedRedraw = true;
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
            this.doneFunc.Rollover = false;
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
            this.doneFunc.ShowRadio = true;
            this.doneFunc.Size = new System.Drawing.Size(198, 58);
            this.doneFunc.SubMenuName = null;
            this.doneFunc.TableName = null;
            this.doneFunc.Text = "Done";
            this.doneFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // doneFuncSeparator
            // 
            this.doneFuncSeparator.Name = "doneFuncSeparator";
            this.doneFuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.NeedRedraw = true;
            this.cancelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelFunc.ParamLabel = "Abort Thru Update";
            this.cancelFunc.RadioGroupName = null;
            this.cancelFunc.RadioSelected = false;
            this.cancelFunc.Rollover = false;
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.ShowRadio = true;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Abort Thru Update";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // performGroupSeparator
            // 
            this.performGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.performGroupSeparator.Name = "performGroupSeparator";
            this.performGroupSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // thru1Func
            // 
            this.thru1Func.ActiveItem = false;
            this.thru1Func.AutoSize = false;
            this.thru1Func.HasAssociatedTable = false;
            this.thru1Func.Name = "thru1Func";
            this.thru1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru1Func.ParamLabel = "Thru 1";
            this.thru1Func.RadioGroupName = null;
            this.thru1Func.RadioSelected = false;
            this.thru1Func.Rollover = false;
            this.thru1Func.Selection = "1-2";
            this.thru1Func.ShowChecked = false;
            this.thru1Func.ShowHasSubMenu = false;
            this.thru1Func.ShowRadio = true;
            this.thru1Func.Size = new System.Drawing.Size(198, 58);
            this.thru1Func.SubMenuName = null;
            this.thru1Func.TableName = null;
            this.thru1Func.Text = "Thru 1";
            this.thru1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru1Separator
            // 
            this.thru1Separator.Name = "thru1Separator";
            this.thru1Separator.Size = new System.Drawing.Size(167, 6);
            // 
            // thru2Func
            // 
            this.thru2Func.ActiveItem = false;
            this.thru2Func.AutoSize = false;
            this.thru2Func.HasAssociatedTable = false;
            this.thru2Func.Name = "thru2Func";
            this.thru2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru2Func.ParamLabel = "Thru 2";
            this.thru2Func.RadioGroupName = null;
            this.thru2Func.RadioSelected = false;
            this.thru2Func.Rollover = false;
            this.thru2Func.Selection = "1-3";
            this.thru2Func.ShowChecked = false;
            this.thru2Func.ShowHasSubMenu = false;
            this.thru2Func.ShowRadio = true;
            this.thru2Func.Size = new System.Drawing.Size(198, 58);
            this.thru2Func.SubMenuName = null;
            this.thru2Func.TableName = null;
            this.thru2Func.Text = "Thru 2";
            this.thru2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru2FuncSeparator
            // 
            this.thru2FuncSeparator.Name = "thru2FuncSeparator";
            this.thru2FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // thru3Func
            // 
            this.thru3Func.ActiveItem = false;
            this.thru3Func.AutoSize = false;
            this.thru3Func.HasAssociatedTable = false;
            this.thru3Func.Name = "thru3Func";
            this.thru3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru3Func.ParamLabel = "Thru 3";
            this.thru3Func.RadioGroupName = null;
            this.thru3Func.RadioSelected = false;
            this.thru3Func.Rollover = false;
            this.thru3Func.Selection = "1-4";
            this.thru3Func.ShowChecked = false;
            this.thru3Func.ShowHasSubMenu = false;
            this.thru3Func.ShowRadio = true;
            this.thru3Func.Size = new System.Drawing.Size(198, 58);
            this.thru3Func.SubMenuName = null;
            this.thru3Func.TableName = null;
            this.thru3Func.Text = "Thru 3";
            this.thru3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru3FuncSeparator
            // 
            this.thru3FuncSeparator.Name = "thru3FuncSeparator";
            this.thru3FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // thru4Func
            // 
            this.thru4Func.ActiveItem = false;
            this.thru4Func.AutoSize = false;
            this.thru4Func.HasAssociatedTable = false;
            this.thru4Func.Name = "thru4Func";
            this.thru4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru4Func.ParamLabel = "Thru 4";
            this.thru4Func.RadioGroupName = null;
            this.thru4Func.RadioSelected = false;
            this.thru4Func.Rollover = false;
            this.thru4Func.Selection = "2-3";
            this.thru4Func.ShowChecked = false;
            this.thru4Func.ShowHasSubMenu = false;
            this.thru4Func.ShowRadio = true;
            this.thru4Func.Size = new System.Drawing.Size(198, 58);
            this.thru4Func.SubMenuName = null;
            this.thru4Func.TableName = null;
            this.thru4Func.Text = "Thru 4";
            this.thru4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru4FuncSeparator
            // 
            this.thru4FuncSeparator.Name = "thru4FuncSeparator";
            this.thru4FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // thru5Func
            // 
            this.thru5Func.ActiveItem = false;
            this.thru5Func.AutoSize = false;
            this.thru5Func.HasAssociatedTable = false;
            this.thru5Func.Name = "thru5Func";
            this.thru5Func.NeedRedraw = true;
            this.thru5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru5Func.ParamLabel = "Thru 5";
            this.thru5Func.RadioGroupName = null;
            this.thru5Func.RadioSelected = false;
            this.thru5Func.Rollover = false;
            this.thru5Func.Selection = "2-4";
            this.thru5Func.ShowChecked = false;
            this.thru5Func.ShowHasSubMenu = false;
            this.thru5Func.ShowRadio = true;
            this.thru5Func.Size = new System.Drawing.Size(198, 58);
            this.thru5Func.SubMenuName = null;
            this.thru5Func.TableName = null;
            this.thru5Func.Text = "Thru 5";
            this.thru5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru5FuncSeparator
            // 
            this.thru5FuncSeparator.Name = "thru5FuncSeparator";
            this.thru5FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // thru6Func
            // 
            this.thru6Func.ActiveItem = false;
            this.thru6Func.AutoSize = false;
            this.thru6Func.HasAssociatedTable = false;
            this.thru6Func.Name = "thru6Func";
            this.thru6Func.NeedRedraw = true;
            this.thru6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru6Func.ParamLabel = "Thru 6";
            this.thru6Func.RadioGroupName = null;
            this.thru6Func.RadioSelected = false;
            this.thru6Func.Rollover = false;
            this.thru6Func.Selection = "3-4";
            this.thru6Func.ShowChecked = false;
            this.thru6Func.ShowHasSubMenu = false;
            this.thru6Func.ShowRadio = true;
            this.thru6Func.Size = new System.Drawing.Size(198, 58);
            this.thru6Func.SubMenuName = null;
            this.thru6Func.TableName = null;
            this.thru6Func.Text = "Thru 6";
            this.thru6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru6FuncSeparator
            // 
            this.thru6FuncSeparator.Name = "thru6FuncSeparator";
            this.thru6FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // RFCalPerformThruUpdateMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformThruUpdateMenuVectorStar";
            this.Name = "RFCalPerformThruUpdateMenuVectorStar";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Thru Update";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
