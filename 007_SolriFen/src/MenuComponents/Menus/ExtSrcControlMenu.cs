/*
 * Presents up to four external sources, each as three radio items in its own group, plus an OFF/ON
 * fast trigger toggle. UpdateStateSelection hides the rows of sources beyond
 * ExternalSrcControl.Count. It marks each shown source's radio from IsActive and IsRFOn and sets
 * the toggle. It runs on subscribe and whenever the active-mode, RF or fast-trigger event fires. A
 * state click is parsed from the item's Name into a source index and a state, then written and
 * committed. Every lookup depends on the naming pattern "extSrc" + digit + state, so renaming an
 * item breaks both display and clicks.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Control of the active channel's external sources, the external twin of the internal source
    /// control: each source present is put active with RF on, active with RF off, or inactive; and
    /// the external sources' fast trigger mode is switched.
    /// </summary>
    public class ExtSrcControlMenu : BaseMenuControl
    {
        private SubRMenuItem extSrc1ActiveRFOn;
        private ToolStripSeparator extSrc1ActiveRFOnSeparator;
        private SubRMenuItem extSrc1ActiveRFOff;
        private ToolStripSeparator extSrc1ActiveRFOffSeparator;
        private SubRMenuItem extSrc1InactiveRFOff;
        private ToolStripSeparator extSrc1InactiveRFOffSeparator;
        private SubRMenuItem extSrc2ActiveRFOn;
        private ToolStripSeparator extSrc2ActiveRFOnSeparator;
        private SubRMenuItem extSrc2ActiveRFOff;
        private ToolStripSeparator extSrc2ActiveRFOffSeparator;
        private SubRMenuItem extSrc2InactiveRFOff;
        private ToolStripSeparator extSrc2InactiveRFOffSeparator;
        private SubRMenuItem extSrc3ActiveRFOn;
        private ToolStripSeparator extSrc3ActiveRFOnSeparator;
        private SubRMenuItem extSrc3ActiveRFOff;
        private ToolStripSeparator extSrc3ActiveRFOffSeparator;
        private SubRMenuItem extSrc3InactiveRFOff;
        private ToolStripSeparator extSrc3InactiveRFOffSeparator;
        private SubRMenuItem extSrc4ActiveRFOn;
        private ToolStripSeparator extSrc4ActiveRFOnSeparator;
        private SubRMenuItem extSrc4ActiveRFOff;
        private ToolStripSeparator extSrc4ActiveRFOffSeparator;
        private SubRMenuItem extSrc4InactiveRFOff;
        private ToolStripSeparator extSrc4InactiveRFOffSeparator;
        private ToggleRMenuItem fastTriggerTO;
        private ToolStripSeparator fastTriggerTOSeparator;

        private System.ComponentModel.IContainer components = null;

        public ExtSrcControlMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks an item up by Name; StateItem(2, "ActiveRFOff") finds "extSrc2ActiveRFOff". For a
        /// name that is not present the collection indexer returns null, and the caller's property
        /// access then throws.
        /// </summary>
        private SubRMenuItem StateItem(int source, string state)
        {
            return (SubRMenuItem)rMenuStrip.Items["extSrc" + source + state];
        }

        private void UpdateStateSelection()
        {
            // Count decides which rows show: with Count 2, sources 1 and 2 appear and rows 3 and 4
            // are hidden with their separators; with 0 all twelve rows hide, and a Count above 4
            // still shows only four.
            int count = ActiveChannel.ExternalSrcControl.Count;
            for (int s = 1; s <= 4; s++)
            {
                foreach (string state in new string[] { "ActiveRFOn", "ActiveRFOff", "InactiveRFOff" })
                {
                    StateItem(s, state).Visible = s <= count;
                    // Separator names are the item name plus "Separator", as set in
                    // InitializeComponent.
                    rMenuStrip.Items["extSrc" + s + state + "Separator"].Visible = s <= count;
                }
                // Hidden sources are skipped before indexing, so ExternalSrcControl is only read
                // at indices below Count.
                if (s > count)
                    continue;
                // Source numbers 1 to 4 map to ExtSrcEnum values 0 to 3.
                IExternalSrcChanConfig src = ActiveChannel.ExternalSrcControl[(MTEnum.ExtSrcEnum)(s - 1)];
                // An inactive source always shows Inactive / RF OFF.
                if (!src.IsActive)
                    StateItem(s, "InactiveRFOff").RadioSelected = true;
                else if (src.IsRFOn)
                    StateItem(s, "ActiveRFOn").RadioSelected = true;
                else
                    StateItem(s, "ActiveRFOff").RadioSelected = true;
            }
            // A true IsFastTriggerMode selects Selection2, labelled "ON"; false selects
            // Selection1, "OFF".
            fastTriggerTO.ToggleValue = ActiveChannel.ExternalSrcControl.IsFastTriggerMode ? GUIEnum.ToggleSel.Selection2 : GUIEnum.ToggleSel.Selection1;
        }

        protected override void updateLocalVariables()
        {
            UpdateStateSelection();
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                // Both state events share one handler, because any change redraws every source's
                // radios.
                ActiveChannel.ExternalSrcControl.IsActiveModeChangedEvent += new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_StateChangedEvent);
                ActiveChannel.ExternalSrcControl.IsRFOnChangedEvent += new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_StateChangedEvent);
                ActiveChannel.ExternalSrcControl.IsFastTriggerModeChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(ExternalSrcControl_IsFastTriggerModeChangedEvent);
            }
            else
            {
                // Removal with new delegates detaches the handlers, because equal method and
                // target make the delegates equal.
                ActiveChannel.ExternalSrcControl.IsActiveModeChangedEvent -= new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_StateChangedEvent);
                ActiveChannel.ExternalSrcControl.IsRFOnChangedEvent -= new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_StateChangedEvent);
                ActiveChannel.ExternalSrcControl.IsFastTriggerModeChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ExternalSrcControl_IsFastTriggerModeChangedEvent);
            }
        }

        private void ExternalSrcControl_StateChangedEvent(object sender, ExternalSrcEventArg<bool> e)
        {
            UpdateStateSelection();
        }

        private void ExternalSrcControl_IsFastTriggerModeChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Redraws the source radios as well as the toggle, since UpdateStateSelection always
            // does both.
            UpdateStateSelection();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Item names are "extSrc" + source number + state.
            if (!item.Name.StartsWith("extSrc"))
            {
                // Other items go to the base handler and return before the try, so no commit is
                // requested here for them.
                base.HandleSubClick(item);
                return;
            }
            try
            {
                // Index 6 is the digit right after "extSrc"; for "extSrc3ActiveRFOff", '3' - '1'
                // gives 2 and Substring(7) gives "ActiveRFOff". This parsing holds only for
                // single-digit source numbers.
                MTEnum.ExtSrcEnum source = (MTEnum.ExtSrcEnum)(item.Name[6] - '1');
                string state = item.Name.Substring(7);
                // IsActive is written before IsRFOn, and RF is on only while active.
                ActiveChannel.ExternalSrcControl[source].IsActive = state != "InactiveRFOff";
                // The three states map to (IsActive, IsRFOn) as ActiveRFOn (true, true),
                // ActiveRFOff (true, false) and InactiveRFOff (false, false).
                ActiveChannel.ExternalSrcControl[source].IsRFOn = state == "ActiveRFOn";
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in ExtSrcControlMenu - HandleSubClick()", ex);
            }
            finally
            {
                // Set even when a write throws, so a commit is requested after any state click.
                SendCommit = true;
            }
        }

        private void fastTriggerTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads ToggleValue as it stands when Click runs; Selection2 turns fast trigger
                // mode on.
                ActiveChannel.ExternalSrcControl.IsFastTriggerMode = ((ToggleRMenuItem)sender).ToggleValue == GUIEnum.ToggleSel.Selection2;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// Adds sources 1 to 4 in order, each as ActiveRFOn, ActiveRFOff and InactiveRFOff with a
        /// separator after each item, in the radio group "extSrcNState", with Inactive preselected.
        /// Only fastTriggerTO gets its own Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.extSrc1ActiveRFOn = new SubRMenuItem();
            this.extSrc1ActiveRFOnSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc1ActiveRFOff = new SubRMenuItem();
            this.extSrc1ActiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc1InactiveRFOff = new SubRMenuItem();
            this.extSrc1InactiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc2ActiveRFOn = new SubRMenuItem();
            this.extSrc2ActiveRFOnSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc2ActiveRFOff = new SubRMenuItem();
            this.extSrc2ActiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc2InactiveRFOff = new SubRMenuItem();
            this.extSrc2InactiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc3ActiveRFOn = new SubRMenuItem();
            this.extSrc3ActiveRFOnSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc3ActiveRFOff = new SubRMenuItem();
            this.extSrc3ActiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc3InactiveRFOff = new SubRMenuItem();
            this.extSrc3InactiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc4ActiveRFOn = new SubRMenuItem();
            this.extSrc4ActiveRFOnSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc4ActiveRFOff = new SubRMenuItem();
            this.extSrc4ActiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc4InactiveRFOff = new SubRMenuItem();
            this.extSrc4InactiveRFOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fastTriggerTO = new ToggleRMenuItem();
            this.fastTriggerTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ext. Src Control";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extSrc1ActiveRFOn,
            this.extSrc1ActiveRFOnSeparator,
            this.extSrc1ActiveRFOff,
            this.extSrc1ActiveRFOffSeparator,
            this.extSrc1InactiveRFOff,
            this.extSrc1InactiveRFOffSeparator,
            this.extSrc2ActiveRFOn,
            this.extSrc2ActiveRFOnSeparator,
            this.extSrc2ActiveRFOff,
            this.extSrc2ActiveRFOffSeparator,
            this.extSrc2InactiveRFOff,
            this.extSrc2InactiveRFOffSeparator,
            this.extSrc3ActiveRFOn,
            this.extSrc3ActiveRFOnSeparator,
            this.extSrc3ActiveRFOff,
            this.extSrc3ActiveRFOffSeparator,
            this.extSrc3InactiveRFOff,
            this.extSrc3InactiveRFOffSeparator,
            this.extSrc4ActiveRFOn,
            this.extSrc4ActiveRFOnSeparator,
            this.extSrc4ActiveRFOff,
            this.extSrc4ActiveRFOffSeparator,
            this.extSrc4InactiveRFOff,
            this.extSrc4InactiveRFOffSeparator,
            this.fastTriggerTO,
            this.fastTriggerTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 888);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // extSrc1ActiveRFOn
            // 
            this.extSrc1ActiveRFOn.AutoSize = false;
            this.extSrc1ActiveRFOn.Name = "extSrc1ActiveRFOn";
            this.extSrc1ActiveRFOn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc1ActiveRFOn.ParamLabel = "Src 1 Active / RF ON";
            this.extSrc1ActiveRFOn.Size = new System.Drawing.Size(198, 58);
            this.extSrc1ActiveRFOn.Text = "Src 1 Active / RF ON";
            this.extSrc1ActiveRFOn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc1ActiveRFOn.IsRadio = true;
            this.extSrc1ActiveRFOn.ShowRadio = true;
            this.extSrc1ActiveRFOn.RadioGroupName = "extSrc1State";
            this.extSrc1ActiveRFOn.RadioSelected = false;
            // 
            // extSrc1ActiveRFOnSeparator
            // 
            this.extSrc1ActiveRFOnSeparator.Name = "extSrc1ActiveRFOnSeparator";
            this.extSrc1ActiveRFOnSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc1ActiveRFOff
            // 
            this.extSrc1ActiveRFOff.AutoSize = false;
            this.extSrc1ActiveRFOff.Name = "extSrc1ActiveRFOff";
            this.extSrc1ActiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc1ActiveRFOff.ParamLabel = "Src 1 Active / RF OFF";
            this.extSrc1ActiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc1ActiveRFOff.Text = "Src 1 Active / RF OFF";
            this.extSrc1ActiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc1ActiveRFOff.IsRadio = true;
            this.extSrc1ActiveRFOff.ShowRadio = true;
            this.extSrc1ActiveRFOff.RadioGroupName = "extSrc1State";
            this.extSrc1ActiveRFOff.RadioSelected = false;
            // 
            // extSrc1ActiveRFOffSeparator
            // 
            this.extSrc1ActiveRFOffSeparator.Name = "extSrc1ActiveRFOffSeparator";
            this.extSrc1ActiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc1InactiveRFOff
            // 
            this.extSrc1InactiveRFOff.AutoSize = false;
            this.extSrc1InactiveRFOff.Name = "extSrc1InactiveRFOff";
            this.extSrc1InactiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc1InactiveRFOff.ParamLabel = "Src 1 Inactive / RF OFF";
            this.extSrc1InactiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc1InactiveRFOff.Text = "Src 1 Inactive / RF OFF";
            this.extSrc1InactiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc1InactiveRFOff.IsRadio = true;
            this.extSrc1InactiveRFOff.ShowRadio = true;
            this.extSrc1InactiveRFOff.RadioGroupName = "extSrc1State";
            this.extSrc1InactiveRFOff.RadioSelected = true;
            // 
            // extSrc1InactiveRFOffSeparator
            // 
            this.extSrc1InactiveRFOffSeparator.Name = "extSrc1InactiveRFOffSeparator";
            this.extSrc1InactiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc2ActiveRFOn
            // 
            this.extSrc2ActiveRFOn.AutoSize = false;
            this.extSrc2ActiveRFOn.Name = "extSrc2ActiveRFOn";
            this.extSrc2ActiveRFOn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc2ActiveRFOn.ParamLabel = "Src 2 Active / RF ON";
            this.extSrc2ActiveRFOn.Size = new System.Drawing.Size(198, 58);
            this.extSrc2ActiveRFOn.Text = "Src 2 Active / RF ON";
            this.extSrc2ActiveRFOn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc2ActiveRFOn.IsRadio = true;
            this.extSrc2ActiveRFOn.ShowRadio = true;
            this.extSrc2ActiveRFOn.RadioGroupName = "extSrc2State";
            this.extSrc2ActiveRFOn.RadioSelected = false;
            // 
            // extSrc2ActiveRFOnSeparator
            // 
            this.extSrc2ActiveRFOnSeparator.Name = "extSrc2ActiveRFOnSeparator";
            this.extSrc2ActiveRFOnSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc2ActiveRFOff
            // 
            this.extSrc2ActiveRFOff.AutoSize = false;
            this.extSrc2ActiveRFOff.Name = "extSrc2ActiveRFOff";
            this.extSrc2ActiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc2ActiveRFOff.ParamLabel = "Src 2 Active / RF OFF";
            this.extSrc2ActiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc2ActiveRFOff.Text = "Src 2 Active / RF OFF";
            this.extSrc2ActiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc2ActiveRFOff.IsRadio = true;
            this.extSrc2ActiveRFOff.ShowRadio = true;
            this.extSrc2ActiveRFOff.RadioGroupName = "extSrc2State";
            this.extSrc2ActiveRFOff.RadioSelected = false;
            // 
            // extSrc2ActiveRFOffSeparator
            // 
            this.extSrc2ActiveRFOffSeparator.Name = "extSrc2ActiveRFOffSeparator";
            this.extSrc2ActiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc2InactiveRFOff
            // 
            this.extSrc2InactiveRFOff.AutoSize = false;
            this.extSrc2InactiveRFOff.Name = "extSrc2InactiveRFOff";
            this.extSrc2InactiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc2InactiveRFOff.ParamLabel = "Src 2 Inactive / RF OFF";
            this.extSrc2InactiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc2InactiveRFOff.Text = "Src 2 Inactive / RF OFF";
            this.extSrc2InactiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc2InactiveRFOff.IsRadio = true;
            this.extSrc2InactiveRFOff.ShowRadio = true;
            this.extSrc2InactiveRFOff.RadioGroupName = "extSrc2State";
            this.extSrc2InactiveRFOff.RadioSelected = true;
            // 
            // extSrc2InactiveRFOffSeparator
            // 
            this.extSrc2InactiveRFOffSeparator.Name = "extSrc2InactiveRFOffSeparator";
            this.extSrc2InactiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc3ActiveRFOn
            // 
            this.extSrc3ActiveRFOn.AutoSize = false;
            this.extSrc3ActiveRFOn.Name = "extSrc3ActiveRFOn";
            this.extSrc3ActiveRFOn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc3ActiveRFOn.ParamLabel = "Src 3 Active / RF ON";
            this.extSrc3ActiveRFOn.Size = new System.Drawing.Size(198, 58);
            this.extSrc3ActiveRFOn.Text = "Src 3 Active / RF ON";
            this.extSrc3ActiveRFOn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc3ActiveRFOn.IsRadio = true;
            this.extSrc3ActiveRFOn.ShowRadio = true;
            this.extSrc3ActiveRFOn.RadioGroupName = "extSrc3State";
            this.extSrc3ActiveRFOn.RadioSelected = false;
            // 
            // extSrc3ActiveRFOnSeparator
            // 
            this.extSrc3ActiveRFOnSeparator.Name = "extSrc3ActiveRFOnSeparator";
            this.extSrc3ActiveRFOnSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc3ActiveRFOff
            // 
            this.extSrc3ActiveRFOff.AutoSize = false;
            this.extSrc3ActiveRFOff.Name = "extSrc3ActiveRFOff";
            this.extSrc3ActiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc3ActiveRFOff.ParamLabel = "Src 3 Active / RF OFF";
            this.extSrc3ActiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc3ActiveRFOff.Text = "Src 3 Active / RF OFF";
            this.extSrc3ActiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc3ActiveRFOff.IsRadio = true;
            this.extSrc3ActiveRFOff.ShowRadio = true;
            this.extSrc3ActiveRFOff.RadioGroupName = "extSrc3State";
            this.extSrc3ActiveRFOff.RadioSelected = false;
            // 
            // extSrc3ActiveRFOffSeparator
            // 
            this.extSrc3ActiveRFOffSeparator.Name = "extSrc3ActiveRFOffSeparator";
            this.extSrc3ActiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc3InactiveRFOff
            // 
            this.extSrc3InactiveRFOff.AutoSize = false;
            this.extSrc3InactiveRFOff.Name = "extSrc3InactiveRFOff";
            this.extSrc3InactiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc3InactiveRFOff.ParamLabel = "Src 3 Inactive / RF OFF";
            this.extSrc3InactiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc3InactiveRFOff.Text = "Src 3 Inactive / RF OFF";
            this.extSrc3InactiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc3InactiveRFOff.IsRadio = true;
            this.extSrc3InactiveRFOff.ShowRadio = true;
            this.extSrc3InactiveRFOff.RadioGroupName = "extSrc3State";
            this.extSrc3InactiveRFOff.RadioSelected = true;
            // 
            // extSrc3InactiveRFOffSeparator
            // 
            this.extSrc3InactiveRFOffSeparator.Name = "extSrc3InactiveRFOffSeparator";
            this.extSrc3InactiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc4ActiveRFOn
            // 
            this.extSrc4ActiveRFOn.AutoSize = false;
            this.extSrc4ActiveRFOn.Name = "extSrc4ActiveRFOn";
            this.extSrc4ActiveRFOn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc4ActiveRFOn.ParamLabel = "Src 4 Active / RF ON";
            this.extSrc4ActiveRFOn.Size = new System.Drawing.Size(198, 58);
            this.extSrc4ActiveRFOn.Text = "Src 4 Active / RF ON";
            this.extSrc4ActiveRFOn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc4ActiveRFOn.IsRadio = true;
            this.extSrc4ActiveRFOn.ShowRadio = true;
            this.extSrc4ActiveRFOn.RadioGroupName = "extSrc4State";
            this.extSrc4ActiveRFOn.RadioSelected = false;
            // 
            // extSrc4ActiveRFOnSeparator
            // 
            this.extSrc4ActiveRFOnSeparator.Name = "extSrc4ActiveRFOnSeparator";
            this.extSrc4ActiveRFOnSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc4ActiveRFOff
            // 
            this.extSrc4ActiveRFOff.AutoSize = false;
            this.extSrc4ActiveRFOff.Name = "extSrc4ActiveRFOff";
            this.extSrc4ActiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc4ActiveRFOff.ParamLabel = "Src 4 Active / RF OFF";
            this.extSrc4ActiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc4ActiveRFOff.Text = "Src 4 Active / RF OFF";
            this.extSrc4ActiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc4ActiveRFOff.IsRadio = true;
            this.extSrc4ActiveRFOff.ShowRadio = true;
            this.extSrc4ActiveRFOff.RadioGroupName = "extSrc4State";
            this.extSrc4ActiveRFOff.RadioSelected = false;
            // 
            // extSrc4ActiveRFOffSeparator
            // 
            this.extSrc4ActiveRFOffSeparator.Name = "extSrc4ActiveRFOffSeparator";
            this.extSrc4ActiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSrc4InactiveRFOff
            // 
            this.extSrc4InactiveRFOff.AutoSize = false;
            this.extSrc4InactiveRFOff.Name = "extSrc4InactiveRFOff";
            this.extSrc4InactiveRFOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc4InactiveRFOff.ParamLabel = "Src 4 Inactive / RF OFF";
            this.extSrc4InactiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrc4InactiveRFOff.Text = "Src 4 Inactive / RF OFF";
            this.extSrc4InactiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc4InactiveRFOff.IsRadio = true;
            this.extSrc4InactiveRFOff.ShowRadio = true;
            this.extSrc4InactiveRFOff.RadioGroupName = "extSrc4State";
            this.extSrc4InactiveRFOff.RadioSelected = true;
            // 
            // extSrc4InactiveRFOffSeparator
            // 
            this.extSrc4InactiveRFOffSeparator.Name = "extSrc4InactiveRFOffSeparator";
            this.extSrc4InactiveRFOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // fastTriggerTO
            // 
            this.fastTriggerTO.AutoSize = false;
            this.fastTriggerTO.Name = "fastTriggerTO";
            this.fastTriggerTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fastTriggerTO.ParamLabel = "Fast Trigger";
            this.fastTriggerTO.Size = new System.Drawing.Size(198, 58);
            this.fastTriggerTO.Text = "Fast Trigger";
            this.fastTriggerTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.fastTriggerTO.ToggleSel1 = "OFF";
            this.fastTriggerTO.ToggleSel2 = "ON";
            this.fastTriggerTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.fastTriggerTO.Click += new System.EventHandler(this.fastTriggerTO_Click);
            // 
            // fastTriggerTOSeparator
            // 
            this.fastTriggerTOSeparator.Name = "fastTriggerTOSeparator";
            this.fastTriggerTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ExtSrcControlMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExtSrcControlMenu";
            this.Name = "ExtSrcControlMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Ext. Src Control";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
