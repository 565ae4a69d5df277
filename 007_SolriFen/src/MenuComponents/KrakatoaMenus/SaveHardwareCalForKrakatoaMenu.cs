/*
 * Provides a menu that saves hardware calibration data to files the user picks. Clicking a
 * sub-item reaches HandleSubClick, which chooses a dialog title, file filter and default file name
 * for that item. GetPathName then shows one shared SaveFileDialog that opens in a Data folder
 * under the system default data path. If the user accepts, the matching KrakatoaCal save routine
 * is called with the chosen path, and a false result shows an error box. IO and instrument errors
 * are caught for each click, and SendCommit is set afterwards in every case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;


using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Saves Hardware calibration files as requested.
	/// </summary>
	public class SaveHardwareCalForKrakatoaMenu : BaseMenuControl
	{
		/// <summary>
		/// Created once in the constructor and reused for every save; GetPathName resets its title,
		/// filter, file name and directory before each showing, so no setting carries over between
		/// items.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveDialog;
		private SubRMenuItem timeBaseCalSel;
		private System.Windows.Forms.ToolStripSeparator timeBaseCalSelSeparator;
		private SubRMenuItem ifNormalizationCalSel;
		private System.Windows.Forms.ToolStripSeparator ifNormalizationCalSelSeparator;
		private SubRMenuItem kFactorCalSel;
		private System.Windows.Forms.ToolStripSeparator kFactorCalSelSeparator;
		private SubRMenuItem vcoCalSel;
		private System.Windows.Forms.ToolStripSeparator vcoCalSelSeparator;
		private SubRMenuItem flatnessCalSel;
		private System.Windows.Forms.ToolStripSeparator flatnessCalSelSeparator;
		private SubRMenuItem allCalSel;
		private System.Windows.Forms.ToolStripSeparator allCalSelSeparator;
		private SubRMenuItem ALCCalSel;
		private System.Windows.Forms.ToolStripSeparator ALCCalSeparator;
		private SubRMenuItem LOCalSel;
		private System.Windows.Forms.ToolStripSeparator LOCalSelSeparator;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		/// <summary>
		/// InitializeComponent must run first, because it creates the items and separators that the
		/// following lines hide and relabel.
		/// </summary>
		public SaveHardwareCalForKrakatoaMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// make IF Normalization, VCO and Flatness cal invisible
			ifNormalizationCalSel.Visible = false;
			// Each separator is hidden together with its item, so the hidden entries leave no
			// stray divider lines in the strip.
			ifNormalizationCalSelSeparator.Visible = false;
			vcoCalSel.Visible = false;
			vcoCalSelSeparator.Visible = false;
			flatnessCalSel.Visible = false;
			flatnessCalSelSeparator.Visible = false;

			// Replaces the single-line label set in InitializeComponent with a two-line one; the
			// item itself stays hidden.
			ifNormalizationCalSel.ParamLabel = "IF Normalization" + Environment.NewLine + "Cal";

			saveDialog = new SaveFileDialog();
		}

		private void ShowCalNotExist(string infoStr)
		{
			MessageBox.Show(this, infoStr, "Cal does not exist.", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		private void ShowUnsuccesfullSave(string infoStr)
		{
			MessageBox.Show(this, infoStr, "File may be invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		private void ShowSuccesfullSave(string infoStr)
		{
			MessageBox.Show(this, infoStr, "File saved successfully.", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);

			if(subscribe)
			{
				updateLocalVariables();
			}
		}
		protected override void updateLocalVariables()
		{
			base.updateLocalVariables ();
			
		}

		/// <summary>
		/// Dispatches on item.Name, which must match the Name strings assigned in
		/// InitializeComponent exactly. A name with no matching case does nothing, but SendCommit
		/// is still set in the finally block.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				string selectedItem = item.Name;
				// pathName is filled only when GetPathName reports acceptance, and each save
				// routine runs only inside that accepted branch.
				string pathName = "";
				bool pathAccepted = false;
				
				switch(selectedItem)
				{							
					case "timeBaseCalSel":
						pathAccepted = GetPathName("Save Time Base Cal", "(TimeBase Cal Files)(*.tbc)|*.tbc", ref pathName, "timeBaseCal.tbc");
					
						if(pathAccepted)
						{
							// Both the hundred-MHz cal and the Krakatoa time base cal are written
							// to the same path. The second assignment replaces the first result,
							// so only SaveTimeBaseCal decides whether the failure message appears.
							pathAccepted = SystemControl.Diagnostics.HardwareCal.HundredMHzCal.SaveCal(pathName);
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveTimeBaseCal(pathName);					

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("Time Base cal was not saved successfully.");
							}
						}
						break;
					case "ifNormalizationCalSel":
						pathAccepted = GetPathName("Save IF Filter Cal", "(IF Filter Cal Files)(*.iffc)|*.iffc", ref pathName, "ifFilterCal.iffc");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveIFFilterCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("IF Filter cal not saved successfully.");
							}
						}
						break;
					case "kFactorCalSel":
						// This is the visible item labelled IF Filter Cal. It runs the same dialog
						// settings and SaveIFFilterCal call as the hidden IF Normalization item.
						pathAccepted = GetPathName("Save IF Filter Cal", "(IF Filter Cal Files)(*.iffc)|*.iffc", ref pathName, "ifFilterCal.iffc");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveIFFilterCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("IF Filter cal not saved successfully.");
							}
						}
						break;
					case "LOCalSel":
						pathAccepted = GetPathName("Save LO Cal", "(LO Cal Files)(*.lo)|*.lo", ref pathName, "LOCal.lo");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveLOCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("LO cal was not saved successfully.");
							}
						}
						break;
					case "ALCCalSel":
						pathAccepted = GetPathName("Save ALC Cal", "(ALC Cal Files)(*.alc)|*.alc", ref pathName, "ALCCal.alc");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveALCCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("ALC cal was not saved successfully.");
							}
						}
						break;
					case "vcoCalSel":
						pathAccepted = GetPathName("Save VCO Cal", "(VCO Cal Files)(*.vco)|*.vco", ref pathName, "VCOCal.vco");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveVCOCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("VCO cal was not saved successfully.");
							}
						}
						break;
					case "flatnessCalSel":
						pathAccepted = GetPathName("Save Flatness Cal", "(Flatness Cal Files)(*.flc)|*.flc", ref pathName, "FlatnessCal.flc");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveFlatnessPowerCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("Flatness cal was not saved successfully.");
							}
						}
						break;
					case "allCalSel":
						pathAccepted = GetPathName("Save All Hardware Cal", "(ALL Cal Files)(*.ahc)|*.ahc", ref pathName, "AllHWCal.ahc");

						if(pathAccepted)
						{
							pathAccepted = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.SaveAllHardwareCal(pathName);

							if(!pathAccepted)
							{
								this.ShowUnsuccesfullSave("All Hw cal was not saved successfully.");
							}
						}
						break;
				}

				
			}
			catch(IOException ioEx)
			{
				MessageBox.Show(this, ioEx.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(AC_MiddleTierPublic.VNAException.VNASystemException ex)
			{
				// Only instrument-offline errors are shown to the user. Every VNASystemException,
				// shown or not, is written to the service log, and other exception types are not
				// caught here.
				if(ex.ErrorCode == ExceptionEnum.InstrumentOffLine)
				{
					MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				WriteErrorToServiceLog("Error in Saving Hardware Calibration.", ex);
			}
			finally
			{
				// Runs after every click, whether the dialog was cancelled, the save failed or an
				// exception was caught.
				SendCommit = true;
			}
		}

		/// <summary>
		/// Recomputed on each access by appending \Data to the default data path; for example, a
		/// default of C:\X gives C:\X\Data.
		/// </summary>
		private string DataPath
		{
			get
			{
				return (SystemControl.SystemPath.DefaultData + "\\Data");
			}
		}
		
		/// <summary>
		/// Returns false only when the dialog is closed with anything other than OK. The on-screen
		/// keyboard is shown before the dialog and closed in finally, so it is dismissed even when
		/// an exception is caught.
		/// </summary>
		private bool GetPathName(string title, string filterStr, ref string pathName, string initialFileName)
		{
			bool pathAccepted = true;

			try
			{
				DisplayOnScreenKeyboard();
				
				saveDialog.Title = title;
				
				// The folder is created first so that InitialDirectory always names a directory
				// that exists.
				if(!Directory.Exists(DataPath))
				{
					Directory.CreateDirectory(DataPath);
				}

				saveDialog.InitialDirectory = DataPath;
				saveDialog.FileName = initialFileName;
				saveDialog.Filter = filterStr;
				saveDialog.FilterIndex = 2;
				// Restores the process's current directory after the dialog closes, so browsing in
				// the dialog does not change relative paths elsewhere.
				saveDialog.RestoreDirectory = true;

				if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					pathName = saveDialog.FileName;
				}
				else
				{   
					pathAccepted = false;               
				}
			}
			catch(IOException ioEx)
			{
				MessageBox.Show(this, ioEx.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				WriteErrorToEventLog("Error in saving.", ex);
			}
			finally
			{
				CloseOnScreenKeyboard();
			}		

			return (pathAccepted);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit dispose; base.Dispose is
			// called in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The order in the AddRange call sets the on-screen order of the items, each followed by
		/// its separator. The Name values set here are the keys that HandleSubClick switches on.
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
			this.ALCCalSel = new SubRMenuItem();
			this.ALCCalSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.LOCalSel = new SubRMenuItem();
			this.LOCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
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
																						this.LOCalSel,
																						this.LOCalSelSeparator,
																						this.ALCCalSel,
																						this.ALCCalSeparator,
																						this.vcoCalSel,
																						this.vcoCalSelSeparator,
																						this.flatnessCalSel,
																						this.flatnessCalSelSeparator,
																						this.allCalSel,
																						this.allCalSelSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(182, 538);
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
			this.kFactorCalSel.ParamLabel = "IF Filter Cal";
			this.kFactorCalSel.RadioGroupName = null;
			this.kFactorCalSel.RadioSelected = false;
			this.kFactorCalSel.Rollover = false;
			this.kFactorCalSel.ShowChecked = false;
			this.kFactorCalSel.ShowHasSubMenu = false;
			this.kFactorCalSel.ShowRadio = true;
			this.kFactorCalSel.Size = new System.Drawing.Size(198, 58);
			this.kFactorCalSel.SubMenuName = null;
			this.kFactorCalSel.TableName = null;
			this.kFactorCalSel.Text = "IF Filter Cal";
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
			// ALCCalSel
			// 
			this.ALCCalSel.ActiveItem = false;
			this.ALCCalSel.AutoSize = false;
			this.ALCCalSel.HasAssociatedTable = false;
			this.ALCCalSel.Name = "ALCCalSel";
			this.ALCCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.ALCCalSel.ParamLabel = "ALC Cal";
			this.ALCCalSel.RadioGroupName = null;
			this.ALCCalSel.RadioSelected = false;
			this.ALCCalSel.Rollover = false;
			this.ALCCalSel.ShowChecked = false;
			this.ALCCalSel.ShowHasSubMenu = false;
			this.ALCCalSel.ShowRadio = true;
			this.ALCCalSel.Size = new System.Drawing.Size(198, 58);
			this.ALCCalSel.SubMenuName = null;
			this.ALCCalSel.TableName = null;
			this.ALCCalSel.Text = "ALC Cal";
			this.ALCCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// ALCCalSeparator
			// 
			this.ALCCalSeparator.Name = "ALCCalSeparator";
			this.ALCCalSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// LOCalSel
			// 
			this.LOCalSel.ActiveItem = false;
			this.LOCalSel.AutoSize = false;
			this.LOCalSel.HasAssociatedTable = false;
			this.LOCalSel.Name = "LOCalSel";
			this.LOCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.LOCalSel.ParamLabel = "LO Cal";
			this.LOCalSel.RadioGroupName = null;
			this.LOCalSel.RadioSelected = false;
			this.LOCalSel.Rollover = false;
			this.LOCalSel.ShowChecked = false;
			this.LOCalSel.ShowHasSubMenu = false;
			this.LOCalSel.ShowRadio = true;
			this.LOCalSel.Size = new System.Drawing.Size(198, 58);
			this.LOCalSel.SubMenuName = null;
			this.LOCalSel.TableName = null;
			this.LOCalSel.Text = "LO Cal";
			this.LOCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// LOCalSelSeparator
			// 
			this.LOCalSelSeparator.Name = "LOCalSelSeparator";
			this.LOCalSelSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// SaveHardwareCalForKrakatoaMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.MenuName = "SaveHardwareCalForKrakatoaMenu";
			this.Name = "SaveHardwareCalForKrakatoaMenu";
			this.Size = new System.Drawing.Size(184, 634);
			this.Title = "Save Cal";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
