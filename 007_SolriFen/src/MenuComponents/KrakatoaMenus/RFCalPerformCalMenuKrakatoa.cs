/*
 * Shows the manual calibration menu and turns each choice into calibration settings. A click
 * writes the matching cal type to MTCalibrator, keeps or resets the port selection so it suits
 * that type, and then passes the item on to the base click handling. Several items open the same
 * "RFCalPerform1PortCalSetupMenu" submenu, so the click also sets that submenu's TopicString to
 * the variant for the chosen kind and for the external-ports test set state. When events are
 * subscribed, the previous cal method is restored first. Item visibility and the active item are
 * then refreshed from the configuration and from MTCalibrator.CalType.
 */
namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class RFCalPerformCalMenuKrakatoa : BaseRFCal
    {
        private System.ComponentModel.IContainer components = null;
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

        /// <summary>
        /// Starts as NormFRe. The CalType setter overwrites it with whichever of the three
        /// transmission variants it last received.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.CalType tfrType = AC_MiddleTierPublic.MTEnum.CalType.NormFRe;
        /// <summary>
        /// Starts as OnePath2Port. The CalType setter overwrites it with whichever one-path variant
        /// it last received, and a click on onePathTwoPortSub sends this stored value to
        /// MTCalibrator.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.CalType onePathTwoPortType = AC_MiddleTierPublic.MTEnum.CalType.OnePath2Port;
        private GroupSeparator fullPortCalGrpSeparator;
        private GroupSeparator reflectionGrpSeparator;
        private GroupSeparator onePathTwoPortGrpSeparator;
        private SubRMenuItem reflectionResponseSel;
        private System.Windows.Forms.ToolStripSeparator reflectionResponseSelSeparator;

        /// <summary>
        /// The ParamLabel assignments must follow InitializeComponent, because the item fields are
        /// still null before it runs. They replace the designer's single-line labels with two-line
        /// labels split by Environment.NewLine.
        /// </summary>
        public RFCalPerformCalMenuKrakatoa()
        {
            InitializeComponent();
            this.onePortResponseSub.ParamLabel = "Refl. Response" + System.Environment.NewLine + "One Port";
            this.twoPortResponseSub.ParamLabel = "Refl. Response" + System.Environment.NewLine + "Two Port";
            this.transmissionResponseSub.ParamLabel = "Transmission" + System.Environment.NewLine + "Freq. Response";
            this.reflectionBothPortsSub.ParamLabel = "Reflection" + System.Environment.NewLine + "Both Ports";
            this.reflectionResponseSel.ParamLabel = "Reflection" + System.Environment.NewLine + "Freq. Response";
            this.MenuType = GUIEnum.CalPerformMenuType.None;
            fullTwoPortCalSub.ParamLabel = "2-Port Cal";
        }

        #region Properties

        /// <summary>
        /// The getter just returns the base value. The setter stores one-path and transmission
        /// variants in their fields and then always forwards the value to the base, so every other
        /// cal type goes only to the base.
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                switch (value)
                {
                    case AC_MiddleTierPublic.MTEnum.CalType.OnePath2Port:
                    case AC_MiddleTierPublic.MTEnum.CalType.OnePath2Port4PortVNA:
                        this.onePathTwoPortType = value;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.TransCalFRe4PortVNA:
                    case AC_MiddleTierPublic.MTEnum.CalType.NormFRe:
                    case AC_MiddleTierPublic.MTEnum.CalType.NormFRe4PortVNA:
                        this.tfrType = value;
                        break;
                }

                base.CalType = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Dispatches on item.Name, so each case string must equal the Name the designer gives that
        /// item; an unknown name hits the default and changes nothing. Exceptions are written to
        /// the console and swallowed. SendCommit is still set and base.HandleSubClick still runs,
        /// even if the MTCalibrator writes were only partly applied.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;
            try
            {
                switch (name)
                {
                    case "fullOnePortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.OnePort;
                        // The check compares the CalPort values by their enum order. A selection
                        // that sorts after S4Port is replaced with S1Port, and any selection up to
                        // S4Port is kept.
                        if (MTCalibrator.PortSelection > AC_MiddleTierPublic.MTEnum.CalPort.S4Port)
                        {
                            MTCalibrator.PortSelection = AC_MiddleTierPublic.MTEnum.CalPort.S1Port;
                        }
                        // The indexer is looked up by the same name that the item's SubMenuName
                        // uses, and the topic switches to the _4PortVNA variant when the
                        // external-ports test set is on.
                        this.MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "OnePortCalMenu_4PortVNA" : "OnePortCalMenu";
                        break;
                    case "onePortResponseSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.RFCOneRefl;
                        break;
                    case "fullTwoPortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.TwoPort;
                        // Keeps the selection only if it lies in the inclusive enum range S12Port
                        // to S34Port; anything outside it becomes S12Port.
                        if (MTCalibrator.PortSelection < AC_MiddleTierPublic.MTEnum.CalPort.S12Port || MTCalibrator.PortSelection > AC_MiddleTierPublic.MTEnum.CalPort.S34Port)
                        {
                            MTCalibrator.PortSelection = AC_MiddleTierPublic.MTEnum.CalPort.S12Port;
                        }
                        this.MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "TwoPortCalMenu_4PortVNA" : "TwoPortCalMenu";
                        break;
                    case "twoPortResponseSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.RFC12Refl;
                        break;
                    case "onePathTwoPortSub":
                        // Uses the stored variant instead of a fixed type, so this item follows
                        // whichever one-path type was last passed through CalType.
                        MTCalibrator.CalType = this.onePathTwoPortType;
                        break;
                    case "transmissionResponseSub":
                        // With the external test set the type is TransCalFRe4PortVNA and nothing
                        // else is touched. Otherwise NormFRe is chosen and UseReciprocal is
                        // cleared on the S12Direction transmission port, but only in this internal
                        // branch.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.TransCalFRe4PortVNA;
                        }
                        else
                        {
                            MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.NormFRe;
                            MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.S12Direction].UseReciprocal = false;
                        }
                        this.MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "TransResponseMenu_4PortVNA" : "TransResponseMenu";
                        break;
                    case "reflectionBothPortsSub":
                        // Sets the same OnePort type as the full 1-port item, but leaves the port
                        // selection and the submenu topic unchanged.
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.OnePort;
                        break;
                    case "fullThreePortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.NWayNPort;
                        // Keeps the selection only within Rel123Port to Rel234Port inclusive, and
                        // otherwise resets it to Rel123Port.
                        if (MTCalibrator.PortSelection < AC_MiddleTierPublic.MTEnum.CalPort.Rel123Port || MTCalibrator.PortSelection > AC_MiddleTierPublic.MTEnum.CalPort.Rel234Port)
                        {
                            MTCalibrator.PortSelection = AC_MiddleTierPublic.MTEnum.CalPort.Rel123Port;
                        }

                        // The topic has no non-_4PortVNA choice because SetItemsVisible shows this
                        // item, and the 4-port one, only when the external test set is on.
                        this.MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "ThreePortCalMenu_4PortVNA";
                        break;
                    case "fullFourPortCalSub":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.T3GroupNPort;
                        // The 4-port cal accepts only S1234Port, so any other selection is
                        // overwritten.
                        if (MTCalibrator.PortSelection != AC_MiddleTierPublic.MTEnum.CalPort.S1234Port)
                        {
                            MTCalibrator.PortSelection = AC_MiddleTierPublic.MTEnum.CalPort.S1234Port;
                        }
                        this.MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "FourPortCalMenu_4PortVNA";
                        break;
                    case "reflectionResponseSel":
                        MTCalibrator.CalType = AC_MiddleTierPublic.MTEnum.CalType.RFCOneRefl;
                        // Unlike the other submenu updates, this one holds the menu in a local
                        // before setting its topic, but the effect is the same.
                        IMenu toMenu = this.MenuCollections["RFCalPerform1PortCalSetupMenu"];
                        toMenu.TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "ReflResponseMenu_4PortVNA" : "ReflResponseMenu";
                        break;

                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Running in finally means a commit is requested even after a swallowed exception.
                this.SendCommit = true;
            }

            // Runs after the calibrator is updated, so the base handling sees the new cal type and
            // topic.
            base.HandleSubClick(item);
        }

        /// <summary>
        /// The 3-port and 4-port items and their separators are shown only when the external-ports
        /// test set is on. Without it, one particular ValleNor value also hides the 2-port and
        /// transmission items. Nothing here sets those two visible again, so they stay hidden
        /// afterwards on this instance.
        /// </summary>
        private void SetItemsVisible()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                this.fullFourPortCalSub.Visible = true;
                this.fullFourPortCalSubSeparator.Visible = true;

                this.fullThreePortCalSub.Visible = true;
                this.fullThreePortCalSubSeparator.Visible = true;
            }
            else
            {
                if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.E5061B)
                {
                    this.fullTwoPortCalSub.Visible = false;
                    this.fullTwoPortCalSubSeparator.Visible = false;

                    this.transmissionResponseSub.Visible = false;
                    this.transmissionResponseSubSeparator.Visible = false;
                }

                this.fullFourPortCalSub.Visible = false;
                this.fullFourPortCalSubSeparator.Visible = false;

                this.fullThreePortCalSub.Visible = false;
                this.fullThreePortCalSubSeparator.Visible = false;
            }
        }

        #region Private Methods

        /// <summary>
        /// Marks the item that matches the given type as active, mapping RFCOneRefl to
        /// reflectionResponseSel rather than onePortResponseSub. The listed one-path, RFC12Refl,
        /// NormFRe4PortVNA and SuperNWayNPort types, and any unlisted ones, mark nothing. No item
        /// is deactivated here, and exceptions are only written to the console.
        /// </summary>
        private void SetCalType(AC_MiddleTierPublic.MTEnum.CalType calType)
        {
            try
            {
                switch (calType)
                {
                    case AC_MiddleTierPublic.MTEnum.CalType.T3GroupNPort:
                        this.fullFourPortCalSub.ActiveItem = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.NWayNPort:
                        this.fullThreePortCalSub.ActiveItem = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.TwoPort:
                        this.fullTwoPortCalSub.ActiveItem = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.OnePort:
                        this.fullOnePortCalSub.ActiveItem = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.OnePath2Port:
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalType.NormFRe:
                    case AC_MiddleTierPublic.MTEnum.CalType.TransCalFRe4PortVNA:
                        this.transmissionResponseSub.ActiveItem = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalType.RFCOneRefl:
                        this.reflectionResponseSel.ActiveItem = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.OnePath2Port4PortVNA:
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.RFC12Refl:
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.NormFRe4PortVNA:
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalType.SuperNWayNPort:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region BaseRMenu Members

        /// <summary>
        /// Visibility is set first, then the active item is chosen from the calibrator's current
        /// type.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetItemsVisible();

            SetCalType(MTCalibrator.CalType);

        }

        #endregion

        /// <summary>
        /// The base subscription runs first. On subscribe, the previous cal method is assigned
        /// before the refresh, so SetCalType reads the type as it stands after that call.
        /// Unsubscribing adds no work of its own.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                MTCalibrator.AssignPrevCalMethodIfNeedTo();
                this.updateLocalVariables();
            }
            else
            {
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it is non-null.
            // The base dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            // fullPortCalGrpSeparator
            //
            this.fullPortCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.fullPortCalGrpSeparator.Name = "fullPortCalGrpSeparator";
            this.fullPortCalGrpSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // reflectionGrpSeparator
            //
            this.reflectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.reflectionGrpSeparator.Name = "reflectionGrpSeparator";
            this.reflectionGrpSeparator.Size = new System.Drawing.Size(179, 6);
            this.reflectionGrpSeparator.Visible = false;
            //
            // onePathTwoPortGrpSeparator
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
            // RFCalPerformCalMenuKrakatoa
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformCalMenuKrakatoa";
            this.Name = "RFCalPerformCalMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Manual Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
