/*
 * Runs a scrolling menu where the user picks the instrument's trigger source, the backplane line
 * and the trigger edge, and keeps those items in step with the shared SystemControl.Trigger
 * object. State flows in both directions. While events are subscribed, the current trigger values
 * are pulled in once and then followed through change events, and each value goes through a
 * private property setter that stores it and repaints the matching item. User choices go the other
 * way: HandleSubClick and the edge toggle's Click handler write to SystemControl.Trigger and set
 * SendCommit. Leaving a source item returns to the previous menu, while the backplane-selection
 * and edge items keep the menu open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The three cached fields below only change through the private properties further down, so a
    /// cached value and its on-screen item never drift apart.
    /// </summary>
    public class TriggerSourceMenu : BaseMenuControl
    {
        #region Private member varibales

        /// <summary>
        /// Starts as Automatic to match the designer, which marks automaticInternalSel as the
        /// selected radio item.
        /// </summary>
        MTEnum.TriggerMode triggerMode = MTEnum.TriggerMode.Automatic;
        private SubRMenuItem automaticInternalSel;
        private System.Windows.Forms.ToolStripSeparator automaticInternalSelSeparator;
        private SubRMenuItem manualInternalSel;
        private System.Windows.Forms.ToolStripSeparator manualInternalSelSeparator;
        private SubRMenuItem externalTriggerSourceSel;
        private System.Windows.Forms.ToolStripSeparator externalTriggerSourceSelSeparator;
        private SubRMenuItem gpibTriggerSourceSel;
        private System.Windows.Forms.ToolStripSeparator gpibTriggerSourceSelSeparator;
        private SubRMenuItem backPlaneSel;
        private System.Windows.Forms.ToolStripSeparator backPlaneSelSeparator;
        private SubRMenuItem backPlaneTriggerLineSub;
        private System.Windows.Forms.ToolStripSeparator backPlaneTriggerLineSubSeparator;

        MTEnum.BackPlaneTriggerLines backplaneLineSelected = MTEnum.BackPlaneTriggerLines.LINE_0;

        /// <summary>
        /// Starts true to match the edge toggle's designer value Selection1, which is labelled
        /// "Positive Edge".
        /// </summary>
        bool triggerPostiveEdge = true;
        private SelectionRMenuItem backPlaneSelection;
        private ToggleRMenuItem triggerEdgeTO;
        private System.Windows.Forms.ToolStripSeparator triggerEdgeTOSeparator;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public TriggerSourceMenu()
        {
            // Must run first, because every line below dereferences items this call creates and
            // would throw NullReferenceException on a null field.
            InitializeComponent();
            // Replaces the one-line designer label with a two-line label split by
            // Environment.NewLine.
            backPlaneTriggerLineSub.ParamLabel = "Backplane Triggers" + System.Environment.NewLine + "Setup";
            // Hides the Manual and GPIB choices and their separators, so the visible trigger
            // sources are Internal, External and Backplane.
            manualInternalSel.Visible = false;
            manualInternalSelSeparator.Visible = false;
            gpibTriggerSourceSel.Visible = false;
            gpibTriggerSourceSelSeparator.Visible = false;
            backPlaneSel.Visible = true;
            backPlaneSelSeparator.Visible = true;
            // The trigger-line setup item is hidden, while backPlaneSelection, whose designer
            // SubMenuName points at a separate setup menu, stays visible.
            backPlaneTriggerLineSub.Visible = false;
            backPlaneSelection.Visible = true;
            backPlaneTriggerLineSubSeparator.Visible = true;
            triggerEdgeTO.Visible = true;
            triggerEdgeTOSeparator.Visible = true;
        }
        #endregion

        #region Subscribe events and event handlers
        /// <summary>
        /// Copies mode, backplane line and edge from SystemControl.Trigger through the property
        /// setters, so the radio, selection and toggle items are repainted as well as cached.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            TriggerMode = SystemControl.Trigger.TriggerMode;
            BackplaneLineSelected = SystemControl.Trigger.BackplaneLineSelection;

            TriggerPositiveEdge = SystemControl.Trigger.TriggerPostiveEdge;

        }
        /// <summary>
        /// On subscribe, the refresh runs before any handler is attached, so the menu shows the
        /// current state even if no change event ever fires. Unsubscribing with fresh delegate
        /// instances still removes the handlers, because C# delegates compare equal by target and
        /// method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
                SystemControl.Trigger.TriggerModeChangeEvent +=  new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                SystemControl.Trigger.BackPlaneSelectionEvent +=  new EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>>(Trigger_BackPlaneSelectionEvent);
                SystemControl.Trigger.TriggerPostiveEdgeChangeEvent += new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerPostiveEdgeChangeEvent);
            }
            else
            {
                SystemControl.Trigger.TriggerModeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                SystemControl.Trigger.BackPlaneSelectionEvent -= new EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>>(Trigger_BackPlaneSelectionEvent);
                SystemControl.Trigger.TriggerPostiveEdgeChangeEvent -= new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerPostiveEdgeChangeEvent);
            }
        }
        /// <summary>
        /// These three handlers pass the event argument straight to the matching property setter,
        /// which repaints the item.
        /// </summary>
        void Trigger_TriggerPostiveEdgeChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            TriggerPositiveEdge = e.Arg1;
        }
        void Trigger_BackPlaneSelectionEvent(object sender, OneParamEventArg<MTEnum.BackPlaneTriggerLines> e)
        {
            BackplaneLineSelected = e.Arg1;
        }
        void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerMode> e)
        {
            TriggerMode = e.Arg1;
        }

        /// <summary>
        /// returns true if any channel is set to ext. src fast trigger mode. false otherwise
        /// </summary>
        /// <returns></returns>
        private bool AnyChannelHasExtSrcFastTrigger()
        {
            // Returns false without scanning channels when trigger handshake is off, and stops at
            // the first channel in fast trigger mode. For example, with handshake on and only the
            // second of four channels in that mode, the loop stops after the second channel and
            // returns true.
            bool flag = false;

            if (SystemControl.Trigger.IsTriggerHandshakeOn)
            {
                foreach (IChannel ch in SystemControl.ChannelCollection)
                {
                    if (ch.ExternalSrcControl.IsFastTriggerMode)
                    {
                        flag = true;
                        break;
                    }
                }//foreach
            }

            return flag;
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Stays true for the trigger-source items so the finally block returns to the previous
            // menu; the backplane-selection and edge-toggle cases clear it so the menu stays open.
            bool refreshMenu = true;
            
            base.HandleSubClick(item);
            try
            {
                // The case labels must equal the Name strings set in InitializeComponent; renaming
                // an item there without changing its label here sends its clicks to the default
                // case.
                switch (item.Name)
                {
                    case "automaticInternalSel":
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.Automatic;
                        break;
                    case "manualInternalSel":
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.Manual;
                        break;
                    case "externalTriggerSourceSel":
                        {
                            /*If any channel is set to ext. src fast trigger mode,, pop a warning dialog box,
                             * external DI fast triggered mode is deactivated if
                             * 1) user switches Trigger source type to
                             *      a) Internal: Automatic
                             *      b) Internal: Manual
                             *      c) GPIB
                             *      d) Backplane
                             * DO NOT SHOW THIS DIALOG if no channel is set to ext. Src fast trigger mode.
                             */

                            if (AnyChannelHasExtSrcFastTrigger())
                            {
                                // The prompt appears only when leaving a fast-trigger setup is at
                                // stake; with no such channel, External is applied without asking.
                                DialogResult rslt = MessageBox.Show(this,
                                "Note: Enabling this will turn off ext. src fast trigger mode for all channels.",
                                "Proceed?",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                                // On Cancel the cached TriggerMode, which still holds the mode
                                // shown before the click, is written back, so
                                // SystemControl.Trigger keeps its previous mode.
                                if (DialogResult.OK == rslt)
                                    SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.ExternalSource;
                                else
                                    SystemControl.Trigger.TriggerMode = TriggerMode;
                            }
                            else
                                SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.ExternalSource;
                            break;
                        }
                    case "gpibTriggerSourceSel":
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.GPIB;
                        break;
                    case "backPlaneSel":
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.BackPlaneTrigger;
                        break;
                    case "backPlaneSelection":
                    case "triggerEdgeTO":
                        refreshMenu = false;
                        break;
                    default:
                        break;
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                // System exceptions of this type are shown to the user, while any other exception
                // is only written to the event log.
                MessageBox.Show(this, ex.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs on every path, including a thrown exception, a cancelled prompt or an
                // unknown item name, so SendCommit is always set and the menu closes unless
                // refreshMenu was cleared.
                SendCommit = true;

                if (refreshMenu)
                    ReturnToPrevMenu();
            }
        }
        #endregion

        #region Mouse click event handlers for RMI item
        private void backPlaneTriggerLineSub_Click(object sender, EventArgs e)
        {
            var ans = DialogResult.None;
            // Opens a modal dialog on the trigger's BackPlaneTriggers object; this handler does
            // not refresh the menu or set SendCommit afterwards.
            TablesDialogsComponents.Dialogs.Utilities.BackPlaneTriggerLines bpTriggerLines = new TablesDialogsComponents.Dialogs.Utilities.BackPlaneTriggerLines(SystemControl.Trigger.BackPlaneTriggers);
            ans = bpTriggerLines.ShowDialog();
        }
        private void triggerEdgeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection1 is labelled "Positive Edge" and Selection2 "Negative Edge" in the
                // designer, so any value other than Selection1 selects the negative edge.
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.Trigger.TriggerPostiveEdge = true;
                }
                else
                {
                    SystemControl.Trigger.TriggerPostiveEdge = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged here, with no message box, and the finally block
                // still sets SendCommit.
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion Mouse click event handlers for RMI item

        #region Properties
        private MTEnum.BackPlaneTriggerLines BackplaneLineSelected
        {
            get { return backplaneLineSelected; }
            set
            {
                backplaneLineSelected = value;
                switch (value)
                {
                    case MTEnum.BackPlaneTriggerLines.LINE_0:
                        backPlaneSelection.Selection = "Line 0";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_1:
                        backPlaneSelection.Selection = "Line 1";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_2:
                        backPlaneSelection.Selection = "Line 2";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_3:
                        backPlaneSelection.Selection = "Line 3";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_4:
                        backPlaneSelection.Selection = "Line 4";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_5:
                        backPlaneSelection.Selection = "Line 5";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_6:
                        backPlaneSelection.Selection = "Line 6";
                        break;
                    case MTEnum.BackPlaneTriggerLines.LINE_7:
                        backPlaneSelection.Selection = "Line 7";
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// true shows Selection1 ("Positive Edge") and false shows Selection2 ("Negative Edge"),
        /// mirroring the mapping in triggerEdgeTO_Click.
        /// </summary>
        private bool TriggerPositiveEdge
        {
            get { return triggerPostiveEdge; }
            set
            {
                triggerPostiveEdge = value;
                if (value)
                {
                    triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }
        /// <summary>
        /// Indicate the current trigger mode
        /// </summary>
        private MTEnum.TriggerMode TriggerMode
        {
            get { return triggerMode; }
            set
            {
                triggerMode = value;
                // Each known mode sets RadioSelected on its own item, and all five items share the
                // RadioGroupName "TriggerSourceSelection". An unlisted mode is cached but leaves
                // every radio item as it was.
                switch (triggerMode)
                {
                    case MTEnum.TriggerMode.Automatic:
                        automaticInternalSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerMode.Manual:
                        manualInternalSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerMode.ExternalSource:
                        externalTriggerSourceSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerMode.GPIB:
                        gpibTriggerSourceSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerMode.BackPlaneTrigger:
                        backPlaneSel.RadioSelected = true;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only released when disposing is true and the container was created;
            // base disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code /// Required method for Designer support - do not modify
        /// <summary>
        /// The array passed to AddRange fixes the display order, which places backPlaneSelection
        /// before backPlaneTriggerLineSubSeparator. The Name strings set here are the keys
        /// HandleSubClick switches on, and only backPlaneTriggerLineSub and triggerEdgeTO get
        /// direct Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.automaticInternalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.automaticInternalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualInternalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualInternalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSourceSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalTriggerSourceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gpibTriggerSourceSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.gpibTriggerSourceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backPlaneSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.backPlaneSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backPlaneTriggerLineSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.backPlaneTriggerLineSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backPlaneSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.triggerEdgeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.triggerEdgeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trigger Source";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.automaticInternalSel,
            this.automaticInternalSelSeparator,
            this.manualInternalSel,
            this.manualInternalSelSeparator,
            this.externalTriggerSourceSel,
            this.externalTriggerSourceSelSeparator,
            this.gpibTriggerSourceSel,
            this.gpibTriggerSourceSelSeparator,
            this.backPlaneSel,
            this.backPlaneSelSeparator,
            this.backPlaneTriggerLineSub,
            this.backPlaneSelection,
            this.backPlaneTriggerLineSubSeparator,
            this.triggerEdgeTO,
            this.triggerEdgeTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 532);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // automaticInternalSel
            // 
            this.automaticInternalSel.ActiveItem = false;
            this.automaticInternalSel.AutoSize = false;
            this.automaticInternalSel.HasAssociatedTable = false;
            this.automaticInternalSel.IsRadio = true;
            this.automaticInternalSel.Name = "automaticInternalSel";
            this.automaticInternalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.automaticInternalSel.ParamLabel = "Internal";
            this.automaticInternalSel.RadioGroupName = "TriggerSourceSelection";
            this.automaticInternalSel.RadioSelected = true;
            this.automaticInternalSel.Rollover = false;
            this.automaticInternalSel.ShowChecked = false;
            this.automaticInternalSel.ShowHasSubMenu = false;
            this.automaticInternalSel.ShowRadio = true;
            this.automaticInternalSel.Size = new System.Drawing.Size(198, 58);
            this.automaticInternalSel.SubMenuName = null;
            this.automaticInternalSel.TableName = null;
            this.automaticInternalSel.Text = "Internal";
            this.automaticInternalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // automaticInternalSelSeparator
            // 
            this.automaticInternalSelSeparator.Name = "automaticInternalSelSeparator";
            this.automaticInternalSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // manualInternalSel
            // 
            this.manualInternalSel.ActiveItem = false;
            this.manualInternalSel.AutoSize = false;
            this.manualInternalSel.HasAssociatedTable = false;
            this.manualInternalSel.IsRadio = true;
            this.manualInternalSel.Name = "manualInternalSel";
            this.manualInternalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualInternalSel.ParamLabel = "Manual ";
            this.manualInternalSel.RadioGroupName = "TriggerSourceSelection";
            this.manualInternalSel.RadioSelected = false;
            this.manualInternalSel.Rollover = false;
            this.manualInternalSel.ShowChecked = false;
            this.manualInternalSel.ShowHasSubMenu = false;
            this.manualInternalSel.ShowRadio = true;
            this.manualInternalSel.Size = new System.Drawing.Size(198, 58);
            this.manualInternalSel.SubMenuName = null;
            this.manualInternalSel.TableName = null;
            this.manualInternalSel.Text = "Manual ";
            this.manualInternalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // manualInternalSelSeparator
            // 
            this.manualInternalSelSeparator.Name = "manualInternalSelSeparator";
            this.manualInternalSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // externalTriggerSourceSel
            // 
            this.externalTriggerSourceSel.ActiveItem = false;
            this.externalTriggerSourceSel.AutoSize = false;
            this.externalTriggerSourceSel.HasAssociatedTable = false;
            this.externalTriggerSourceSel.IsRadio = true;
            this.externalTriggerSourceSel.Name = "externalTriggerSourceSel";
            this.externalTriggerSourceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalTriggerSourceSel.ParamLabel = "External";
            this.externalTriggerSourceSel.RadioGroupName = "TriggerSourceSelection";
            this.externalTriggerSourceSel.RadioSelected = false;
            this.externalTriggerSourceSel.Rollover = false;
            this.externalTriggerSourceSel.ShowChecked = false;
            this.externalTriggerSourceSel.ShowHasSubMenu = false;
            this.externalTriggerSourceSel.ShowRadio = true;
            this.externalTriggerSourceSel.Size = new System.Drawing.Size(198, 58);
            this.externalTriggerSourceSel.SubMenuName = null;
            this.externalTriggerSourceSel.TableName = null;
            this.externalTriggerSourceSel.Text = "External";
            this.externalTriggerSourceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalTriggerSourceSelSeparator
            // 
            this.externalTriggerSourceSelSeparator.Name = "externalTriggerSourceSelSeparator";
            this.externalTriggerSourceSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // gpibTriggerSourceSel
            // 
            this.gpibTriggerSourceSel.ActiveItem = false;
            this.gpibTriggerSourceSel.AutoSize = false;
            this.gpibTriggerSourceSel.HasAssociatedTable = false;
            this.gpibTriggerSourceSel.IsRadio = true;
            this.gpibTriggerSourceSel.Name = "gpibTriggerSourceSel";
            this.gpibTriggerSourceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gpibTriggerSourceSel.ParamLabel = "GPIB";
            this.gpibTriggerSourceSel.RadioGroupName = "TriggerSourceSelection";
            this.gpibTriggerSourceSel.RadioSelected = false;
            this.gpibTriggerSourceSel.Rollover = false;
            this.gpibTriggerSourceSel.ShowChecked = false;
            this.gpibTriggerSourceSel.ShowHasSubMenu = false;
            this.gpibTriggerSourceSel.ShowRadio = true;
            this.gpibTriggerSourceSel.Size = new System.Drawing.Size(198, 58);
            this.gpibTriggerSourceSel.SubMenuName = null;
            this.gpibTriggerSourceSel.TableName = null;
            this.gpibTriggerSourceSel.Text = "GPIB";
            this.gpibTriggerSourceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gpibTriggerSourceSelSeparator
            // 
            this.gpibTriggerSourceSelSeparator.Name = "gpibTriggerSourceSelSeparator";
            this.gpibTriggerSourceSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // backPlaneSel
            // 
            this.backPlaneSel.ActiveItem = false;
            this.backPlaneSel.AutoSize = false;
            this.backPlaneSel.HasAssociatedTable = false;
            this.backPlaneSel.IsRadio = true;
            this.backPlaneSel.Name = "backPlaneSel";
            this.backPlaneSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.backPlaneSel.ParamLabel = "Backplane";
            this.backPlaneSel.RadioGroupName = "TriggerSourceSelection";
            this.backPlaneSel.RadioSelected = false;
            this.backPlaneSel.Rollover = false;
            this.backPlaneSel.ShowChecked = false;
            this.backPlaneSel.ShowHasSubMenu = false;
            this.backPlaneSel.ShowRadio = true;
            this.backPlaneSel.Size = new System.Drawing.Size(198, 58);
            this.backPlaneSel.SubMenuName = null;
            this.backPlaneSel.TableName = null;
            this.backPlaneSel.Text = "Backplane";
            this.backPlaneSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // backPlaneSelSeparator
            // 
            this.backPlaneSelSeparator.Name = "backPlaneSelSeparator";
            this.backPlaneSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // backPlaneTriggerLineSub
            // 
            this.backPlaneTriggerLineSub.ActiveItem = false;
            this.backPlaneTriggerLineSub.AutoSize = false;
            this.backPlaneTriggerLineSub.HasAssociatedTable = false;
            this.backPlaneTriggerLineSub.Name = "backPlaneTriggerLineSub";
            this.backPlaneTriggerLineSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.backPlaneTriggerLineSub.ParamLabel = "BackPlane Trigger Lines";
            this.backPlaneTriggerLineSub.RadioGroupName = null;
            this.backPlaneTriggerLineSub.RadioSelected = false;
            this.backPlaneTriggerLineSub.Rollover = false;
            this.backPlaneTriggerLineSub.ShowChecked = false;
            this.backPlaneTriggerLineSub.ShowHasSubMenu = false;
            this.backPlaneTriggerLineSub.ShowRadio = true;
            this.backPlaneTriggerLineSub.Size = new System.Drawing.Size(198, 58);
            this.backPlaneTriggerLineSub.SubMenuName = null;
            this.backPlaneTriggerLineSub.TableName = null;
            this.backPlaneTriggerLineSub.Text = "BackPlane Trigger Lines";
            this.backPlaneTriggerLineSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.backPlaneTriggerLineSub.Click += new System.EventHandler(this.backPlaneTriggerLineSub_Click);
            // 
            // backPlaneTriggerLineSubSeparator
            // 
            this.backPlaneTriggerLineSubSeparator.Name = "backPlaneTriggerLineSubSeparator";
            this.backPlaneTriggerLineSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // backPlaneSelection
            // 
            this.backPlaneSelection.ActiveItem = false;
            this.backPlaneSelection.AutoSize = false;
            this.backPlaneSelection.HasAssociatedTable = false;
            this.backPlaneSelection.Name = "backPlaneSelection";
            this.backPlaneSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.backPlaneSelection.ParamLabel = "Backplane Selection";
            this.backPlaneSelection.RadioGroupName = null;
            this.backPlaneSelection.RadioSelected = false;
            this.backPlaneSelection.Rollover = false;
            this.backPlaneSelection.Selection = "Line 0";
            this.backPlaneSelection.ShowChecked = false;
            this.backPlaneSelection.ShowHasSubMenu = true;
            this.backPlaneSelection.ShowRadio = true;
            this.backPlaneSelection.Size = new System.Drawing.Size(198, 58);
            this.backPlaneSelection.SubMenuName = "TriggerBackPlaneSetupMenu";
            this.backPlaneSelection.TableName = null;
            this.backPlaneSelection.Text = "Backplane Selection";
            this.backPlaneSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerEdgeTO
            // 
            this.triggerEdgeTO.ActiveItem = false;
            this.triggerEdgeTO.AutoSize = false;
            this.triggerEdgeTO.HasAssociatedTable = false;
            this.triggerEdgeTO.Name = "triggerEdgeTO";
            this.triggerEdgeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerEdgeTO.ParamLabel = "Trigger On";
            this.triggerEdgeTO.RadioGroupName = null;
            this.triggerEdgeTO.RadioSelected = false;
            this.triggerEdgeTO.Rollover = false;
            this.triggerEdgeTO.ShowChecked = false;
            this.triggerEdgeTO.ShowHasSubMenu = false;
            this.triggerEdgeTO.ShowRadio = true;
            this.triggerEdgeTO.Size = new System.Drawing.Size(198, 58);
            this.triggerEdgeTO.SubMenuName = null;
            this.triggerEdgeTO.TableName = null;
            this.triggerEdgeTO.Text = "Trigger On";
            this.triggerEdgeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerEdgeTO.ToggleSel1 = "Positive Edge";
            this.triggerEdgeTO.ToggleSel2 = "Negative Edge";
            this.triggerEdgeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.triggerEdgeTO.Click += new System.EventHandler(this.triggerEdgeTO_Click);
            // 
            // triggerEdgeTOSeparator
            // 
            this.triggerEdgeTOSeparator.Name = "triggerEdgeTOSeparator";
            this.triggerEdgeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TriggerSourceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerSourceMenu";
            this.Name = "TriggerSourceMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Trigger Source";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
