/*
 * A calibration menu panel that mirrors the RF calibrator's state into its menu items and writes
 * the Cal Status toggle back to the calibrator. Subscribing hooks calibrator and troubleshooting
 * events, then refreshes everything from current state. Handlers feed private properties whose
 * setters update the toggle value and the items' enabled flags. Troubleshooting mode takes
 * precedence over thru-update access, so any path that may re-enable thruUpdateSub must reapply
 * that lock afterward.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class RFCalTRMenuVectorStar : BaseRFCal
    {
        /// <summary>
        /// Backing field for ApplyCalFlag; true maps to Selection2 (shown "ON") and false to
        /// Selection1 ("OFF").
        /// </summary>
        private bool applyCalFlag = false;

        private bool allowThruUpdate = false;

        private bool inTroubleshooting = false;

        public RFCalTRMenuVectorStar():base()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the designer code assigns "Cal Kit" and would
            // otherwise overwrite this two-line label.
            calKitSub.ParamLabel = "Cal Kit/AutoCal" + Environment.NewLine + "Characterization";

            // When IsVesuvius is false, these items keep whatever visibility InitializeComponent
            // and the base class leave them with.
            if (IsVesuvius)
            {
                thruUpdateSub.Visible = true;
                thruUpdateFuncSeparator.Visible = true;

                calKitSub.Visible = true;
                calKitSubSeparator.Visible = true;
                calGrpSeparator.Visible = true;

                // Cal Options also requires IsKrakatoa, so a Vesuvius without Krakatoa hides it
                // and its separator.
                if (IsKrakatoa)
                {
                    calOptionsSub.Visible = true;
                    calOptionsSubSeparator.Visible = true;
                }
                else
                {
                    calOptionsSub.Visible = false;
                    calOptionsSubSeparator.Visible = false;
                }
            }
        }

        /// <summary>
        /// The setter enables or disables thruUpdateSub without checking troubleshooting mode, so
        /// callers must reapply that lock afterward.
        /// </summary>
        private bool AllowThruUpdate
        {
            get
            { return allowThruUpdate; }
            set 
            { 
                allowThruUpdate = value;
                if (allowThruUpdate)
                {
                    thruUpdateSub.Enabled = true;
                }
                else
                {
                    thruUpdateSub.Enabled = false;
                }
            }
        }

        private bool ApplyCalFlag
        {
            get
            { return applyCalFlag; }
            set 
            { 
                applyCalFlag = value;
                if (applyCalFlag)
                {
                    applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Order matters: AllowThruUpdate runs before InTroubleshooting so the troubleshooting
        /// setter has the final word on thruUpdateSub.
        /// </summary>
        protected override void updateLocalVariables()
        {
            PrevMenuName = "MainMenu";

            // Syncs the toggle to the calibrator's current status without invoking the click
            // handler, so nothing is written back.
            ApplyCalFlag = TrApp.RFCalibrator.CalStatus;
            applyCalTO.ActiveItem = true;

            AllowThruUpdate = TrApp.RFCalibrator.AllowThruUpdate();
            InTroubleshooting = SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode;

            // The Cal Status toggle is locked while the calibrator reports it is in an RF cal
            // state.
            if (TrApp.RFCalibrator.InRFCalState)
                applyCalTO.Enabled = false;
            else
                applyCalTO.Enabled = true;

            base.updateLocalVariables();
        }

        /// <summary>
        /// On subscribe, the refresh runs after hooking events to pick up any changes made while
        /// this menu was unsubscribed.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                TrApp.RFCalibrator.CalStatusEvent += RFCalibrator_CalStatusEvent;

                TrApp.RFCalibrator.CheckAllowThruUpdateEvent += RFCalibrator_CheckAllowThruUpdateEvent;

                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange +=
                    TroubleShooting_InTroubleShootingModeChange;

                updateLocalVariables();
            }
            else
            {
                TrApp.RFCalibrator.CalStatusEvent -= RFCalibrator_CalStatusEvent;

                TrApp.RFCalibrator.CheckAllowThruUpdateEvent -= RFCalibrator_CheckAllowThruUpdateEvent;

                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -=
                    TroubleShooting_InTroubleShootingModeChange;
            }
        }

        /// <summary>
        /// Leaving troubleshooting re-enables thruUpdateSub only if allowThruUpdate is set;
        /// otherwise that item keeps its current state.
        /// </summary>
        private bool InTroubleshooting
        {
            get { return inTroubleshooting; }
            set
            {
                inTroubleshooting = value;
                if (value)
                {
                    calibrateSub.Enabled = false;
                    calOptionsSub.Enabled = false;
                    thruUpdateSub.Enabled = false;
                    calKitSub.Enabled = false;
                }
                else
                {
                    calibrateSub.Enabled = true;
                    calOptionsSub.Enabled = true;
                    calKitSub.Enabled = true;

                    // Thru update access should updated accordingly
                    if (allowThruUpdate)
                        thruUpdateSub.Enabled = true;
                }
            }
        }

        private void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            InTroubleshooting = e.Arg1;
        }

        /// <summary>
        /// The event arguments are ignored; access is re-queried from the calibrator, then the
        /// troubleshooting lock is reapplied because the setter may have just enabled the item.
        /// </summary>
        private void RFCalibrator_CheckAllowThruUpdateEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AllowThruUpdate = TrApp.RFCalibrator.AllowThruUpdate();
            if (inTroubleshooting)
                thruUpdateSub.Enabled = false;
        }

        private void RFCalibrator_CalStatusEvent(object sender,
                                                  ThreeParamEventArgs<bool> e)
        {
            // ParamValue carries the calibrator's new on/off status.
            ApplyCalFlag = e.ParamValue;
        }

        private void applyCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Selection2 on the clicked item means ON and sets CalStatus true; any other value
                // turns calibration off.
                ToggleRMenuItem butt = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel toggle = butt.ToggleValue;

                if (toggle == GUIEnum.ToggleSel.Selection2)
                { 
                    TrApp.RFCalibrator.CalStatus = true;
                }
                else
                {
                    TrApp.RFCalibrator.CalStatus = false;
                }
            }
            catch (VNAException.VNAArgumentException vnaArgEx)
            {
                // Only these two error codes show a dialog; any other VNAArgumentException is
                // caught with no visible effect.
                if (vnaArgEx.ErrorCode == VNAException.ExceptionEnum.RFCalDisableAccessViaWire)
                {
                    MessageBox.Show(this, vnaArgEx.Message, "Not Allowed", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                }
                else if (vnaArgEx.ErrorCode == VNAException.ExceptionEnum.RFNoCalExists)
                {
                    MessageBox.Show(this, vnaArgEx.Message, "No Cal Exists", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Other failures are only written to the console, and the toggle is left as it is.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on success and on every caught failure, so a commit is requested either
                // way.
                SendCommit = true;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToggleRMenuItem applyCalTO;
        private ToolStripSeparator applyCalTOSeparator;
        private SubRMenuItem calibrateSub;
        private ToolStripSeparator calibrateSubSeparator;
        private SubRMenuItem calKitSub;
        private ToolStripSeparator calKitSubSeparator;
        private GroupSeparator calGrpSeparator;
        private SubRMenuItem thruUpdateSub;
        private ToolStripSeparator thruUpdateFuncSeparator;
        private SubRMenuItem calOptionsSub;
        private ToolStripSeparator calOptionsSubSeparator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of items added to rMenuStrip is the on-screen order: Thru Update sits above
        /// the group separator, with Cal Kit and Cal Options below it. Layout is suspended during
        /// setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyCalTO = new ToggleRMenuItem();
            this.applyCalTOSeparator = new ToolStripSeparator();
            this.calibrateSub = new SubRMenuItem();
            this.calibrateSubSeparator = new ToolStripSeparator();
            this.calKitSub = new SubRMenuItem();
            this.calKitSubSeparator = new ToolStripSeparator();
            this.calGrpSeparator = new GroupSeparator();
            this.thruUpdateSub = new SubRMenuItem();
            this.thruUpdateFuncSeparator = new ToolStripSeparator();
            this.calOptionsSub = new SubRMenuItem();
            this.calOptionsSubSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Calibration [TR]";
            this.menuTitleStrip.Size = new Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.applyCalTO,
                this.applyCalTOSeparator,
                this.calibrateSub,
                this.calibrateSubSeparator,
                this.thruUpdateSub,
                this.thruUpdateFuncSeparator,
                this.calGrpSeparator,
                this.calKitSub,
                this.calKitSubSeparator,
                this.calOptionsSub,
                this.calOptionsSubSeparator});
            this.rMenuStrip.Size = new Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new Size(198, 602);
            // 
            // applyCalTO
            // 
            this.applyCalTO.ActiveItem = false;
            this.applyCalTO.AutoSize = false;
            this.applyCalTO.HasAssociatedTable = false;
            this.applyCalTO.Name = "applyCalTO";
            this.applyCalTO.Overflow = ToolStripItemOverflow.Never;
            this.applyCalTO.ParamLabel = "Cal Status";
            this.applyCalTO.RadioGroupName = null;
            this.applyCalTO.RadioSelected = false;
            this.applyCalTO.ShowChecked = false;
            this.applyCalTO.ShowHasSubMenu = false;
            this.applyCalTO.Size = new Size(198, 58);
            this.applyCalTO.SubMenuName = null;
            this.applyCalTO.TableName = null;
            this.applyCalTO.Text = "Cal Status";
            this.applyCalTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.applyCalTO.ToggleSel1 = "OFF";
            this.applyCalTO.ToggleSel2 = "ON";
            this.applyCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.applyCalTO.ToolTipText = "Turn calibration on/off for active channel";
            this.applyCalTO.Click += new EventHandler(this.applyCalTO_Click);
            // 
            // applyCalTOSeparator
            // 
            this.applyCalTOSeparator.Name = "applyCalTOSeparator";
            this.applyCalTOSeparator.Size = new Size(196, 6);
            // 
            // calibrateSub
            // 
            this.calibrateSub.ActiveItem = false;
            this.calibrateSub.AutoSize = false;
            this.calibrateSub.HasAssociatedTable = false;
            this.calibrateSub.Name = "calibrateSub";
            this.calibrateSub.Overflow = ToolStripItemOverflow.Never;
            this.calibrateSub.ParamLabel = "Calibrate";
            this.calibrateSub.RadioGroupName = null;
            this.calibrateSub.RadioSelected = false;
            this.calibrateSub.ShowChecked = false;
            this.calibrateSub.ShowHasSubMenu = true;
            this.calibrateSub.Size = new Size(198, 58);
            this.calibrateSub.SubMenuName = "RFCalCalibrateMenu";
            this.calibrateSub.TableName = null;
            this.calibrateSub.Text = "Calibrate";
            this.calibrateSub.TextDirection = ToolStripTextDirection.Horizontal;
            this.calibrateSub.ToolTipText = "Jump to perform cal menu";
            // 
            // calibrateSubSeparator
            // 
            this.calibrateSubSeparator.Name = "calibrateSubSeparator";
            this.calibrateSubSeparator.Size = new Size(196, 6);
            // 
            // calKitSub
            // 
            this.calKitSub.ActiveItem = false;
            this.calKitSub.AutoSize = false;
            this.calKitSub.HasAssociatedTable = false;
            this.calKitSub.Name = "calKitSub";
            this.calKitSub.Overflow = ToolStripItemOverflow.Never;
            this.calKitSub.ParamLabel = "Cal Kit";
            this.calKitSub.RadioGroupName = null;
            this.calKitSub.RadioSelected = false;
            this.calKitSub.ShowChecked = false;
            this.calKitSub.ShowHasSubMenu = true;
            this.calKitSub.Size = new Size(198, 58);
            this.calKitSub.SubMenuName = "CalKitMenu";
            this.calKitSub.TableName = null;
            this.calKitSub.Text = "Cal Kit";
            this.calKitSub.TextDirection = ToolStripTextDirection.Horizontal;
            this.calKitSub.ToolTipText = "Cal kit setup";
            // 
            // calKitSubSeparator
            // 
            this.calKitSubSeparator.Name = "calKitSubSeparator";
            this.calKitSubSeparator.Size = new Size(196, 6);
            // 
            // calGrpSeparator
            // 
            this.calGrpSeparator.LineColor = Color.DarkBlue;
            this.calGrpSeparator.Name = "calGrpSeparator";
            this.calGrpSeparator.Size = new Size(196, 6);
            // 
            // thruUpdateSub
            // 
            this.thruUpdateSub.ActiveItem = false;
            this.thruUpdateSub.AutoSize = false;
            this.thruUpdateSub.HasAssociatedTable = false;
            this.thruUpdateSub.Name = "thruUpdateSub";
            this.thruUpdateSub.Overflow = ToolStripItemOverflow.Never;
            this.thruUpdateSub.ParamLabel = "Thru Update";
            this.thruUpdateSub.RadioGroupName = null;
            this.thruUpdateSub.RadioSelected = false;
            this.thruUpdateSub.ShowChecked = false;
            this.thruUpdateSub.ShowHasSubMenu = true;
            this.thruUpdateSub.Size = new Size(198, 58);
            this.thruUpdateSub.SubMenuName = "RFCalPerformThruUpdateMenu";
            this.thruUpdateSub.TableName = null;
            this.thruUpdateSub.Text = "Thru Update";
            this.thruUpdateSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // thruUpdateFuncSeparator
            // 
            this.thruUpdateFuncSeparator.Name = "thruUpdateFuncSeparator";
            this.thruUpdateFuncSeparator.Size = new Size(196, 6);
            // 
            // calOptionsSub
            // 
            this.calOptionsSub.ActiveItem = false;
            this.calOptionsSub.AutoSize = false;
            this.calOptionsSub.HasAssociatedTable = false;
            this.calOptionsSub.Name = "calOptionsSub";
            this.calOptionsSub.Overflow = ToolStripItemOverflow.Never;
            this.calOptionsSub.ParamLabel = "Cal Options";
            this.calOptionsSub.RadioGroupName = null;
            this.calOptionsSub.RadioSelected = false;
            this.calOptionsSub.ShowChecked = false;
            this.calOptionsSub.ShowHasSubMenu = true;
            this.calOptionsSub.Size = new Size(198, 58);
            this.calOptionsSub.SubMenuName = "RFCalOptionsMenu";
            this.calOptionsSub.TableName = null;
            this.calOptionsSub.Text = "Cal Options";
            this.calOptionsSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // calOptionsSubSeparator
            // 
            this.calOptionsSubSeparator.Name = "calOptionsSubSeparator";
            this.calOptionsSubSeparator.Size = new Size(196, 6);
            // 
            // RFCalTRMenuVectorStar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.MenuName = "RFCalTRMenuVectorStar";
            this.Name = "RFCalTRMenuVectorStar";
            this.Size = new Size(200, 678);
            this.Title = "Calibration [TR]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
