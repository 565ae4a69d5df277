/*
 * Lays out a Mixer Setup menu panel: two-state toggles for the LO port (Port 1/Port 2) and LO CW
 * mode (OFF/ON), a numeric LO offset with a maximum of 8000000, and a Rcvr. Conversion radio group
 * of Up, Down and None, with None starting selected.
 */
namespace SolriFen.MenuComponents.Menus
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using AC_MiddleTierPublic;


	public class MixerSetupMenu : BaseMenuControl
	{
		private ToggleRMenuItem lOPortTO;
		private ToolStripSeparator lOPortTOSeparator;
		private ToggleRMenuItem lOCwModeTO;
		private ToolStripSeparator lOCwModeTOSeparator;
		private NumericRMenuItem lOOffsetPE;
		private ToolStripSeparator LOOffsetPESeparator;
		private GroupSeparator lORelatedGroupSeparator;
		private MenuLabel rcvrConversionLO;
		private SubRMenuItem rcvrConvUpSel;
		private ToolStripSeparator rcvrConvUpSelSeparator;
		private SubRMenuItem rcvrConvDownSel;
		private ToolStripSeparator rcvrConvDownSelSeparator;
		private SubRMenuItem rcvrConvNoneSel;
		private ToolStripSeparator rcvrConvNoneSelSeparator;
		private ToolStripSeparator rcvrConversionLOSeparator;

		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MixerSetupMenu() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base control
		/// release its own parts.
		/// </summary>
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
            this.lOPortTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.lOPortTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lOCwModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.lOCwModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lOOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.LOOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lORelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rcvrConversionLO = new SolriFen.MenuComponents.MenuLabel();
            this.rcvrConvUpSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.rcvrConvUpSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrConvDownSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.rcvrConvDownSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrConvNoneSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.rcvrConvNoneSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrConversionLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Mixer Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lOPortTO,
            this.lOPortTOSeparator,
            this.lOCwModeTO,
            this.lOCwModeTOSeparator,
            this.lOOffsetPE,
            this.LOOffsetPESeparator,
            this.lORelatedGroupSeparator,
            this.rcvrConversionLO,
            this.rcvrConversionLOSeparator,
            this.rcvrConvUpSel,
            this.rcvrConvUpSelSeparator,
            this.rcvrConvDownSel,
            this.rcvrConvDownSelSeparator,
            this.rcvrConvNoneSel,
            this.rcvrConvNoneSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 438);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // lOPortTO
            // 
            this.lOPortTO.ActiveItem = false;
            this.lOPortTO.AutoSize = false;
            this.lOPortTO.HasAssociatedTable = false;
            this.lOPortTO.Name = "lOPortTO";
            this.lOPortTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lOPortTO.ParamLabel = "LO Port";
            this.lOPortTO.RadioGroupName = null;
            this.lOPortTO.RadioSelected = false;
            this.lOPortTO.ShowChecked = false;
            this.lOPortTO.ShowHasSubMenu = false;
            this.lOPortTO.Size = new System.Drawing.Size(198, 58);
            this.lOPortTO.SubMenuName = null;
            this.lOPortTO.TableName = null;
            this.lOPortTO.Text = "LO Port";
            this.lOPortTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lOPortTO.ToggleSel1 = "Port 1";
            this.lOPortTO.ToggleSel2 = "Port 2";
            this.lOPortTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
            this.lOPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // lOPortTOSeparator
            // 
            this.lOPortTOSeparator.Name = "lOPortTOSeparator";
            this.lOPortTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lOCwModeTO
            // 
            this.lOCwModeTO.ActiveItem = false;
            this.lOCwModeTO.AutoSize = false;
            this.lOCwModeTO.HasAssociatedTable = false;
            this.lOCwModeTO.Name = "lOCwModeTO";
            this.lOCwModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lOCwModeTO.ParamLabel = "LO CW Mode";
            this.lOCwModeTO.RadioGroupName = null;
            this.lOCwModeTO.RadioSelected = false;
            this.lOCwModeTO.ShowChecked = false;
            this.lOCwModeTO.ShowHasSubMenu = false;
            this.lOCwModeTO.Size = new System.Drawing.Size(198, 58);
            this.lOCwModeTO.SubMenuName = null;
            this.lOCwModeTO.TableName = null;
            this.lOCwModeTO.Text = "LO CW Mode";
            this.lOCwModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lOCwModeTO.ToggleSel1 = "OFF";
            this.lOCwModeTO.ToggleSel2 = "ON";
            this.lOCwModeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.lOCwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // lOCwModeTOSeparator
            // 
            this.lOCwModeTOSeparator.Name = "lOCwModeTOSeparator";
            this.lOCwModeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lOOffsetPE
            // 
            this.lOOffsetPE.ActiveItem = false;
            this.lOOffsetPE.AutoSize = false;
            this.lOOffsetPE.DecimalPlaces = 10;
            this.lOOffsetPE.DecimalPlacesStr = "N10";
            this.lOOffsetPE.DNumericVal = 0;
            this.lOOffsetPE.HasAssociatedTable = false;
            this.lOOffsetPE.MaximumVal = 8000000;
            this.lOOffsetPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.lOOffsetPE.Name = "lOOffsetPE";
            this.lOOffsetPE.NumericVal = 0;
            this.lOOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lOOffsetPE.ParamLabel = "LO Offset";
            this.lOOffsetPE.RadioGroupName = null;
            this.lOOffsetPE.RadioSelected = false;
            this.lOOffsetPE.ShowChecked = false;
            this.lOOffsetPE.ShowHasSubMenu = false;
            this.lOOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.lOOffsetPE.SubMenuName = null;
            this.lOOffsetPE.TableName = null;
            this.lOOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.lOOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Auto;
            this.lOOffsetPE.Text = "LO Offset";
            this.lOOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lOOffsetPE.TrailingString = "";
            // 
            // LOOffsetPESeparator
            // 
            this.LOOffsetPESeparator.Name = "LOOffsetPESeparator";
            this.LOOffsetPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lORelatedGroupSeparator
            // 
            this.lORelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.lORelatedGroupSeparator.Name = "lORelatedGroupSeparator";
            this.lORelatedGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rcvrConversionLO
            // 
            this.rcvrConversionLO.AutoSize = false;
            this.rcvrConversionLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rcvrConversionLO.ForeColor = System.Drawing.Color.Blue;
            this.rcvrConversionLO.Name = "rcvrConversionLO";
            this.rcvrConversionLO.ParamLabel = "Rcvr. Conversion";
            this.rcvrConversionLO.Size = new System.Drawing.Size(180, 19);
            this.rcvrConversionLO.Text = "Rcvr. Conversion";
            this.rcvrConversionLO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rcvrConvUpSel
            // 
            this.rcvrConvUpSel.ActiveItem = false;
            this.rcvrConvUpSel.AutoSize = false;
            this.rcvrConvUpSel.HasAssociatedTable = false;
            this.rcvrConvUpSel.IsRadio = true;
            this.rcvrConvUpSel.Name = "rcvrConvUpSel";
            this.rcvrConvUpSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrConvUpSel.ParamLabel = "Up";
            this.rcvrConvUpSel.RadioGroupName = "rcvrConversionGroup";
            this.rcvrConvUpSel.RadioSelected = false;
            this.rcvrConvUpSel.ShowChecked = false;
            this.rcvrConvUpSel.ShowHasSubMenu = false;
            this.rcvrConvUpSel.Size = new System.Drawing.Size(198, 58);
            this.rcvrConvUpSel.SubMenuName = null;
            this.rcvrConvUpSel.TableName = null;
            this.rcvrConvUpSel.Text = "Up";
            this.rcvrConvUpSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rcvrConvUpSelSeparator
            // 
            this.rcvrConvUpSelSeparator.Name = "rcvrConvUpSelSeparator";
            this.rcvrConvUpSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rcvrConvDownSel
            // 
            this.rcvrConvDownSel.ActiveItem = false;
            this.rcvrConvDownSel.AutoSize = false;
            this.rcvrConvDownSel.HasAssociatedTable = false;
            this.rcvrConvDownSel.IsRadio = true;
            this.rcvrConvDownSel.Name = "rcvrConvDownSel";
            this.rcvrConvDownSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrConvDownSel.ParamLabel = "Down";
            this.rcvrConvDownSel.RadioGroupName = "rcvrConversionGroup";
            this.rcvrConvDownSel.RadioSelected = false;
            this.rcvrConvDownSel.ShowChecked = false;
            this.rcvrConvDownSel.ShowHasSubMenu = false;
            this.rcvrConvDownSel.Size = new System.Drawing.Size(198, 58);
            this.rcvrConvDownSel.SubMenuName = null;
            this.rcvrConvDownSel.TableName = null;
            this.rcvrConvDownSel.Text = "Down";
            this.rcvrConvDownSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rcvrConvDownSelSeparator
            // 
            this.rcvrConvDownSelSeparator.Name = "rcvrConvDownSelSeparator";
            this.rcvrConvDownSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rcvrConvNoneSel
            // 
            this.rcvrConvNoneSel.ActiveItem = false;
            this.rcvrConvNoneSel.AutoSize = false;
            this.rcvrConvNoneSel.HasAssociatedTable = false;
            this.rcvrConvNoneSel.IsRadio = true;
            this.rcvrConvNoneSel.Name = "rcvrConvNoneSel";
            this.rcvrConvNoneSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrConvNoneSel.ParamLabel = "None";
            this.rcvrConvNoneSel.RadioGroupName = "rcvrConversionGroup";
            this.rcvrConvNoneSel.RadioSelected = true;
            this.rcvrConvNoneSel.ShowChecked = false;
            this.rcvrConvNoneSel.ShowHasSubMenu = false;
            this.rcvrConvNoneSel.Size = new System.Drawing.Size(198, 58);
            this.rcvrConvNoneSel.SubMenuName = null;
            this.rcvrConvNoneSel.TableName = null;
            this.rcvrConvNoneSel.Text = "None";
            this.rcvrConvNoneSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rcvrConvNoneSelSeparator
            // 
            this.rcvrConvNoneSelSeparator.Name = "rcvrConvNoneSelSeparator";
            this.rcvrConvNoneSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rcvrConversionLOSeparator
            // 
            this.rcvrConversionLOSeparator.Name = "rcvrConversionLOSeparator";
            this.rcvrConversionLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // MixerSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MixerSetupMenu";
            this.Name = "MixerSetupMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Mixer Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
