/*
 * Builds the two-port calibration menu, whose sub-items each name another submenu to open, and for
 * several of them sets the calibration type that MTCalibrator should use when clicked. Two fields
 * remember the latest one-path/two-port and transmission-frequency-response variants passed
 * through the CalType setter, so clicks on those items reuse the remembered variant.
 * HandleSubClick sets the calibrator type and SendCommit before passing the click to the base
 * class.
 */
using System;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using AC_MiddleTier;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Menu that lets the user configure and start a full two-port calibration.
	/// </summary>
	public class RFCalPerform2PortCalMenu : BaseRFCal
	{
        private SubRMenuItem modifyCalSetupSub;

        private ToolStripSeparator modifyCalSetupSubSeparator;

        private SubRMenuItem thruUpdateSub;

        private ToolStripSeparator thruUpdateSubSeparator;

        private SubRMenuItem twelveTermCalSub;
        private ToolStripSeparator twelveTermCalSubSeparator;

        private ToolStripSeparator onePath2PortSubSeparator;
        private ToolStripSeparator transFreqRespSubSeparator;

        private SelectionRMenuItem transmissionPortSelSub;
        private ToolStripSeparator transmissionPortSelSubSeparator;

        private SubRMenuItem onePath2PortSub;
        private SubRMenuItem transFreqRespSub;
        private SubRMenuItem reflectionBothPortsSub;
        private ToolStripSeparator reflectionBothPortsSubSeparator;
        private GroupSeparator modifySetupGrpSeparator;

        /// <summary>
        /// Defaults used by the click handler until the CalType setter stores a different variant
        /// of the same family.
        /// </summary>
        private MTEnum.CalType tfrType = MTEnum.CalType.TransFreqReponse_E;
        private MTEnum.CalType onePathTwoPortType = MTEnum.CalType.FullOnePath_E;

		#region Auto-generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		public RFCalPerform2PortCalMenu()
		{
            // Must run first, because it creates the items whose labels are replaced below.
            InitializeComponent();

            this.MenuType = GUIEnum.CalPerformMenuType.FullTwoPort;

            // Replaces the single-line designer labels with two-line ones split by
            // Environment.NewLine.
            this.modifyCalSetupSub.ParamLabel = "Modify" + System.Environment.NewLine + "Cal Setup";
            this.transFreqRespSub.ParamLabel = "Transmission" + System.Environment.NewLine + "Freq Response";
            this.reflectionBothPortsSub.ParamLabel = "Reflection" + System.Environment.NewLine + "Both Ports";

		}

        /// <summary>
        /// Used to set the new calibration type.  
        /// This calibration menu can allow attempts at either a 1-stimpath/2-port cal
        /// or an TFR cal.
        /// </summary>
        protected override MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                // Only the listed variants are remembered; any other value, such as FullTwoPort_E,
                // leaves both fields unchanged but still reaches base.CalType below.
                switch (value)
                {
                    case MTEnum.CalType.FullOnePath_E:
                    case MTEnum.CalType.TransError_E:
                        this.onePathTwoPortType = value;
                        break;
                    case MTEnum.CalType.RawTransFreqResponse_E:
                    case MTEnum.CalType.ErrTransFreqResponse_E:
                    case MTEnum.CalType.TransFreqReponse_E:
                        this.tfrType = value;
                        break;
                    default:
                        break;
                }

                base.CalType = value;
            }
        }

        /// <summary>
        /// Items not matched in the switch, such as modifyCalSetupSub, leave the calibrator type
        /// unchanged but still set SendCommit and reach the base handler.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;
            try
            {
                switch (name)
                {
                    // Check first to see if a submenu item was clicked, and will set the 
                    // cal type depending on which item it was.
                    case "thruUpdateSub":
                        this.MTCalibrator.CalType = MTEnum.CalType.ThruWithResp_E;
                        break;

                    case "onePath2PortSub":
                        // Example: after CalType was last set to TransError_E, clicking this item
                        // sends TransError_E instead of the FullOnePath_E default.
                        this.MTCalibrator.CalType = this.onePathTwoPortType;
                        break;

                    case "transFreqRespSub":
                        this.MTCalibrator.CalType = this.tfrType;
                        break;

                    // Both the 12 Term Cal and Reflection Both Ports items select FullTwoPort_E.
                    case "twelveTermCalSub":
                        this.MTCalibrator.CalType = MTEnum.CalType.FullTwoPort_E;
                        break;
                         
                    case "reflectionBothPortsSub":
                        this.MTCalibrator.CalType = MTEnum.CalType.FullTwoPort_E;
                        break;
                }
            }
            catch (Exception e)
            {
                // A failure while setting the calibrator type is only written to the console; the
                // click still proceeds.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Set in finally so it is raised whether or not the assignment threw, before
                // base.HandleSubClick runs.
                this.SendCommit = true;
            }

            base.HandleSubClick(item);
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

        }

        /// <summary>
        /// This is where all events should be subscribed and where most class members should be set.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // On subscribe the local variables are refreshed; unsubscribing does nothing beyond
            // the base call.
            if (subscribe)
            {
            /* Note that subscribing to MTCalibrator events is now taken care 
             * of in the base class */

                updateLocalVariables();
            }
            else
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The order of the AddRange array is the display order; the port selection item and its
        /// separator start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.modifyCalSetupSub = new SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thruUpdateSub = new SubRMenuItem();
            this.thruUpdateSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twelveTermCalSub = new SubRMenuItem();
            this.twelveTermCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePath2PortSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.transFreqRespSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.transmissionPortSelSub = new SelectionRMenuItem();
            this.transmissionPortSelSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePath2PortSub = new SubRMenuItem();
            this.transFreqRespSub = new SubRMenuItem();
            this.reflectionBothPortsSub = new SubRMenuItem();
            this.reflectionBothPortsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifySetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Two Port Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupSubSeparator,
            this.modifySetupGrpSeparator,
            this.transmissionPortSelSub,
            this.transmissionPortSelSubSeparator,
            this.thruUpdateSub,
            this.thruUpdateSubSeparator,
            this.twelveTermCalSub,
            this.twelveTermCalSubSeparator,
            this.onePath2PortSub,
            this.onePath2PortSubSeparator,
            this.transFreqRespSub,
            this.transFreqRespSubSeparator,
            this.reflectionBothPortsSub,
            this.reflectionBothPortsSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 526);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // modifyCalSetupSub
            // 
            this.modifyCalSetupSub.ActiveItem = false;
            this.modifyCalSetupSub.AutoSize = false;
            this.modifyCalSetupSub.HasAssociatedTable = false;
            this.modifyCalSetupSub.Name = "modifyCalSetupSub";
            this.modifyCalSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupSub.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupSub.RadioGroupName = null;
            this.modifyCalSetupSub.RadioSelected = false;
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
            this.modifyCalSetupSub.Size = new System.Drawing.Size(180, 65);
            this.modifyCalSetupSub.SubMenuName = "RFCalModifyCalSetupMenu";
            this.modifyCalSetupSub.TableName = null;
            this.modifyCalSetupSub.Text = "Modify Cal Setup";
            this.modifyCalSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupSubSeparator
            // 
            this.modifyCalSetupSubSeparator.Name = "modifyCalSetupSubSeparator";
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // thruUpdateSub
            // 
            this.thruUpdateSub.ActiveItem = false;
            this.thruUpdateSub.AutoSize = false;
            this.thruUpdateSub.HasAssociatedTable = false;
            this.thruUpdateSub.Name = "thruUpdateSub";
            this.thruUpdateSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruUpdateSub.ParamLabel = "Thru Update";
            this.thruUpdateSub.RadioGroupName = null;
            this.thruUpdateSub.RadioSelected = false;
            this.thruUpdateSub.ShowChecked = false;
            this.thruUpdateSub.ShowHasSubMenu = true;
            this.thruUpdateSub.Size = new System.Drawing.Size(180, 65);
            this.thruUpdateSub.SubMenuName = "RFCalThruUpdateMenu";
            this.thruUpdateSub.TableName = null;
            this.thruUpdateSub.Text = "Thru Update";
            this.thruUpdateSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruUpdateSubSeparator
            // 
            this.thruUpdateSubSeparator.Name = "thruUpdateSubSeparator";
            this.thruUpdateSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // twelveTermCalSub
            // 
            this.twelveTermCalSub.ActiveItem = false;
            this.twelveTermCalSub.AutoSize = false;
            this.twelveTermCalSub.HasAssociatedTable = false;
            this.twelveTermCalSub.Name = "twelveTermCalSub";
            this.twelveTermCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.twelveTermCalSub.ParamLabel = "12 Term Cal";
            this.twelveTermCalSub.RadioGroupName = null;
            this.twelveTermCalSub.RadioSelected = false;
            this.twelveTermCalSub.ShowChecked = false;
            this.twelveTermCalSub.ShowHasSubMenu = true;
            this.twelveTermCalSub.Size = new System.Drawing.Size(180, 65);
            this.twelveTermCalSub.SubMenuName = "RFCalPerform12TermCalMenu";
            this.twelveTermCalSub.TableName = null;
            this.twelveTermCalSub.Text = "12 Term Cal";
            this.twelveTermCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // twelveTermCalSubSeparator
            // 
            this.twelveTermCalSubSeparator.Name = "twelveTermCalSubSeparator";
            this.twelveTermCalSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // onePath2PortSubSeparator
            // 
            this.onePath2PortSubSeparator.Name = "onePath2PortSubSeparator";
            this.onePath2PortSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // transFreqRespSubSeparator
            // 
            this.transFreqRespSubSeparator.Name = "transFreqRespSubSeparator";
            this.transFreqRespSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // transmissionPortSelSub
            // 
            this.transmissionPortSelSub.ActiveItem = false;
            this.transmissionPortSelSub.AutoSize = false;
            this.transmissionPortSelSub.HasAssociatedTable = false;
            this.transmissionPortSelSub.Name = "transmissionPortSelSub";
            this.transmissionPortSelSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.transmissionPortSelSub.ParamLabel = "Select Port";
            this.transmissionPortSelSub.RadioGroupName = null;
            this.transmissionPortSelSub.RadioSelected = false;
            this.transmissionPortSelSub.Selection = "1-2";
            this.transmissionPortSelSub.ShowChecked = false;
            this.transmissionPortSelSub.ShowHasSubMenu = true;
            this.transmissionPortSelSub.Size = new System.Drawing.Size(180, 65);
            this.transmissionPortSelSub.SubMenuName = "RFCalTwoPortSelMenu";
            this.transmissionPortSelSub.TableName = null;
            this.transmissionPortSelSub.Text = "Select Port";
            this.transmissionPortSelSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.transmissionPortSelSub.Visible = false;
            // 
            // transmissionPortSelSubSeparator
            // 
            this.transmissionPortSelSubSeparator.Name = "transmissionPortSelSubSeparator";
            this.transmissionPortSelSubSeparator.Size = new System.Drawing.Size(196, 6);
            this.transmissionPortSelSubSeparator.Visible = false;
            // 
            // onePath2PortSub
            // 
            this.onePath2PortSub.ActiveItem = false;
            this.onePath2PortSub.AutoSize = false;
            this.onePath2PortSub.HasAssociatedTable = false;
            this.onePath2PortSub.Name = "onePath2PortSub";
            this.onePath2PortSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.onePath2PortSub.ParamLabel = "1 Path 2 Port";
            this.onePath2PortSub.RadioGroupName = null;
            this.onePath2PortSub.RadioSelected = false;
            this.onePath2PortSub.ShowChecked = false;
            this.onePath2PortSub.ShowHasSubMenu = true;
            this.onePath2PortSub.Size = new System.Drawing.Size(180, 65);
            this.onePath2PortSub.SubMenuName = "RFCalPerform1Path2PortMenu";
            this.onePath2PortSub.TableName = null;
            this.onePath2PortSub.Text = "1 Path 2 Port";
            this.onePath2PortSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // transFreqRespSub
            // 
            this.transFreqRespSub.ActiveItem = false;
            this.transFreqRespSub.AutoSize = false;
            this.transFreqRespSub.HasAssociatedTable = false;
            this.transFreqRespSub.Name = "transFreqRespSub";
            this.transFreqRespSub.NeedRedraw = true;
            this.transFreqRespSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.transFreqRespSub.ParamLabel = "Trans. Freq Resp.";
            this.transFreqRespSub.RadioGroupName = null;
            this.transFreqRespSub.RadioSelected = false;
            this.transFreqRespSub.ShowChecked = false;
            this.transFreqRespSub.ShowHasSubMenu = true;
            this.transFreqRespSub.Size = new System.Drawing.Size(180, 65);
            this.transFreqRespSub.SubMenuName = "RFCalPerformTransFreqRespCalMenu";
            this.transFreqRespSub.TableName = null;
            this.transFreqRespSub.Text = "Trans. Freq Resp.";
            this.transFreqRespSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectionBothPortsSub
            // 
            this.reflectionBothPortsSub.ActiveItem = false;
            this.reflectionBothPortsSub.AutoSize = false;
            this.reflectionBothPortsSub.HasAssociatedTable = false;
            this.reflectionBothPortsSub.Name = "reflectionBothPortsSub";
            this.reflectionBothPortsSub.NeedRedraw = true;
            this.reflectionBothPortsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectionBothPortsSub.ParamLabel = "Reflection Both Ports";
            this.reflectionBothPortsSub.RadioGroupName = null;
            this.reflectionBothPortsSub.RadioSelected = false;
            this.reflectionBothPortsSub.ShowChecked = false;
            this.reflectionBothPortsSub.ShowHasSubMenu = true;
            this.reflectionBothPortsSub.Size = new System.Drawing.Size(180, 65);
            this.reflectionBothPortsSub.SubMenuName = "RFCalPerformReflectionBothPortsMenu";
            this.reflectionBothPortsSub.TableName = null;
            this.reflectionBothPortsSub.Text = "Reflection Both Ports";
            this.reflectionBothPortsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectionBothPortsSubSeparator
            // 
            this.reflectionBothPortsSubSeparator.Name = "reflectionBothPortsSubSeparator";
            this.reflectionBothPortsSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // modifySetupGrpSeparator
            // 
            this.modifySetupGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.modifySetupGrpSeparator.Name = "modifySetupGrpSeparator";
            this.modifySetupGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalPerform2PortCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform2PortCalMenu";
            this.Name = "RFCalPerform2PortCalMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Two Port Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

		#endregion
	}
}
