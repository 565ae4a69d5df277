/*
 * Presents a menu of hardware calibrations that can be saved to file and runs the save for
 * whichever item is picked. HandleSubClick picks the branch by the clicked item's Name. Each
 * branch checks that the calibration exists, asks GetPathName for a target file through one shared
 * SaveFileDialog, then calls that calibration's SaveCal and reports a false result in a message
 * box. The SQM power and modular-BB items are shown or hidden in updateLocalVariables, which
 * SubscribeEvents calls each time events are subscribed. IO errors are shown to the user,
 * VNASystemException is written to the service log, and SendCommit is set after every click.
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
	/// Summary description for SaveHardwareCalMenu.
	/// </summary>
	public class SaveHardwareCalMenu : BaseMenuControl
	{

        #region Private Instance Variables

        /// <summary>
        /// Created in the constructor rather than by the designer and reused by every GetPathName
        /// call, which overwrites its title, filter, folder and file name each time.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private SubRMenuItem tenMhzCalSel;
        private ToolStripSeparator tenMhzCalSelSeparator;
        private SubRMenuItem srcPretuneCalSel;
        private ToolStripSeparator srcPretuneCalSelSeparator;
        private SubRMenuItem srcLOCalSel;
        private ToolStripSeparator srcLOCalSelSeparator;
        private SubRMenuItem alcCalSel;
        private ToolStripSeparator alcCalSelSeparator;
        private SubRMenuItem analogInCalSel;
        private ToolStripSeparator analogInCalSelSeparator;
        private SubRMenuItem allCalSel;
        private ToolStripSeparator allCalSelSeparator;
        private SubRMenuItem sqmPowerCalSel;
        private ToolStripSeparator sqmPowerCalSeparator;
        private SubRMenuItem modularBBLOCalSel;
        private ToolStripSeparator modularBBLOCalSelSeparator;
        /// <summary>
        /// Header label for the modular-BB block; HandleSubClick has no case for its name, so
        /// clicking it saves nothing.
        /// </summary>
        private MenuLabel modularBBCalsLO;
        private ToolStripSeparator modularBBCalsLOSeparator;
        private SubRMenuItem modularBBAlcCalSel;
        private ToolStripSeparator modularBBAlcCalSelSeparator;
        /// <summary>
        /// Closes the modular-BB block in the strip order, with modularBBGrpSeparator opening it;
        /// SetModularBBVisible toggles both with the block.
        /// </summary>
        private GroupSeparator endModularBBGrpSeparator;
        private GroupSeparator modularBBGrpSeparator;
        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private Instance Variables


        #region Construction and Cleanup

        /// <summary>
        /// InitializeComponent must run first because it creates every item and separator that the
        /// visibility setters and HandleSubClick use.
        /// </summary>
        public SaveHardwareCalMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
            saveDialog = new System.Windows.Forms.SaveFileDialog();
        }

        /// <summary>
        /// Shows an error box owned by this menu with a fixed caption and the caller's text;
        /// HandleSubClick uses it when the chosen calibration does not exist.
        /// </summary>
        private void ShowCalNotExist(string infoStr)
        {
           MessageBox.Show(this, 
                           infoStr,
                           "Cal does not exist.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Error box used when a SaveCal call returns false.
        /// </summary>
        private void ShowUnsuccesfullSave(string infoStr)
        {
            MessageBox.Show(this,
                            infoStr,
                            "File may be invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowSuccesfullSave(string infoStr)
        {
            MessageBox.Show(this,
                            infoStr,
                            "File saved successfully.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// The SQM power item is shown only for models M9374A and M9375A; its separator is toggled
        /// with it so no lone separator remains when the item is hidden.
        /// </summary>
        private void SetSqmPowerCalVisible()
        {
            if (SystemControl.Configuration.ModelType != MTEnum.Model.M9374A
                && SystemControl.Configuration.ModelType != MTEnum.Model.M9375A)
            {
                sqmPowerCalSel.Visible = false;
                sqmPowerCalSeparator.Visible = false;
            }
            else
            {
                sqmPowerCalSeparator.Visible = true;
                sqmPowerCalSel.Visible = true;
            }
        }


        /// <summary>
        /// The whole modular-BB block (both group separators, the header, the LO and ALC items and
        /// their separators) is shown or hidden together, depending on the ModularBB_080 option.
        /// </summary>
        private void SetModularBBVisible()
        {
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080)
            {
                endModularBBGrpSeparator.Visible = true;
                modularBBCalsLO.Visible = true;
                modularBBCalsLOSeparator.Visible = true;
                modularBBAlcCalSel.Visible = true;
                modularBBAlcCalSelSeparator.Visible = true;
                modularBBLOCalSel.Visible = true;
                modularBBLOCalSelSeparator.Visible = true;
                modularBBGrpSeparator.Visible = true;
            }
            else
            {
                modularBBCalsLO.Visible = false;
                modularBBCalsLOSeparator.Visible = false;
                modularBBAlcCalSel.Visible = false;
                modularBBAlcCalSelSeparator.Visible = false;
                modularBBLOCalSel.Visible = false;
                modularBBLOCalSelSeparator.Visible = false;
                endModularBBGrpSeparator.Visible = false;
                modularBBGrpSeparator.Visible = false;
            }
        }
    #endregion Construction and Cleanup


    #region Event Handlers

    /// <summary>
    /// After the base class subscribes, visibility is refreshed so the menu matches the current
    /// model and options each time it is activated; unsubscribing does nothing extra here.
    /// </summary>
    protected override void SubscribeEvents(bool subscribe)
    {
      base.SubscribeEvents(subscribe);
      if (subscribe)
      {
        updateLocalVariables();
      }
    }

    #endregion Event Handlers
        #region Private and Protected Methods

    
        
        /// <summary>
        /// Both visibility setters run before the base update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetSqmPowerCalVisible();
            SetModularBBVisible();
            base.updateLocalVariables();
        }

        /// <summary>
        /// The case strings must match the Name values set in InitializeComponent; an item renamed
        /// there without changing its case falls to default and silently does nothing. found first
        /// holds the dialog result and then the SaveCal result, and only a false SaveCal result
        /// produces a message.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				string menuName = item.Name.ToString();
                string filePath = "";
                bool found = false;

                switch (menuName)
                {
                    case "tenMhzCalSel":
                        if (SystemControl.Diagnostics.HardwareCal.TenMHzCal.AutoCal.CalInfo.CalExist)
                        {
                            found = GetPathName("Save 10 MHz Cal", "(TenMHz Cal Files)(*.tmc)|*.tmc", ref filePath, "tenMhzCal.tmc");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.TenMHzCal.SaveCal(filePath);
                                if (!found)
                                {
                                   ShowUnsuccesfullSave("Ten MHz cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("Ten MHz Cal does not exist. No cal is saved.");
                        }
                        break;
                    case "srcPretuneCalSel":
                        if (SystemControl.Diagnostics.HardwareCal.SourceCal.CalInfo.CalExist)
                        {
                            found = GetPathName("Save Pretune Cal", "(Pretune Cal Files)(*.ptc)|*.ptc", ref filePath, "srcCal.ptc");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.SourceCal.SaveCal(filePath);
                                if (!found)
                                {
                                    ShowUnsuccesfullSave("Pretune cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("Pretune Cal does not exist. No cal is saved.");
                        }
                        break;
                    case "srcLOCalSel":
                        // Source LO cal existence is checked with AnyLOCalExistsForSource on the
                        // Source entry instead of a CalInfo flag, and the save goes through the
                        // same indexed entry.
                        if (SystemControl.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source].AnyLOCalExistsForSource())
                        {
                            found = GetPathName("Save Src Lo Cal", "(LO Cal Files)(*.slc)|*.slc", ref filePath, "LOCal.slc");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source].SaveCal(filePath);
                                if (!found)
                                {
                                    ShowUnsuccesfullSave("LO Cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("LO Cal does not exist. No cal is saved.");
                        }
                        break;
                    case "modularBBLOCalSel":
                        if (SystemControl.Diagnostics.HardwareCal.ModularBBLoCal.AnyLOCalExistsForSource())
                        {
                            found = GetPathName("Save Modular-BB Lo Cal", "(Modular-BB LO Cal Files)(*.mblc)|*.mblc", ref filePath, "MBBLOCal.mblc");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.ModularBBLoCal.SaveCal(filePath);
                                if (!found)
                                {
                                    ShowUnsuccesfullSave("Modular-BB LO Cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("Modular-BB LO Cal does not exist. No cal is saved.");
                        }
                        break;

                    case "modularBBAlcCalSel":
                        if (SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AnyAlcCalExists())
                        {
                            found = GetPathName("Save Modular-BB ALC Cal", "(Modular-BB ALC Cal Files)(*.mbalc)|*.mbalc", ref filePath, "MBBAlcCal.mbalc");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.SaveCal(filePath);
                                if (!found)
                                {
                                    ShowUnsuccesfullSave("Modular-BB Alc cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("Modular-BB Alc Cal does not exist. No cal is saved.");
                        }
                        break;

                    case "sqmPowerCalSel":
                        if (SystemControl.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source].CalInfo.CalExist)
                        {
                            found = GetPathName("Save SQM Power Cal", "(SQM Power Cal Files)(*.sqm)|*.sqm", ref filePath, "SqmPowerCal.sqm");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source].SaveCal(filePath);
				                if (!found)
                                {
                                    ShowUnsuccesfullSave("SQM Power Cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("SQM Power Cal does not exist. No cal is saved.");
                        }
                        break;
				

                    case "analogInCalSel":
                        if (SystemControl.Diagnostics.HardwareCal.AnalogInCal.CalInfo.CalExist)
                        {
                            found = GetPathName("Save Analog In Cal", "(AnalogIn Cal Files)(*.aic)|*.aic", ref filePath, "AnalogInCal.aic");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.AnalogInCal.SaveCal(filePath);
                                if (!found)
                                {
                                    ShowUnsuccesfullSave("AnalogIn cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("Analog In Cal does not exist. No cal is saved.");
                        }
                        break;

                    case "alcCalSel":
                        // ALC existence is taken from the offset cal info, while the save covers
                        // the whole AlcCal object.
                        if (SystemControl.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist)
                        {
                            found = GetPathName("Save ALC Cal", "(ALC Cal Files)(*.alc)|*.alc", ref filePath, "AlcCal.alc");
                            if (found)
                            {
                                found = SystemControl.Diagnostics.HardwareCal.AlcCal.SaveCal(filePath);
                                if (!found)
                                {
                                    ShowUnsuccesfullSave("Alc cal was not saved successfully.");
                                }
                            }
                        }
                        else
                        {
                            ShowCalNotExist("Alc Cal does not exist. No cal is saved.");
                        }
                        break;

                    // Unlike the other branches, this one has no existence check and goes straight
                    // to the dialog before SaveAllHWCal.
                    case "allCalSel":
                        found = GetPathName("Save All Hardware Cal", "(ALL Cal Files)(*.ahc)|*.ahc", ref filePath, "AllHWCal.ahc");
                        if (found)
                        {
                            found = SystemControl.Diagnostics.HardwareCal.SaveAllHWCal(filePath);
                            if (!found)
                            {
                                ShowUnsuccesfullSave("All Hw cal was not saved successfully.");
                            }
                        }

                        break;
                    // Names with no case, such as the header label, do nothing, but the finally
                    // block still runs.
                    default:
                        break;
                }
				
			}
			catch (IOException ioE)
			{
                // An IOException from a save is shown with its own message and an empty caption.
                MessageBox.Show(this, ioE.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (VNASystemException vnaE)
			{
				// A VNASystemException is only logged, so the user sees no message for it.
				WriteErrorToServiceLog("Error in Saving Hardware Calibration.", vnaE);
			}
			finally
			{
				// Runs after every click, including a cancelled dialog, a missing calibration or
				// an exception.
				SendCommit = true;
			}
		}
		
        /// <summary>
        /// Built again on each access from DefaultData plus a Data subfolder, so "D:\Root" gives
        /// "D:\Root\Data".
        /// </summary>
        private string DataPath
        {
            get 
            {
                return SystemControl.SystemPath.DefaultData + "\\Data"; 
            }
        }

        /// <summary>
        /// Returns false when the user cancels the dialog; pathName is written only when the dialog
        /// returns OK, so on cancel the caller keeps its empty string.
        /// </summary>
        private bool GetPathName(string title, string filterStr, ref string pathName, string initialFileName)
        {
            bool found = true;
            try
            {
                // The on-screen keyboard is opened before the dialog so a file name can be typed,
                // and the finally block closes it after OK, cancel or an exception.
                DisplayOnScreenKeyboard();
                
                saveDialog.Title = title;

                 // Create the directory if it doesn't exist.
                if (!Directory.Exists(DataPath))
                    Directory.CreateDirectory(DataPath);

                // The folder is created just above if missing, so the dialog can open in it with
                // the suggested file name.
                saveDialog.InitialDirectory = DataPath;
                saveDialog.FileName = initialFileName;

                saveDialog.Filter = filterStr;
                saveDialog.FilterIndex = 2 ;
                // Restores the process's current directory after the dialog closes, so browsing
                // elsewhere does not change it for later relative paths.
                saveDialog.RestoreDirectory = true ;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = saveDialog.FileName;
                }
                else
                {
                    found = false;
                }
            }
            catch (IOException ioE)
            {
                // An IOException here, for example from creating the data folder, is shown to the
                // user.
                MessageBox.Show(this, 
                    ioE.Message, 
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exp)
            {
                // Other exceptions go to the event log, not the service log used in
                // HandleSubClick.
                WriteErrorToEventLog("Error in saving.", exp);
            }
            finally
            {
                CloseOnScreenKeyboard();
            }

            return found;
        }

 
        #endregion Private and Protected Methods
        #region Component Designer generated code

        /// <summary>
        /// When disposing, the designer container is disposed before the base control.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The Name given to each item here is the string HandleSubClick switches on, and the
        /// AddRange order sets the menu order: the modular-BB block sits between the SQM power item
        /// and All Calibrations. Layout is suspended while items are configured and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tenMhzCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.tenMhzCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.srcPretuneCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.srcPretuneCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.srcLOCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.srcLOCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.alcCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.alcCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.analogInCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.analogInCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.allCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sqmPowerCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.sqmPowerCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularBBLOCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.modularBBLOCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularBBCalsLO = new SolriFen.MenuComponents.MenuLabel();
            this.modularBBCalsLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularBBAlcCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.modularBBAlcCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.endModularBBGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.modularBBGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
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
            this.tenMhzCalSel,
            this.tenMhzCalSelSeparator,
            this.srcPretuneCalSel,
            this.srcPretuneCalSelSeparator,
            this.srcLOCalSel,
            this.srcLOCalSelSeparator,
            this.alcCalSel,
            this.alcCalSelSeparator,
            this.analogInCalSel,
            this.analogInCalSelSeparator,
            this.sqmPowerCalSel,
            this.sqmPowerCalSeparator,
            this.modularBBGrpSeparator,
            this.modularBBCalsLO,
            this.modularBBCalsLOSeparator,
            this.modularBBLOCalSel,
            this.modularBBLOCalSelSeparator,
            this.modularBBAlcCalSel,
            this.modularBBAlcCalSelSeparator,
            this.endModularBBGrpSeparator,
            this.allCalSel,
            this.allCalSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(166, 645);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // tenMhzCalSel
            // 
            this.tenMhzCalSel.ActiveItem = false;
            this.tenMhzCalSel.AutoSize = false;
            this.tenMhzCalSel.HasAssociatedTable = false;
            this.tenMhzCalSel.Name = "tenMhzCalSel";
            this.tenMhzCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tenMhzCalSel.ParamLabel = "10 MHz Cal";
            this.tenMhzCalSel.RadioGroupName = null;
            this.tenMhzCalSel.RadioSelected = false;
            this.tenMhzCalSel.Rollover = false;
            this.tenMhzCalSel.ShowChecked = false;
            this.tenMhzCalSel.ShowHasSubMenu = false;
            this.tenMhzCalSel.ShowRadio = true;
            this.tenMhzCalSel.Size = new System.Drawing.Size(198, 58);
            this.tenMhzCalSel.SubMenuName = null;
            this.tenMhzCalSel.TableName = null;
            this.tenMhzCalSel.Text = "10 MHz Cal";
            this.tenMhzCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // tenMhzCalSelSeparator
            // 
            this.tenMhzCalSelSeparator.Name = "tenMhzCalSelSeparator";
            this.tenMhzCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // srcPretuneCalSel
            // 
            this.srcPretuneCalSel.ActiveItem = false;
            this.srcPretuneCalSel.AutoSize = false;
            this.srcPretuneCalSel.HasAssociatedTable = false;
            this.srcPretuneCalSel.Name = "srcPretuneCalSel";
            this.srcPretuneCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcPretuneCalSel.ParamLabel = "Src Pretune Cal";
            this.srcPretuneCalSel.RadioGroupName = null;
            this.srcPretuneCalSel.RadioSelected = false;
            this.srcPretuneCalSel.Rollover = false;
            this.srcPretuneCalSel.ShowChecked = false;
            this.srcPretuneCalSel.ShowHasSubMenu = false;
            this.srcPretuneCalSel.ShowRadio = true;
            this.srcPretuneCalSel.Size = new System.Drawing.Size(198, 58);
            this.srcPretuneCalSel.SubMenuName = null;
            this.srcPretuneCalSel.TableName = null;
            this.srcPretuneCalSel.Text = "Src Pretune Cal";
            this.srcPretuneCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // srcPretuneCalSelSeparator
            // 
            this.srcPretuneCalSelSeparator.Name = "srcPretuneCalSelSeparator";
            this.srcPretuneCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // srcLOCalSel
            // 
            this.srcLOCalSel.ActiveItem = false;
            this.srcLOCalSel.AutoSize = false;
            this.srcLOCalSel.HasAssociatedTable = false;
            this.srcLOCalSel.Name = "srcLOCalSel";
            this.srcLOCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcLOCalSel.ParamLabel = "Src LO Level Cal";
            this.srcLOCalSel.RadioGroupName = null;
            this.srcLOCalSel.RadioSelected = false;
            this.srcLOCalSel.Rollover = false;
            this.srcLOCalSel.ShowChecked = false;
            this.srcLOCalSel.ShowHasSubMenu = false;
            this.srcLOCalSel.ShowRadio = true;
            this.srcLOCalSel.Size = new System.Drawing.Size(198, 58);
            this.srcLOCalSel.SubMenuName = null;
            this.srcLOCalSel.TableName = null;
            this.srcLOCalSel.Text = "Src LO Level Cal";
            this.srcLOCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // srcLOCalSelSeparator
            // 
            this.srcLOCalSelSeparator.Name = "srcLOCalSelSeparator";
            this.srcLOCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // alcCalSel
            // 
            this.alcCalSel.ActiveItem = false;
            this.alcCalSel.AutoSize = false;
            this.alcCalSel.HasAssociatedTable = false;
            this.alcCalSel.Name = "alcCalSel";
            this.alcCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.alcCalSel.ParamLabel = "ALC Cal";
            this.alcCalSel.RadioGroupName = null;
            this.alcCalSel.RadioSelected = false;
            this.alcCalSel.Rollover = false;
            this.alcCalSel.ShowChecked = false;
            this.alcCalSel.ShowHasSubMenu = false;
            this.alcCalSel.ShowRadio = true;
            this.alcCalSel.Size = new System.Drawing.Size(198, 58);
            this.alcCalSel.SubMenuName = null;
            this.alcCalSel.TableName = null;
            this.alcCalSel.Text = "ALC Cal";
            this.alcCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // alcCalSelSeparator
            // 
            this.alcCalSelSeparator.Name = "alcCalSelSeparator";
            this.alcCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // analogInCalSel
            // 
            this.analogInCalSel.ActiveItem = false;
            this.analogInCalSel.AutoSize = false;
            this.analogInCalSel.HasAssociatedTable = false;
            this.analogInCalSel.Name = "analogInCalSel";
            this.analogInCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.analogInCalSel.ParamLabel = "Analog In Cal";
            this.analogInCalSel.RadioGroupName = null;
            this.analogInCalSel.RadioSelected = false;
            this.analogInCalSel.Rollover = false;
            this.analogInCalSel.ShowChecked = false;
            this.analogInCalSel.ShowHasSubMenu = false;
            this.analogInCalSel.ShowRadio = true;
            this.analogInCalSel.Size = new System.Drawing.Size(198, 58);
            this.analogInCalSel.SubMenuName = null;
            this.analogInCalSel.TableName = null;
            this.analogInCalSel.Text = "Analog In Cal";
            this.analogInCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // analogInCalSelSeparator
            // 
            this.analogInCalSelSeparator.Name = "analogInCalSelSeparator";
            this.analogInCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // allCalSel
            // 
            this.allCalSel.ActiveItem = false;
            this.allCalSel.AutoSize = false;
            this.allCalSel.HasAssociatedTable = false;
            this.allCalSel.Name = "allCalSel";
            this.allCalSel.NeedRedraw = true;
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
            this.allCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // sqmPowerCalSel
            // 
            this.sqmPowerCalSel.ActiveItem = false;
            this.sqmPowerCalSel.AutoSize = false;
            this.sqmPowerCalSel.HasAssociatedTable = false;
            this.sqmPowerCalSel.Name = "sqmPowerCalSel";
            this.sqmPowerCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sqmPowerCalSel.ParamLabel = "SQM Power Cal";
            this.sqmPowerCalSel.RadioGroupName = null;
            this.sqmPowerCalSel.RadioSelected = false;
            this.sqmPowerCalSel.Rollover = false;
            this.sqmPowerCalSel.ShowChecked = false;
            this.sqmPowerCalSel.ShowHasSubMenu = false;
            this.sqmPowerCalSel.ShowRadio = true;
            this.sqmPowerCalSel.Size = new System.Drawing.Size(198, 58);
            this.sqmPowerCalSel.SubMenuName = null;
            this.sqmPowerCalSel.TableName = null;
            this.sqmPowerCalSel.Text = "SQM Power Cal";
            this.sqmPowerCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sqmPowerCalSeparator
            // 
            this.sqmPowerCalSeparator.Name = "sqmPowerCalSeparator";
            this.sqmPowerCalSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // modularBBLOCalSel
            // 
            this.modularBBLOCalSel.ActiveItem = false;
            this.modularBBLOCalSel.AutoSize = false;
            this.modularBBLOCalSel.HasAssociatedTable = false;
            this.modularBBLOCalSel.Name = "modularBBLOCalSel";
            this.modularBBLOCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modularBBLOCalSel.ParamLabel = "LO Level Cal";
            this.modularBBLOCalSel.RadioGroupName = null;
            this.modularBBLOCalSel.RadioSelected = false;
            this.modularBBLOCalSel.Rollover = false;
            this.modularBBLOCalSel.ShowChecked = false;
            this.modularBBLOCalSel.ShowHasSubMenu = false;
            this.modularBBLOCalSel.ShowRadio = true;
            this.modularBBLOCalSel.Size = new System.Drawing.Size(198, 58);
            this.modularBBLOCalSel.SubMenuName = null;
            this.modularBBLOCalSel.TableName = null;
            this.modularBBLOCalSel.Text = "LO Level Cal";
            this.modularBBLOCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modularBBLOCalSelSeparator
            // 
            this.modularBBLOCalSelSeparator.Name = "modularBBLOCalSelSeparator";
            this.modularBBLOCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // modularBBCalsLO
            // 
            this.modularBBCalsLO.AutoSize = false;
            this.modularBBCalsLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modularBBCalsLO.ForeColor = System.Drawing.Color.Blue;
            this.modularBBCalsLO.Name = "modularBBCalsLO";
            this.modularBBCalsLO.ParamLabel = "--Modular-BB Cals--";
            this.modularBBCalsLO.Size = new System.Drawing.Size(196, 19);
            this.modularBBCalsLO.Text = "--Modular-BB Cals--";
            // 
            // modularBBCalsLOSeparator
            // 
            this.modularBBCalsLOSeparator.Name = "modularBBCalsLOSeparator";
            this.modularBBCalsLOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // modularBBAlcCalSel
            // 
            this.modularBBAlcCalSel.ActiveItem = false;
            this.modularBBAlcCalSel.AutoSize = false;
            this.modularBBAlcCalSel.HasAssociatedTable = false;
            this.modularBBAlcCalSel.Name = "modularBBAlcCalSel";
            this.modularBBAlcCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modularBBAlcCalSel.ParamLabel = "Alc Cal";
            this.modularBBAlcCalSel.RadioGroupName = null;
            this.modularBBAlcCalSel.RadioSelected = false;
            this.modularBBAlcCalSel.Rollover = false;
            this.modularBBAlcCalSel.ShowChecked = false;
            this.modularBBAlcCalSel.ShowHasSubMenu = false;
            this.modularBBAlcCalSel.ShowRadio = true;
            this.modularBBAlcCalSel.Size = new System.Drawing.Size(198, 58);
            this.modularBBAlcCalSel.SubMenuName = null;
            this.modularBBAlcCalSel.TableName = null;
            this.modularBBAlcCalSel.Text = "Alc Cal";
            this.modularBBAlcCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modularBBAlcCalSelSeparator
            // 
            this.modularBBAlcCalSelSeparator.Name = "modularBBAlcCalSelSeparator";
            this.modularBBAlcCalSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // endModularBBGrpSeparator
            // 
            this.endModularBBGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.endModularBBGrpSeparator.Name = "endModularBBGrpSeparator";
            this.endModularBBGrpSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // modularBBGrpSeparator
            // 
            this.modularBBGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modularBBGrpSeparator.Name = "modularBBGrpSeparator";
            this.modularBBGrpSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // SaveHardwareCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SaveHardwareCalMenu";
            this.Name = "SaveHardwareCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Save Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

    }
}
