/*
 * Drives the hybrid calibration menu: it shows one thru or reciprocal measurement item per
 * included transmission port pair, starts measurements through MTCalibrator, and keeps the
 * enabled, visible, label and check-mark states in line with the middle tier. HandleSubClick turns
 * a clicked item's Name into a transmission port measurement, a setup dialog, completion or abort.
 * After the setup dialog closes, visibility, labels, enable states and check marks are rebuilt in
 * that order from MTCalibrator.HybridCal. Completion callbacks inherited from BaseRFCalPerform are
 * routed to SetThruCheckMark, which only ever sets marks. updateMenuSelection and
 * SetMeasureComplete instead set each mark to the completed-measurement table's current value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.MenuComponents;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Class used to display and perform Hybrid cal. 
    /// </summary>
    public class RFCalPerformHybridCalMenu : BaseRFCalPerform
    {
        /// <summary>
        /// Each thruN item is paired with the separator below it, and SetVisibleItemsUsingTransPort
        /// shows or hides both together. In order, thru1 to thru6 stand for pairs 1-2, 1-3, 1-4,
        /// 2-3, 2-4 and 3-4.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator thru6FuncSeparator;
        private SelectionRMenuItem thru6Func;
        private System.Windows.Forms.ToolStripSeparator thru5FuncSeparator;
        private SelectionRMenuItem thru5Func;
        private System.Windows.Forms.ToolStripSeparator thru4FuncSeparator;
        private SelectionRMenuItem thru4Func;
        private System.Windows.Forms.ToolStripSeparator thru3FuncSeparator;
        private SelectionRMenuItem thru3Func;
        private System.Windows.Forms.ToolStripSeparator thru2FuncSeparator;
        private SelectionRMenuItem thru2Func;
        private System.Windows.Forms.ToolStripSeparator thru1Separator;
        private SubRMenuItem modifyCalSetUpFunc;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modifyCalSetupGroupSeparator;
        /// <summary>
        /// Starts hidden in InitializeComponent, yet it measures the same Tran12 pair as thru1Func
        /// and its check mark mirrors thru1Func's.
        /// </summary>
        private SubRMenuItem thruFunc;
        private System.Windows.Forms.ToolStripSeparator thruFuncSeparator;
        private GroupSeparator performGroupSeparator;
        /// <summary>
        /// Enabled only while MTCalibrator reports that the needed measurements are complete (see
        /// updateMenuSelection).
        /// </summary>
        private SubRMenuItem doneFunc;
        private System.Windows.Forms.ToolStripSeparator doneFuncSeparator;
        private System.Windows.Forms.ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem cancelFunc;
        private SelectionRMenuItem thru1Func;

        private System.ComponentModel.IContainer components = null;

        public RFCalPerformHybridCalMenu()
        {
            // InitializeComponent must run first because it creates every item field; the two
            // labels below then replace its single-line designer text.
            InitializeComponent();

            this.MenuName = "RFCalPerformHybridCalMenu";

            //initialize the label using just 2 lines.
            this.cancelFunc.ParamLabel = "Abort" + System.Environment.NewLine +"Hybrid Cal";
            this.modifyCalSetUpFunc.ParamLabel = "Hybrid Cal" + System.Environment.NewLine + "Setup";
        }

        private void EnableMeasurement()
        {
            // CanMeasureThru gates all thru items and the abort item together, while
            // modifyCalSetUpFunc and doneFunc are left as they are.
            if (MTCalibrator.HybridCal.CanMeasureThru == true)
            {
                this.thru1Func.Enabled = true;
                this.thru2Func.Enabled = true;
                this.thru3Func.Enabled = true;
                this.thru4Func.Enabled = true;
                this.thru5Func.Enabled = true;
                this.thru6Func.Enabled = true;
                this.thruFunc.Enabled = true;
                this.cancelFunc.Enabled = true;
            }
            else
            {
                this.thru1Func.Enabled = false;
                this.thru2Func.Enabled = false;
                this.thru3Func.Enabled = false;
                this.thru4Func.Enabled = false;
                this.thru5Func.Enabled = false;
                this.thru6Func.Enabled = false;
                this.thruFunc.Enabled = false;
                this.cancelFunc.Enabled = false;
            }
        }

        protected override void updateMenuSelection()
        {
            // Enabling runs first, then doneFunc is set from CompleteNeededMeasurement, and
            // finally each thru check mark is read back from the completed-measurement table.
            this.EnableMeasurement();
            this.SetDoneFunc(this.MTCalibrator.CompleteNeededMeasurement);
            this.SetMeasureComplete();
        }

        /// <summary>
        /// Abort cal and return to calibration menu.
        /// </summary>
        protected override void AbortCal()
        {
            try
            {
                DialogResult result = DialogResult.None;
                // The prompt is modal and owned by this menu, and anything other than OK leaves
                // the calibration running and the menu unchanged.
                result = MessageBox.Show(this, "Abort Hybrid Cal?", "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    //Abort perform cal through the middle tier.
                    this.MTCalibrator.AbortCal();

                    //switch to menu RFCalTRMenu.
                    this.changeMenu("RFCalTRMenu", false);
                }
            }
            catch (Exception xe)
            {
                // A failure in the dialog, the abort call or the menu change is logged, and the
                // current menu stays in place.
                WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", xe);
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscription runs first, and the hybrid-cal state flag is raised only
            // when subscribing.
            base.SubscribeEvents(subscribe);

            if (subscribe == true)
            {
                MTCalibrator.SetInHybridCalState(true);
            }
        }

        /// <summary>
        /// Function called when menu item is selected. Used to execuate the selected function,
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // The cases match the Name values set in InitializeComponent. An unknown name does
            // nothing, but SendCommit is still set in finally.
            string name = item.Name;

            try
            {
                switch (name)
                {
                    case "thruFunc":
                        // Each measure case clears its item's check mark before it measures. The
                        // mark returns only when a completion callback or SetMeasureComplete
                        // reports the measurement as done.
                        this.thruFunc.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran12);
                        break;

                    case "thru1Func":
                        this.thru1Func.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran12);
                        break;

                    case "thru2Func":
                        this.thru2Func.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran13);
                        break;

                    case "thru3Func":
                        this.thru3Func.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran14);
                        break;

                    case "thru4Func":
                        this.thru4Func.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran23);
                        break;

                    case "thru5Func":
                        this.thru5Func.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran24);
                        break;

                    case "thru6Func":
                        this.thru6Func.ShowChecked = false;
                        MTCalibrator.MeasureHybridCalTransmission(TransmissionPort.Tran34);
                        break;

                    case "modifyCalSetUpFunc":
                        // The external-ports test set selects the four-port setup dialog, and
                        // otherwise the two-port dialog is shown.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn == true)
                        {
                            TableDialogController.ChangeDialog("HybridCalSetupDlg");

                        }
                        else
                        {
                            TableDialogController.ChangeDialog("HybridCalSetup2PDlg");
                        }
                        // Runs after ChangeDialog so the items reflect any change made to port
                        // inclusion or reciprocal use in the dialog.
                        this.ReinitializeAfterDialog();
                        break;

                    case "doneFunc":
                        SetCalComplete();
                        break;

                    case "cancelFunc":
                        AbortCal();
                        break;
                }
            }
            catch (Exception xe)
            {
                // Exceptions here are only written to the console, so a failed measurement leaves
                // its check mark cleared.
                Console.WriteLine(xe.Message);
            }
            finally
            {
                // Set whether or not the action succeeded or threw.
                SendCommit = true;
            }

        }


        /// <summary>
        /// Set the visibility of the menu items and the appropriate label.
        /// </summary>
        private void ReinitializeAfterDialog()
        {
            // The order matters, because updateMenuSelection enables and checks items that must
            // already be shown and labelled.
            this.SetVisibleMeasurementSelection();
            this.SetAppropriateLabel();
            this.updateMenuSelection();

        }
  


        private void SetVisibleItemsUsingTransPort()
        {
            // The dictionary indexer throws KeyNotFoundException if any of the six ports below is
            // missing from the table.
            IDictionary<TransmissionPort, IThruRecipModel> transTable = MTCalibrator.HybridCal.HybridCalTransmissionPorts;

            // For example, Tran13 included with UseReciprocal true shows thru2Func and its
            // separator labelled "Reciprocal", while an excluded port hides both.
            if (transTable[TransmissionPort.Tran12].IsIncluded == true)
            {
                this.thru1Func.Visible = true;
                this.thru1Separator.Visible = true;

                if (transTable[TransmissionPort.Tran12].UseReciprocal == true)
                    this.thru1Func.ParamLabel = "Reciprocal";
                else
                    this.thru1Func.ParamLabel = "Thru";
            }
            else
            {
                // A hidden item keeps whatever label it had before.
                this.thru1Func.Visible = false;
                this.thru1Separator.Visible = false;
            }

            if (transTable[TransmissionPort.Tran13].IsIncluded == true)
            {
                this.thru2Func.Visible = true;
                this.thru2FuncSeparator.Visible = true;

                if (transTable[TransmissionPort.Tran13].UseReciprocal == true)
                    this.thru2Func.ParamLabel = "Reciprocal";
                else
                    this.thru2Func.ParamLabel = "Thru";
            }
            else
            {
                this.thru2Func.Visible = false;
                this.thru2FuncSeparator.Visible = false;
            }

            if (transTable[TransmissionPort.Tran14].IsIncluded == true)
            {
                this.thru3Func.Visible = true;
                this.thru3FuncSeparator.Visible = true;

                if (transTable[TransmissionPort.Tran14].UseReciprocal == true)
                    this.thru3Func.ParamLabel = "Reciprocal";
                else
                    this.thru3Func.ParamLabel = "Thru";
            }
            else
            {
                this.thru3Func.Visible = false;
                this.thru3FuncSeparator.Visible = false;
            }

            if (transTable[TransmissionPort.Tran23].IsIncluded == true)
            {
                this.thru4Func.Visible = true;
                this.thru4FuncSeparator.Visible = true;

                if (transTable[TransmissionPort.Tran23].UseReciprocal == true)
                    this.thru4Func.ParamLabel = "Reciprocal";
                else
                    this.thru4Func.ParamLabel = "Thru";
            }
            else
            {
                this.thru4Func.Visible = false;
                this.thru4FuncSeparator.Visible = false;
            }

            if (transTable[TransmissionPort.Tran24].IsIncluded == true)
            {
                this.thru5Func.Visible = true;
                this.thru5FuncSeparator.Visible = true;

                if (transTable[TransmissionPort.Tran24].UseReciprocal == true)
                    this.thru5Func.ParamLabel = "Reciprocal";
                else
                    this.thru5Func.ParamLabel = "Thru";
            }
            else
            {
                this.thru5Func.Visible = false;
                this.thru5FuncSeparator.Visible = false;
            }

            if (transTable[TransmissionPort.Tran34].IsIncluded == true)
            {
                this.thru6Func.Visible = true;
                this.thru6FuncSeparator.Visible = true;

                if (transTable[TransmissionPort.Tran34].UseReciprocal == true)
                    this.thru6Func.ParamLabel = "Reciprocal";
                else
                    this.thru6Func.ParamLabel = "Thru";
            }
            else
            {
                this.thru6Func.Visible = false;
                this.thru6FuncSeparator.Visible = false;
            }

        }

        private string GetAppropriateLabel(bool useRecip)
        {
            // With false the result is "Thru", and with true it is "Reciprocal".
            string label = "Thru";

            if (useRecip == true)
                label = "Reciprocal";

            return label;
        }

        /// <summary>
        /// Enable and disable the visibility of the menu items.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            IDictionary<TransmissionPort, IThruRecipModel> transTable = MTCalibrator.HybridCal.HybridCalTransmissionPorts;

            // Visibility, and labels for included ports, come from the hybrid-cal transmission
            // port table.
            this.SetVisibleItemsUsingTransPort();
        }
        /// <summary>
        /// Set the label for selected setup parameters.
        /// </summary>
        private void SetAppropriateLabel()
        {
            IDictionary<TransmissionPort, IThruRecipModel> transTable = MTCalibrator.HybridCal.HybridCalTransmissionPorts;
            // Labels are set for all six items, hidden ones included, so a port later shown
            // already carries the right text.
            this.thru1Func.ParamLabel = this.GetAppropriateLabel(transTable[TransmissionPort.Tran12].UseReciprocal);
            this.thru2Func.ParamLabel = this.GetAppropriateLabel(transTable[TransmissionPort.Tran13].UseReciprocal);
            this.thru3Func.ParamLabel = this.GetAppropriateLabel(transTable[TransmissionPort.Tran14].UseReciprocal);
            this.thru4Func.ParamLabel = this.GetAppropriateLabel(transTable[TransmissionPort.Tran23].UseReciprocal);
            this.thru5Func.ParamLabel = this.GetAppropriateLabel(transTable[TransmissionPort.Tran24].UseReciprocal);
            this.thru6Func.ParamLabel = this.GetAppropriateLabel(transTable[TransmissionPort.Tran34].UseReciprocal);
        }

        protected override void SetDoneFunc(bool done)
        {
            // The Done item reflects the flag directly, so false disables it again.
            this.doneFunc.Enabled = done;
        }

        private void SetThruCheckMark(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Only thru or reciprocal results set a mark, and a false done never clears one. For
            // example, THRUCAL with done true on Transmission13 checks thru2Func, while any other
            // measurement type is ignored.
            if (done && (type == CalMeasurementType.THRUCAL || type == CalMeasurementType.RECIPROCALCAL))
            {
                switch (port)
                {
                    // Pair 1-2 is shown on both thruFunc and thru1Func, so both are checked.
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
        /// Same mapping as the GUIPort overload, keyed by CalPort for callbacks that report that
        /// type.
        /// </summary>
        private void SetThruCheckMark(CalMeasurementType type, bool done, CalPort port)
        {
            if (done && (type == CalMeasurementType.THRUCAL || type == CalMeasurementType.RECIPROCALCAL))
            {
                switch (port)
                {
                    case CalPort.PORT12:
                        this.thruFunc.ShowChecked = true;
                        this.thru1Func.ShowChecked = true;
                        break;

                    case CalPort.PORT13:
                        this.thru2Func.ShowChecked = true;
                        break;

                    case CalPort.PORT14:
                        this.thru3Func.ShowChecked = true;
                        break;

                    case CalPort.PORT23:
                        this.thru4Func.ShowChecked = true;
                        break;

                    case CalPort.PORT24:
                        this.thru5Func.ShowChecked = true;
                        break;

                    case CalPort.PORT34:
                        this.thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// SOLX, SSLT and SSST completions matter here only for their thru or reciprocal part, so
        /// all three share the GUIPort check-mark logic.
        /// </summary>
        protected override void SetSOLXComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            this.SetThruCheckMark(type, done, port);
        }

        protected override void SetSSLTComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            this.SetThruCheckMark(type, done, port);
        }

        protected override void SetSSSTComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            this.SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// The CalPort form of LRX completion uses the CalPort check-mark mapping.
        /// </summary>
        protected override void SetLRXComplete(CalMeasurementType type, bool done, CalPort port)
        {
            this.SetThruCheckMark(type, done, port);
        }

        protected override void SetLRXComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Unlike the other callbacks, this one accepts only THRUCAL, touches only thruFunc,
            // and sets the mark to done, so false clears it.
            if (type == CalMeasurementType.THRUCAL)
                this.thruFunc.ShowChecked = done;
        }

        private CalMeasurementType GetAppropropCalMeasurementType(TransmissionPort p)
        {
            // The result is RECIPROCALCAL when the port's UseReciprocal is set, and THRUCAL
            // otherwise.
            CalMeasurementType type = CalMeasurementType.THRUCAL;

            if (this.MTCalibrator.HybridCal.HybridCalTransmissionPorts[p].UseReciprocal == true)
                type = CalMeasurementType.RECIPROCALCAL;

            return type;
        }

        protected override void SetMeasureComplete()
        {
            // Each mark reads the entry for the measurement type the port currently uses. For
            // example, Tran13 set to reciprocal reads
            // measTable[RECIPROCALCAL].Measurement[PORT13].IsDone. Unlike SetThruCheckMark, this
            // both sets and clears marks.
            IDictionary<CalMeasurementType, ICalMeasurementCollection> measTable = MTCalibrator.MeasurementsCompletedTable;

            this.thruFunc.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran12)].Measurement[CalPort.PORT12].IsDone;
            this.thru1Func.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran12)].Measurement[CalPort.PORT12].IsDone;
            this.thru2Func.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran13)].Measurement[CalPort.PORT13].IsDone;
            this.thru3Func.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran14)].Measurement[CalPort.PORT14].IsDone;
            this.thru4Func.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran23)].Measurement[CalPort.PORT23].IsDone;
            this.thru5Func.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran24)].Measurement[CalPort.PORT24].IsDone;
            this.thru6Func.ShowChecked = measTable[GetAppropropCalMeasurementType(TransmissionPort.Tran34)].Measurement[CalPort.PORT34].IsDone;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, and the base class disposal
            // always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.modifyCalSetUpFunc = new SubRMenuItem();
            this.modifyCalSetupFuncSeparator = new ToolStripSeparator();
            this.modifyCalSetupGroupSeparator = new GroupSeparator();
            this.thruFunc = new SubRMenuItem();
            this.thruFuncSeparator = new ToolStripSeparator();
            this.doneFunc = new SubRMenuItem();
            this.doneFuncSeparator = new ToolStripSeparator();
            this.cancelFunc = new SubRMenuItem();
            this.cancelFuncSeparator = new ToolStripSeparator();
            this.performGroupSeparator = new GroupSeparator();
            this.thru1Func = new SelectionRMenuItem();
            this.thru1Separator = new ToolStripSeparator();
            this.thru2Func = new SelectionRMenuItem();
            this.thru2FuncSeparator = new ToolStripSeparator();
            this.thru3Func = new SelectionRMenuItem();
            this.thru3FuncSeparator = new ToolStripSeparator();
            this.thru4Func = new SelectionRMenuItem();
            this.thru4FuncSeparator = new ToolStripSeparator();
            this.thru5Func = new SelectionRMenuItem();
            this.thru5FuncSeparator = new ToolStripSeparator();
            this.thru6Func = new SelectionRMenuItem();
            this.thru6FuncSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 684);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(170, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Hybrid Cal";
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
            this.rMenuStrip.Size = new System.Drawing.Size(170, 684);
            // 
            // modifyCalSetUpFunc
            // 
            this.modifyCalSetUpFunc.ActiveItem = false;
            this.modifyCalSetUpFunc.AutoSize = false;
            this.modifyCalSetUpFunc.HasAssociatedTable = false;
            this.modifyCalSetUpFunc.Name = "modifyCalSetUpFunc";
            this.modifyCalSetUpFunc.Overflow = ToolStripItemOverflow.Never; 
            this.modifyCalSetUpFunc.ParamLabel = "Hybrid Cal Setup";
            this.modifyCalSetUpFunc.RadioGroupName = null;
            this.modifyCalSetUpFunc.RadioSelected = false;
            this.modifyCalSetUpFunc.Rollover = false;
            this.modifyCalSetUpFunc.ShowChecked = false;
            this.modifyCalSetUpFunc.ShowHasSubMenu = false;
            this.modifyCalSetUpFunc.ShowRadio = true;
            this.modifyCalSetUpFunc.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetUpFunc.SubMenuName = null;
            this.modifyCalSetUpFunc.TableName = null;
            this.modifyCalSetUpFunc.Text = "Hybrid Cal Setup";
            this.modifyCalSetUpFunc.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupFuncSeparator
            // 
            this.modifyCalSetupFuncSeparator.Name = "modifyCalSetupFuncSeparator";
            this.modifyCalSetupFuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // modifyCalSetupGroupSeparator
            // 
            this.modifyCalSetupGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifyCalSetupGroupSeparator.Name = "modifyCalSetupGroupSeparator";
            this.modifyCalSetupGroupSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thruFunc
            // 
            this.thruFunc.ActiveItem = false;
            this.thruFunc.AutoSize = false;
            this.thruFunc.HasAssociatedTable = false;
            this.thruFunc.Name = "thruFunc";
            this.thruFunc.Overflow = ToolStripItemOverflow.Never; 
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
            this.thruFunc.TextDirection = ToolStripTextDirection.Horizontal;
            this.thruFunc.Visible = false;
            // 
            // thruFuncSeparator
            // 
            this.thruFuncSeparator.Name = "thruFuncSeparator";
            this.thruFuncSeparator.Size = new System.Drawing.Size(168, 6);
            this.thruFuncSeparator.Visible = false;
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.Overflow = ToolStripItemOverflow.Never; 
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
            this.doneFunc.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // doneFuncSeparator
            // 
            this.doneFuncSeparator.Name = "doneFuncSeparator";
            this.doneFuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.NeedRedraw = true;
            this.cancelFunc.Overflow = ToolStripItemOverflow.Never; 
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
            this.cancelFunc.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // performGroupSeparator
            // 
            this.performGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.performGroupSeparator.Name = "performGroupSeparator";
            this.performGroupSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru1Func
            // 
            this.thru1Func.ActiveItem = false;
            this.thru1Func.AutoSize = false;
            this.thru1Func.HasAssociatedTable = false;
            this.thru1Func.Name = "thru1Func";
            this.thru1Func.Overflow = ToolStripItemOverflow.Never; 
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
            this.thru1Func.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thru1Separator
            // 
            this.thru1Separator.Name = "thru1Separator";
            this.thru1Separator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru2Func
            // 
            this.thru2Func.ActiveItem = false;
            this.thru2Func.AutoSize = false;
            this.thru2Func.HasAssociatedTable = false;
            this.thru2Func.Name = "thru2Func";
            this.thru2Func.Overflow = ToolStripItemOverflow.Never; 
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
            this.thru2Func.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thru2FuncSeparator
            // 
            this.thru2FuncSeparator.Name = "thru2FuncSeparator";
            this.thru2FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru3Func
            // 
            this.thru3Func.ActiveItem = false;
            this.thru3Func.AutoSize = false;
            this.thru3Func.HasAssociatedTable = false;
            this.thru3Func.Name = "thru3Func";
            this.thru3Func.Overflow = ToolStripItemOverflow.Never; 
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
            this.thru3Func.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thru3FuncSeparator
            // 
            this.thru3FuncSeparator.Name = "thru3FuncSeparator";
            this.thru3FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru4Func
            // 
            this.thru4Func.ActiveItem = false;
            this.thru4Func.AutoSize = false;
            this.thru4Func.HasAssociatedTable = false;
            this.thru4Func.Name = "thru4Func";
            this.thru4Func.Overflow = ToolStripItemOverflow.Never; 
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
            this.thru4Func.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thru4FuncSeparator
            // 
            this.thru4FuncSeparator.Name = "thru4FuncSeparator";
            this.thru4FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru5Func
            // 
            this.thru5Func.ActiveItem = false;
            this.thru5Func.AutoSize = false;
            this.thru5Func.HasAssociatedTable = false;
            this.thru5Func.Name = "thru5Func";
            this.thru5Func.Overflow = ToolStripItemOverflow.Never; 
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
            this.thru5Func.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thru5FuncSeparator
            // 
            this.thru5FuncSeparator.Name = "thru5FuncSeparator";
            this.thru5FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru6Func
            // 
            this.thru6Func.ActiveItem = false;
            this.thru6Func.AutoSize = false;
            this.thru6Func.HasAssociatedTable = false;
            this.thru6Func.Name = "thru6Func";
            this.thru6Func.Overflow = ToolStripItemOverflow.Never; 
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
            this.thru6Func.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thru6FuncSeparator
            // 
            this.thru6FuncSeparator.Name = "thru6FuncSeparator";
            this.thru6FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // RFCalPerformHybridCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformHybridCalMenu";
            this.Name = "RFCalPerformHybridCalMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Hybrid Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
