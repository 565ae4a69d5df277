/*
 * A touch menu for choosing which preset setup applies: Default, Default 0 or a saved setup file.
 * Clicks on the radio items reach HandleSubClick, which works out a new type and writes it to
 * SystemControl.PresetSetting.Type. If the saved setup is chosen while no path is stored, the user
 * is first offered a file dialog through HandleGetUserSetupFile and GetPathName. The highlighted
 * item follows the shared PresetSetting rather than the click itself: SubscribeEvents hooks its
 * type-changed event and reads the current type, and both paths go through TypeSelected. The
 * separate "Set Saved Setup" item records a file path and sets no type itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;





using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;




namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Menu for selecting the preset setup type.
	/// </summary>
	public class PresetSetupMenu : BaseMenuControl
	{
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent and reused for every
        /// selection; GetPathName sets its title and filter again each time.
        /// </summary>
        private OpenFileDialog selectSaveFileDialog;
        #region windows controls

        private SubRMenuItem setUserPresetFileFunc;
        private System.Windows.Forms.ToolStripSeparator setUserPresetFileFuncSeparator;

        #endregion windows controls




        private SubRMenuItem defaultSel;
        private System.Windows.Forms.ToolStripSeparator defaultSelSeparator;
        private SubRMenuItem savedSetupSel;
        private System.Windows.Forms.ToolStripSeparator savedSetupSelSeparator;
        private GroupSeparator selectionGrpSeparator;
        private SubRMenuItem default0Sel;
        private System.Windows.Forms.ToolStripSeparator default0SelSeparator;

        /// <summary>
        /// Last path picked in the dialog. HandleSubClick clears it on each click, and GetPathName
        /// fills it through its ref parameter.
        /// </summary>
        private string pathName = "";
        private MTEnum.PresetSetupEnum typeSelected = MTEnum.PresetSetupEnum.Default;
        /// <summary>
        /// The setter stores the value and marks the matching item active; a value outside the
        /// three known cases is stored but changes no item.
        /// </summary>
        private MTEnum.PresetSetupEnum TypeSelected
        {
            get
            {
                return this.typeSelected;
             }
            set
            {
                this.typeSelected = value;
                switch (this.typeSelected)
                {
                    case MTEnum.PresetSetupEnum.Default:
                        this.defaultSel.ActiveItem = true;
                        break;
                    case MTEnum.PresetSetupEnum.Default0:
                        this.default0Sel.ActiveItem = true;
                        break;
                    case MTEnum.PresetSetupEnum.Saved:
                        this.savedSetupSel.ActiveItem = true;
                        break;
                    default:
                        break;
                }

            }
        }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        
		public PresetSetupMenu()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();


            this.selectSaveFileDialog = new System.Windows.Forms.OpenFileDialog();


            //If you change any item names on above code, then you should keep menu setting section below 
            //synchronized with the change.
            this.setUserPresetFileFunc.ParamLabel = "Select Saved" + System.Environment.NewLine + "Setup File";

        }

        private void ShowUnsuccesfullRecall(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(this, infoStr,
                "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Error);


        }
        private void ShowSuccesfullRecall(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(this, infoStr,
                "Recalled Success.", MessageBoxButtons.OK, MessageBoxIcon.Information);


        }

        /// <summary>
        /// Maps the clicked item's Name to a preset type and writes it to the shared setting; the
        /// on-screen selection is updated later through PresetSetting_PresetSetupTypeChangedEvent.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                string name = item.Name;

                //this item is handled by its own click handler.
                if (name.CompareTo("setUserPresetFileFunc") == 0)
                {
                    // Returning inside the try still runs the finally block, so SendCommit is set
                    // for this item too.
                    return;
                }

                pathName = "";
                bool gotFile = false;



                // Starting from the current type means an unknown item name, or a cancelled file
                // prompt, writes the unchanged type back.
                MTEnum.PresetSetupEnum newType = this.TypeSelected;
                switch (name)
                {
                    case "defaultSel":
                        newType = MTEnum.PresetSetupEnum.Default;
                        break;
                    case "default0Sel":
                        newType = MTEnum.PresetSetupEnum.Default0;
                        break;
                    case "savedSetupSel":
                        //check if the path has been set, otherwise, we ask them to go to use the setup selection.
                        if (SystemControl.PresetSetting.HasSavedSetupPath)
                        {
                            newType = MTEnum.PresetSetupEnum.Saved;
                        }
                        else
                        {
                            DialogResult dr = System.Windows.Forms.MessageBox.Show("There is currently no saved setup selected. " +
                                "This selection requires a file selection. Would you like to select the file now?",
                                "No File Selected",  MessageBoxButtons.OKCancel );
                            // Cancel keeps the current type, so choosing Saved with no path on
                            // record and then cancelling leaves the setting as it was.
                            if (dr == DialogResult.Cancel)
                            {
                                //we do nothing
                                newType = this.typeSelected;
                            }
                            else
                            {

                                // If the dialog is cancelled or fails, gotFile is false and
                                // newType stays at the current type.
                                gotFile = this.HandleGetUserSetupFile();
                                if (gotFile) newType = MTEnum.PresetSetupEnum.Saved;
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Written on every handled click, even when the value has not changed.
                SystemControl.PresetSetting.Type = newType;
            }
            catch (System.IO.IOException ff)
            {
                // File errors and system exceptions are shown to the user; any other exception is
                // only written to the event log.
                System.Windows.Forms.MessageBox.Show(this, ff.Message, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                
             }
            catch (VNASystemException ff)
            {
                MessageBox.Show(this, ff.Message);
            }
            catch (Exception ff)
            {
                
                this.WriteErrorToEventLog("Exception caught in HandleSubClick of RecallHardwareCalMenu.cs.", ff);
            }
            finally
            {
                // Set whichever way the click ends, including after an exception.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Returns true only when the user confirmed a file; the path is passed to PresetSetting
        /// only in that case, and the type is left to the caller.
        /// </summary>
        private bool HandleGetUserSetupFile()
        {

            bool gotFile = false;
            //Get the user to recall the file.
            gotFile = this.GetPathName("Select Preset Setup", "(All Channel Setup)(*.cha)|*.cha",
                        ref pathName);
            if (gotFile)
            {
                SystemControl.PresetSetting.SetUserSavedSetupPath(pathName);


            }

            return gotFile;


        }
        /// <summary>
        /// Reads the shared type before calling the base refresh, so the item highlight matches the
        /// setting whenever the menu refreshes.
        /// </summary>
        override protected void updateLocalVariables()
        {
            
            this.TypeSelected = SystemControl.PresetSetting.Type;

            base.updateLocalVariables ();
            
            
        }
        override protected void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents (subscribe);


            if (subscribe)
            {
                SystemControl.PresetSetting.PresetSetupTypeChangedEvent += new System.EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.PresetSetupEnum>>(PresetSetting_PresetSetupTypeChangedEvent);
                // Refreshing right after subscribing shows the current type even if it changed
                // while the menu was unsubscribed.
                this.updateLocalVariables();
            }
            else
            {
                 // A new delegate removes the earlier one because delegates compare equal by
                 // target and method.
                 SystemControl.PresetSetting.PresetSetupTypeChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.PresetSetupEnum>>(PresetSetting_PresetSetupTypeChangedEvent);
            }

        }

        private void PresetSetting_PresetSetupTypeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MTEnum.PresetSetupEnum> e)
        {
            this.TypeSelected = e.Arg1;
        }
        
        
        private string DataPath
        {
            get
            {
                // Built from the default data folder; for example "D" gives "D\Data".
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
         }
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            bool returnVal = true;

            try
            {
                this.selectSaveFileDialog.Title = title;
                
                // The folder is created if it is missing, before the dialog opens.
                if (!System.IO.Directory.Exists(this.DataPath))
                {
                    System.IO.Directory.CreateDirectory(this.DataPath);
                }
                this.selectSaveFileDialog.Filter = filterStr;

                selectSaveFileDialog.FilterIndex = 2;

                // The process's current directory is put back after the dialog closes.
                this.selectSaveFileDialog.RestoreDirectory = true;

                if (selectSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // On Cancel pathName is left as it was and the method returns false.
                    pathName = selectSaveFileDialog.FileName;
                }
                else
                {
                    returnVal = false;
                }


            }
            catch (System.Exception ff)
            {

                // Any exception is logged and reported as no file selected, so callers take the
                // cancel path.
                this.WriteErrorToEventLog("Error in recalling.", ff);
                returnVal = false;
            }

            return returnVal;
        }

        /// <summary>
        /// Only records the chosen path; the result is ignored and the preset type is not changed
        /// here.
        /// </summary>
        private void setUserPresetFileFunc_Click(object sender, System.EventArgs e)
        {
            bool gotFile = false;

            //Get the user to recall the file.
            gotFile = this.HandleGetUserSetupFile();
            
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from the finalizer
			// path.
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
            this.setUserPresetFileFunc = new SubRMenuItem();
            this.setUserPresetFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.defaultSel = new SubRMenuItem();
            this.defaultSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.savedSetupSel = new SubRMenuItem();
            this.savedSetupSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selectionGrpSeparator = new GroupSeparator();
            this.default0Sel = new SubRMenuItem();
            this.default0SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Preset Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultSel,
            this.defaultSelSeparator,
            this.default0Sel,
            this.default0SelSeparator,
            this.savedSetupSel,
            this.savedSetupSelSeparator,
            this.selectionGrpSeparator,
            this.setUserPresetFileFunc,
            this.setUserPresetFileFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 276);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // setUserPresetFileFunc
            // 
            this.setUserPresetFileFunc.ActiveItem = false;
            this.setUserPresetFileFunc.AutoSize = false;
            this.setUserPresetFileFunc.HasAssociatedTable = false;
            this.setUserPresetFileFunc.Name = "setUserPresetFileFunc";
            this.setUserPresetFileFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.setUserPresetFileFunc.ParamLabel = "Set Saved Setup";
            this.setUserPresetFileFunc.RadioGroupName = null;
            this.setUserPresetFileFunc.RadioSelected = false;
            this.setUserPresetFileFunc.Rollover = false;
            this.setUserPresetFileFunc.ShowChecked = false;
            this.setUserPresetFileFunc.ShowHasSubMenu = false;
            this.setUserPresetFileFunc.ShowRadio = true;
            this.setUserPresetFileFunc.Size = new System.Drawing.Size(198, 58);
            this.setUserPresetFileFunc.SubMenuName = null;
            this.setUserPresetFileFunc.TableName = null;
            this.setUserPresetFileFunc.Text = "Set Saved Setup";
            this.setUserPresetFileFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.setUserPresetFileFunc.Click += new System.EventHandler(this.setUserPresetFileFunc_Click);
            // 
            // setUserPresetFileFuncSeparator
            // 
            this.setUserPresetFileFuncSeparator.Name = "setUserPresetFileFuncSeparator";
            this.setUserPresetFileFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // defaultSel
            // 
            this.defaultSel.ActiveItem = false;
            this.defaultSel.AutoSize = false;
            this.defaultSel.HasAssociatedTable = false;
            this.defaultSel.IsRadio = true;
            this.defaultSel.Name = "defaultSel";
            this.defaultSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.defaultSel.ParamLabel = "Default";
            this.defaultSel.RadioGroupName = "selectRadioGrp";
            this.defaultSel.RadioSelected = true;
            this.defaultSel.Rollover = false;
            this.defaultSel.ShowChecked = false;
            this.defaultSel.ShowHasSubMenu = false;
            this.defaultSel.ShowRadio = true;
            this.defaultSel.Size = new System.Drawing.Size(198, 58);
            this.defaultSel.SubMenuName = null;
            this.defaultSel.TableName = null;
            this.defaultSel.Text = "Default";
            this.defaultSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.defaultSel.ToolTipText = "Reset most params to default.";
            // 
            // defaultSelSeparator
            // 
            this.defaultSelSeparator.Name = "defaultSelSeparator";
            this.defaultSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // savedSetupSel
            // 
            this.savedSetupSel.ActiveItem = false;
            this.savedSetupSel.AutoSize = false;
            this.savedSetupSel.HasAssociatedTable = false;
            this.savedSetupSel.IsRadio = true;
            this.savedSetupSel.Name = "savedSetupSel";
            this.savedSetupSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.savedSetupSel.ParamLabel = "Saved Setup";
            this.savedSetupSel.RadioGroupName = "selectRadioGrp";
            this.savedSetupSel.RadioSelected = false;
            this.savedSetupSel.Rollover = false;
            this.savedSetupSel.ShowChecked = false;
            this.savedSetupSel.ShowHasSubMenu = false;
            this.savedSetupSel.ShowRadio = true;
            this.savedSetupSel.Size = new System.Drawing.Size(198, 58);
            this.savedSetupSel.SubMenuName = null;
            this.savedSetupSel.TableName = null;
            this.savedSetupSel.Text = "Saved Setup";
            this.savedSetupSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // savedSetupSelSeparator
            // 
            this.savedSetupSelSeparator.Name = "savedSetupSelSeparator";
            this.savedSetupSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // selectionGrpSeparator
            // 
            this.selectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.selectionGrpSeparator.Name = "selectionGrpSeparator";
            this.selectionGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // default0Sel
            // 
            this.default0Sel.ActiveItem = false;
            this.default0Sel.AutoSize = false;
            this.default0Sel.HasAssociatedTable = false;
            this.default0Sel.IsRadio = true;
            this.default0Sel.Name = "default0Sel";
            this.default0Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.default0Sel.ParamLabel = "Default 0";
            this.default0Sel.RadioGroupName = "selectRadioGrp";
            this.default0Sel.RadioSelected = false;
            this.default0Sel.Rollover = false;
            this.default0Sel.ShowChecked = false;
            this.default0Sel.ShowHasSubMenu = false;
            this.default0Sel.ShowRadio = true;
            this.default0Sel.Size = new System.Drawing.Size(198, 58);
            this.default0Sel.SubMenuName = null;
            this.default0Sel.TableName = null;
            this.default0Sel.Text = "Default 0";
            this.default0Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.default0Sel.ToolTipText = "Reset all params to default configuration.";
            // 
            // default0SelSeparator
            // 
            this.default0SelSeparator.Name = "default0SelSeparator";
            this.default0SelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // PresetSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PresetSetupMenu";
            this.Name = "PresetSetupMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Preset Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


	}
}
