/*
 * Offers SQM calibration per port and opens the matching calibration dialog. A click on Port 1 or
 * Port 2 configures the stored SQMPowerCalDlg and BaseHardwareCalDialogControl entries in
 * TableDialogController's collection, then asks the controller to switch to that dialog. Each
 * refresh through updateLocalVariables disables the both-ports item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using AC_MiddleTier;
using SolriFen.TablesDialogsComponents;
using PulseGraphUI;

namespace SolriFen.MenuComponents.Menus
{
    public class SqmCalibrationMenu : BaseMenuControl
    {
        private SubRMenuItem sqmCalPort1;
        private System.Windows.Forms.ToolStripSeparator sqmCalPort1Separator;
        private SubRMenuItem sqmCalPort2;
        private System.Windows.Forms.ToolStripSeparator sqmCalPort2Separator;
        private SubRMenuItem sqmCalBoth;
        private System.Windows.Forms.ToolStripSeparator sqmCalBothSeparator;
        private System.ComponentModel.IContainer components = null;
        
        public SqmCalibrationMenu()
        {
            InitializeComponent();
        }

        protected override void updateLocalVariables()
        {
            // Runs on every refresh, including the one SubscribeEvents makes on both subscribe and
            // unsubscribe.
            sqmCalBoth.Enabled = false;

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
                {
                }
                else
                {
                }
            }
            else
            {
            }
            updateLocalVariables();
        }

        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Keeps its initial value for sqmCalBoth and for any item without a case, and is
            // passed to ChangeDialog unchanged.
            string newFormName = "";

            string sqmCalSelection = e.ClickedItem.Name;
            switch (sqmCalSelection)
            {
                case "sqmCalBoth":
                    break;
                case "sqmCalPort1":
                    // Port 1 pairs source ONE with SqmATTN0, and Port 2 pairs source TWO with
                    // SqmATTN1. Both values are set on the stored dialog instances before the
                    // switch, so the dialog opens with them.
                    newFormName = "SqmPowerCalDialog";
                    ((SQMPowerCalDlg)TableDialogController.DialogControl.DialogCollection[newFormName]).Source = AC_MiddleTierPublic.MTEnum.IntSrcEnum.ONE;
                    ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.SqmATTN0;
                    break;
                case "sqmCalPort2":
                    newFormName = "SqmPowerCalDialog";
                    ((SQMPowerCalDlg)TableDialogController.DialogControl.DialogCollection[newFormName]).Source = AC_MiddleTierPublic.MTEnum.IntSrcEnum.TWO;
                    ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.SqmATTN1;
                    break;
            }

            TableDialogController.ChangeDialog(newFormName);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The both-ports item is listed first, above Port 1 and Port 2, and each item is followed
        /// by its own separator. The strip's ItemClicked event is wired to rMenuStrip_ItemClicked
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            sqmCalPort1 = new SubRMenuItem();
            sqmCalPort1Separator = new System.Windows.Forms.ToolStripSeparator();
            sqmCalPort2 = new SubRMenuItem();
            sqmCalPort2Separator = new System.Windows.Forms.ToolStripSeparator();
            sqmCalBoth = new SubRMenuItem();
            sqmCalBothSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "SQM Cal";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sqmCalBoth,
            this.sqmCalBothSeparator,
            this.sqmCalPort1,
            this.sqmCalPort1Separator,
            this.sqmCalPort2,
            this.sqmCalPort2Separator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 203);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // sqmCalPort1
            // 
            this.sqmCalPort1.ActiveItem = false;
            this.sqmCalPort1.AutoSize = false;
            this.sqmCalPort1.HasAssociatedTable = false;
            this.sqmCalPort1.Name = "sqmCalPort1";
            this.sqmCalPort1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sqmCalPort1.ParamLabel = "Port 1 SQM Cal";
            this.sqmCalPort1.RadioGroupName = "";
            this.sqmCalPort1.RadioSelected = false;
            this.sqmCalPort1.Rollover = false;
            this.sqmCalPort1.ShowChecked = false;
            this.sqmCalPort1.ShowHasSubMenu = false;
            this.sqmCalPort1.ShowRadio = true;
            this.sqmCalPort1.Size = new System.Drawing.Size(198, 58);
            this.sqmCalPort1.SubMenuName = null;
            this.sqmCalPort1.TableName = null;
            this.sqmCalPort1.Text = "Port 1 SQM Cal";
            this.sqmCalPort1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sqmCalPort1Separator
            // 
            this.sqmCalPort1Separator.Name = "sqmCalPort1Separator";
            this.sqmCalPort1Separator.Size = new System.Drawing.Size(184, 6);
            // 
            // sqmCalPort2
            // 
            this.sqmCalPort2.ActiveItem = false;
            this.sqmCalPort2.AutoSize = false;
            this.sqmCalPort2.HasAssociatedTable = false;
            this.sqmCalPort2.Name = "sqmCalPort2";
            this.sqmCalPort2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sqmCalPort2.ParamLabel = "Port 2 SQM Cal";
            this.sqmCalPort2.RadioGroupName = "";
            this.sqmCalPort2.RadioSelected = false;
            this.sqmCalPort2.Rollover = false;
            this.sqmCalPort2.ShowChecked = false;
            this.sqmCalPort2.ShowHasSubMenu = false;
            this.sqmCalPort2.ShowRadio = true;
            this.sqmCalPort2.Size = new System.Drawing.Size(198, 58);
            this.sqmCalPort2.SubMenuName = null;
            this.sqmCalPort2.TableName = null;
            this.sqmCalPort2.Text = "Port 2 SQM Cal";
            this.sqmCalPort2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sqmCalPort2Separator
            // 
            this.sqmCalPort2Separator.Name = "sqmCalPort2Separator";
            this.sqmCalPort2Separator.Size = new System.Drawing.Size(184, 6);
            // 
            // sqmCalBoth
            // 
            this.sqmCalBoth.ActiveItem = false;
            this.sqmCalBoth.AutoSize = false;
            this.sqmCalBoth.HasAssociatedTable = false;
            this.sqmCalBoth.Name = "sqmCalBoth";
            this.sqmCalBoth.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sqmCalBoth.ParamLabel = "SQM Cal Both Ports";
            this.sqmCalBoth.RadioGroupName = "";
            this.sqmCalBoth.RadioSelected = false;
            this.sqmCalBoth.Rollover = false;
            this.sqmCalBoth.ShowChecked = false;
            this.sqmCalBoth.ShowHasSubMenu = false;
            this.sqmCalBoth.ShowRadio = true;
            this.sqmCalBoth.Size = new System.Drawing.Size(198, 58);
            this.sqmCalBoth.SubMenuName = null;
            this.sqmCalBoth.TableName = null;
            this.sqmCalBoth.Text = "SQM Cal Both Ports";
            this.sqmCalBoth.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sqmCalBothSeparator
            // 
            this.sqmCalBothSeparator.Name = "sqmCalBothSeparator";
            this.sqmCalBothSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // SqmCalibrationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SqmCalibrationMenu";
            this.Name = "SqmCalibrationMenu";
            this.Title = "SQM Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }    
}
