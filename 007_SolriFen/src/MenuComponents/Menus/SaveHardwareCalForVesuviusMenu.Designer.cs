using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace SolriFen.MenuComponents.Menus
{
    partial class SaveHardwareCalForVesuviusMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor: creates the menu items and the save dialog.
        /// </summary>
        public SaveHardwareCalForVesuviusMenu()
        {
            InitializeComponent();

            ifNormalizationCalSel.ParamLabel = "IF Normalization" + System.Environment.NewLine + "Cal";
          
            saveDialog = new System.Windows.Forms.SaveFileDialog();
        }

        private void ShowCalNotExist(string infoStr)
        {
            MessageBox.Show(this, infoStr, "Cal does not exist.", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
        }

        private void ShowUnsuccesfullSave(string infoStr)
        {
            MessageBox.Show(this, infoStr, "File may be invalid", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
        }

        private void ShowSuccesfullSave(string infoStr)
        {
            MessageBox.Show(this, infoStr, "File saved successfully.", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                string calObject = item.Name;
                string pathName = "";
                bool paramResult = false;

                switch (calObject)
                {
                    case "timeBaseCalSel":
                        {
                            paramResult = GetPathName("Save Time Base Cal", "(TimeBase Cal Files)(*.tbc)|*.tbc", ref pathName, "timeBaseCal.tbc");
                            if (paramResult)
                            {
                                paramResult = SystemControl.Diagnostics.HardwareCal.TenMHzCal.SaveCal(pathName);
                                paramResult = SystemControl.Diagnostics.HardwareCal.VesuviusCal.SaveTimeBaseCal(pathName);
                                if (!paramResult)
                                {
                                    ShowUnsuccesfullSave("Time Base cal was not saved successfully.");
                                }                                
                            }
                            else
                            {
                                //Do nothing.
                            }
                        }
                        break;
                    case "ifNormalizationCalSel":
                        {
                            paramResult = GetPathName("Save IF Normalization Cal", "(IF Normalization Cal Files)(*.ifn)|*.ifn", ref pathName, "ifNorm.ifn");
                            if (paramResult)
                            {
                                paramResult = SystemControl.Diagnostics.HardwareCal.VesuviusCal.SaveIFNormalizationCal(pathName);

                                if (!paramResult)
                                {
                                    ShowUnsuccesfullSave("IF Normalization cal not saved successfully.");
                                }
                            }
                            else
                            {
                                //Do nothing.
                            }
                        }
                        break;
                    case "kFactorCalSel":
                        {
                            paramResult = GetPathName("Save K-Factor Cal", "(K-Factor Cal Files)(*.kfc)|*.kfc", ref pathName, "kFactor.kfc");
                            if (paramResult)
                            {
                                paramResult = SystemControl.Diagnostics.HardwareCal.VesuviusCal.SaveKFactorCal(pathName);
                                if (!paramResult)
                                {
                                    ShowUnsuccesfullSave("K-Factor cal was not saved successfully.");
                                }

                            }
                            else
                            {
                                //Do nothing.
                            }
                        }
                        break;
                    case "vcoCalSel":
                        {
                            paramResult = GetPathName("Save VCO Cal", "(VCO Cal Files)(*.vco)|*.vco", ref pathName, "VCOCal.vco");
                            if (paramResult)
                            {
                                paramResult = SystemControl.Diagnostics.HardwareCal.VesuviusCal.SaveVCOCal(pathName);
                                if (!paramResult)
                                {
                                    ShowUnsuccesfullSave("VCO cal was not saved successfully.");
                                }

                            }
                            else
                            {
                                //Do nothing.
                            }
                        }
                        break;
                    case "flatnessCalSel":
                        {
                            paramResult = GetPathName("Save Flatness Cal", "(Flatness Cal Files)(*.flc)|*.flc", ref pathName, "FlatnessCal.flc");
                            if (paramResult)
                            {
                                paramResult = SystemControl.Diagnostics.HardwareCal.VesuviusCal.SaveFlatnessPowerCal(pathName);
                                if (!paramResult)
                                {
                                    ShowUnsuccesfullSave("Flatness cal was not saved successfully.");
                                }
                            }
                            else
                            {
                                //Do nothing.
                            }
                        }
                        break;
                    case "allCalSel":
                        {
                            paramResult = GetPathName("Save All Hardware Cal", "(ALL Cal Files)(*.ahc)|*.ahc", ref pathName, "AllHWCal.ahc");
                            if (paramResult)
                            {
                                paramResult = SystemControl.Diagnostics.HardwareCal.VesuviusCal.SaveAllHardwareCal(pathName);
                                if (!paramResult)
                                {
                                    ShowUnsuccesfullSave("All Hw cal was not saved successfully.");
                                }
                            }
                            else
                            {
                                //Do nothing.
                            }
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(this, e.Message, "", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException e)
            {
                if (e.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.FileNotFound)
                {
                    MessageBox.Show(this, e.Message, "", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                WriteErrorToServiceLog("Error in Saving Hardware Calibration.", e);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        /// <summary>
        /// A method to call the file dialog to get the file path.
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        private bool GetPathName(string title, string filterStr, ref string pathName, string initialFileName)
        {
            bool paramResult = true;

            try
            {
                DisplayOnScreenKeyboard();
                saveDialog.Title = title;
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }
                saveDialog.InitialDirectory = DataPath;
                saveDialog.FileName = initialFileName;
                saveDialog.Filter = filterStr;
                saveDialog.FilterIndex = 2;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = saveDialog.FileName;
                }
                else
                {
                    paramResult = false;
                }
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(this, e.Message, "", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in saving.", e);
            }
            finally
            {
                CloseOnScreenKeyboard();
            }

            return paramResult;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.timeBaseCalSel = new SubRMenuItem();
            this.timeBaseCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifNormalizationCalSel = new SubRMenuItem();
            this.ifNormalizationCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.kFactorCalSel = new SubRMenuItem();
            this.kFactorCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.vcoCalSel = new SubRMenuItem();
            this.vcoCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flatnessCalSel = new SubRMenuItem();
            this.flatnessCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allCalSel = new SubRMenuItem();
            this.allCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Save Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeBaseCalSel,
            this.timeBaseCalSelSeparator,
            this.ifNormalizationCalSel,
            this.ifNormalizationCalSelSeparator,
            this.kFactorCalSel,
            this.kFactorCalSelSeparator,
            this.vcoCalSel,
            this.vcoCalSelSeparator,
            this.flatnessCalSel,
            this.flatnessCalSelSeparator,
            this.allCalSel,
            this.allCalSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 404);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // timeBaseCalSel
            // 
            this.timeBaseCalSel.ActiveItem = false;
            this.timeBaseCalSel.AutoSize = false;
            this.timeBaseCalSel.HasAssociatedTable = false;
            this.timeBaseCalSel.Name = "timeBaseCalSel";
            this.timeBaseCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeBaseCalSel.ParamLabel = "Time Base Cal";
            this.timeBaseCalSel.RadioGroupName = null;
            this.timeBaseCalSel.RadioSelected = false;
            this.timeBaseCalSel.Rollover = false;
            this.timeBaseCalSel.ShowChecked = false;
            this.timeBaseCalSel.ShowHasSubMenu = false;
            this.timeBaseCalSel.ShowRadio = true;
            this.timeBaseCalSel.Size = new System.Drawing.Size(198, 58);
            this.timeBaseCalSel.SubMenuName = null;
            this.timeBaseCalSel.TableName = null;
            this.timeBaseCalSel.Text = "Time Base Cal";
            this.timeBaseCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeBaseCalSelSeparator
            // 
            this.timeBaseCalSelSeparator.Name = "timeBaseCalSelSeparator";
            this.timeBaseCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ifNormalizationCalSel
            // 
            this.ifNormalizationCalSel.ActiveItem = false;
            this.ifNormalizationCalSel.AutoSize = false;
            this.ifNormalizationCalSel.HasAssociatedTable = false;
            this.ifNormalizationCalSel.Name = "ifNormalizationCalSel";
            this.ifNormalizationCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ifNormalizationCalSel.ParamLabel = "IF Normalization Cal";
            this.ifNormalizationCalSel.RadioGroupName = null;
            this.ifNormalizationCalSel.RadioSelected = false;
            this.ifNormalizationCalSel.Rollover = false;
            this.ifNormalizationCalSel.ShowChecked = false;
            this.ifNormalizationCalSel.ShowHasSubMenu = false;
            this.ifNormalizationCalSel.ShowRadio = true;
            this.ifNormalizationCalSel.Size = new System.Drawing.Size(198, 58);
            this.ifNormalizationCalSel.SubMenuName = null;
            this.ifNormalizationCalSel.TableName = null;
            this.ifNormalizationCalSel.Text = "IF Normalization Cal";
            this.ifNormalizationCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            // 
            // ifNormalizationCalSelSeparator
            // 
            this.ifNormalizationCalSelSeparator.Name = "ifNormalizationCalSelSeparator";
            this.ifNormalizationCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // kFactorCalSel
            // 
            this.kFactorCalSel.ActiveItem = false;
            this.kFactorCalSel.AutoSize = false;
            this.kFactorCalSel.HasAssociatedTable = false;
            this.kFactorCalSel.Name = "kFactorCalSel";
            this.kFactorCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.kFactorCalSel.ParamLabel = "K-Factor Cal";
            this.kFactorCalSel.RadioGroupName = null;
            this.kFactorCalSel.RadioSelected = false;
            this.kFactorCalSel.Rollover = false;
            this.kFactorCalSel.ShowChecked = false;
            this.kFactorCalSel.ShowHasSubMenu = false;
            this.kFactorCalSel.ShowRadio = true;
            this.kFactorCalSel.Size = new System.Drawing.Size(198, 58);
            this.kFactorCalSel.SubMenuName = null;
            this.kFactorCalSel.TableName = null;
            this.kFactorCalSel.Text = "K-Factor Cal";
            this.kFactorCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // kFactorCalSelSeparator
            // 
            this.kFactorCalSelSeparator.Name = "kFactorCalSelSeparator";
            this.kFactorCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // vcoCalSel
            // 
            this.vcoCalSel.ActiveItem = false;
            this.vcoCalSel.AutoSize = false;
            this.vcoCalSel.HasAssociatedTable = false;
            this.vcoCalSel.Name = "vcoCalSel";
            this.vcoCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.vcoCalSel.ParamLabel = "VCO Cal";
            this.vcoCalSel.RadioGroupName = null;
            this.vcoCalSel.RadioSelected = false;
            this.vcoCalSel.Rollover = false;
            this.vcoCalSel.ShowChecked = false;
            this.vcoCalSel.ShowHasSubMenu = false;
            this.vcoCalSel.ShowRadio = true;
            this.vcoCalSel.Size = new System.Drawing.Size(198, 58);
            this.vcoCalSel.SubMenuName = null;
            this.vcoCalSel.TableName = null;
            this.vcoCalSel.Text = "VCO Cal";
            this.vcoCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // vcoCalSelSeparator
            // 
            this.vcoCalSelSeparator.Name = "vcoCalSelSeparator";
            this.vcoCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // flatnessCalSel
            // 
            this.flatnessCalSel.ActiveItem = false;
            this.flatnessCalSel.AutoSize = false;
            this.flatnessCalSel.HasAssociatedTable = false;
            this.flatnessCalSel.Name = "flatnessCalSel";
            this.flatnessCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flatnessCalSel.ParamLabel = "Flatness Cal";
            this.flatnessCalSel.RadioGroupName = null;
            this.flatnessCalSel.RadioSelected = false;
            this.flatnessCalSel.Rollover = false;
            this.flatnessCalSel.ShowChecked = false;
            this.flatnessCalSel.ShowHasSubMenu = false;
            this.flatnessCalSel.ShowRadio = true;
            this.flatnessCalSel.Size = new System.Drawing.Size(198, 58);
            this.flatnessCalSel.SubMenuName = null;
            this.flatnessCalSel.TableName = null;
            this.flatnessCalSel.Text = "Flatness Cal";
            this.flatnessCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // flatnessCalSelSeparator
            // 
            this.flatnessCalSelSeparator.Name = "flatnessCalSelSeparator";
            this.flatnessCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allCalSel
            // 
            this.allCalSel.ActiveItem = false;
            this.allCalSel.AutoSize = false;
            this.allCalSel.HasAssociatedTable = false;
            this.allCalSel.Name = "allCalSel";
            this.allCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allCalSel.ParamLabel = "All Calibrations";
            this.allCalSel.RadioGroupName = null;
            this.allCalSel.RadioSelected = false;
            this.allCalSel.Rollover = false;
            this.allCalSel.ShowChecked = false;
            this.allCalSel.ShowHasSubMenu = false;
            this.allCalSel.ShowRadio = true;
            this.allCalSel.Size = new System.Drawing.Size(198, 58);
            this.allCalSel.SubMenuName = null;
            this.allCalSel.TableName = null;
            this.allCalSel.Text = "All Calibrations";
            this.allCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allCalSelSeparator
            // 
            this.allCalSelSeparator.Name = "allCalSelSeparator";
            this.allCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // SaveHardwareCalForVesuviusMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SaveHardwareCalForVesuviusMenu";
            this.Name = "SaveHardwareCalForVesuviusMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Save Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
