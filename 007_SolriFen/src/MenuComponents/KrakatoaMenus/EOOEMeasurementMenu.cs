/*
 * Menu panel with two radio-style items, E/O Measurements and O/E Measurements, each wired to a
 * click handler that switches the shown dialog through TableDialogController. Each handler chooses
 * between a four-port and a two-port dialog name from the configuration's external ports test set
 * flag. The flag is read on each click, so the dialog opened follows the current configuration
 * rather than the state when the menu was built.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.MenuComponents;
using SolriFen.Events;


#endregion Using directives

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Summary description for EOOEMeasurementMenu.
	/// </summary>
	public class EOOEMeasurementMenu : BaseMenuControl
	{
		private SubRMenuItem EOSelection;
		private ToolStripSeparator EOSelectionSeparator;
		private SubRMenuItem OESelection;
		private ToolStripSeparator OESelectionSeparator;
        private System.ComponentModel.IContainer components = null;

		public EOOEMeasurementMenu()
		{
			// Creates the items and attaches both Click handlers; without this call the items
			// exist nowhere and nothing opens a dialog.
			InitializeComponent();
		}

        #region Event Handlers

        private void EOSelection_Click(object sender, EventArgs e)
        {
            // With the test set on, E/O opens the four-port dialog; otherwise it opens the
            // two-port one.
            if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                TableDialogController.ChangeDialog("FourPortEOMeasurementDlg");
            else
                TableDialogController.ChangeDialog("TwoPortEOMeasurementDlg");
        }

        /// <summary>
        /// Mirrors EOSelection_Click for the O/E direction, with the same flag deciding four-port
        /// versus two-port.
        /// </summary>
        private void OESelection_Click(object sender, EventArgs e)
        {
            if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                TableDialogController.ChangeDialog("FourPortOEMeasurementDlg");
            else
                TableDialogController.ChangeDialog("TwoPortOEMeasurementDlg");
        }

        #endregion Event Handlers

        #region Windows Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.EOSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.EOSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.OESelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.OESelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "O/E-E/O";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EOSelection,
            this.EOSelectionSeparator,
            this.OESelection,
            this.OESelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 885);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // EOSelection
            // 
            this.EOSelection.ActiveItem = false;
            this.EOSelection.AutoSize = false;
            this.EOSelection.HasAssociatedTable = false;
            this.EOSelection.Name = "EOSelection";
            this.EOSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.EOSelection.ParamLabel = "E/O Measurements";
            this.EOSelection.RadioGroupName = null;
            this.EOSelection.RadioSelected = false;
            this.EOSelection.Rollover = false;
            this.EOSelection.ShowChecked = false;
            this.EOSelection.ShowHasSubMenu = false;
            this.EOSelection.ShowRadio = true;
            this.EOSelection.Size = new System.Drawing.Size(198, 58);
            this.EOSelection.SubMenuName = null;
            this.EOSelection.TableName = null;
            this.EOSelection.Text = "E/O Measurements";
            this.EOSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.EOSelection.Click += new System.EventHandler(this.EOSelection_Click);
            // 
            // EOSelectionSeparator
            // 
            this.EOSelectionSeparator.Name = "EOSelectionSeparator";
            this.EOSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // OESelection
            // 
            this.OESelection.ActiveItem = false;
            this.OESelection.AutoSize = false;
            this.OESelection.HasAssociatedTable = false;
            this.OESelection.Name = "OESelection";
            this.OESelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.OESelection.ParamLabel = "O/E Measurements";
            this.OESelection.RadioGroupName = null;
            this.OESelection.RadioSelected = false;
            this.OESelection.Rollover = false;
            this.OESelection.ShowChecked = false;
            this.OESelection.ShowHasSubMenu = false;
            this.OESelection.ShowRadio = true;
            this.OESelection.Size = new System.Drawing.Size(198, 58);
            this.OESelection.SubMenuName = null;
            this.OESelection.TableName = null;
            this.OESelection.Text = "O/E Measurements";
            this.OESelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.OESelection.Click += new System.EventHandler(this.OESelection_Click);
            // 
            // OESelectionSeparator
            // 
            this.OESelectionSeparator.Name = "OESelectionSeparator";
            this.OESelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // EOOEMeasurementMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Application;
            this.MenuName = "EOOEMeasurementMenu";
            this.Name = "EOOEMeasurementMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "O/E-E/O";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#endregion
	}
}
