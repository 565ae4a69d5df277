/*
 * A calibration-selection menu panel. Each click on a sub-item writes a calibration type to
 * MTCalibrator and, for several items, sets the TopicString of the shared
 * "RFCalPerform1PortCalSetupMenu" entry in MenuCollections; the chosen string depends on whether
 * the external ports test set is on. The click then sets SendCommit and passes control to the base
 * handler. The overridden CalType setter remembers the most recent one-path-two-port variant,
 * which the one-path item reuses. The three- and four-port items are shown only while the external
 * ports test set is on, and their visibility is refreshed each time events are subscribed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_DisplayControl;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class RFCalPerformCalMenuVectorStar : BaseRFCal
    {
        #region Construction and Form Stuff
        /// <summary>
        /// Holds the last transmission or reflection frequency response type passed through the
        /// CalType setter.
        /// </summary>
        private MTEnum.CalType tfrType = MTEnum.CalType.TransmissionFrequencyResponse;

        /// <summary>
        /// Read when onePathTwoPortSub is clicked. It stays OnePathTwoPort until the CalType setter
        /// receives OnePathTwoPortWithPorts.
        /// </summary>
        private MTEnum.CalType onePathTwoPortType = MTEnum.CalType.OnePathTwoPort;

        /// <summary>
        /// Each menu item is paired with its own separator, so SetItemsVisible can hide the pair
        /// together without leaving a stray gap.
        /// </summary>
        private SubRMenuItem fullOnePortCalSub;
        private ToolStripSeparator fullOnePortCalSubSeparator;

        private SubRMenuItem fullTwoPortCalSub;
        private ToolStripSeparator fullTwoPortCalSubSeparator;

        private SubRMenuItem fullThreePortCalSub;
        private ToolStripSeparator fullThreePortCalSubSeparator;

        private SubRMenuItem fullFourPortCalSub;
        private ToolStripSeparator fullFourPortCalSubSeparator;

        private GroupSeparator responseGrpSeparator;

        private SubRMenuItem onePortResponseSub;
        private ToolStripSeparator onePortResponseSubSeparator;

        private SubRMenuItem onePathTwoPortSub;
        private ToolStripSeparator onePathTwoPortSubSeparator;

        private SubRMenuItem transmissionResponseSub;
        private ToolStripSeparator transmissionResponseSubSeparator;

        private SubRMenuItem reflectionBothPortsSub;
        private ToolStripSeparator reflectionBothPortsSubSeparator;

        private SubRMenuItem twoPortResponseSub;
        private ToolStripSeparator twoPortResponseSubSeparator;

        private GroupSeparator fullPortCalGrpSeparator;
        private GroupSeparator reflectionGrpSeparator;
        private GroupSeparator onePathTwoPortGrpSeparator;
        private SubRMenuItem reflectionResponseSel;
        private ToolStripSeparator reflectionResponseSelSeparator;

        /// <summary>
        /// Only Dispose reads this field. InitializeComponent never assigns it, so the null check
        /// in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        public RFCalPerformCalMenuVectorStar()
        {
            // Must run first, because every menu item field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            // Replaces the single-line designer labels with two-line labels.
            onePortResponseSub.ParamLabel = "Refl. Response" + System.Environment.NewLine + "One Port";
            twoPortResponseSub.ParamLabel = "Refl. Response" + System.Environment.NewLine + "Two Port";
            transmissionResponseSub.ParamLabel = "Transmission" + System.Environment.NewLine + "Freq. Response";
            reflectionBothPortsSub.ParamLabel = "Reflection" + System.Environment.NewLine + "Both Ports";
            reflectionResponseSel.ParamLabel = "Reflection"+System.Environment.NewLine+"Freq. Response";
            MenuType = GUIEnum.CalPerformMenuType.None;
            //Dynamic swapping default text for new Krakatoa Calibration architecture
            if(IsVesuvius)
            {
                // Only the IsVesuvius-and-not-IsKrakatoa case gets "1-Path 2-Port". Every other
                // combination gets "2-Port Cal". Clicking the item still sets CalType.TwoPort
                // whatever the label says.
                if (!IsKrakatoa)
                    fullTwoPortCalSub.ParamLabel = "1-Path 2-Port";
                else
                    fullTwoPortCalSub.ParamLabel = "2-Port Cal";
            }
            else
            {
                fullTwoPortCalSub.ParamLabel = "2-Port Cal";
            }
        }
        #endregion

        /// <summary>
        /// Needs this override for the way the VectorStar interpret 1-Path-2-Port and Terminated-Two-Port 
        /// when External Port Test Enable is set.  Take note of the use of variable onePathTwoPort and tfr
        /// </summary>
        protected override MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                // Only the five listed values update the remembered fields. Every value, listed or
                // not, is still forwarded to base.CalType afterwards.
                switch (value)
                {
                    case MTEnum.CalType.OnePathTwoPort:
                    case MTEnum.CalType.OnePathTwoPortWithPorts:
                        onePathTwoPortType = value;
                        break;

                    case MTEnum.CalType.ReflectionFrequencyResponse:
                    case MTEnum.CalType.TransmissionFrequencyResponse:
                    case MTEnum.CalType.TransmissionFrequencyResponseWithPorts:
                        tfrType = value;
                        break;
                }
                base.CalType = value;
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // The switch matches against the Name strings assigned in InitializeComponent. There
            // is no default case, so a renamed item falls through and only gets the commit and the
            // base handling.
            string name = item.Name;

            try
            {
                switch (name)
                {
                    case "fullOnePortCalSub":
                        MTCalibrator.CalType = MTEnum.CalType.OnePort1PortCalKit;
                        // Under IsVesuvius and not IsKrakatoa, a one-port cal is pinned to PORT_1.
                        // The inner check avoids writing the port when it is already PORT_1.
                        if (IsVesuvius && ! IsKrakatoa)
                        {
                          if (MTCalibrator.PortSelection != MTEnum.CalPort.PORT_1)
                              MTCalibrator.PortSelection = MTEnum.CalPort.PORT_1;
                        }
                        // Several items open the same submenu, so the topic string set here is
                        // what tells that submenu which cal type and port-count variant applies.
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "OnePortCalMenu_4PortVNA" : "OnePortCalMenu";
                        break;

                    case "onePortResponseSub":
                        MTCalibrator.CalType = MTEnum.CalType.ReflectionResponse;
                        break;

                    case "fullTwoPortCalSub":
                        MTCalibrator.CalType = MTEnum.CalType.TwoPort;
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString =
                            SystemControl.Configuration.IsExternalPortsTestSetOn
                            ? "TwoPortCalMenu_4PortVNA" : "TwoPortCalMenu";
                        break;

                    case "twoPortResponseSub":
                        MTCalibrator.CalType = MTEnum.CalType.TwoPortReflectionResponse;
                        break;

                    case "onePathTwoPortSub":
                        // Uses the variant remembered by the CalType setter, so the choice can be
                        // OnePathTwoPortWithPorts rather than always the default.
                        MTCalibrator.CalType = onePathTwoPortType;
                        break;

                    case "transmissionResponseSub":
                        // Selects the WithPorts variant to match the external ports test set, and
                        // keeps the calibration type and the topic string consistent.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                            MTCalibrator.CalType = MTEnum.CalType.TransmissionFrequencyResponseWithPorts;
                        else
                            MTCalibrator.CalType = MTEnum.CalType.TransmissionFrequencyResponse;

                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "TransResponseMenu_4PortVNA" : "TransResponseMenu";
                        break;

                    case "reflectionBothPortsSub":
                        // Sets the same type as fullOnePortCalSub, but leaves the port selection
                        // and the topic string unchanged.
                        MTCalibrator.CalType = MTEnum.CalType.OnePort1PortCalKit;
                        break;

                    case "fullThreePortCalSub":
                        MTCalibrator.CalType = MTEnum.CalType.ThreePort;
                        // Always uses the 4PortVNA topic, because SetItemsVisible shows this item
                        // only when the external ports test set is on.
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "ThreePortCalMenu_4PortVNA";
                        break;

                    case "fullFourPortCalSub":
                        MTCalibrator.CalType = MTEnum.CalType.FourPort;
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "FourPortCalMenu_4PortVNA";
                        break;


                    case "reflectionResponseSel":
                        MTCalibrator.CalType = MTEnum.CalType.ReflectionResponse;
                        if (IsVesuvius && !IsKrakatoa)
                        {
                            if (MTCalibrator.PortSelection != MTEnum.CalPort.PORT_1)
                                MTCalibrator.PortSelection = MTEnum.CalPort.PORT_1;
                        }
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = SystemControl.Configuration.IsExternalPortsTestSetOn ? "ReflResponseMenu_4PortVNA" : "ReflResponseMenu";
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the console and swallowed, so the click still
                // commits and still reaches the base handler.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs whether or not the switch threw, so the base handler always sees SendCommit
                // set to true.
                SendCommit = true;
            }

            base.HandleSubClick(item);
        }


        private void SetItemsVisible()
        {
            // Shows or hides the three-port and four-port items together with their separators.
            // All other items keep their designer visibility.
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

        #region override methods

        /// <summary>
        /// In this menu, refreshing local state means only re-evaluating which items are visible.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetItemsVisible();
        }
 
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first. On subscribe, AssignPrevCalMethodIfNeedTo is
            // called before visibility is refreshed, so the menu reflects the configuration when
            // it opens. Unsubscribing does nothing extra.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                MTCalibrator.AssignPrevCalMethodIfNeedTo();
                updateLocalVariables();
            }
            else
            {
            }
        }

        #endregion

        #region Component Designer generaed code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose, then always lets the base
            // release its own resources.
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
            this.fullOnePortCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.fullOnePortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullTwoPortCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.fullTwoPortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullThreePortCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.fullThreePortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullFourPortCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.fullFourPortCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.responseGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.onePortResponseSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.onePortResponseSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePathTwoPortSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.onePathTwoPortSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.transmissionResponseSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.transmissionResponseSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.reflectionBothPortsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.reflectionBothPortsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twoPortResponseSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.twoPortResponseSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fullPortCalGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.reflectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.onePathTwoPortGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.reflectionResponseSel = new SolriFen.MenuComponents.SubRMenuItem();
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
            // RFCalPerformCalMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformCalMenuVectorStar";
            this.Name = "RFCalPerformCalMenuVectorStar";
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
