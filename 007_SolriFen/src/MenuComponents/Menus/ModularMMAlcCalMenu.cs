/*
 * Drives the mmWave ALC leveling-calibration menu. Radio items choose IF, RF or VNA leveling and
 * push that choice to the IModMMAlcCal object from SystemControl. The menu follows changes made
 * elsewhere through LevelingTypeChangedEvent, which SubscribeEvents attaches. Save and recall
 * items pick a file through dialogs that share a static lastDirectory, then call SaveCal or
 * LoadCal for IF or RF. A recall runs HandleRecall through a delegate's BeginInvoke while a second
 * delegate shows a marquee progress dialog. The pathName and calType fields carry the chosen file
 * and type into that call, so handleRecallClick sets both before starting it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using SolriFen.Globals;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

using SolriFen.TablesDialogsComponents.Dialogs;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Summary description for ModularMMAlcCalMenu.
	/// </summary>
	public class ModularMMAlcCalMenu : BaseMenuControl
	{
		#region Private Vars

		/// <summary>
		/// Used only with BeginInvoke, so that HandleRecall and ShowProgressBar run off the calling
		/// thread.
		/// </summary>
		internal delegate void HandleRecallDelegateHandler();
		internal delegate void ShowProgressDelegateHandler();

		private SubRMenuItem performFunc;
		private ToolStripSeparator performFuncSeparator;
		private SubRMenuItem saveFunc;
		private ToolStripSeparator saveFuncSeparator;
		private SubRMenuItem recallFunc;
		private ToolStripSeparator recallFuncSeparator;
		private SubRMenuItem saveRFLevelingCal;
		private ToolStripSeparator saveRFLevelingCalSeparator;
		private SubRMenuItem recallRFLeveling;
		private ToolStripSeparator recallRFLevelingSeparator;

		private MenuLabel levelingTypeLO;
		private ToolStripSeparator levelingTypeTOSeparator;
		private SubRMenuItem ifLevelingSel;
		private ToolStripSeparator ifLevelingSelSeparator;
		private SubRMenuItem rfLevelingSel;
		private ToolStripSeparator rfLevelingSeparator;
		private SubRMenuItem vnaLevelingSel;
		private ToolStripSeparator vnaLevelingSelSeparator;

		private GroupSeparator groupSeparator1;
		private SubRMenuItem eraseIFCalSub;
		private ToolStripSeparator eraseIFCalSubSeparator;
		private SubRMenuItem eraseRFCalSub;
		private ToolStripSeparator eraseRFCalSubSeparator;
		/// <summary>
		/// Both dialogs are created on first use in handleSaveFunc and handleRecallClick.
		/// GetPathName and GetRecallPathName rely on that having happened.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveDialog;
		private System.Windows.Forms.OpenFileDialog recallDialog;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set by handleRecallClick before a recall starts. HandleRecall and ShowErrorMessage then
		/// read it. The initial Source_Leveling value matches neither branch in ShowErrorMessage,
		/// so no message is shown for it.
		/// </summary>
		private MTEnum.HardwareCalEnum calType = MTEnum.HardwareCalEnum.Source_Leveling;
		/// <summary>
		/// Static, so every instance of this menu shares one remembered folder for both saving and
		/// recalling.
		/// </summary>
		private static string lastDirectory = null;
		/// <summary>
		/// Written on the UI thread by handleRecallClick and read by HandleRecall on the delegate's
		/// thread. handleSaveFunc declares its own local of the same name and never touches this
		/// field.
		/// </summary>
		private string pathName = "";
		/// <summary>
		/// Text passed to the MarqueProgress dialog that ShowProgressBar creates.
		/// </summary>
		private string recallMsg = "";
		/// <summary>
		/// Backing value for LevelingType, which starts as IF leveling to match ifLevelingSel being
		/// preselected in the designer.
		/// </summary>
		private MTEnum.mmWaveAlcSourceLevelingType sourceLeveling = MTEnum.mmWaveAlcSourceLevelingType.IFLeveling;
		/// <summary>
		/// Assigned by ShowProgressBar on the progress thread. HandleRecall polls it to know when
		/// the dialog can be closed.
		/// </summary>
		private MarqueProgress progressDlg = null;

		#endregion

		#region Constructor And Infrastructure
		/// <summary>
		/// Creator of the mmWave ALC Cal Menu - Just simple instantiation and 
		/// modification of the text displayed on the buttons.
		/// </summary>
		public ModularMMAlcCalMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Modify visible strings
			string param3Sing = "Leveling Cal";
			// Replaces the designer labels with two-line text. For example, saveFunc becomes "Save
			// IF", a newline, then "Leveling Cal".
			this.performFunc.ParamLabel = "Perform Cal";
			this.saveFunc.ParamLabel = "Save IF" + Environment.NewLine + param3Sing;
			this.saveRFLevelingCal.ParamLabel = "Save RF" + Environment.NewLine + param3Sing;
			this.recallFunc.ParamLabel = "Recall IF" + Environment.NewLine + param3Sing;
			this.recallRFLeveling.ParamLabel = "Recall RF" + Environment.NewLine + param3Sing;
			this.eraseIFCalSub.ParamLabel = "Erase IF" + Environment.NewLine + param3Sing;
			this.eraseRFCalSub.ParamLabel = "Erase RF" + Environment.NewLine + param3Sing;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">Check for disposing</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. The file dialogs are not added to it.
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
        
		// NOTE: The following procedure is required by the Windows Forms Designer
		// It can be modified using the Windows Forms Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.performFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.performFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.recallFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveRFLevelingCal = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveRFLevelingCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallRFLeveling = new SolriFen.MenuComponents.SubRMenuItem();
            this.recallRFLevelingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.levelingTypeLO = new SolriFen.MenuComponents.MenuLabel();
            this.levelingTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifLevelingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.ifLevelingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rfLevelingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.rfLevelingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.vnaLevelingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.vnaLevelingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupSeparator1 = new SolriFen.MenuComponents.GroupSeparator();
            this.eraseIFCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.eraseIFCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eraseRFCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eraseRFCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "mmWave ALC Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(214, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelingTypeLO,
            this.levelingTypeTOSeparator,
            this.ifLevelingSel,
            this.ifLevelingSelSeparator,
            this.rfLevelingSel,
            this.rfLevelingSeparator,
            this.vnaLevelingSel,
            this.vnaLevelingSelSeparator,
            this.groupSeparator1,
            this.performFunc,
            this.performFuncSeparator,
            this.saveFunc,
            this.saveFuncSeparator,
            this.saveRFLevelingCal,
            this.saveRFLevelingCalSeparator,
            this.recallFunc,
            this.recallFuncSeparator,
            this.recallRFLeveling,
            this.recallRFLevelingSeparator,
            this.eraseIFCalSub,
            this.eraseIFCalSubSeparator,
            this.eraseRFCalSub,
            this.eraseRFCalSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(197, 706);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(214, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(214, 558);
            // 
            // performFunc
            // 
            this.performFunc.ActiveItem = false;
            this.performFunc.AutoSize = false;
            this.performFunc.DoubleClickEnabled = true;
            this.performFunc.HasAssociatedTable = false;
            this.performFunc.Name = "performFunc";
            this.performFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performFunc.ParamLabel = "Perform Cal";
            this.performFunc.RadioGroupName = null;
            this.performFunc.RadioSelected = false;
            this.performFunc.Rollover = false;
            this.performFunc.ShowChecked = false;
            this.performFunc.ShowHasSubMenu = false;
            this.performFunc.ShowRadio = true;
            this.performFunc.Size = new System.Drawing.Size(198, 58);
            this.performFunc.SubMenuName = null;
            this.performFunc.TableName = null;
            this.performFunc.Text = "Perform Cal";
            this.performFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.performFunc.Click += new System.EventHandler(this.performFunc_Click);
            // 
            // performFuncSeparator
            // 
            this.performFuncSeparator.Name = "performFuncSeparator";
            this.performFuncSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // saveFunc
            // 
            this.saveFunc.ActiveItem = false;
            this.saveFunc.AutoSize = false;
            this.saveFunc.DoubleClickEnabled = true;
            this.saveFunc.HasAssociatedTable = false;
            this.saveFunc.Name = "saveFunc";
            this.saveFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveFunc.ParamLabel = "Save IF Leveling";
            this.saveFunc.RadioGroupName = null;
            this.saveFunc.RadioSelected = false;
            this.saveFunc.Rollover = false;
            this.saveFunc.ShowChecked = false;
            this.saveFunc.ShowHasSubMenu = false;
            this.saveFunc.ShowRadio = true;
            this.saveFunc.Size = new System.Drawing.Size(198, 58);
            this.saveFunc.SubMenuName = null;
            this.saveFunc.TableName = null;
            this.saveFunc.Text = "Save IF Leveling";
            this.saveFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveFunc.Click += new System.EventHandler(this.saveFunc_Click);
            // 
            // saveFuncSeparator
            // 
            this.saveFuncSeparator.Name = "saveFuncSeparator";
            this.saveFuncSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // recallFunc
            // 
            this.recallFunc.ActiveItem = false;
            this.recallFunc.AutoSize = false;
            this.recallFunc.DoubleClickEnabled = true;
            this.recallFunc.HasAssociatedTable = false;
            this.recallFunc.Name = "recallFunc";
            this.recallFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallFunc.ParamLabel = "Recall IF Leveling Cal";
            this.recallFunc.RadioGroupName = null;
            this.recallFunc.RadioSelected = false;
            this.recallFunc.Rollover = false;
            this.recallFunc.ShowChecked = false;
            this.recallFunc.ShowHasSubMenu = false;
            this.recallFunc.ShowRadio = true;
            this.recallFunc.Size = new System.Drawing.Size(198, 58);
            this.recallFunc.SubMenuName = null;
            this.recallFunc.TableName = null;
            this.recallFunc.Text = "Recall IF Leveling Cal";
            this.recallFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallFunc.Click += new System.EventHandler(this.recallFunc_Click);
            // 
            // recallFuncSeparator
            // 
            this.recallFuncSeparator.Name = "recallFuncSeparator";
            this.recallFuncSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // saveRFLevelingCal
            // 
            this.saveRFLevelingCal.ActiveItem = false;
            this.saveRFLevelingCal.AutoSize = false;
            this.saveRFLevelingCal.DoubleClickEnabled = true;
            this.saveRFLevelingCal.HasAssociatedTable = false;
            this.saveRFLevelingCal.Name = "saveRFLevelingCal";
            this.saveRFLevelingCal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveRFLevelingCal.ParamLabel = "Save RF Leveling";
            this.saveRFLevelingCal.RadioGroupName = null;
            this.saveRFLevelingCal.RadioSelected = false;
            this.saveRFLevelingCal.Rollover = false;
            this.saveRFLevelingCal.ShowChecked = false;
            this.saveRFLevelingCal.ShowHasSubMenu = false;
            this.saveRFLevelingCal.ShowRadio = true;
            this.saveRFLevelingCal.Size = new System.Drawing.Size(198, 58);
            this.saveRFLevelingCal.SubMenuName = null;
            this.saveRFLevelingCal.TableName = null;
            this.saveRFLevelingCal.Text = "Save RF Leveling";
            this.saveRFLevelingCal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveRFLevelingCal.Click += new System.EventHandler(this.saveRFLevelingCal_Click);
            // 
            // saveRFLevelingCalSeparator
            // 
            this.saveRFLevelingCalSeparator.Name = "saveRFLevelingCalSeparator";
            this.saveRFLevelingCalSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // recallRFLeveling
            // 
            this.recallRFLeveling.ActiveItem = false;
            this.recallRFLeveling.AutoSize = false;
            this.recallRFLeveling.DoubleClickEnabled = true;
            this.recallRFLeveling.HasAssociatedTable = false;
            this.recallRFLeveling.Name = "recallRFLeveling";
            this.recallRFLeveling.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallRFLeveling.ParamLabel = "Recall RF Leveling";
            this.recallRFLeveling.RadioGroupName = null;
            this.recallRFLeveling.RadioSelected = false;
            this.recallRFLeveling.Rollover = false;
            this.recallRFLeveling.ShowChecked = false;
            this.recallRFLeveling.ShowHasSubMenu = false;
            this.recallRFLeveling.ShowRadio = true;
            this.recallRFLeveling.Size = new System.Drawing.Size(198, 58);
            this.recallRFLeveling.SubMenuName = null;
            this.recallRFLeveling.TableName = null;
            this.recallRFLeveling.Text = "Recall RF Leveling";
            this.recallRFLeveling.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallRFLeveling.Click += new System.EventHandler(this.recallRFLeveling_Click);
            // 
            // recallRFLevelingSeparator
            // 
            this.recallRFLevelingSeparator.Name = "recallRFLevelingSeparator";
            this.recallRFLevelingSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // levelingTypeLO
            // 
            this.levelingTypeLO.AutoSize = false;
            this.levelingTypeLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelingTypeLO.ForeColor = System.Drawing.Color.Blue;
            this.levelingTypeLO.Name = "levelingTypeLO";
            this.levelingTypeLO.ParamLabel = "--Type of Leveling--";
            this.levelingTypeLO.Size = new System.Drawing.Size(196, 19);
            this.levelingTypeLO.Text = "--Type of Leveling--";
            // 
            // levelingTypeTOSeparator
            // 
            this.levelingTypeTOSeparator.Name = "levelingTypeTOSeparator";
            this.levelingTypeTOSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // ifLevelingSel
            // 
            this.ifLevelingSel.ActiveItem = false;
            this.ifLevelingSel.AutoSize = false;
            this.ifLevelingSel.DoubleClickEnabled = true;
            this.ifLevelingSel.HasAssociatedTable = false;
            this.ifLevelingSel.IsRadio = true;
            this.ifLevelingSel.Name = "ifLevelingSel";
            this.ifLevelingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ifLevelingSel.ParamLabel = "IF ";
            this.ifLevelingSel.RadioGroupName = "levelingGrp";
            this.ifLevelingSel.RadioSelected = true;
            this.ifLevelingSel.Rollover = false;
            this.ifLevelingSel.ShowChecked = false;
            this.ifLevelingSel.ShowHasSubMenu = false;
            this.ifLevelingSel.ShowRadio = true;
            this.ifLevelingSel.Size = new System.Drawing.Size(198, 58);
            this.ifLevelingSel.SubMenuName = null;
            this.ifLevelingSel.TableName = null;
            this.ifLevelingSel.Text = "IF ";
            this.ifLevelingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ifLevelingSelSeparator
            // 
            this.ifLevelingSelSeparator.Name = "ifLevelingSelSeparator";
            this.ifLevelingSelSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // rfLevelingSel
            // 
            this.rfLevelingSel.ActiveItem = false;
            this.rfLevelingSel.AutoSize = false;
            this.rfLevelingSel.DoubleClickEnabled = true;
            this.rfLevelingSel.HasAssociatedTable = false;
            this.rfLevelingSel.IsRadio = true;
            this.rfLevelingSel.Name = "rfLevelingSel";
            this.rfLevelingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rfLevelingSel.ParamLabel = "RF";
            this.rfLevelingSel.RadioGroupName = "levelingGrp";
            this.rfLevelingSel.RadioSelected = false;
            this.rfLevelingSel.Rollover = false;
            this.rfLevelingSel.ShowChecked = false;
            this.rfLevelingSel.ShowHasSubMenu = false;
            this.rfLevelingSel.ShowRadio = true;
            this.rfLevelingSel.Size = new System.Drawing.Size(198, 58);
            this.rfLevelingSel.SubMenuName = null;
            this.rfLevelingSel.TableName = null;
            this.rfLevelingSel.Text = "RF";
            this.rfLevelingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rfLevelingSeparator
            // 
            this.rfLevelingSeparator.Name = "rfLevelingSeparator";
            this.rfLevelingSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // vnaLevelingSel
            // 
            this.vnaLevelingSel.ActiveItem = false;
            this.vnaLevelingSel.AutoSize = false;
            this.vnaLevelingSel.DoubleClickEnabled = true;
            this.vnaLevelingSel.HasAssociatedTable = false;
            this.vnaLevelingSel.IsRadio = true;
            this.vnaLevelingSel.Name = "vnaLevelingSel";
            this.vnaLevelingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.vnaLevelingSel.ParamLabel = "Base VNA Cal";
            this.vnaLevelingSel.RadioGroupName = "levelingGrp";
            this.vnaLevelingSel.RadioSelected = false;
            this.vnaLevelingSel.Rollover = false;
            this.vnaLevelingSel.ShowChecked = false;
            this.vnaLevelingSel.ShowHasSubMenu = false;
            this.vnaLevelingSel.ShowRadio = true;
            this.vnaLevelingSel.Size = new System.Drawing.Size(198, 58);
            this.vnaLevelingSel.SubMenuName = null;
            this.vnaLevelingSel.TableName = null;
            this.vnaLevelingSel.Text = "VNA";
            this.vnaLevelingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // vnaLevelingSelSeparator
            // 
            this.vnaLevelingSelSeparator.Name = "vnaLevelingSelSeparator";
            this.vnaLevelingSelSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // groupSeparator1
            // 
            this.groupSeparator1.LineColor = System.Drawing.Color.DarkBlue;
            this.groupSeparator1.Name = "groupSeparator1";
            this.groupSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // eraseIFCalSub
            // 
            this.eraseIFCalSub.ActiveItem = false;
            this.eraseIFCalSub.AutoSize = false;
            this.eraseIFCalSub.DoubleClickEnabled = true;
            this.eraseIFCalSub.HasAssociatedTable = false;
            this.eraseIFCalSub.Name = "eraseIFCalSub";
            this.eraseIFCalSub.NeedRedraw = true;
            this.eraseIFCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eraseIFCalSub.ParamLabel = "Erase IF Leveling";
            this.eraseIFCalSub.RadioGroupName = null;
            this.eraseIFCalSub.RadioSelected = false;
            this.eraseIFCalSub.Rollover = false;
            this.eraseIFCalSub.ShowChecked = false;
            this.eraseIFCalSub.ShowHasSubMenu = true;
            this.eraseIFCalSub.ShowRadio = true;
            this.eraseIFCalSub.Size = new System.Drawing.Size(198, 58);
            this.eraseIFCalSub.SubMenuName = "EraseModularMMCalMenu";
            this.eraseIFCalSub.TableName = null;
            this.eraseIFCalSub.Text = "Erase IF Leveling";
            this.eraseIFCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // eraseIFCalSubSeparator
            // 
            this.eraseIFCalSubSeparator.Name = "eraseIFCalSubSeparator";
            this.eraseIFCalSubSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // eraseRFCalSubSeparator
            // 
            this.eraseRFCalSubSeparator.Name = "eraseRFCalSubSeparator";
            this.eraseRFCalSubSeparator.Size = new System.Drawing.Size(195, 6);
            // 
            // eraseRFCalSub
            // 
            this.eraseRFCalSub.ActiveItem = false;
            this.eraseRFCalSub.AutoSize = false;
            this.eraseRFCalSub.DoubleClickEnabled = true;
            this.eraseRFCalSub.HasAssociatedTable = false;
            this.eraseRFCalSub.Name = "eraseRFCalSub";
            this.eraseRFCalSub.NeedRedraw = true;
            this.eraseRFCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eraseRFCalSub.ParamLabel = "Erase RF Leveling";
            this.eraseRFCalSub.RadioGroupName = null;
            this.eraseRFCalSub.RadioSelected = false;
            this.eraseRFCalSub.Rollover = false;
            this.eraseRFCalSub.ShowChecked = false;
            this.eraseRFCalSub.ShowHasSubMenu = true;
            this.eraseRFCalSub.ShowRadio = true;
            this.eraseRFCalSub.Size = new System.Drawing.Size(198, 58);
            this.eraseRFCalSub.SubMenuName = "EraseModularMMCalMenu";
            this.eraseRFCalSub.TableName = null;
            this.eraseRFCalSub.Text = "eraseRFCalSub";
            this.eraseRFCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ModularMMAlcCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ModularMMAlcCalMenu";
            this.Name = "ModularMMAlcCalMenu";
            this.Size = new System.Drawing.Size(216, 634);
            this.Title = "mmWave ALC Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The setter stores the value, then marks the matching radio item active. Any value other
		/// than IF or RF marks the VNA item.
		/// </summary>
		private MTEnum.mmWaveAlcSourceLevelingType LevelingType
		{
			get 
			{ 
				return sourceLeveling; 
			}
			set
			{
				sourceLeveling = value;
				switch(value)
				{
					case MTEnum.mmWaveAlcSourceLevelingType.IFLeveling:
						this.ifLevelingSel.ActiveItem = true;
						break;
					case MTEnum.mmWaveAlcSourceLevelingType.RFLeveling:
						this.rfLevelingSel.ActiveItem = true;
						break;
					default:
						this.vnaLevelingSel.ActiveItem = true;
						break;
				}
			}
		}

		/// <summary>
		/// Returns true only when the application is Modular and the modular setup reports IsOML or
		/// IsVDI. Every other combination returns false.
		/// </summary>
		private bool CheckIfCanPerformModMM()
		{
			bool retVal = false;
			if (ActiveChannel.CurrentApplication.AppConfigType == MTEnum.AppConfigType.Modular)
			{
				if(ActiveChannel.CurrentApplication.ModularSetup.IsOML ||ActiveChannel.CurrentApplication.ModularSetup.IsVDI)
					retVal = true;
			}
			return retVal;

		}

		/// <summary>
		/// Sets and responds to the type of Hardware cal that was selected.
		/// </summary>
		internal MTEnum.HardwareCalEnum CalType
		{
			get{return calType;}
			set
			{
				calType = value;
			}
		}

		/// <summary>
		/// An complex Sub has been selected 
		/// </summary>
		/// <param name="item"></param>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			// Radio items change the leveling type. All other sub clicks reach here from the two
			// erase items and configure the erase menu.
			string name = item.Name;
			if (item.IsRadio)
			{
				try
				{
					// Starts from IF, so a radio name not listed below still sends IF leveling to
					// the hardware object.
					MTEnum.mmWaveAlcSourceLevelingType levelingType = MTEnum.mmWaveAlcSourceLevelingType.IFLeveling;
					switch(name)
					{
						case "ifLevelingSel":
							this.ifLevelingSel.ActiveItem = true;
							levelingType = MTEnum.mmWaveAlcSourceLevelingType.IFLeveling;
							break;
						case "rfLevelingSel":
							this.rfLevelingSel.ActiveItem = true;
							levelingType = MTEnum.mmWaveAlcSourceLevelingType.RFLeveling;
							break;
						case "vnaLevelingSel":
							this.vnaLevelingSel.ActiveItem = true;
							levelingType = MTEnum.mmWaveAlcSourceLevelingType.VNALeveling;
							break;
					}
					// This setter can reject the choice with VNAArgumentException. Only three
					// error codes get a message box; any other code is dropped without one.
					ModMMAlcCal.LevelingType = levelingType;
				}
				catch(VNAArgumentException e)
				{
					// SendCommit is set here and again in finally, so it ends up true on every
					// path.
					this.SendCommit = true;
					if(e.ErrorCode == VNAException.ExceptionEnum.FtsToleranceExceeded)
					{
						MessageBox.Show(this,e.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					else if(e.ErrorCode == VNAException.ExceptionEnum.GenRangeError)
					{
						MessageBox.Show(this,e.Message, "Gen. Range Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					else if(e.ErrorCode == ExceptionEnum.NotApplicableInTroubleshooting)
					{
						MessageBox.Show(this,e.Message, "Not Allowed In Troubleshooting", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
				catch(Exception e)
				{
					WriteErrorToEventLog("Exception caught in ModularMMAlcCalMenu.cs",e);
				}
				finally
				{
					SendCommit = true;
				}
			}
			else
			{
				try
				{
					// Defaults to the IF module and its title, which an unmatched item name keeps.
					HardwareCalModuleToErase mod = HardwareCalModuleToErase.MmSourceIF;
					string name1= "Erase IF Cal";
					switch(name)
					{
						case "eraseIFCalSub":
							mod = HardwareCalModuleToErase.MmSourceIF;
							break;	
						case "eraseRFCalSub":
							// The RF erase item maps to mmSourceIF2 and retitles the erase menu
							// "Erase RF Cal".
							mod = HardwareCalModuleToErase.mmSourceIF2;
							name1 = "Erase RF Cal";
							break;
					}
					(MenuCollections["EraseModularMMCalMenu"] as EraseModularMMCalMenu).ModuleType = mod;
					(MenuCollections["EraseModularMMCalMenu"] as EraseModularMMCalMenu).Title = name1;

				}
				catch(Exception e)
				{
					WriteErrorToEventLog("Exception caught in EraseModularMMCalMenu.cs",e);
				}
				finally
				{
					SendCommit = true;
				}
			}
		}

		#endregion

		#region Helper Properties

		/// <summary>
		/// Every leveling, save and load call in this menu goes through this one
		/// ModularMMIFLevelingAlcCal object, for IF and RF alike.
		/// </summary>
		private IModMMAlcCal ModMMAlcCal
		{
			get {return SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal;}
		}
		#endregion


		#region Private Methods

		private void performFunc_Click(object sender, EventArgs e)
		{
			// Refuses to start unless CheckIfCanPerformModMM passes, and tells the user which
			// configuration is needed.
			if (!CheckIfCanPerformModMM())
			{
				MessageBox.Show(this,"Please ensure that mm-OML or mm-VDI is selected and Rcvr Config is set to BB/mmWave(3739 Setup) before proceeding.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalEnum.ModularMMIFAlcCal;
			TableDialogController.ChangeDialog("ModularMMAlcCalDlg");
			// Re-reads the leveling type from the hardware object so the radio items match it
			// after the dialog change.
			this.LevelingType = ModMMAlcCal.LevelingType;
		}

		private void ShowUnsuccesfullRecall(string infoStr)
		{
			// The message box is owned by a new TopMost form instead of this control. This is the
			// box HandleRecall shows when a load fails.
			Form frm = new Form();
			frm.TopMost = true;
			MessageBox.Show(frm, infoStr, "Recall Unsuccessful!",
				MessageBoxButtons.OK, MessageBoxIcon.Stop);

		}

		private void ShowSuccesfullRecall(string infoStr)
		{
			MessageBox.Show(this, infoStr, "Recalled Success.",
				MessageBoxButtons.OK, MessageBoxIcon.Information);

		}
		private void ShowCalNotExist(string infoStr)
		{
			MessageBox.Show(this, infoStr, "Cal does not exist.",
				MessageBoxButtons.OK, MessageBoxIcon.Stop);

		}


		private void ShowUnsuccesfullSave(string infoStr)
		{
			MessageBox.Show(this, infoStr, "File may be invalid",
				MessageBoxButtons.OK, MessageBoxIcon.Stop);

		}

		private void ShowSuccesfullSave(string infoStr)
		{
			MessageBox.Show(this, infoStr, "File saved successfully.",
				MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		private void saveFunc_Click(object sender, EventArgs e)
		{
			handleSaveFunc(MTEnum.SourceLeveling.IFLeveling);						
		}

		/// <summary>
		/// Chooses the IF existence check for IF leveling and the RF check for any other value.
		/// </summary>
		private bool CheckAppropriateCalExist(MTEnum.SourceLeveling levelingType)
		{
			if(levelingType == SourceLeveling.IFLeveling)
				return (SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.AnyIFAlcCalExists());
			else
				return (SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.AnyRFAlcCalExists());

		}

		/// <summary>
		/// The flow is to confirm a cal of that type exists, ask for a file name, then call
		/// SaveCal. A cancelled dialog ends quietly. IOException is shown to the user and
		/// VNASystemException is logged; other exception types leave this method.
		/// </summary>
		private void handleSaveFunc(MTEnum.SourceLeveling levelingType)
		{
			try
			{
				if (this.saveDialog == null) 
				{
					this.saveDialog = new SaveFileDialog();
				}

				// A local that shadows the pathName field, so saving never changes the path used
				// by a recall.
				string pathName = "";
				bool retVal = false;
				if(CheckAppropriateCalExist(levelingType))
				{	
					if(levelingType == MTEnum.SourceLeveling.IFLeveling)
					{
						retVal = GetPathName(saveFunc, "Save mmWave 3739 TestSet IF Leveling ALC Cal",
							"(mmWave 3739 TestSet IF Leveling ALC Cal Files)(*.mmialc)|*.mmialc",
							ref pathName, "MMMIFAlcCal.mmialc", ".mmialc");
					}
					else
					{
						retVal = GetPathName(saveRFLevelingCal, "Save mmWave 3739 TestSet RF Leveling ALC Cal",
							"(mmWave 3739 TestSet RF Leveling ALC Cal Files)(*.mmralc)|*.mmralc",
							ref pathName, "MMMRFAlcCal.mmralc", ".mmralc");
					}

					// retVal is false here when the dialog was cancelled, so SaveCal is skipped.
					// Success shows no message; only a false return from SaveCal is reported.
					if (retVal) 
					{
						retVal = SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.SaveCal(pathName, levelingType);

						if (!retVal)
						{
							if(levelingType == MTEnum.SourceLeveling.IFLeveling)
							{
								ShowUnsuccesfullSave("mmWave 3739 TestSet IF Leveling Alc cal was not saved successfully.");
							}
							else
							{
								ShowUnsuccesfullSave("mmWave 3739 TestSet RF Leveling Alc cal was not saved successfully.");
							}
						} 
					}
				}
				else
				{
					if(levelingType == MTEnum.SourceLeveling.IFLeveling)
					{
						ShowCalNotExist("mmWave 3739 TestSet IF Leveling Alc Cal does not exist. No cal is saved.");
					}
					else
					{
						ShowCalNotExist("mmWave 3739 TestSet RF Leveling Alc Cal does not exist. No cal is saved.");
					}
				}
			}
			catch (IOException ioe)
			{
				MessageBox.Show(this, ioe.Message, "", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			catch (VNASystemException ex)
			{
				WriteErrorToServiceLog("Error in Saving mmWave ALC Calibration.", ex);
			}
			finally
			{
				this.SendCommit = true;
			}
		}

		/// <summary>
		/// Appends "\Data" to SystemControl.SystemPath.DefaultData. Both file helpers create this
		/// folder when it is missing.
		/// </summary>
		private string DataPath
		{
			get {return SystemControl.SystemPath.DefaultData + @"\Data";}
		}
		/// <summary>
		/// Returns false only when the user cancels. If an exception is thrown, it is logged and
		/// the method still returns true, leaving pathName as it was passed in.
		/// </summary>
		private bool GetRecallPathName(string title, string filterStr, ref string pathName)
		{
			bool fResult = true;

			try 
			{
				this.recallDialog.Title = title;

				// create the directory if necessary
				if (!Directory.Exists(DataPath)) 
					Directory.CreateDirectory(DataPath);

				// Falls back to DataPath when no folder has been remembered or the remembered one
				// no longer exists.
				if (lastDirectory == null || !Directory.Exists(lastDirectory))
					lastDirectory = DataPath;

				this.recallDialog.InitialDirectory = lastDirectory;
				this.recallDialog.FileName = "";
				this.recallDialog.Filter = filterStr;
				this.recallDialog.FilterIndex = 2;
				this.recallDialog.RestoreDirectory = true ;

				if (this.recallDialog.ShowDialog() == DialogResult.OK) 
				{		
					pathName = this.recallDialog.FileName;
					// Hands over the chosen file so HelperClass can update the shared
					// lastDirectory by reference.
					HelperClass.SetLastDirectoryPath(this.recallDialog.FileName, ref lastDirectory);
				} else
					fResult = false;
			}
			catch (Exception exc) 
			{
				WriteErrorToEventLog("Error in recalling.", exc);
			}

			return fResult;
		}

		/// <summary>
		/// Shows the on-screen keyboard for typing a name; finally always closes it. It follows the
		/// same cancel and exception rules as GetRecallPathName.
		/// </summary>
		private bool GetPathName(BaseRMenuItem item, string title, string filterStr, ref string pathName,
			string initialFileName, string ext)
		{
			bool fResult = true;
			try 
			{
				DisplayOnScreenKeyboard();
				this.saveDialog.Title = title;

				// create the directory if necessary
				if (!Directory.Exists(DataPath)) 
					Directory.CreateDirectory(DataPath);

				if (lastDirectory == null || !Directory.Exists(lastDirectory))
					lastDirectory = DataPath;

				this.saveDialog.InitialDirectory = lastDirectory;
				this.saveDialog.FileName = initialFileName;
				this.saveDialog.Filter = filterStr;
				this.saveDialog.FilterIndex = 2;
				this.saveDialog.RestoreDirectory = true ;

				if (this.saveDialog.ShowDialog() == DialogResult.OK) 
				{
					// Adds the extension when the name does not contain it anywhere. For example,
					// "cal" becomes "cal.mmialc", but "a.mmialc.bak" is left unchanged.
					if(!this.saveDialog.FileName.Contains(ext))
					{
						this.saveDialog.FileName += ext;
					}
					pathName = this.saveDialog.FileName;
					HelperClass.SetLastDirectoryPath(this.saveDialog.FileName, ref lastDirectory);
				} 
				else
					fResult = false;
			}
			catch (IOException ioe)
			{
				MessageBox.Show(this, ioe.Message, "", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			catch (Exception exc) 
			{
				WriteErrorToEventLog("Error in saving.", exc);
			}
			finally
			{
				CloseOnScreenKeyboard();
			}

			return fResult;
		}

		/// <summary>
		/// Runs on the progress delegate's thread. ShowDialog blocks that thread until HandleRecall
		/// calls CloseForm.
		/// </summary>
		private void ShowProgressBar()
		{
			try
			{
				progressDlg = new MarqueProgress(this.recallMsg, "Recalling File");
				progressDlg.ShowDialog();
			}
			catch(Exception e)
			{					
				WriteErrorToEventLog("Exception caught in ShowProgressBar() of RecallHardwareCalMenu.", e);
			}
		}
		/// <summary>
		/// Runs on the recall delegate's thread. It starts the progress dialog, loads the file
		/// synchronously, then closes the dialog and completes the progress call with EndInvoke.
		/// </summary>
		private void HandleRecall()
		{
			IAsyncResult result = null;
			ShowProgressDelegateHandler showProgressDlgDelegate = null;
			// A local that shadows the LevelingType property. It is RF only when CalType is
			// ModularMMRFAlcCal; every other value loads IF.
			MTEnum.SourceLeveling LevelingType = MTEnum.SourceLeveling.IFLeveling;
			if(CalType == HardwareCalEnum.ModularMMRFAlcCal)
				LevelingType = MTEnum.SourceLeveling.RFLeveling;
			try
			{
				bool retVal = false;
				showProgressDlgDelegate = new ShowProgressDelegateHandler(ShowProgressBar);

				recallMsg = "Recalling mmWave ALC Cal...";

				// Starts the progress dialog concurrently, so it can be shown while LoadCal blocks
				// this thread.
				result = showProgressDlgDelegate.BeginInvoke(null, null);

				// Reads the pathName field that handleRecallClick filled before starting this
				// method.
				retVal = SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.LoadCal(pathName, LevelingType);

				if (!retVal) 
				{
					ShowErrorMessage();
				}

				// LoadCal may return before ShowProgressBar has shown the dialog, so wait until it is
				// showing or the progress thread has ended, then close it through CloseForm.
				while(!result.IsCompleted && (progressDlg == null || !progressDlg.Visible))
					System.Threading.Thread.Sleep(1);
				if(progressDlg != null && progressDlg.Visible)
					progressDlg.CloseForm();
			}
			catch(VNASystemException)
			{
				ShowErrorMessage();
			}
			catch(Exception)
			{		
				ShowErrorMessage();
				if(progressDlg != null && progressDlg.Visible) 
					progressDlg.CloseForm();
			}
			finally
			{
				// Closes the dialog again if an exception skipped the earlier close, then calls
				// EndInvoke to finish the progress call. Errors in this cleanup are swallowed so
				// SendCommit is still set.
				try
				{
					if(progressDlg != null && progressDlg.Visible)
						progressDlg.CloseForm();

					if(result != null)
					{
						showProgressDlgDelegate.EndInvoke(result);
					}
				}
				catch(Exception){}
				this.SendCommit = true;
			}			  
		}
		
		/// <summary>
		/// Shows a message only for the IF or RF recall cal types. Any other CalType produces no
		/// message.
		/// </summary>
		private void ShowErrorMessage()
		{
			if(CalType == HardwareCalEnum.ModularMMIFAlcCal )
			{
				ShowUnsuccesfullRecall("mmWave 3739 TestSet IF Leveling Alc Cal Recalled Invalid.");
			}
			else if(CalType == HardwareCalEnum.ModularMMRFAlcCal )
			{
				ShowUnsuccesfullRecall("mmWave 3739 TestSet RF Leveling Alc Cal Recalled Invalid.");
			}
		}
		private void recallFunc_Click(object sender, EventArgs e)
		{
			handleRecallClick(MTEnum.SourceLeveling.IFLeveling);		
		}

		/// <summary>
		/// Clears the pathName field, asks for a file of the matching extension, records the cal
		/// type, then starts HandleRecall without waiting for it. This method's finally therefore
		/// runs before the load finishes.
		/// </summary>
		private void handleRecallClick(MTEnum.SourceLeveling srcLvling)
		{
			try 
			{
				if (this.recallDialog == null) 
				{
					this.recallDialog = new System.Windows.Forms.OpenFileDialog();
				}
				pathName = "";
				bool retVal = false;
				if(srcLvling == SourceLeveling.IFLeveling)
				{
					retVal = GetRecallPathName("Recall mmWave 3739 TestSet IF Leveling Alc Cal", 
						"(mmWave 3739 TestSet IF Leveling Alc Cal Files)(*.mmialc)|*.mmialc", ref pathName);
				}
				else
				{
					retVal = GetRecallPathName("Recall mmWave 3739 TestSet RF Leveling Alc Cal", 
						"(mmWave 3739 TestSet RFF Leveling Alc Cal Files)(*.mmralc)|*.mmralc", ref pathName);
				}
							
				if (retVal )
				{
					if(srcLvling == SourceLeveling.IFLeveling)
					{
						// Must be set before BeginInvoke, because HandleRecall reads CalType to
						// decide between IF and RF.
						CalType = HardwareCalEnum.ModularMMIFAlcCal;
					}
					else
					{
						CalType = HardwareCalEnum.ModularMMRFAlcCal;
					}
					
					HandleRecallDelegateHandler handleRecallDelegate = new HandleRecallDelegateHandler(HandleRecall);
					// The result is not kept, so EndInvoke is never called for this delegate and
					// any failure is handled inside HandleRecall.
					IAsyncResult result = handleRecallDelegate.BeginInvoke(null, null);  
				}
			}
			catch(VNAArgumentException ex)
			{
				if(ex.ErrorCode == VNAException.ExceptionEnum.FtsToleranceExceeded)
				{
					MessageBox.Show(this,ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			catch(VNASystemException vsEx)
			{
				MessageBox.Show(this, vsEx.Message);
			}
			catch(Exception e)
			{
				WriteErrorToEventLog("Exception caught in HandleSubClick of RecallHardwareCalMenu.cs.", e);
			}
			finally
			{
				this.SendCommit = true;
			}
		}

		#endregion

		#region General overrides
		/// <summary>
		/// Overloaded function - called to add or remove events for a subscription.
		/// </summary>
		/// <param name="subscribe"></param>
		protected override void SubscribeEvents(bool subscribe)
		{
			// The base class is handled first. Subscribing also syncs the radio items at once, so
			// a change made while unsubscribed is not missed.
			base.SubscribeEvents(subscribe);
			if(subscribe)
			{
				ModMMAlcCal.LevelingTypeChangedEvent += new EventHandler<OneParamEventArg<mmWaveAlcSourceLevelingType>>(ModMMAlcCal_LevelingTypeChangedEvent);
				this.updateLocalVariables();
			}
			else
			{
				// Removal works with a new delegate instance because delegates compare equal when
				// target and method match.
				ModMMAlcCal.LevelingTypeChangedEvent -= new EventHandler<OneParamEventArg<mmWaveAlcSourceLevelingType>>(ModMMAlcCal_LevelingTypeChangedEvent);

			}

		}

		private void ModMMAlcCal_LevelingTypeChangedEvent(object sender, OneParamEventArg<mmWaveAlcSourceLevelingType> e)
		{
			// Mirrors a leveling change made elsewhere onto the radio items through the
			// LevelingType setter.
			this.LevelingType = e.Arg1;
		}


		/// <summary>
		/// Function called when the Channel changes.  Will force an update
		/// of the relevant variables based on the Channel's value.
		/// 
		/// </summary>
		protected override void updateLocalVariables()
		{
			// Syncs the menu's leveling state from the hardware object before the base class
			// updates its own state.
			this.LevelingType = ModMMAlcCal.LevelingType;			
			base.updateLocalVariables();
		}

		#endregion

		/// <summary>
		/// The RF save item shares handleSaveFunc with the IF item; only the leveling value passed
		/// in differs.
		/// </summary>
		private void saveRFLevelingCal_Click(object sender, EventArgs e)
		{
			handleSaveFunc(MTEnum.SourceLeveling.RFLeveling);						
		}

		private void recallRFLeveling_Click(object sender, EventArgs e)
		{
			// The RF recall item shares handleRecallClick, which picks the .mmralc filter and the
			// RF cal type.
			handleRecallClick(MTEnum.SourceLeveling.RFLeveling);						
		}
	}
}
