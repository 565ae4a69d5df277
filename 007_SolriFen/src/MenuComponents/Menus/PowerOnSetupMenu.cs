/*
 * Lets the user choose which setup is loaded at power-on: Default, Last Setup, or a user-saved
 * .cha file. A radio click goes through HandleSubClick, which maps the item name to a
 * PowerOnSetupEnum and writes it to SystemControl.PowerOnSetting.Type. The Saved Setup choice
 * needs a file, picked through GetPathName and checked by SystemControl.SetUserdefPowerOnFile. The
 * highlighted item follows the shared setting through TypeSelected, which is fed by
 * updateLocalVariables and by PowerOnSetupTypeChangedEvent. The "Select Saved Setup File" item
 * skips HandleSubClick and runs the file picker from its own Click handler.
 */
namespace SolriFen.MenuComponents.Menus
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;

	using AC_MiddleTierPublic;
	using AC_MiddleTierPublic.VNAException;
	using PowerOnSetupEnum = AC_MiddleTierPublic.MTEnum.PowerOnSetupEnum;

	/// <summary>
	/// Summary description for PowerOnSetupMenu.
	/// </summary>
	public class PowerOnSetupMenu : BaseMenuControl
	{
		private OpenFileDialog selectSaveFileDialog;
		private SubRMenuItem defaultSel;
		private ToolStripSeparator defaultSelSeparator;
		private SubRMenuItem lastSetupSel;
		private ToolStripSeparator lastSetupSelSeparator;
		private SubRMenuItem savedSetupSel;
		private ToolStripSeparator savedSetupSelSeparator;
		private GroupSeparator groupSeparator1;
		private SubRMenuItem setSavedSetupFunc;
		private ToolStripSeparator setSavedSetupFuncSeparator;

		/// <summary>
		/// Holds the path chosen in the dialog through GetPathName's ref parameter. It is cleared
		/// on every sub-click except the file-select item.
		/// </summary>
		private string pathName = "";

		/// <summary>
		/// Starts as Last until the system setting overwrites it through TypeSelected.
		/// </summary>
		private PowerOnSetupEnum typeSelected = PowerOnSetupEnum.Last;
		private PowerOnSetupEnum TypeSelected 
		{
			get
			{
				return typeSelected;
			}
			// Sets ActiveItem only on the item that matches the new type. A value outside the
			// three cases is stored but changes no item.
			set 
			{
				typeSelected = value;
				switch (typeSelected)
				{
					case PowerOnSetupEnum.Default:
						defaultSel.ActiveItem = true;
						break;

					case PowerOnSetupEnum.Last:
						lastSetupSel.ActiveItem = true;
						break;

					case PowerOnSetupEnum.User:
						savedSetupSel.ActiveItem = true;
						break;

				}
			}
		}

		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PowerOnSetupMenu() : base()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();
			selectSaveFileDialog = new OpenFileDialog();
			// Replaces the designer label so the text breaks over two lines.
			setSavedSetupFunc.ParamLabel = "Select Saved" + Environment.NewLine + "Setup File";
		}

		private void ShowUnsuccesfullRecall(string infoStr)
		{
			MessageBox.Show(this, infoStr, "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		private void ShowSuccesfullRecall(string infoStr)
		{
			MessageBox.Show(this, infoStr, "Recalled Success.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// The file-select item returns at once, but the finally block still sets SendCommit. For
		/// the other items the type is written to the setting even when it is unchanged. For
		/// example, cancelling the Saved Setup prompt writes back the current type.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				string name = item.Name;

				if (name.CompareTo(setSavedSetupFunc.Name) == 0)
					return;

				pathName = "";
				// This local bool shadows the field of the same name, so the field is reached as
				// this.typeSelected.
				bool typeSelected = false;
				PowerOnSetupEnum newType = this.typeSelected;

				switch (name)
				{
					case "defaultSel":
						newType = PowerOnSetupEnum.Default;
						break;

					case "lastSetupSel":
						newType = PowerOnSetupEnum.Last;
						break;
						
					case "savedSetupSel":
						// With no stored path, OK falls through to the file dialog and Cancel
						// keeps the current type. With a stored path the item is accepted without
						// a dialog.
						if (!SystemControl.PowerOnSetting.HasSavedSetupPath)
						{
							DialogResult result = MessageBox.Show("There is currently no saved setup selected. This selection requires a file selection. Would you like to select the file now?",
								"No File Selected", MessageBoxButtons.OKCancel);
							if (result == DialogResult.Cancel)
							{
								newType = this.typeSelected;
								break;
							}
						}
						else
							typeSelected = true;

						if (!typeSelected)
							typeSelected = HandleGetUserSetupFile();

						// A dismissed dialog or a rejected file leaves newType at the current
						// type.
						if (typeSelected)
							newType = PowerOnSetupEnum.User;

						break;
				}

				// TypeSelected is not set here. The highlight follows from the setting's change
				// event or from the next refresh.
				SystemControl.PowerOnSetting.Type = newType;
			}
			catch (IOException ioe)
			{
				MessageBox.Show(this, ioe.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (VNASystemException vsEx)
			{
				MessageBox.Show(this, vsEx.Message);
			}
			catch (Exception ex)
			{
                WriteErrorToEventLog("Exception caught in " + "HandleSubClick" + " of " + "RecallHardwareCalMenu.cs" + ".", ex);
			}
			finally
			{
				// Runs on every path, including the early return and any caught exception.
				this.SendCommit = true;
			}
		}

		/// <summary>
		/// Returns true only when a file is chosen and accepted by the device check. A rejected
		/// file shows a message and returns false, but pathName still keeps the chosen path.
		/// </summary>
		private bool HandleGetUserSetupFile()
		{
			bool typeSelected = false;

			typeSelected = GetPathName("Select User Setup File",
				"(All Channel Setup)(*.cha)|*.cha",
				ref pathName);
	
			if (typeSelected)
				if (!SystemControl.SetUserdefPowerOnFile(pathName))
				{
					MessageBox.Show(this, "The selected setup file is not valid for this device.", "", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					typeSelected = false;
				}
	
			return typeSelected;
		}

		/// <summary>
		/// Reads the current type from the system setting before the base refresh.
		/// </summary>
		protected override void updateLocalVariables()
		{
			this.TypeSelected = SystemControl.PowerOnSetting.Type;
			
			base.updateLocalVariables ();
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);

			if (subscribe)
			{
				// Subscribing before the refresh means a change made after the read still reaches
				// the handler.
				SystemControl.PowerOnSetting.PowerOnSetupTypeChangedEvent += new EventHandler<OneParamEventArg<PowerOnSetupEnum>>(PowerOnSetting_PowerOnSetupTypeChangedEvent);
				updateLocalVariables();
			}
			else
				SystemControl.PowerOnSetting.PowerOnSetupTypeChangedEvent -= new EventHandler<OneParamEventArg<PowerOnSetupEnum>>(PowerOnSetting_PowerOnSetupTypeChangedEvent);
		}

		private void PowerOnSetting_PowerOnSetupTypeChangedEvent(object sender, OneParamEventArg<PowerOnSetupEnum> e)
		{
			this.TypeSelected = e.Arg1;
		}

		private string DataPath
		{
			get
			{
				// Appends "\Data" to the default data directory. GetPathName creates this
				// directory if it is missing.
				return SystemControl.SystemPath.DefaultData + "\\Data";
			}
		}

		/// <summary>
		/// Returns false only when the dialog is not confirmed with OK. A caught exception is
		/// logged and true is returned, with pathName left unchanged.
		/// </summary>
		bool GetPathName(string title, string filterStr, ref string pathName)
		{
			bool fileSelected = true;

			try
			{
				selectSaveFileDialog.Title = title;

				if (!Directory.Exists(DataPath))
				{
					Directory.CreateDirectory(DataPath);
				}

				selectSaveFileDialog.Filter = filterStr;
				selectSaveFileDialog.FilterIndex = 2;
				selectSaveFileDialog.RestoreDirectory = true;

				if(selectSaveFileDialog.ShowDialog() == DialogResult.OK)
				{
					pathName = selectSaveFileDialog.FileName;
				}
				else
				{
					fileSelected = false;
				}
			}
			catch(Exception ex)
			{
                WriteErrorToEventLog("Error in recalling.", ex);
			}
			return fileSelected;
		}

		/// <summary>
		/// Picks and checks a file directly. The result is discarded, and the power-on type is not
		/// changed here.
		/// </summary>
		private void setSavedSetupFunc_Click(object sender, System.EventArgs e)
		{
			bool fileSelected = false;

			fileSelected = HandleGetUserSetupFile();
		}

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
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.defaultSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.defaultSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lastSetupSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.lastSetupSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.savedSetupSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.savedSetupSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupSeparator1 = new SolriFen.MenuComponents.GroupSeparator();
            this.setSavedSetupFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.setSavedSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power-On Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultSel,
            this.defaultSelSeparator,
            this.lastSetupSel,
            this.lastSetupSelSeparator,
            this.savedSetupSel,
            this.savedSetupSelSeparator,
            this.groupSeparator1,
            this.setSavedSetupFunc,
            this.setSavedSetupFuncSeparator});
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
            // defaultSel
            // 
            this.defaultSel.ActiveItem = false;
            this.defaultSel.AutoSize = false;
            this.defaultSel.HasAssociatedTable = false;
            this.defaultSel.IsRadio = true;
            this.defaultSel.Name = "defaultSel";
            this.defaultSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.defaultSel.ParamLabel = "Default";
            this.defaultSel.RadioGroupName = "powerOnSetupGroup";
            this.defaultSel.RadioSelected = true;
            this.defaultSel.Rollover = false;
            this.defaultSel.ShowChecked = false;
            this.defaultSel.ShowHasSubMenu = false;
            this.defaultSel.Size = new System.Drawing.Size(198, 58);
            this.defaultSel.SubMenuName = null;
            this.defaultSel.TableName = null;
            this.defaultSel.Text = "Default";
            this.defaultSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // defaultSelSeparator
            // 
            this.defaultSelSeparator.Name = "defaultSelSeparator";
            this.defaultSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lastSetupSel
            // 
            this.lastSetupSel.ActiveItem = false;
            this.lastSetupSel.AutoSize = false;
            this.lastSetupSel.HasAssociatedTable = false;
            this.lastSetupSel.IsRadio = true;
            this.lastSetupSel.Name = "lastSetupSel";
            this.lastSetupSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lastSetupSel.ParamLabel = "Last Setup";
            this.lastSetupSel.RadioGroupName = "powerOnSetupGroup";
            this.lastSetupSel.RadioSelected = false;
            this.lastSetupSel.Rollover = false;
            this.lastSetupSel.ShowChecked = false;
            this.lastSetupSel.ShowHasSubMenu = false;
            this.lastSetupSel.Size = new System.Drawing.Size(198, 58);
            this.lastSetupSel.SubMenuName = null;
            this.lastSetupSel.TableName = null;
            this.lastSetupSel.Text = "Last Setup";
            this.lastSetupSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lastSetupSelSeparator
            // 
            this.lastSetupSelSeparator.Name = "lastSetupSelSeparator";
            this.lastSetupSelSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.savedSetupSel.RadioGroupName = "powerOnSetupGroup";
            this.savedSetupSel.RadioSelected = false;
            this.savedSetupSel.Rollover = false;
            this.savedSetupSel.ShowChecked = false;
            this.savedSetupSel.ShowHasSubMenu = false;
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
            // groupSeparator1
            // 
            this.groupSeparator1.LineColor = System.Drawing.Color.DarkBlue;
            this.groupSeparator1.Name = "groupSeparator1";
            this.groupSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // setSavedSetupFunc
            // 
            this.setSavedSetupFunc.ActiveItem = false;
            this.setSavedSetupFunc.AutoSize = false;
            this.setSavedSetupFunc.HasAssociatedTable = false;
            this.setSavedSetupFunc.Name = "setSavedSetupFunc";
            this.setSavedSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.setSavedSetupFunc.ParamLabel = "Select Saved Setup File";
            this.setSavedSetupFunc.RadioGroupName = null;
            this.setSavedSetupFunc.RadioSelected = false;
            this.setSavedSetupFunc.Rollover = false;
            this.setSavedSetupFunc.ShowChecked = false;
            this.setSavedSetupFunc.ShowHasSubMenu = false;
            this.setSavedSetupFunc.Size = new System.Drawing.Size(198, 58);
            this.setSavedSetupFunc.SubMenuName = null;
            this.setSavedSetupFunc.TableName = null;
            this.setSavedSetupFunc.Text = "Select Saved Setup File";
            this.setSavedSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.setSavedSetupFunc.Click += new System.EventHandler(this.setSavedSetupFunc_Click);
            // 
            // setSavedSetupFuncSeparator
            // 
            this.setSavedSetupFuncSeparator.Name = "setSavedSetupFuncSeparator";
            this.setSavedSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // PowerOnSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PowerOnSetupMenu";
            this.Name = "PowerOnSetupMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Power-On Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
