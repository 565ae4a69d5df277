/*
 * A calibration-type menu. A click on any item sets the calibrator's cal type, and for some items
 * also its port and the help topic of the shared setup submenu, before the base class handles the
 * click. The CalType setter remembers the last one-path-two-port and transmission variants, and
 * the one-path-two-port item reuses the remembered variant. The three-port and four-port items
 * show only when an external ports test set is configured, and that is rechecked each time events
 * are subscribed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Several items open the same submenu, "RFCalPerform1PortCalSetupMenu", so a click handler
	/// sets that menu's TopicString for the chosen cal before navigation happens.
	/// </summary>
	public class RFCalPerformCalMenu : BaseRFCal
    {
        /// <summary>
        /// Last transmission variant passed to the CalType setter; it starts as three-byte.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalType tfrType = AC_MiddleTierPublic.MTEnum.CalType.ThreeBytesTransmission;
        /// <summary>
        /// Last one-path-two-port variant passed to the CalType setter; the onePathTwoPortSub click
        /// sends this value to MTCalibrator, so the item restores whichever variant was set last.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalType onePathTwoPortType = AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPortReflection;

        /// <summary>
        /// The getter defers to the base. The setter records a matching variant first and then
        /// forwards every value to the base, including values that match neither group.
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                // For example, setting OnePathTwoPortTransmission stores it here, so a later click
                // on onePathTwoPortSub selects transmission rather than the initial reflection.
                if (value == AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPortReflection ||
                    value == AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPortTransmission)
                {
                    onePathTwoPortType = value;
                }
                else if (value == AC_MiddleTierPublic.MTEnum.CalType.SixBytesTransmission ||
                         value == AC_MiddleTierPublic.MTEnum.CalType.TwelveBytesTransmission ||
                         value == AC_MiddleTierPublic.MTEnum.CalType.ThreeBytesTransmission)
                {
                    tfrType = value;
                }
                // This runs for every value, so the base always receives the new type.
                base.CalType=value;
            }

        }

        private SubRMenuItem fullOnePortCalSub;
		private System.Windows.Forms.ToolStripSeparator fullOnePortCalSubSeparator;
		private SubRMenuItem fullTwoPortCalSub;
		private System.Windows.Forms.ToolStripSeparator fullTwoPortCalSubSeparator;
        private SubRMenuItem fullThreePortCalSub;
        private System.Windows.Forms.ToolStripSeparator fullThreePortCalSubSeparator;
        private SubRMenuItem fullFourPortCalSub;
        private System.Windows.Forms.ToolStripSeparator fullFourPortCalSubSeparator;

		private GroupSeparator responseGrpSeparator;

        private SubRMenuItem onePortResponseSub;
		private System.Windows.Forms.ToolStripSeparator onePortResponseSubSeparator;
        private SubRMenuItem onePathTwoPortSub;
        private System.Windows.Forms.ToolStripSeparator onePathTwoPortSubSeparator;
        private SubRMenuItem transmissionResponseSub;
		private System.Windows.Forms.ToolStripSeparator transmissionResponseSubSeparator;
        private SubRMenuItem reflectionBothPortsSub;
        private System.Windows.Forms.ToolStripSeparator reflectionBothPortsSubSeparator;
        private SubRMenuItem twoPortResponseSub;
        private System.Windows.Forms.ToolStripSeparator twoPortResponseSubSeparator;
        
        
        private GroupSeparator fullPortCalGrpSeparator;
        private GroupSeparator reflectionGrpSeparator;
        private GroupSeparator onePathTwoPortGrpSeparator;

        private SubRMenuItem reflectionResponseSel; 
        private System.Windows.Forms.ToolStripSeparator reflectionResponseSelSeparator;
        
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RFCalPerformCalMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // These labels replace the designer's one-line ParamLabels with two-line text. They
            // must come after InitializeComponent, because the items are created there.
            onePortResponseSub.ParamLabel = "Refl. Response" + Environment.NewLine + "One Port";
            twoPortResponseSub.ParamLabel = "Refl. Response" + Environment.NewLine + "Two Port";
            transmissionResponseSub.ParamLabel = "Transmission" + Environment.NewLine + "Freq. Response";
            reflectionBothPortsSub.ParamLabel = "Reflection" + Environment.NewLine + "Both Ports";
            reflectionResponseSel.ParamLabel = "Reflection" + Environment.NewLine + "Freq. Response";
			MenuType = GUIEnum.CalPerformMenuType.None;
            // This replaces the two-port item's designer ParamLabel; its Text stays "2-Port Cal",
            // and a click still selects TwoPortCorrection.
            fullTwoPortCalSub.ParamLabel = "1-Path 2-Port";       
		}
		
		/// <summary>
		/// Dispatches on item.Name, which must match the Name strings set in InitializeComponent.
		/// An unmatched name changes nothing here but still reaches the base. SendCommit is set in
		/// finally, so it is true when base handling runs even if a case threw.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
            string name = item.Name;

            try
            {

                switch (name)
                {
                    // The full one-port cal uses the ReflectionBothPorts type with the port forced
                    // to Port1. The topic gets the _4PortVNA suffix only when the external test
                    // set is on.
                    case "fullOnePortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.ReflectionBothPorts;
                        // The port is written only when it differs from Port1.
                        if (MTCalibrator.PortSelection != AC_MiddleTierPublic.MTEnum.CalPort.Port1)
                        {
                            MTCalibrator.PortSelection = AC_MiddleTierPublic.MTEnum.CalPort.Port1;
                        }
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            // The MenuCollections key is the same string as this item's
                            // SubMenuName, so the topic set here belongs to the menu this item
                            // opens.
                            MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "OnePortCalMenu_4PortVNA";
                        }
                        else
                        {
                            MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "OnePortCalMenu";
                        }
                        break;

                    case "onePortResponseSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.ReflectionResponse;
                        break;

                    case "fullTwoPortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.TwoPortCorrection;
                        IMenu menu = MenuCollections["RFCalPerform1PortCalSetupMenu"];
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            menu.TopicString = "TwoPortCalMenu_4PortVNA";
                        }
                        else
                        {
                            menu.TopicString = "TwoPortCalMenu";
                        }
                           
                        break;

                    case "twoPortResponseSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.ReflectionResponseTwoPort;
                        break;

                    case "onePathTwoPortSub":
                        // Uses the variant remembered by the CalType setter rather than a fixed
                        // type.
                        MTCalibrator.CalType = onePathTwoPortType;
                        break;

                    case "transmissionResponseSub":

                        // With the external test set on, this selects six-byte transmission and
                        // the _4PortVNA topic; otherwise it selects three-byte transmission and
                        // the plain topic.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.SixBytesTransmission;
                        }
                        else
                        {
                            MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.ThreeBytesTransmission;
                        }
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ?
                            "TransResponseMenu_4PortVNA" : "TransResponseMenu";

                        break;
                    
                    case "reflectionBothPortsSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.ReflectionBothPorts;
                        break;

                    // This item and the four-port item are made visible only when the external
                    // test set is on (see SetItemsVisible), so only the _4PortVNA topics are set
                    // for them.
                    case "fullThreePortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.OneThreeSOLT;
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "ThreePortCalMenu_4PortVNA";

                        break;

                    case "fullFourPortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.TwoPortFourUnknownThrough;
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "FourPortCalMenu_4PortVNA";

                        break;

                    // Same cal type as onePortResponseSub, but this case also forces Port1 and
                    // sets the setup menu's topic, which onePortResponseSub leaves untouched.
                    case "reflectionResponseSel":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.ReflectionResponse;
                        if (MTCalibrator.PortSelection != AC_MiddleTierPublic.MTEnum.CalPort.Port1)
                        {
                            MTCalibrator.PortSelection = AC_MiddleTierPublic.MTEnum.CalPort.Port1;
                        }
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ?
                            "ReflResponseMenu_4PortVNA" : "ReflResponseMenu";
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from any case is written to the console and swallowed, and the
                // click still goes on to base handling.
                System.Console.WriteLine(ex.Message);

            }
            finally
            {
                SendCommit = true;
            }

            base.HandleSubClick (item);
		}

        /// <summary>
        /// Each item is toggled together with its separator, so no separator line is left showing
        /// without its item.
        /// </summary>
        private void SetItemsVisible()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                fullFourPortCalSub.Visible = true;
                fullFourPortCalSubSeparator.Visible = true;
                fullThreePortCalSub.Visible = true;
                fullThreePortCalSubSeparator.Visible = true;
            }
            else
            {
                fullFourPortCalSub.Visible = false;
                fullFourPortCalSubSeparator.Visible = false;
                fullThreePortCalSub.Visible = false;
                fullThreePortCalSubSeparator.Visible = false;
            }
        }

		/// <summary>
		/// Here the only local state to refresh is the visibility of the three-port and four-port
		/// items.
		/// </summary>
		protected override void updateLocalVariables()
		{
            SetItemsVisible();
         }



		/// <summary>
		/// On subscribe, base subscription runs first, then the calibrator's previous-method
		/// assignment, then the visibility refresh. Unsubscribing calls only the base.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);
			if (subscribe)
			{
                MTCalibrator.AssignPrevCalMethodIfNeedTo();
                updateLocalVariables();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer,
			// and the base is always called afterwards.
			if( disposing )
			{
				if (components != null) 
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
            this.fullOnePortCalSub = new SubRMenuItem();
            this.fullOnePortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullTwoPortCalSub = new SubRMenuItem();
            this.fullTwoPortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullThreePortCalSub = new SubRMenuItem();
            this.fullThreePortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullFourPortCalSub = new SubRMenuItem();
            this.fullFourPortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.responseGrpSeparator = new GroupSeparator();
            this.onePortResponseSub = new SubRMenuItem();
            this.onePortResponseSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePathTwoPortSub = new SubRMenuItem();
            this.onePathTwoPortSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.transmissionResponseSub = new SubRMenuItem();
            this.transmissionResponseSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.reflectionBothPortsSub = new SubRMenuItem();
            this.reflectionBothPortsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twoPortResponseSub = new SubRMenuItem();
            this.twoPortResponseSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullPortCalGrpSeparator = new GroupSeparator();
            this.reflectionGrpSeparator = new GroupSeparator();
            this.onePathTwoPortGrpSeparator = new GroupSeparator();
            this.reflectionResponseSel = new SubRMenuItem();
            this.reflectionResponseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            //
            // menuTitleStrip
            //
            this.menuTitleStrip.MenuTitle = "Manual Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullFourPortCalSub,
            this.fullFourPortCalSubSeparator,
            this.fullThreePortCalSub,
            this.fullThreePortCalSubSeparator,
            this.fullTwoPortCalSub,
            this.fullTwoPortCalSubSeparator,
            this.fullOnePortCalSub,
            this.fullOnePortCalSubSeparator,

            this.fullPortCalGrpSeparator,

            this.reflectionBothPortsSub,
            this.reflectionBothPortsSubSeparator,

            this.reflectionGrpSeparator,

            this.twoPortResponseSub,
            this.twoPortResponseSubSeparator,

            this.onePortResponseSub,
            this.onePortResponseSubSeparator,

            this.transmissionResponseSub,
            this.transmissionResponseSubSeparator,

            this.responseGrpSeparator,

            this.onePathTwoPortSub,
            this.onePathTwoPortSubSeparator,

            this.onePathTwoPortGrpSeparator,

            this.reflectionResponseSel,
            this.reflectionResponseSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 696);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // fullOnePortCalSub
            // 
            this.fullOnePortCalSub.ActiveItem = false;
            this.fullOnePortCalSub.AutoSize = false;
            this.fullOnePortCalSub.HasAssociatedTable = false;
            this.fullOnePortCalSub.Name = "fullOnePortCalSub";
            this.fullOnePortCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fullOnePortCalSub.ParamLabel = "1-Port Cal";
            this.fullOnePortCalSub.RadioGroupName = null;
            this.fullOnePortCalSub.RadioSelected = false;
            this.fullOnePortCalSub.Rollover = false;
            this.fullOnePortCalSub.ShowChecked = false;
            this.fullOnePortCalSub.ShowHasSubMenu = true;
            this.fullOnePortCalSub.ShowRadio = true;
            this.fullOnePortCalSub.Size = new System.Drawing.Size(198, 58);
            this.fullOnePortCalSub.SubMenuName = "RFCalPerform1PortCalSetupMenu";
            this.fullOnePortCalSub.TableName = null;
            this.fullOnePortCalSub.Text = "1-Port Cal";
            this.fullOnePortCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fullOnePortCalSubSeparator
            // 
            this.fullOnePortCalSubSeparator.Name = "fullOnePortCalSubSeparator";
            this.fullOnePortCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // fullTwoPortCalSub
            // 
            this.fullTwoPortCalSub.ActiveItem = false;
            this.fullTwoPortCalSub.AutoSize = false;
            this.fullTwoPortCalSub.HasAssociatedTable = false;
            this.fullTwoPortCalSub.Name = "fullTwoPortCalSub";
            this.fullTwoPortCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fullTwoPortCalSub.ParamLabel = "2-Port Cal";
            this.fullTwoPortCalSub.RadioGroupName = null;
            this.fullTwoPortCalSub.RadioSelected = false;
            this.fullTwoPortCalSub.Rollover = false;
            this.fullTwoPortCalSub.ShowChecked = false;
            this.fullTwoPortCalSub.ShowHasSubMenu = true;
            this.fullTwoPortCalSub.ShowRadio = true;
            this.fullTwoPortCalSub.Size = new System.Drawing.Size(198, 58);
            this.fullTwoPortCalSub.SubMenuName = "RFCalPerform1PortCalSetupMenu";
            this.fullTwoPortCalSub.TableName = null;
            this.fullTwoPortCalSub.Text = "2-Port Cal";
            this.fullTwoPortCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fullTwoPortCalSubSeparator
            // 
            this.fullTwoPortCalSubSeparator.Name = "fullTwoPortCalSubSeparator";
            this.fullTwoPortCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // fullThreePortCalSub
            // 
            this.fullThreePortCalSub.ActiveItem = false;
            this.fullThreePortCalSub.AutoSize = false;
            this.fullThreePortCalSub.HasAssociatedTable = false;
            this.fullThreePortCalSub.Name = "fullThreePortCalSub";
            this.fullThreePortCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fullThreePortCalSub.ParamLabel = "3-Port Cal  ";
            this.fullThreePortCalSub.RadioGroupName = null;
            this.fullThreePortCalSub.RadioSelected = false;
            this.fullThreePortCalSub.Rollover = false;
            this.fullThreePortCalSub.ShowChecked = false;
            this.fullThreePortCalSub.ShowHasSubMenu = true;
            this.fullThreePortCalSub.ShowRadio = true;
            this.fullThreePortCalSub.Size = new System.Drawing.Size(198, 58);
            this.fullThreePortCalSub.SubMenuName = "RFCalPerform1PortCalSetupMenu";
            this.fullThreePortCalSub.TableName = null;
            this.fullThreePortCalSub.Text = "3-Port Cal  ";
            this.fullThreePortCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fullThreePortCalSubSeparator
            // 
            this.fullThreePortCalSubSeparator.Name = "fullThreePortCalSubSeparator";
            this.fullThreePortCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // fullFourPortCalSub
            // 
            this.fullFourPortCalSub.ActiveItem = false;
            this.fullFourPortCalSub.AutoSize = false;
            this.fullFourPortCalSub.HasAssociatedTable = false;
            this.fullFourPortCalSub.Name = "fullFourPortCalSub";
            this.fullFourPortCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fullFourPortCalSub.ParamLabel = "4-Port Cal  ";
            this.fullFourPortCalSub.RadioGroupName = null;
            this.fullFourPortCalSub.RadioSelected = false;
            this.fullFourPortCalSub.Rollover = false;
            this.fullFourPortCalSub.ShowChecked = false;
            this.fullFourPortCalSub.ShowHasSubMenu = true;
            this.fullFourPortCalSub.ShowRadio = true;
            this.fullFourPortCalSub.Size = new System.Drawing.Size(198, 58);
            this.fullFourPortCalSub.SubMenuName = "RFCalPerform1PortCalSetupMenu";
            this.fullFourPortCalSub.TableName = null;
            this.fullFourPortCalSub.Text = "4-Port Cal  ";
            this.fullFourPortCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fullFourPortCalSubSeparator
            // 
            this.fullFourPortCalSubSeparator.Name = "fullFourPortCalSubSeparator";
            this.fullFourPortCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // responseGrpSeparator
            //
            this.responseGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.responseGrpSeparator.Name = "responseGrpSeparator";
            this.responseGrpSeparator.Size = new System.Drawing.Size(179, 6);
            this.responseGrpSeparator.Visible = false;
            // 
            // onePortResponseSub
            // 
            this.onePortResponseSub.ActiveItem = false;
            this.onePortResponseSub.AutoSize = false;
            this.onePortResponseSub.HasAssociatedTable = false;
            this.onePortResponseSub.Name = "onePortResponseSub";
            this.onePortResponseSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.onePortResponseSub.ParamLabel = "Reflection Response";
            this.onePortResponseSub.RadioGroupName = null;
            this.onePortResponseSub.RadioSelected = false;
            this.onePortResponseSub.Rollover = false;
            this.onePortResponseSub.ShowChecked = false;
            this.onePortResponseSub.ShowHasSubMenu = true;
            this.onePortResponseSub.ShowRadio = true;
            this.onePortResponseSub.Size = new System.Drawing.Size(198, 58);
            this.onePortResponseSub.SubMenuName = "RFCalPerformReflectionResponseMenu";
            this.onePortResponseSub.TableName = null;
            this.onePortResponseSub.Text = "Reflection Response";
            this.onePortResponseSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.onePortResponseSub.Visible = false;
            // 
            // onePortResponseSubSeparator
            // 
            this.onePortResponseSubSeparator.Name = "onePortResponseSubSeparator";
            this.onePortResponseSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.onePortResponseSubSeparator.Visible = false;
            // 
            // onePathTwoPortSub
            // 
            this.onePathTwoPortSub.ActiveItem = false;
            this.onePathTwoPortSub.AutoSize = false;
            this.onePathTwoPortSub.HasAssociatedTable = false;
            this.onePathTwoPortSub.Name = "onePathTwoPortSub";
            this.onePathTwoPortSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.onePathTwoPortSub.ParamLabel = "1 Path 2 Port";
            this.onePathTwoPortSub.RadioGroupName = null;
            this.onePathTwoPortSub.RadioSelected = false;
            this.onePathTwoPortSub.Rollover = false;
            this.onePathTwoPortSub.ShowChecked = false;
            this.onePathTwoPortSub.ShowHasSubMenu = true;
            this.onePathTwoPortSub.ShowRadio = true;
            this.onePathTwoPortSub.Size = new System.Drawing.Size(198, 58);
            this.onePathTwoPortSub.SubMenuName = "RFCalPerform1Path2PortMenu";
            this.onePathTwoPortSub.TableName = null;
            this.onePathTwoPortSub.Text = "1 Path 2 Port";
            this.onePathTwoPortSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.onePathTwoPortSub.Visible = false;
            // 
            // onePathTwoPortSubSeparator
            // 
            this.onePathTwoPortSubSeparator.Name = "onePathTwoPortSubSeparator";
            this.onePathTwoPortSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.onePathTwoPortSubSeparator.Visible = false;
            // 
            // transmissionResponseSub
            // 
            this.transmissionResponseSub.ActiveItem = false;
            this.transmissionResponseSub.AutoSize = false;
            this.transmissionResponseSub.HasAssociatedTable = false;
            this.transmissionResponseSub.Name = "transmissionResponseSub";
            this.transmissionResponseSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.transmissionResponseSub.ParamLabel = "Transmission Response";
            this.transmissionResponseSub.RadioGroupName = null;
            this.transmissionResponseSub.RadioSelected = false;
            this.transmissionResponseSub.Rollover = false;
            this.transmissionResponseSub.ShowChecked = false;
            this.transmissionResponseSub.ShowHasSubMenu = true;
            this.transmissionResponseSub.ShowRadio = true;
            this.transmissionResponseSub.Size = new System.Drawing.Size(198, 58);
            this.transmissionResponseSub.SubMenuName = "RFCalPerform1PortCalSetupMenu";
            this.transmissionResponseSub.TableName = null;
            this.transmissionResponseSub.Text = "Transmission Response";
            this.transmissionResponseSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // transmissionResponseSubSeparator
            // 
            this.transmissionResponseSubSeparator.Name = "transmissionResponseSubSeparator";
            this.transmissionResponseSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // reflectionBothPortsSub
            // 
            this.reflectionBothPortsSub.ActiveItem = false;
            this.reflectionBothPortsSub.AutoSize = false;
            this.reflectionBothPortsSub.HasAssociatedTable = false;
            this.reflectionBothPortsSub.Name = "reflectionBothPortsSub";
            this.reflectionBothPortsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectionBothPortsSub.ParamLabel = "Reflection Both Ports";
            this.reflectionBothPortsSub.RadioGroupName = null;
            this.reflectionBothPortsSub.RadioSelected = false;
            this.reflectionBothPortsSub.Rollover = false;
            this.reflectionBothPortsSub.ShowChecked = false;
            this.reflectionBothPortsSub.ShowHasSubMenu = true;
            this.reflectionBothPortsSub.ShowRadio = true;
            this.reflectionBothPortsSub.Size = new System.Drawing.Size(198, 58);
            this.reflectionBothPortsSub.SubMenuName = "RFCalPerformReflectionBothPortsMenu";
            this.reflectionBothPortsSub.TableName = null;
            this.reflectionBothPortsSub.Text = "Reflection Both Ports";
            this.reflectionBothPortsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.reflectionBothPortsSub.Visible = false;
            // 
            // reflectionBothPortsSubSeparator
            // 
            this.reflectionBothPortsSubSeparator.Name = "reflectionBothPortsSubSeparator";
            this.reflectionBothPortsSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.reflectionBothPortsSubSeparator.Visible = false;
            // 
            // twoPortResponseSub
            // 
            this.twoPortResponseSub.ActiveItem = false;
            this.twoPortResponseSub.AutoSize = false;
            this.twoPortResponseSub.HasAssociatedTable = false;
            this.twoPortResponseSub.Name = "twoPortResponseSub";
            this.twoPortResponseSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.twoPortResponseSub.ParamLabel = "Reflection Response Two Port";
            this.twoPortResponseSub.RadioGroupName = null;
            this.twoPortResponseSub.RadioSelected = false;
            this.twoPortResponseSub.Rollover = false;
            this.twoPortResponseSub.ShowChecked = false;
            this.twoPortResponseSub.ShowHasSubMenu = true;
            this.twoPortResponseSub.ShowRadio = true;
            this.twoPortResponseSub.Size = new System.Drawing.Size(198, 58);
            this.twoPortResponseSub.SubMenuName = "RFCalPerformTwoPortReflectionResponseMenu";
            this.twoPortResponseSub.TableName = null;
            this.twoPortResponseSub.Text = "Reflection Response Two Port";
            this.twoPortResponseSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.twoPortResponseSub.Visible = false;
            // 
            // twoPortResponseSubSeparator
            // 
            this.twoPortResponseSubSeparator.Name = "twoPortResponseSubSeparator";
            this.twoPortResponseSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.twoPortResponseSubSeparator.Visible = false;
            //
            // fullPortCalGrpSeparator;
            //
            this.fullPortCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.fullPortCalGrpSeparator.Name = "fullPortCalGrpSeparator";
            this.fullPortCalGrpSeparator.Size = new System.Drawing.Size(179, 6);

            //
            // reflectionGrpSeparator;
            //
            this.reflectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.reflectionGrpSeparator.Name = "reflectionGrpSeparator";
            this.reflectionGrpSeparator.Size = new System.Drawing.Size(179, 6);
            this.reflectionGrpSeparator.Visible = false;

            //
            // onePathTwoPortGrpSeparator;
            //
            this.onePathTwoPortGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.onePathTwoPortGrpSeparator.Name = "onePathTwoPortGrpSeparator";
            this.onePathTwoPortGrpSeparator.Size = new System.Drawing.Size(179, 6);
            this.onePathTwoPortGrpSeparator.Visible = false;

            // 
            // reflectionResponseSel
            // 
            this.reflectionResponseSel.ActiveItem = false;
            this.reflectionResponseSel.AutoSize = false;
            this.reflectionResponseSel.HasAssociatedTable = false;
            this.reflectionResponseSel.Name = "reflectionResponseSel";
            this.reflectionResponseSel.NeedRedraw = true;
            this.reflectionResponseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectionResponseSel.ParamLabel = "Reflection Freq. Response";
            this.reflectionResponseSel.RadioGroupName = null;
            this.reflectionResponseSel.RadioSelected = false;
            this.reflectionResponseSel.Rollover = false;
            this.reflectionResponseSel.ShowChecked = false;
            this.reflectionResponseSel.ShowHasSubMenu = true;
            this.reflectionResponseSel.ShowRadio = true;
            this.reflectionResponseSel.Size = new System.Drawing.Size(198, 58);
            this.reflectionResponseSel.SubMenuName = "RFCalPerform1PortCalSetupMenu";
            this.reflectionResponseSel.TableName = null;
            this.reflectionResponseSel.Text = "Reflection Freq. Response";
            this.reflectionResponseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectionResponseSelSeparator
            // 
            this.reflectionResponseSelSeparator.Name = "reflectionResponseSelSeparator";
            this.reflectionResponseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalPerformCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.MenuName = "RFCalPerformCalMenu";
            this.Name = "RFCalPerformCalMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Manual Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
