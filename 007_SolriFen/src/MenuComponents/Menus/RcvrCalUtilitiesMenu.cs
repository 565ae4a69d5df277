/*
 * A menu panel for receiver calibration utilities: saving and recalling calibration files, opening
 * the receiver cal table view, and switching whether the receiver cal is applied to S-parameters.
 * SubscribeEvents binds the control to CurrentApp.RcvrCalModule, hooks its apply-flag change
 * event, then calls updateLocalVariables to hide the save, recall and apply items and copy the
 * module's flag into the toggle. A toggle click writes the flag to the module, and the module's
 * change event flows back through the ApplyToSparam property to set the toggle's display. Save and
 * recall open file dialogs rooted at DataPath, creating that folder when it is missing, and report
 * failures by message box and event log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrireZo;
using AC_MiddleTier;
using AC_MiddleTierPublic;
namespace SolriFen.MenuComponents.Menus
{
	public class RcvrCalUtilitiesMenu : BaseMenuControl
	{
		public RcvrCalUtilitiesMenu()
		{
			InitializeComponent();
            // Set after InitializeComponent, because the designer assigns "View Rcvr Table" to the
            // same property and would otherwise overwrite this two-line label.
            viewRcvrCalTable.ParamLabel = "View Receiver" + Environment.NewLine + "Table";
            // The dialogs are built once here and reused, which is why the path helpers set title,
            // folder and filter again on every call.
            saveDialog = new SaveFileDialog();
            recallDialog = new OpenFileDialog();		
            
		}

		/// <summary>
		/// Updates the menu items from the receiver cal module
		/// </summary>
		protected override void updateLocalVariables()
		{
           
            saveFunc.Visible = false;
            saveFuncSeparator.Visible = false;

            recallFunc.Visible = false;
            recallFuncSeparator.Visible = false;

            // Reads the rcvrCal field, so SubscribeEvents must have assigned the module first.
            // Going through the property setter also sets the toggle's displayed value, even
            // though the toggle is hidden just after.
            this.ApplyToSparam = this.rcvrCal.ApplyRcvrToSparam;
            applyToSparamTO.Visible = false;
            applyToSparamTOSeparator.Visible = false;

		}


        #region Subscriptions

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The module is looked up again on every call, for both subscribing and unsubscribing,
            // before the branch that uses it.
            this.RcvrCal = CurrentApp.RcvrCalModule;

            if (subscribe)
            {
                RcvrCal.ApplyRcvrToSparamChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(RcvrCal_ApplyRcvrToSparamChangedEvent);
                updateLocalVariables();
            }
            else
            {
                // Removing a fresh delegate works because delegate equality compares target and
                // method, not instance.
                RcvrCal.ApplyRcvrToSparamChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(RcvrCal_ApplyRcvrToSparamChangedEvent);
            }
        }
        #endregion

        #region Local Properties

        private IRcvrCalModule RcvrCal { get { return this.rcvrCal; } set { this.rcvrCal = value; } }
        /// <summary>
        /// The setter only stores the flag and moves the toggle display (Selection2 shows "ON",
        /// Selection1 "OFF"). It never writes back to the module, so a module event setting it
        /// cannot trigger another module change.
        /// </summary>
        private bool ApplyToSparam
        {
            get { return this.applyToSparam; }
            set
            {
                this.applyToSparam = value;
                if (this.applyToSparam)
                {
                    applyToSparamTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    applyToSparamTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        #endregion
        #region Event Hanlders
        /// <summary>
        /// Handles the ApplyRcvrToSparamChangedEvent and updates applyToSparamTO
        /// </summary>
        private void RcvrCal_ApplyRcvrToSparamChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // ParamValue carries the module's new flag, so the toggle follows changes made
            // anywhere, not only from this menu.
            ApplyToSparam = e.ParamValue;
        }
        #endregion



        /// <summary>
        /// The message helpers show modal boxes owned by this control, with a fixed caption and
        /// caller-supplied text.
        /// </summary>
        private void ShowCalNotExist(string infoStr)
        {
            MessageBox.Show(this,infoStr, "Cal does not exist.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowUnsuccesfullSave(string infoStr)
        {
            MessageBox.Show(this,infoStr, "File may be invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowSuccesfullSave(string infoStr)
        {
            MessageBox.Show(this,infoStr, "File saved successfully.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        private void ShowUnsuccesfullRecall(string infoStr)
        {
            MessageBox.Show(this,infoStr, "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        private void ShowSuccesfullRecall(string infoStr)
        {
            MessageBox.Show(this,infoStr, "Recalled Success.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }



        private string DataPath
        {
            get
            {
                // The data folder is always the "Data" subfolder under the system's default data
                // path.
                return SystemControl.SystemPath.DefaultData + "\\Data";	// Define Directory
            }
        }

        /// <summary>
        /// Returns false when the user cancels the dialog, otherwise true with pathName set to the
        /// chosen file.
        /// </summary>
        private bool GetRecallPathName(string filterStr, ref string pathName)
        {
            bool nameOK = true;
            try
            {
                // The on-screen keyboard is opened before the dialog and closed in the finally
                // block, so it is closed on every exit path.
                DisplayOnScreenKeyboard();
                recallDialog.Title = "Recall Rcvr. Cal";
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                recallDialog.InitialDirectory = DataPath;	// Set Directory Path
                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                recallDialog.RestoreDirectory = true;
                if (this.recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;		// Get full path and file name
                }
                else
                {
                    nameOK = false;
                }
            }
            catch(Exception e)
            {
                this.WriteErrorToEventLog("Error in recalling.", e);
            }
            finally
            {
                CloseOnScreenKeyboard();
            }
            return nameOK;
        }


        /// <summary>
        /// Same contract as GetRecallPathName, without the on-screen keyboard and with its own
        /// title.
        /// </summary>
        private bool GetSavePathName(string filterStr, ref string pathName)
        {
            bool nameOK = true;
            try
            {
                
                saveDialog.Title = "Save Rcvr. Cal";
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                saveDialog.InitialDirectory = DataPath;	// Set Directory Path
                saveDialog.Filter = filterStr;
                saveDialog.FilterIndex = 2;
                saveDialog.RestoreDirectory = true;
                if (this.saveDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = saveDialog.FileName;		// Get full path and file name
                }
                else
                {
                    nameOK = false;
                }
            }
            catch(Exception e)
            {
                this.WriteErrorToEventLog("Error in saving.", e);
            }

           
            return nameOK;
        }


        #region Event Handlers

        /// <summary>
        /// Saving goes ahead only if at least one port has a reference or test cal; otherwise the
        /// user is told nothing was saved.
        /// </summary>
        private void saveFunc_Click(object sender, System.EventArgs e)
        {
            bool calcCalExist = false;
            string filterStr;

            
            //
            //-- Check to make sure there are Cals to be saved.
            //
            foreach (IRcvrCalPort port in CurrentApp.RcvrCalModule.RcvrCalCoeffPorts)
            {
                if (port.RefRcvrCal.IsCalExist ||
                    port.TestRcvrCal.IsCalExist)
                {
                    calcCalExist = true;
                    // The first port with any cal is enough, so the scan stops there.
                    break;
                }
            }

            try
            {
                //
                //-- If there are cals save them.
                //
                if (calcCalExist)
                {
                    //
                    //-- Save Cal
                    //
                    bool dataExists = false;
                    string pathName = "";
                    // The filter string is a description and a wildcard pattern separated by "|";
                    // a cancel leaves dataExists false and nothing more happens.
                    dataExists = GetSavePathName("(Rcvr Cal Files)(*.rcvr)|*.rcvr", ref pathName);
                    if (dataExists)
                    {
                        // dataExists is reused to hold SaveCal's result; only a false result is
                        // reported to the user.
                        dataExists = CurrentApp.RcvrCalModule.SaveCal(pathName); ;
                        if (!dataExists)
                        {
                            ShowUnsuccesfullSave("Rcvr Cal was not saved successfully.");
                        }

                    }
                }
                else
                {
                    //
                    //-- Neither Cal exists.
                    //
                    ShowCalNotExist("Rcvr cal does not exist. No cal is saved.");
                }
            }
            catch (System.IO.IOException ex)
            {
                // Only IOException is caught here; other exception types leave this handler.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void recallFunc_Click(object sender, System.EventArgs e)
        {
            try
            {
                //
                //-- get Path name
                //
                string pathName = "";
                bool dataExist = false;
                dataExist = GetRecallPathName("(Rcvr Cal Files)(*.rcvr)|*.rcvr", ref pathName);
                if (dataExist)
                {
                    // A failed load is noticed only through an exception, which shows a generic
                    // message and logs the details.
                    CurrentApp.RcvrCalModule.LoadCal(pathName);
                }
            }
            catch (Exception ex)
            {
                ShowUnsuccesfullRecall("Recall Unsuccessful.");
                this.WriteErrorToEventLog("Error in Recalling Rcvr Calibration.", ex);
            }
        }


        private void viewRcvrCalTable_Click(object sender, System.EventArgs e)
        {
            // Switches the table dialog area to the one registered under "ViewRcvrCalDlg".
            TableDialogController.ChangeDialog("ViewRcvrCalDlg");
        }

        private void applyToSparamTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The clicked toggle's value is read from the sender; Selection1 maps to false,
                // and any other value to true.
                GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                if (value == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.RcvrCalModule.ApplyRcvrToSparam = false;
                else
                    CurrentApp.RcvrCalModule.ApplyRcvrToSparam = true;

            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in applyToSparamTO_Click.", ex);
            }
            finally
            {
                // SendCommit is set in the finally block, so it is set even when the module update
                // throws.
                this.SendCommit = true;
            }
        }
        #endregion

        #region Plumbing

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Class Private Data Members
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.OpenFileDialog recallDialog;
        private SubRMenuItem saveFunc;
        private System.Windows.Forms.ToolStripSeparator saveFuncSeparator;
        private SubRMenuItem recallFunc;
        private System.Windows.Forms.ToolStripSeparator recallFuncSeparator;
        private SubRMenuItem viewRcvrCalTable;
        private System.Windows.Forms.ToolStripSeparator viewRcvrCalTableSeparator;
        private ToggleRMenuItem applyToSparamTO;
		private System.Windows.Forms.ToolStripSeparator applyToSparamTOSeparator;
        /// <summary>
        /// Starts false, matching the toggle's designer default of Selection1 ("OFF").
        /// </summary>
        private bool applyToSparam = false;
        /// <summary>
        /// Stays null until SubscribeEvents assigns the module through RcvrCal.
        /// </summary>
        private IRcvrCalModule rcvrCal = null;
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFunc = new SubRMenuItem();
            this.saveFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallFunc = new SubRMenuItem();
            this.recallFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewRcvrCalTable = new SubRMenuItem();
            this.viewRcvrCalTableSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applyToSparamTO = new ToggleRMenuItem();
            this.applyToSparamTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Rcvr. Utilities";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFunc,
            this.saveFuncSeparator,
            this.recallFunc,
            this.recallFuncSeparator,
            this.viewRcvrCalTable,
            this.viewRcvrCalTableSeparator,
            this.applyToSparamTO,
            this.applyToSparamTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // saveFunc
            // 
            this.saveFunc.ActiveItem = false;
            this.saveFunc.AutoSize = false;
            this.saveFunc.HasAssociatedTable = false;
            this.saveFunc.Name = "saveFunc";
            this.saveFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveFunc.ParamLabel = "Save Cal(s)";
            this.saveFunc.RadioGroupName = null;
            this.saveFunc.RadioSelected = false;
            this.saveFunc.Rollover = false;
            this.saveFunc.ShowChecked = false;
            this.saveFunc.ShowHasSubMenu = false;
            this.saveFunc.Size = new System.Drawing.Size(198, 58);
            this.saveFunc.SubMenuName = null;
            this.saveFunc.TableName = null;
            this.saveFunc.Text = "Save Cal(s)";
            this.saveFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveFunc.Click += new System.EventHandler(this.saveFunc_Click);
            // 
            // saveFuncSeparator
            // 
            this.saveFuncSeparator.Name = "saveFuncSeparator";
            this.saveFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // recallFunc
            // 
            this.recallFunc.ActiveItem = false;
            this.recallFunc.AutoSize = false;
            this.recallFunc.HasAssociatedTable = false;
            this.recallFunc.Name = "recallFunc";
            this.recallFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallFunc.ParamLabel = "Recall Cal(s)";
            this.recallFunc.RadioGroupName = null;
            this.recallFunc.RadioSelected = false;
            this.recallFunc.Rollover = false;
            this.recallFunc.ShowChecked = false;
            this.recallFunc.ShowHasSubMenu = false;
            this.recallFunc.Size = new System.Drawing.Size(198, 58);
            this.recallFunc.SubMenuName = null;
            this.recallFunc.TableName = null;
            this.recallFunc.Text = "Recall Cal(s)";
            this.recallFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallFunc.Click += new System.EventHandler(this.recallFunc_Click);
            // 
            // recallFuncSeparator
            // 
            this.recallFuncSeparator.Name = "recallFuncSeparator";
            this.recallFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // viewRcvrCalTable
            // 
            this.viewRcvrCalTable.ActiveItem = false;
            this.viewRcvrCalTable.AutoSize = false;
            this.viewRcvrCalTable.HasAssociatedTable = false;
            this.viewRcvrCalTable.Name = "viewRcvrCalTable";
            this.viewRcvrCalTable.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewRcvrCalTable.ParamLabel = "View Rcvr Table";
            this.viewRcvrCalTable.RadioGroupName = null;
            this.viewRcvrCalTable.RadioSelected = false;
            this.viewRcvrCalTable.Rollover = false;
            this.viewRcvrCalTable.ShowChecked = false;
            this.viewRcvrCalTable.ShowHasSubMenu = false;
            this.viewRcvrCalTable.Size = new System.Drawing.Size(198, 58);
            this.viewRcvrCalTable.SubMenuName = null;
            this.viewRcvrCalTable.TableName = null;
            this.viewRcvrCalTable.Text = "View Rcvr Table";
            this.viewRcvrCalTable.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.viewRcvrCalTable.Click += new System.EventHandler(this.viewRcvrCalTable_Click);
            // 
            // viewRcvrCalTableSeparator
            // 
            this.viewRcvrCalTableSeparator.Name = "viewRcvrCalTableSeparator";
            this.viewRcvrCalTableSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // applyToSparamTO
            // 
            this.applyToSparamTO.ActiveItem = false;
            this.applyToSparamTO.AutoSize = false;
            this.applyToSparamTO.HasAssociatedTable = false;
            this.applyToSparamTO.Name = "applyToSparamTO";
            this.applyToSparamTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyToSparamTO.ParamLabel = "Apply Cal To Sparam";
            this.applyToSparamTO.RadioGroupName = null;
            this.applyToSparamTO.RadioSelected = false;
            this.applyToSparamTO.Rollover = false;
            this.applyToSparamTO.ShowChecked = false;
            this.applyToSparamTO.ShowHasSubMenu = false;
            this.applyToSparamTO.Size = new System.Drawing.Size(198, 58);
            this.applyToSparamTO.SubMenuName = null;
            this.applyToSparamTO.TableName = null;
            this.applyToSparamTO.Text = "Apply Cal To Sparam";
            this.applyToSparamTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applyToSparamTO.ToggleSel1 = "OFF";
            this.applyToSparamTO.ToggleSel2 = "ON";
            this.applyToSparamTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.applyToSparamTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.applyToSparamTO.Click += new System.EventHandler(this.applyToSparamTO_Click);
            // 
            // applyToSparamTOSeparator
            // 
            this.applyToSparamTOSeparator.Name = "applyToSparamTOSeparator";
            this.applyToSparamTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RcvrCalUtilitiesMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RcvrCalUtilitiesMenu";
            this.Name = "RcvrCalUtilitiesMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Rcvr. Utilities";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
