/*
 * Runs the menu for the thru update step of an RF calibration: up to six thru items, plus Define,
 * Done and Abort. Each thru item stands for one port pair, mapped from transmission port PORT1 to
 * PORT6 onto the pairs 1-2, 1-3, 1-4, 2-3, 2-4 and 3-4. The existing cal's port selection decides
 * which items are visible, and each item's label depends on whether its transmission port uses a
 * reciprocal. HandleSubClick turns clicks into MTCalibrator calls or dialog changes. Check marks
 * and the Done item's enabled state are re-read from MTCalibrator's TransmissionPorts and
 * MeasurementsCompletedTable rather than kept in this class.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialogs;

using GUIEnum = SolriFen.GUIEnum;
#endregion

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Inherits the menu strip, title strip, MTCalibrator, SystemControl and dialog controller from
    /// BaseRFCalPerform, and overrides its hooks for label, visibility, check-mark and abort
    /// handling.
    /// </summary>
    public class RFCalPerformThruUpdateMenuKrakatoa : SolriFen.MenuComponents.BaseRFCalPerform
    {
        /// <summary>
        /// Opens the thru definition dialog; its label is set three times: in the designer, in the
        /// constructor and again in the Load handler.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem modifyCalSetUpFunc;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modifyCalSetupGroupSeparator;
        /// <summary>
        /// Shares the 1-2 measurement with thru1Func: both start a PORT1 measurement, and both are
        /// checked from the same table entry.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem thruFunc;
        private System.Windows.Forms.ToolStripSeparator thruFuncSeparator;
        private SolriFen.MenuComponents.SubRMenuItem doneFunc;
        private System.Windows.Forms.ToolStripSeparator doneFuncSeparator;
        private SolriFen.MenuComponents.SubRMenuItem cancelFunc;
        private System.Windows.Forms.ToolStripSeparator cancelFuncSeparator;
        private GroupSeparator performGroupSeparator;
        /// <summary>
        /// The thruNFunc items map in order onto transmission ports PORT1..PORT6 and cal ports
        /// PORT12, PORT13, PORT14, PORT23, PORT24 and PORT34, matching their designer Selection
        /// text.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem thru1Func;
        private System.Windows.Forms.ToolStripSeparator thru1Separator;
        private SolriFen.MenuComponents.SelectionRMenuItem thru2Func;
        private System.Windows.Forms.ToolStripSeparator thru2FuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem thru3Func;
        private System.Windows.Forms.ToolStripSeparator thru3FuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem thru4Func;
        private System.Windows.Forms.ToolStripSeparator thru4FuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem thru5Func;
        private System.Windows.Forms.ToolStripSeparator thru5FuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem thru6Func;
        private System.Windows.Forms.ToolStripSeparator thru6FuncSeparator;
        #region constructor
        /// <summary>
        /// Container used by the designer pattern; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the menu items first, then overrides several designer values; the order matters
        /// because InitializeComponent would otherwise overwrite these assignments.
        /// </summary>
        public RFCalPerformThruUpdateMenuKrakatoa()
        {
            InitializeComponent();

            // Replaces the designer's MenuName, so menu lookups see "RFCalPerformThruUpdateMenu"
            // and not the class name.
            this.MenuName = "RFCalPerformThruUpdateMenu";
            // Environment.NewLine splits the label over two lines, whereas the designer set it as
            // a single line.
            this.cancelFunc.ParamLabel = "Abort Thru" + System.Environment.NewLine + "Update";
            this.modifyCalSetUpFunc.ParamLabel = "Define Thru/" + System.Environment.NewLine + "Reciprocal";
            // Overrides the designer's "Thru Update" title with the shorter "Thru".
            this.Title = "Thru";
        }
        #endregion constructor

        /// <summary>
        /// Refreshes the menu state: Done is enabled only when the calibrator reports that the
        /// needed measurements are complete, then every thru check mark is re-read.
        /// </summary>
        protected override void updateMenuSelection()
        {
            // SetDoneFunc only copies the flag into doneFunc.Enabled, so a false value disables
            // Done again after it was enabled.
            this.SetDoneFunc(this.MTCalibrator.CompleteNeededMeasurement);
            this.SetMeasureComplete();
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent, so it runs after the constructor and its
        /// label replaces the constructor's.
        /// </summary>
        private void RFCalPerformThruUpdateMenuKrakatoa_Load(object sender, EventArgs args)
        {
            // For the M3692 value of ValleNor the label drops the "/Reciprocal" part; every other
            // value keeps the two-line label.
            if (this.SystemControl.ValleNor == MTEnum.ValleNor.M3692)
            {
                this.modifyCalSetUpFunc.ParamLabel = "Define Thru";
            }
            else
            {
                this.modifyCalSetUpFunc.ParamLabel = "Define Thru/" + System.Environment.NewLine + "Reciprocal";
            }
        }

        /// <summary>
        /// Asks for confirmation; only OK aborts, while Cancel or closing the box leaves the
        /// calibration and menu as they are.
        /// </summary>
        protected override void AbortCal()
        {
            // Any exception from the message box, the abort or the menu change is written to the
            // event log and not rethrown.
            try
            {
                // ask the user if he really wants abort...the cal.
                DialogResult userSelection = DialogResult.None;
                userSelection = MessageBox.Show(this, "Abort Thru Update?",
                    "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (userSelection == DialogResult.OK)
                {
                    // The calibrator is aborted before the menu changes, so the next menu opens
                    // with the cal already cancelled.
                    this.MTCalibrator.AbortCal();
                    // Switches to the menu named RFCalTRMenu, passing false as changeMenu's second
                    // argument.
                    this.changeMenu("RFCalTRMenu", false);
                }
            }
            catch (Exception excpt)
            {
                this.WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", excpt);
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so the case strings must match the Name values
        /// set in InitializeComponent; an unknown name does nothing beyond setting SendCommit.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;
            try
            {
                // Exceptions from any case are printed to the console and swallowed, so a failed
                // measurement or dialog change leaves the menu in place.
                switch (itemName)
                {
                    case "thruFunc":
                        {
                            // The check is cleared before measuring; it comes back only when
                            // SetMeasureComplete or a Set...Complete override marks it again.
                            this.thruFunc.ShowChecked = false;
                            // thruFunc and thru1Func both measure PORT1, which is the 1-2 pair.
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT1);
                        }
                        break;
                    // Each thruN case follows the same pattern: clear its own check mark, then
                    // measure the matching transmission port, for example thru4Func measures
                    // PORT4, the 2-3 pair.
                    case "thru1Func":
                        {
                            this.thru1Func.ShowChecked = false;
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT1);
                        }
                        break;
                    case "thru2Func":
                        {
                            this.thru2Func.ShowChecked = false;
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT2);
                        }
                        break;
                    case "thru3Func":
                        {
                            this.thru3Func.ShowChecked = false;
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT3);
                        }
                        break;
                    case "thru4Func":
                        {
                            this.thru4Func.ShowChecked = false;
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT4);
                        }
                        break;
                    case "thru5Func":
                        {
                            this.thru5Func.ShowChecked = false;
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT5);
                        }
                        break;
                    case "thru6Func":
                        {
                            this.thru6Func.ShowChecked = false;
                            this.MTCalibrator.MeasureThruUpdate(MTEnum.TransmissionPort.PORT6);
                        }
                        break;
                    case "modifyCalSetUpFunc":
                        // With the external ports test set on, the generic DefineThruInfoDlg is
                        // used; otherwise the quad dialog is prepared first.
                        if (this.SystemControl.Configuration.IsExternalPortsTestSetOn == true)
                        {
                            TableDialogController.ChangeDialog("DefineThruInfoDlg");
                            // The dialog may change which ports use a reciprocal, so labels and
                            // check marks are rebuilt from the calibrator afterwards.
                            ReinitializeAfterDialog();
                        }
                        else
                        {
                            // set the thru we need to change then go to the thru info dialog...
                            ((ThruInfoQuadDlg)(this.TableDialogController.DialogControl.DialogCollection["ThruInfoQuadDlg"])).SetTrPort(MTEnum.TransmissionPort.PORT1);
                            // SetTrPort(PORT1) is called on the dialog instance before
                            // ChangeDialog shows it. A missing "ThruInfoQuadDlg" key or a dialog
                            // of another type throws, and the exception ends up in the catch
                            // below.
                            TableDialogController.ChangeDialog("ThruInfoQuadDlg");
                            ReinitializeAfterDialog();
                        }
                        break;
                    case "doneFunc":
                        {
                            // Finishes the calibration through the base class. Done can only be
                            // clicked while doneFunc is enabled by SetDoneFunc.
                            this.SetCalComplete();
                        }
                        break;
                    case "cancelFunc":
                        {
                            // Goes through the confirmation in AbortCal, so one click on Abort
                            // still needs OK before anything is cancelled.
                            this.AbortCal();
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs in finally, so SendCommit is set after every click, including unknown names
                // and swallowed exceptions.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Labels go first and check marks second; both read UseReciprocal, which the define
        /// dialogs can change.
        /// </summary>
        private void ReinitializeAfterDialog()
        {
            this.SetAppropriateLabel();
            this.SetMeasureComplete();
        }

        /// <summary>
        /// Sets visibility from each transmission port's IsIncluded flag instead of the cal port
        /// selection, and sets each label from UseReciprocal at the same time.
        /// </summary>
        private void SetVisibleItemsUsingTransPort()
        {
            // Indexing the dictionary throws if any of PORT1..PORT6 is missing, so all six ports
            // must be present.
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trAndRecipPorts = MTCalibrator.TransmissionPorts;

            // if the first trans-recip port is included show it
            if (trAndRecipPorts[MTEnum.TransmissionPort.PORT1].IsIncluded == true)
            {
                // Visibility of an item and its separator always change together, so no separator
                // is left on its own in the strip.
                thru1Func.Visible = true;
                thru1Separator.Visible = true;
                // A reciprocal port is labelled "Reciprocal", a plain one "Thru"; an excluded port
                // is hidden and its label is left unchanged.
                if (trAndRecipPorts[MTEnum.TransmissionPort.PORT1].UseReciprocal == true)
                    thru1Func.ParamLabel = "Reciprocal";
                else
                    thru1Func.ParamLabel = "Thru";
            }
            else // don't show it
            {
                thru1Func.Visible = false;
                thru1Separator.Visible = false;
            }

            if (trAndRecipPorts[MTEnum.TransmissionPort.PORT2].IsIncluded == true)
            {
                thru2Func.Visible = true;
                thru2FuncSeparator.Visible = true;
                if (trAndRecipPorts[MTEnum.TransmissionPort.PORT2].UseReciprocal == true)
                    thru2Func.ParamLabel = "Reciprocal";
                else
                    thru2Func.ParamLabel = "Thru";
            }
            else // don't show it
            {
                thru2Func.Visible = false;
                thru2FuncSeparator.Visible = false;
            }

            if (trAndRecipPorts[MTEnum.TransmissionPort.PORT3].IsIncluded == true)
            {
                thru3Func.Visible = true;
                thru3FuncSeparator.Visible = true;
                if (trAndRecipPorts[MTEnum.TransmissionPort.PORT3].UseReciprocal == true)
                    thru3Func.ParamLabel = "Reciprocal";
                else
                    thru3Func.ParamLabel = "Thru";
            }
            else // don't show it
            {
                thru3Func.Visible = false;
                thru3FuncSeparator.Visible = false;
            }

            if (trAndRecipPorts[MTEnum.TransmissionPort.PORT4].IsIncluded == true)
            {
                thru4Func.Visible = true;
                thru4FuncSeparator.Visible = true;
                if (trAndRecipPorts[MTEnum.TransmissionPort.PORT4].UseReciprocal == true)
                    thru4Func.ParamLabel = "Reciprocal";
                else
                    thru4Func.ParamLabel = "Thru";
            }
            else // don't show it
            {
                thru4Func.Visible = false;
                thru4FuncSeparator.Visible = false;
            }

            if (trAndRecipPorts[MTEnum.TransmissionPort.PORT5].IsIncluded == true)
            {
                thru5Func.Visible = true;
                thru5FuncSeparator.Visible = true;
                if (trAndRecipPorts[MTEnum.TransmissionPort.PORT5].UseReciprocal == true)
                    thru5Func.ParamLabel = "Reciprocal";
                else
                    thru5Func.ParamLabel = "Thru";
            }
            else // don't show it
            {
                thru5Func.Visible = false;
                thru5FuncSeparator.Visible = false;
            }

            if (trAndRecipPorts[MTEnum.TransmissionPort.PORT6].IsIncluded == true)
            {
                thru6Func.Visible = true;
                thru6FuncSeparator.Visible = true;
                if (trAndRecipPorts[MTEnum.TransmissionPort.PORT6].UseReciprocal == true)
                    thru6Func.ParamLabel = "Reciprocal";
                else
                    thru6Func.ParamLabel = "Thru";
            }
            else // don't show it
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
            string label = "Thru";
            if (useRecip == true)
                label = "Reciprocal";
            return label;
        }
        /// <summary>
        /// Shows only the thru items whose port pairs lie inside the existing cal's port selection,
        /// after refreshing every label.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trAndRecipPorts = MTCalibrator.TransmissionPorts;
            bool m5530Cal = false;
            if (m5530Cal == true)
            {
                SetVisibleItemsUsingTransPort();
            }
            else
            {
                // The port selection comes from the existing calibration, so the update offers
                // only pairs that the earlier cal covered.
                MTEnum.CalPort calPort = MTCalibrator.ExistingCal.PortSelection;
                // Labels are set for all six items, hidden ones included, so an item already has
                // the right label when a later selection shows it.
                SetAppropriateLabel();

                // Each case sets all twelve Visible flags explicitly, so no value is left over
                // from an earlier call.
                switch (calPort)
                {
                // A two-port selection shows exactly one item: PORT12 shows thru1Func (1-2), and
                // PORT34 shows thru6Func (3-4).
                case MTEnum.CalPort.PORT12:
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
                case MTEnum.CalPort.PORT13:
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
                case MTEnum.CalPort.PORT14:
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
                case MTEnum.CalPort.PORT23:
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
                case MTEnum.CalPort.PORT24:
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
                case MTEnum.CalPort.PORT34:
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
                // A three-port selection shows the three pairs among its ports; for example
                // PORT124 shows thru1Func (1-2), thru3Func (1-4) and thru5Func (2-4).
                case MTEnum.CalPort.PORT123:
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
                case MTEnum.CalPort.PORT124:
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
                case MTEnum.CalPort.PORT134:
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
                case MTEnum.CalPort.PORT234:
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
                // With all four ports, all six pair items are shown.
                case MTEnum.CalPort.PORT1234:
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
                // Any other selection value also shows all six items.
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
        /// Relabels every thru item from its transmission port's UseReciprocal flag; for example,
        /// if only PORT5 uses a reciprocal, thru5Func becomes "Reciprocal" and the rest read
        /// "Thru".
        /// </summary>
        private void SetAppropriateLabel()
        {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trAndRecipPorts = MTCalibrator.TransmissionPorts;
            thru1Func.ParamLabel = GetAppropriateLabel(trAndRecipPorts[MTEnum.TransmissionPort.PORT1].UseReciprocal);
            thru2Func.ParamLabel = GetAppropriateLabel(trAndRecipPorts[MTEnum.TransmissionPort.PORT2].UseReciprocal);
            thru3Func.ParamLabel = GetAppropriateLabel(trAndRecipPorts[MTEnum.TransmissionPort.PORT3].UseReciprocal);
            thru4Func.ParamLabel = GetAppropriateLabel(trAndRecipPorts[MTEnum.TransmissionPort.PORT4].UseReciprocal);
            thru5Func.ParamLabel = GetAppropriateLabel(trAndRecipPorts[MTEnum.TransmissionPort.PORT5].UseReciprocal);
            thru6Func.ParamLabel = GetAppropriateLabel(trAndRecipPorts[MTEnum.TransmissionPort.PORT6].UseReciprocal);
        }

        protected override void SetDoneFunc(bool done)
        {
            // Disabling Done, rather than hiding it, keeps it in place in the strip while
            // measurements are outstanding.
            this.doneFunc.Enabled = done;
        }

        /// <summary>
        /// Sets check marks only: it only ever sets ShowChecked to true, and ignores measurement
        /// types other than THRU and RECIPROCAL and any measurement that is not done.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (done && (type == MTEnum.CalMeasurementType.THRU ||
                type == MTEnum.CalMeasurementType.RECIPROCAL))
            {
                switch (port)
                {
                    // The 1-2 pair checks both thruFunc and thru1Func, because both stand for the
                    // PORT1 measurement.
                    case GUIEnum.GUIPort.Transmission12:
                        this.thruFunc.ShowChecked = true;
                        this.thru1Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission13:
                        this.thru2Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission14:
                        this.thru3Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission23:
                        this.thru4Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission24:
                        this.thru5Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission34:
                        this.thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Same mapping as the GUIPort overload, keyed by cal port; for example, a completed
        /// RECIPROCAL on PORT24 checks thru5Func.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            if (done && (type == MTEnum.CalMeasurementType.THRU ||
                type == MTEnum.CalMeasurementType.RECIPROCAL))
            {
                switch (port)
                {
                    case MTEnum.CalPort.PORT12:
                        this.thruFunc.ShowChecked = true;
                        this.thru1Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT13:
                        this.thru2Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT14:
                        this.thru3Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT23:
                        this.thru4Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT24:
                        this.thru5Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT34:
                        this.thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The SOLX, SSLT and SSST completion hooks all share one rule: only thru or reciprocal
        /// results change this menu.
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
        /// This LRX overload takes a cal port and uses the pair mapping, unlike the GUIPort
        /// overload below.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// For LRX on a GUI port, only THRU updates thruFunc, and it copies done directly, so it
        /// can clear the check as well as set it; RECIPROCAL is ignored here.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (type == MTEnum.CalMeasurementType.THRU)
            {
                this.thruFunc.ShowChecked = done;
            }
        }
        /// <summary>
        /// set the measurement type based on the type to measure...
        /// </summary>
        private MTEnum.CalMeasurementType GetAppropropCalMeasurementType(MTEnum.TransmissionPort trPort)
        {
            // THRU is the default, and RECIPROCAL is chosen only when the port's UseReciprocal is
            // true; for example, PORT2 with UseReciprocal set gives RECIPROCAL.
            MTEnum.CalMeasurementType type = MTEnum.CalMeasurementType.THRU;
            // Reads the calibrator's TransmissionPorts on each call, so the result follows any
            // change made in the define dialogs.
            if (MTCalibrator.TransmissionPorts[trPort].UseReciprocal == true)
                type = MTEnum.CalMeasurementType.RECIPROCAL;

            return type;
        }

        /// <summary>
        /// Rebuilds all seven thru check marks from the calibrator's completed-measurements table,
        /// overwriting whatever the completion hooks set.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // The table is keyed by measurement type, then by cal port, so each mark takes two
            // lookups.
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> fullMeasCollection = this.MTCalibrator.MeasurementsCompletedTable;
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> trAndRecipPorts = MTCalibrator.TransmissionPorts;

            // Worked example: if PORT1 uses a reciprocal, the mark comes from the RECIPROCAL
            // collection's PORT12 entry; otherwise it comes from the THRU collection. A missing
            // key at either level throws.
            thruFunc.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT1)].Measurement[MTEnum.CalPort.PORT12].IsDone;
            thru1Func.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT1)].Measurement[MTEnum.CalPort.PORT12].IsDone;
            // Each later line pairs a transmission port with its cal port in the same order as
            // SetThruCheckMark: PORT2 with PORT13, PORT3 with PORT14, PORT4 with PORT23, PORT5
            // with PORT24 and PORT6 with PORT34.
            thru2Func.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT2)].Measurement[MTEnum.CalPort.PORT13].IsDone;
            thru3Func.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT3)].Measurement[MTEnum.CalPort.PORT14].IsDone;
            thru4Func.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT4)].Measurement[MTEnum.CalPort.PORT23].IsDone;
            thru5Func.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT5)].Measurement[MTEnum.CalPort.PORT24].IsDone;
            thru6Func.ShowChecked = fullMeasCollection[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT6)].Measurement[MTEnum.CalPort.PORT34].IsDone;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose; finalizer calls, where
            // disposing is false, skip it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose is always called, whether or not the container existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            // RFCalPerformThruUpdateMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformThruUpdateMenuKrakatoa";
            this.Name = "RFCalPerformThruUpdateMenuKrakatoa";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Thru Update";
            this.Load += new System.EventHandler(this.RFCalPerformThruUpdateMenuKrakatoa_Load);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
