/*
 * Shows the TR calibration menu: a Cal Status on/off toggle and submenu entries for calibrate,
 * thru update, cal kit and cal options. When events are subscribed, it hooks the calibrator's
 * cal-status and thru-update events and the troubleshooting-mode change, then calls
 * updateLocalVariables to pull the current state. The private properties push each flag into
 * control state: the toggle position, whether thru update is enabled, and the submenus locked
 * while troubleshooting. Clicking the toggle writes CalStatus back to the calibrator and shows a
 * message box for two known error codes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	public class RFCalTRMenuKrakatoa : BaseRFCal
	{
        #region Controls

        /// <summary>
        /// Only applyCalTO has a click handler in this class; the submenu items carry just a
        /// SubMenuName set in InitializeComponent.
        /// </summary>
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
        #endregion

        #region Private data members
        /// <summary>
        /// Backing value for ApplyCalFlag; assign through the property so the toggle position
        /// follows it.
        /// </summary>
        bool applyCalFlag = false;
        private bool allowThruUpdate = false;
        private bool inTroubleshooting = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True disables all four submenus. False re-enables three of them, but thru update only
        /// when allowThruUpdate is set, so AllowThruUpdate must already be current before this is
        /// assigned.
        /// </summary>
        private bool InTroubleshooting
        {
            get
            {
                return inTroubleshooting;
            }
            set
            {
                inTroubleshooting = value;

                if (value == true)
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
                    if (allowThruUpdate)
                        thruUpdateSub.Enabled = true;
                }
            }
        }

        #endregion

        public RFCalTRMenuKrakatoa()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Overrides the "Cal Kit" ParamLabel given in InitializeComponent.
            calKitSub.ParamLabel = "CalKit Options";

            //Set visible properties to begin add functionality item
            thruUpdateSub.Visible = true;
            thruUpdateFuncSeparator.Visible = true;
            calKitSub.Visible = true;
            calKitSubSeparator.Visible = true;
            calGrpSeparator.Visible = true;
            calOptionsSub.Visible = true;
            calOptionsSubSeparator.Visible = true;

        }

        #region Private property accessors

         /// <summary>
         /// The setter enables or disables thru update without looking at troubleshooting mode, so
         /// any caller must apply the troubleshooting state afterwards or the item can be
         /// re-enabled while troubleshooting.
         /// </summary>
         private bool AllowThruUpdate
        {
            get
            {
                return allowThruUpdate;
            }
            set
            {
                allowThruUpdate = value;

                if (allowThruUpdate == true)
                {
                    thruUpdateSub.Enabled = true;
                }
                else
                {
                    thruUpdateSub.Enabled = false;
                }
            }
        }

        /// <summary>
        /// True puts the toggle on Selection2, shown as "ON"; false puts it on Selection1, shown as
        /// "OFF".
        /// </summary>
        private bool ApplyCalFlag
        {
            get
            {
                return applyCalFlag;
            }
            set
            {
                applyCalFlag = value;

                if (applyCalFlag == true)
                {
                    applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        #endregion

        #region Update methods

        /// <summary>
        /// Reads every flag fresh from the calibrator and diagnostics. AllowThruUpdate is set
        /// before InTroubleshooting so that troubleshooting, when active, gets the last word on
        /// thru update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            PrevMenuName = "MainMenu";

            ApplyCalFlag = TrApp.RFCalibrator.CalStatus;

            applyCalTO.ActiveItem = true;

            AllowThruUpdate = TrApp.RFCalibrator.AllowThruUpdate();

            InTroubleshooting = SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode;

            // The toggle cannot be changed while the calibrator reports it is in the RF cal state.
            if (TrApp.RFCalibrator.InRFCalState)
                applyCalTO.Enabled = false;
            else
                applyCalTO.Enabled = true;

            // The base update runs after this menu's own state is set.
            base.updateLocalVariables();
        }
        #endregion

        /// <summary>
        /// Removal with new delegate instances still works because delegates compare equal on the
        /// same target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                TrApp.RFCalibrator.CalStatusEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
                TrApp.RFCalibrator.CheckAllowThruUpdateEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CheckAllowThruUpdateEvent);
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);

                // Refreshes right after subscribing, so a change made while unsubscribed is still
                // shown.
                updateLocalVariables();
            }
            else
            {
                TrApp.RFCalibrator.CalStatusEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
                TrApp.RFCalibrator.CheckAllowThruUpdateEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CheckAllowThruUpdateEvent);
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
            }
        }


        void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            InTroubleshooting = e.Arg1;
        }

        #region Event Handlers

        /// <summary>
        /// Ignores the event arguments and asks the calibrator again, then disables thru update if
        /// troubleshooting, since the AllowThruUpdate setter may have just enabled it.
        /// </summary>
        private void RFCalibrator_CheckAllowThruUpdateEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            AllowThruUpdate = TrApp.RFCalibrator.AllowThruUpdate();
            if (inTroubleshooting)
                thruUpdateSub.Enabled = false;
        }

        /// <summary>
        /// Takes the new status from the event argument instead of querying the calibrator.
        /// </summary>
        private void RFCalibrator_CalStatusEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            ApplyCalFlag = e.ParamValue;
        }

        /// <summary>
        /// The toggle's value is read from the sender, cast to ToggleRMenuItem. Selection2 ("ON")
        /// sets CalStatus true and any other value sets it false.
        /// </summary>
        private void applyCalTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;

                if (sel == GUIEnum.ToggleSel.Selection2)
                {
                    TrApp.RFCalibrator.CalStatus = true;
                }
                else
                {
                    TrApp.RFCalibrator.CalStatus = false;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vae)
            {
                // Only these two error codes show a dialog; any other VNAArgumentException code
                // shows nothing.
                if (vae.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.AntiRollBackInvalid)
                {
                    MessageBox.Show(this, vae.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (vae.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.NoCalExists)
                {
                    MessageBox.Show(this, vae.Message, "No Cal Exists", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                // Any other exception is only written to the console.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs in finally, so SendCommit is set whether or not the CalStatus write threw.
                SendCommit = true;
            }
        }
        #endregion

        #region Windows Forms code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on an explicit dispose and when it exists, then lets the
			// base class dispose.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyCalTO = new ToggleRMenuItem();
            this.applyCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calibrateSub = new SubRMenuItem();
            this.calibrateSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calKitSub = new SubRMenuItem();
            this.calKitSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calGrpSeparator = new GroupSeparator();
            this.thruUpdateSub = new SubRMenuItem();
            this.thruUpdateFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calOptionsSub = new SubRMenuItem();
            this.calOptionsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Calibration [TR]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // applyCalTO
            // 
            this.applyCalTO.ActiveItem = false;
            this.applyCalTO.AutoSize = false;
            this.applyCalTO.HasAssociatedTable = false;
            this.applyCalTO.Name = "applyCalTO";
            this.applyCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyCalTO.ParamLabel = "Cal Status";
            this.applyCalTO.RadioGroupName = null;
            this.applyCalTO.RadioSelected = false;
            this.applyCalTO.Rollover = false;
            this.applyCalTO.ShowChecked = false;
            this.applyCalTO.ShowHasSubMenu = false;
            this.applyCalTO.ShowRadio = true;
            this.applyCalTO.Size = new System.Drawing.Size(198, 58);
            this.applyCalTO.SubMenuName = null;
            this.applyCalTO.TableName = null;
            this.applyCalTO.Text = "Cal Status";
            this.applyCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applyCalTO.ToggleSel1 = "OFF";
            this.applyCalTO.ToggleSel2 = "ON";
            this.applyCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.applyCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.applyCalTO.ToolTipText = "Turn calibration on/off for active channel";
            this.applyCalTO.Click += new System.EventHandler(this.applyCalTO_Click);
            // 
            // applyCalTOSeparator
            // 
            this.applyCalTOSeparator.Name = "applyCalTOSeparator";
            this.applyCalTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calibrateSub
            // 
            this.calibrateSub.ActiveItem = false;
            this.calibrateSub.AutoSize = false;
            this.calibrateSub.HasAssociatedTable = false;
            this.calibrateSub.Name = "calibrateSub";
            this.calibrateSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calibrateSub.ParamLabel = "Calibrate";
            this.calibrateSub.RadioGroupName = null;
            this.calibrateSub.RadioSelected = false;
            this.calibrateSub.Rollover = false;
            this.calibrateSub.ShowChecked = false;
            this.calibrateSub.ShowHasSubMenu = true;
            this.calibrateSub.ShowRadio = true;
            this.calibrateSub.Size = new System.Drawing.Size(198, 58);
            this.calibrateSub.SubMenuName = "RFCalCalibrateMenu";
            this.calibrateSub.TableName = null;
            this.calibrateSub.Text = "Calibrate";
            this.calibrateSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calibrateSub.ToolTipText = "Jump to perform cal menu";
            // 
            // calibrateSubSeparator
            // 
            this.calibrateSubSeparator.Name = "calibrateSubSeparator";
            this.calibrateSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calKitSub
            // 
            this.calKitSub.ActiveItem = false;
            this.calKitSub.AutoSize = false;
            this.calKitSub.HasAssociatedTable = false;
            this.calKitSub.Name = "calKitSub";
            this.calKitSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calKitSub.ParamLabel = "Cal Kit";
            this.calKitSub.RadioGroupName = null;
            this.calKitSub.RadioSelected = false;
            this.calKitSub.Rollover = false;
            this.calKitSub.ShowChecked = false;
            this.calKitSub.ShowHasSubMenu = true;
            this.calKitSub.ShowRadio = true;
            this.calKitSub.Size = new System.Drawing.Size(198, 58);
            this.calKitSub.SubMenuName = "CalKitMenu";
            this.calKitSub.TableName = null;
            this.calKitSub.Text = "Cal Kit";
            this.calKitSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calKitSub.ToolTipText = "Cal kit setup";
            // 
            // calKitSubSeparator
            // 
            this.calKitSubSeparator.Name = "calKitSubSeparator";
            this.calKitSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calGrpSeparator
            // 
            this.calGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.calGrpSeparator.Name = "calGrpSeparator";
            this.calGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // thruUpdateSub
            // 
            this.thruUpdateSub.ActiveItem = false;
            this.thruUpdateSub.AutoSize = false;
            this.thruUpdateSub.HasAssociatedTable = false;
            this.thruUpdateSub.Name = "thruUpdateSub";
            this.thruUpdateSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruUpdateSub.ParamLabel = "Thru Update";
            this.thruUpdateSub.RadioGroupName = null;
            this.thruUpdateSub.RadioSelected = false;
            this.thruUpdateSub.Rollover = false;
            this.thruUpdateSub.ShowChecked = false;
            this.thruUpdateSub.ShowHasSubMenu = true;
            this.thruUpdateSub.ShowRadio = true;
            this.thruUpdateSub.Size = new System.Drawing.Size(198, 58);
            this.thruUpdateSub.SubMenuName = "RFCalPerformThruUpdateMenu";
            this.thruUpdateSub.TableName = null;
            this.thruUpdateSub.Text = "Thru Update";
            this.thruUpdateSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruUpdateFuncSeparator
            // 
            this.thruUpdateFuncSeparator.Name = "thruUpdateFuncSeparator";
            this.thruUpdateFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calOptionsSub
            // 
            this.calOptionsSub.ActiveItem = false;
            this.calOptionsSub.AutoSize = false;
            this.calOptionsSub.HasAssociatedTable = false;
            this.calOptionsSub.Name = "calOptionsSub";
            this.calOptionsSub.NeedRedraw = true;
            this.calOptionsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calOptionsSub.ParamLabel = "Cal Options";
            this.calOptionsSub.RadioGroupName = null;
            this.calOptionsSub.RadioSelected = false;
            this.calOptionsSub.Rollover = false;
            this.calOptionsSub.ShowChecked = false;
            this.calOptionsSub.ShowHasSubMenu = true;
            this.calOptionsSub.ShowRadio = true;
            this.calOptionsSub.Size = new System.Drawing.Size(198, 58);
            this.calOptionsSub.SubMenuName = "RFCalOptionsMenu";
            this.calOptionsSub.TableName = null;
            this.calOptionsSub.Text = "Cal Options";
            this.calOptionsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calOptionsSubSeparator
            // 
            this.calOptionsSubSeparator.Name = "calOptionsSubSeparator";
            this.calOptionsSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalTRMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalTRMenuKrakatoa";
            this.Name = "RFCalTRMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Calibration [TR]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#endregion
	}
}
