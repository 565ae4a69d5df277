/*
 * Drives the side menu for a thru-update calibration step. It shows one selectable button per
 * transmission path, starts a thru measurement on the path clicked, marks each button once its
 * measurement is recorded as done, and ends the step through Done or a confirmed abort.
 * SetVisibleMeasurementSelection decides which buttons are visible from the existing calibration's
 * port selection. Button labels switch between "Thru" and "Reciprocal" according to the per-port
 * UseReciprocal flags in MTCalibrator.TransmissionPorts. HandleSubClick dispatches every click by
 * the clicked item's Name, and after the define dialog it re-derives labels and checkmarks.
 * SetMeasureComplete rebuilds every checkmark from MTCalibrator.MeasurementsCompletedTable, while
 * the SetThruCheckMark paths only ever turn single marks on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialogs;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Supplies the thru-update behaviour for the overridable hooks of BaseRFCalPerform. The menu
    /// keeps no calibration state of its own: it reads everything from MTCalibrator and
    /// SystemControl and writes only to its menu items.
    /// </summary>
    public class RFCalPerformThruUpdateMenu : SolriFen.MenuComponents.BaseRFCalPerform
    {
        /// <summary>
        /// Opens the thru/reciprocal definition dialog. Which dialog it opens depends on whether
        /// the external ports test set is on.
        /// </summary>
        private SubRMenuItem modifyCalSetUpFunc;
        private ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modifyCalSetupGroupSeparator;
        /// <summary>
        /// Starts hidden in InitializeComponent and is not made visible anywhere in this class. It
        /// is still handled and check-marked in step with thru1Func for the 1-2 path.
        /// </summary>
        private SubRMenuItem thruFunc;
        private ToolStripSeparator thruFuncSeparator;
        /// <summary>
        /// Enabled only through SetDoneFunc, which updateMenuSelection drives from
        /// MTCalibrator.CompleteNeededMeasurement.
        /// </summary>
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        /// <summary>
        /// Routes to AbortCal, which asks for confirmation before anything is aborted.
        /// </summary>
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        private GroupSeparator performGroupSeparator;
        /// <summary>
        /// The six path buttons map to port pairs through their designer Selection strings: thru1
        /// is 1-2, thru2 is 1-3, thru3 is 1-4, thru4 is 2-3, thru5 is 2-4 and thru6 is 3-4. This
        /// pairing is repeated in HandleSubClick, SetThruCheckMark and SetMeasureComplete and must
        /// stay consistent across all of them.
        /// </summary>
        private SelectionRMenuItem thru1Func;
        /// <summary>
        /// Each path separator is shown and hidden together with its button, so a hidden button
        /// leaves no stray gap in the strip.
        /// </summary>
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RFCalPerformThruUpdateMenu()
        {
            // Must run first, because the lines below assign to menu items that
            // InitializeComponent creates.
            InitializeComponent();

            MenuName = "RFCalPerformThruUpdateMenu";
            // Overrides the single-line labels set in InitializeComponent and splits them over two
            // lines. This works only because the constructor runs after the designer code.
            cancelFunc.ParamLabel = "Abort Thru" + System.Environment.NewLine + "Update";
            modifyCalSetUpFunc.ParamLabel = "Define Thru/" + System.Environment.NewLine + "Reciprocal";
            // Replaces the designer Title of "Thru Update" with "Thru", for the same reason.
            Title = "Thru";
        }

        /// <summary>
        /// Enables Done exactly when MTCalibrator.CompleteNeededMeasurement is true, then rebuilds
        /// all checkmarks from the completed-measurements table.
        /// </summary>
        protected override void updateMenuSelection()
        {
            //turn ON done button
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);

            //program buttons with which measurements have been completed pr not
            SetMeasureComplete();
        }

        /// <summary>
        /// Shows an OK/Cancel prompt owned by this control. Only OK aborts the calibration and
        /// switches to RFCalTRMenu; Cancel leaves both the calibration and the menu untouched.
        /// </summary>
        protected override void AbortCal()
        {
            try
            {
                DialogResult result = DialogResult.None;
                result = MessageBox.Show(this, "Abort Thru Update?", "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // The abort happens before the menu change, so the next menu opens with the
                    // calibration already aborted.
                    MTCalibrator.AbortCal();
                    changeMenu("RFCalTRMenu", false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure here leaves the user on
                // this menu.
                WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", ex);
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Dispatch relies on the Name strings assigned in InitializeComponent. Renaming an
            // item there without updating the matching case below silently turns its clicks into
            // no-ops through the default branch.
            string itemName = item.Name;
            try
            {
                switch (itemName)
                {
                    // Both thruFunc and thru1Func measure transmission port 1, the 1-2 path. Each
                    // case clears its own mark before measuring, so the button stays unchecked
                    // until the completed table or a completion hook checks it again.
                    case "thruFunc":
                        {
                            thruFunc.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort1);
                        }
                        break;
                    case "thru1Func":
                        {
                            thru1Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort1);
                        }
                        break;
                    // For example, clicking thru2Func clears its mark and measures transmission
                    // port 2, which is the 1-3 path according to its Selection string.
                    case "thru2Func":
                        {
                            thru2Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort2);
                        }
                        break;
                    case "thru3Func":
                        {
                            thru3Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort3);
                        }
                        break;
                    case "thru4Func":
                        {
                            thru4Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort4);
                        }
                        break;
                    case "thru5Func":
                        {
                            thru5Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort5);
                        }
                        break;
                    case "thru6Func":
                        {
                            thru6Func.ShowChecked = false;
                            MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.NdxTransmissionPort6);
                        }
                        break;



                    case "modifyCalSetUpFunc":
                        {
                            // With the external ports test set on, the generic DefineThruInfoDlg
                            // is shown. Otherwise the quad dialog is looked up in DialogCollection
                            // by key, cast, and set to transmission port 1 before it is shown. Any
                            // failure in that lookup or cast lands in the catch below.
                            if (SystemControl.Configuration.IsExternalPortsTestSetOn == true)
                            {
                                TableDialogController.ChangeDialog("DefineThruInfoDlg");
                                // The reciprocal choices read by labels and checkmarks may differ
                                // after the dialog, so both are re-derived from the current port
                                // settings.
                                ReinitializeAfterDialog();
                            }
                            else
                            {
                                ((ThruInfoQuadDlg)TableDialogController.DialogControl.DialogCollection["ThruInfoQuadDlg"]).SetTrPort(MTEnum.TransmissionPort.NdxTransmissionPort1);
                                TableDialogController.ChangeDialog("ThruInfoQuadDlg");
                                ReinitializeAfterDialog();
                            }
                        }
                        break;
                    case "doneFunc":
                        {
                            // SetCalComplete is inherited. The Done button is enabled only while
                            // MTCalibrator.CompleteNeededMeasurement is true.
                            SetCalComplete();
                        }
                        break;
                    case "cancelFunc":
                        {
                            // Goes through the same confirmation prompt as any other call to
                            // AbortCal.
                            AbortCal();
                        }
                        break;
                    // Names with no case, such as clicks that reach here for separators or unknown
                    // items, are ignored. SendCommit is still set.
                    default:
                        break;
                }
            }
            catch (System.Exception ex) { Console.WriteLine(ex.Message); }
            finally
            {
                // Runs after every click, including unknown names and clicks whose handling threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Refreshes labels and checkmarks together after a dialog change. Visibility is left as it
        /// was.
        /// </summary>
        private void ReinitializeAfterDialog()
        {
             SetAppropriateLabel();
             SetMeasureComplete();
        }
        
        /// <summary>
        /// Shows or hides each path button from its port's IsIncluded flag, and labels shown
        /// buttons from UseReciprocal. Hidden buttons keep whatever label they had before. All six
        /// port keys are expected in TransmissionPorts.
        /// </summary>
        private void SetVisibleItemsUsingTransPort()
        {
          IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trports = MTCalibrator.TransmissionPorts;
          
          // Example: port 1 included with UseReciprocal true shows thru1Func and its separator
          // with the label "Reciprocal". Port 1 not included hides both and leaves the label
          // unchanged.
          if (trports[MTEnum.TransmissionPort.NdxTransmissionPort1].IsIncluded == true)
          {
              thru1Func.Visible = true;
              thru1Separator.Visible = true;
              if (trports[MTEnum.TransmissionPort.NdxTransmissionPort1].UseReciprocal == true)
                  thru1Func.ParamLabel = "Reciprocal";
              else
                  thru1Func.ParamLabel = "Thru";
          }
          else
          {
              thru1Func.Visible = false;
              thru1Separator.Visible = false;
          }  
          
          if (trports[MTEnum.TransmissionPort.NdxTransmissionPort2].IsIncluded == true)
          {
              thru2Func.Visible = true;
              thru2FuncSeparator.Visible = true;

              if (trports[MTEnum.TransmissionPort.NdxTransmissionPort2].UseReciprocal == true)
                  thru2Func.ParamLabel = "Reciprocal";
              else
                  thru2Func.ParamLabel = "Thru";
          }
          else
          {
            thru2Func.Visible = false;
            thru2FuncSeparator.Visible = false;
          }

          if (trports[MTEnum.TransmissionPort.NdxTransmissionPort3].IsIncluded == true)
          {
            thru3Func.Visible = true;
            thru3FuncSeparator.Visible = true;
            if (trports[MTEnum.TransmissionPort.NdxTransmissionPort3].UseReciprocal == true)
              thru3Func.ParamLabel = "Reciprocal";
            else
              thru3Func.ParamLabel = "Thru";
          }
          else
          {
            thru3Func.Visible = false;
            thru3FuncSeparator.Visible = false;
          }

          if (trports[MTEnum.TransmissionPort.NdxTransmissionPort4].IsIncluded == true)
          {
            thru4Func.Visible = true;
            thru4FuncSeparator.Visible = true;
            if (trports[MTEnum.TransmissionPort.NdxTransmissionPort4].UseReciprocal == true)
              thru4Func.ParamLabel = "Reciprocal";
            else
              thru4Func.ParamLabel = "Thru";
          }
          else
          {
            thru4Func.Visible = false;
            thru4FuncSeparator.Visible = false;
          }

          if (trports[MTEnum.TransmissionPort.NdxTransmissionPort5].IsIncluded == true)
          {
            thru5Func.Visible = true;
            thru5FuncSeparator.Visible = true;

            if (trports[MTEnum.TransmissionPort.NdxTransmissionPort5].UseReciprocal == true)
              thru5Func.ParamLabel = "Reciprocal";
            else
              thru5Func.ParamLabel = "Thru";
          }
          else
          {
            thru5Func.Visible = false;
            thru5FuncSeparator.Visible = false;
          }

          if (trports[MTEnum.TransmissionPort.NdxTransmissionPort6].IsIncluded == true)
          {
            thru6Func.Visible = true;
            thru6FuncSeparator.Visible = true;
            if (trports[MTEnum.TransmissionPort.NdxTransmissionPort6].UseReciprocal == true)
              thru6Func.ParamLabel = "Reciprocal";
            else
              thru6Func.ParamLabel = "Thru";
          }
          else
          {
            thru6Func.Visible = false;
            thru6FuncSeparator.Visible = false;
          }
        }

        /// <summary>
        /// Maps the flag to a label: true gives "Reciprocal" and false gives "Thru".
        /// </summary>
        private string GetAppropriateLabel(bool useRecip)
        {
            string appropLabel = "Thru";

            if (useRecip == true)
                appropLabel = "Reciprocal";

            return appropLabel;
        }

        /// <summary>
        /// Chooses which path buttons are visible for the current calibration. Buttons that do not
        /// apply are hidden along with their separators.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trPorts = MTCalibrator.TransmissionPorts;

            Boolean useTransPorts = false;

            
            // When true, visibility follows each port's IsIncluded flag. Otherwise it follows the
            // existing calibration's port selection in the switch below.
            if (useTransPorts == true)
            {
                SetVisibleItemsUsingTransPort();
            }
            else
            {
                // The port selection comes from the existing calibration, not from the per-port
                // inclusion flags.
                MTEnum.CalPort calSelection = MTCalibrator.ExistingCal.PortSelection;

                // All six labels are refreshed before visibility is set, so any button that
                // becomes visible already shows the right text.
                SetAppropriateLabel();

                // Each case shows the buttons for every port pair inside the selection and hides
                // the rest. Example: Port124 covers pairs 1-2, 1-4 and 2-4, so thru1, thru3 and
                // thru5 are shown and the others hidden. Two-port selections show exactly one
                // button.
                switch (calSelection)
                {

                    case MTEnum.CalPort.Port12:
                        {
                            thru1Func.Visible =true;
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
                        }
                        break;
                    case MTEnum.CalPort.Port13:
                        {
                            thru1Func.Visible =false;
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
                        }
                    break;
                    case MTEnum.CalPort.Port14:
                    {
                        thru1Func.Visible =false;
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
                    }
                        break;
                    // Port123 covers pairs 1-2, 1-3 and 2-3, which are thru1, thru2 and thru4.
                    // Thru3 (1-4) is skipped because port 4 is not in the selection.
                    case MTEnum.CalPort.Port123:
                        {
                            thru1Func.Visible =true;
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
                        }
                        break;
                    case MTEnum.CalPort.Port124:
                        {
                            thru1Func.Visible =true;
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
                        }
                        break;
                    // Port134 covers pairs 1-3, 1-4 and 3-4, which are thru2, thru3 and thru6.
                    case MTEnum.CalPort.Port134:
                        {
                            thru1Func.Visible =false;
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
                            }
                        break;
                    case MTEnum.CalPort.Port23:
                        {
                            thru1Func.Visible =false;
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
                        }
                        break;
                    case MTEnum.CalPort.Port24:
                        {
                            thru1Func.Visible =false;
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
                        }
                        break;
                    case MTEnum.CalPort.Port34:
                        {
                            thru1Func.Visible =false;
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
                        }
                        break;
                    // All four ports selected means all six pairs, so every path button is
                    // visible.
                    case MTEnum.CalPort.Port1234:
                        {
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
                            }
                        break;
                    // Port234 covers pairs 2-3, 2-4 and 3-4, which are thru4, thru5 and thru6.
                    case MTEnum.CalPort.Port234:
                    {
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
                    }
                        break;
                    // Any selection not listed above falls back to showing all six buttons rather
                    // than hiding them.
                    default:
                        {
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
                }
                        break;
                }
            }
        }



        /// <summary>
        /// Relabels all six path buttons whether they are visible or not, so labels stay correct if
        /// visibility changes later. All six port keys are expected in TransmissionPorts.
        /// </summary>
        private void SetAppropriateLabel()
        {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trPorts = MTCalibrator.TransmissionPorts;

            thru1Func.ParamLabel = GetAppropriateLabel(trPorts[MTEnum.TransmissionPort.NdxTransmissionPort1].UseReciprocal);
            thru2Func.ParamLabel = GetAppropriateLabel(trPorts[MTEnum.TransmissionPort.NdxTransmissionPort2].UseReciprocal);
            thru3Func.ParamLabel = GetAppropriateLabel(trPorts[MTEnum.TransmissionPort.NdxTransmissionPort3].UseReciprocal);
            thru4Func.ParamLabel = GetAppropriateLabel(trPorts[MTEnum.TransmissionPort.NdxTransmissionPort4].UseReciprocal);
            thru5Func.ParamLabel = GetAppropriateLabel(trPorts[MTEnum.TransmissionPort.NdxTransmissionPort5].UseReciprocal);
            thru6Func.ParamLabel = GetAppropriateLabel(trPorts[MTEnum.TransmissionPort.NdxTransmissionPort6].UseReciprocal);
        }

        /// <summary>
        /// Only the Done button's Enabled state changes. Its checkmark and visibility are
        /// untouched.
        /// </summary>
        protected override void SetDoneFunc(bool done)
        {
            doneFunc.Enabled = done;
        }


        /// <summary>
        /// Only turns a mark on. Nothing happens unless done is true and the type is ForwardThrough
        /// or ReverseThrough. Clearing marks is left to HandleSubClick and SetMeasureComplete.
        /// Transmission12 marks thruFunc as well as thru1Func because both stand for the 1-2 path.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (done && (type == MTEnum.CalMeasurementType.ForwardThrough || type == MTEnum.CalMeasurementType.ReverseThrough))
            {
                // GUIPort values other than the six transmission pairs match no case and change
                // nothing.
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
        /// The CalPort counterpart of the overload above, with the same on-only rule. Multi-port
        /// selections such as Port123 or Port1234 match no case, so they mark nothing.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            if (done && (type == MTEnum.CalMeasurementType.ForwardThrough || type == MTEnum.CalMeasurementType.ReverseThrough))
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
        /// The SOLX, SSLT and SSST hooks all share the same check-mark logic. Only through-type
        /// measurements affect this menu; other calibration measurement types are ignored.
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
        /// Resolves to the CalPort overload of SetThruCheckMark.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// Unlike the other hooks, this overload ignores port and ReverseThrough and copies done
        /// straight into thruFunc. That means it can clear the mark as well as set it.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if(type == MTEnum.CalMeasurementType.ForwardThrough)
                thruFunc.ShowChecked = done;
        }
        /// <summary>
        /// Chooses which completed-measurement table a port's checkmark reads from. UseReciprocal
        /// true gives ReverseThrough; otherwise the type is ForwardThrough.
        /// </summary>
        private MTEnum.CalMeasurementType GetAppropropCalMeasurementType(MTEnum.TransmissionPort p)
        {
            MTEnum.CalMeasurementType type = MTEnum.CalMeasurementType.ForwardThrough;

            if (MTCalibrator.TransmissionPorts[p].UseReciprocal) type = MTEnum.CalMeasurementType.ReverseThrough;

            return type;
        }
        
        /// <summary>
        /// Rebuilds every path checkmark from MTCalibrator.MeasurementsCompletedTable. The table is
        /// first keyed by the measurement type for that port, then by the port pair. Marks that are
        /// not done are cleared, unlike in SetThruCheckMark.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> completed = MTCalibrator.MeasurementsCompletedTable;
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trPorts = MTCalibrator.TransmissionPorts;
           
            // Example: port 1 with UseReciprocal false reads the ForwardThrough collection at
            // Port12, and its IsDone sets both thruFunc and thru1Func.
            thruFunc.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort1)].Measurement[MTEnum.CalPort.Port12].IsDone;
            thru1Func.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort1)].Measurement[MTEnum.CalPort.Port12].IsDone;
            // If port 2 has UseReciprocal true, thru2Func reads the ReverseThrough collection at
            // Port13 instead. A recorded forward thru on that pair then leaves the button
            // unchecked.
            thru2Func.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort2)].Measurement[MTEnum.CalPort.Port13].IsDone;
            thru3Func.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort3)].Measurement[MTEnum.CalPort.Port14].IsDone;
            thru4Func.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort4)].Measurement[MTEnum.CalPort.Port23].IsDone;
            thru5Func.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort5)].Measurement[MTEnum.CalPort.Port24].IsDone;
            thru6Func.ShowChecked = completed[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.NdxTransmissionPort6)].Measurement[MTEnum.CalPort.Port34].IsDone;
                       
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose. The finalizer path skips
            // them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always reached, so the base menu cleans up on both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu items and their layout. The order in the AddRange array is the
        /// top-to-bottom order on screen: define, the hidden thruFunc, the six path buttons, then
        /// Done and Abort. Each path button carries its port pair in Selection. The ParamLabel and
        /// Title set here are partly replaced by the constructor.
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
            // RFCalPerformThruUpdateMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformThruUpdateMenu";
            this.Name = "RFCalPerformThruUpdateMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Thru Update";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
