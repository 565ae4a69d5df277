/*
 * Lets the user set each of the active channel's four internal sources to Auto, Active or
 * Inactive, using one radio group of three menu items per source. A click goes through
 * HandleSourceActiveInactiveEvent, which writes to ActiveChannel.InternalSrcControl and then sets
 * SendCommit. Changes reported by the middle tier come back through events, and the IntSrcNMode
 * and IntSrcNIsAuto setters update both the cached flags and the radio items.
 * SubscribeEvents(true) attaches the handlers and reads the current state, and
 * SubscribeEvents(false) detaches them; the base menu decides when each is called. The items for
 * sources 3 and 4 are shown only when the external ports test set is configured.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu that sets the internal sources of the active channel to auto, active or inactive.
    /// </summary>
    public class IntSrcControlMenu : BaseMenuControl
    {
        #region private fields
        private static bool querySrc = true;
        private MenuLabel intSrc1Label;
        private ToolStripSeparator intSrc1Separator;
        private MenuLabel intSrc2Label;
        private ToolStripSeparator intSrc2LabelSeparator;
        private GroupSeparator intSrc1GrpSeparator;
        private GroupSeparator intSrc2GrpSeparator;
        private GroupBox rfNoteGrpBox;
        private TextBox rfNote;
        private ToolStripSeparator intSource1ModeSeparator;
        private ToolStripSeparator intSource2ModeSeparator;
        private SubRMenuItem intSource1Mode;
        private SubRMenuItem intSource1StateActive;
        private SubRMenuItem intSource1StateInactive;
        private ToolStripSeparator intSource1StateSeparator;
        private SubRMenuItem intSource2Mode;
        private SubRMenuItem intSource2StateActive;
        private ToolStripSeparator intSource2StateSeparator;
        private SubRMenuItem intSource2StateInactive;
        private MenuLabel intSrc3Label;
        private ToolStripSeparator inrSrc3LabelSeparator;
        private SubRMenuItem intSource3Mode;
        private ToolStripSeparator intSource3ModeSeparator;
        private SubRMenuItem intSource3StateActive;
        private ToolStripSeparator intSourceActiveSeparator;
        private SubRMenuItem intSource3StateInactive;
        private GroupSeparator intSource3GroupSeparator;
        private MenuLabel intSrc4Label;
        private ToolStripSeparator intSrc4LabelSeparator;
        private SubRMenuItem intSource4Mode;
        private ToolStripSeparator intSource4ModeSeparator;
        private SubRMenuItem intSource4StateActive;
        private ToolStripSeparator intSource4StateActiveSeparator;
        private SubRMenuItem intSource4StateInactive;
        private GroupSeparator intSrc4GroupSeparator;
        /// <summary>
        /// Per-source cache: Mode true means Active and false means Inactive, IsAuto marks the Auto
        /// item, and IsOn holds the system-wide on state. The defaults are Auto, Active and off,
        /// until updateLocalVariables or an event overwrites them.
        /// </summary>
        private bool intSrc1Mode = true, intSrc2Mode = true, intSrc1IsAuto = true, intSrc2IsAuto = true, intSrc1IsOn = false, intSrc2IsOn = false;
        private bool intSrc3Mode = true, intSrc4Mode = true, intSrc3IsAuto = true, intSrc4IsAuto = true, intSrc3IsOn = false, intSrc4IsOn = false;
        /// <summary>
        /// Written only by UpdateIntSrcState, from the system-wide source list rather than from the
        /// channel.
        /// </summary>
        private bool IntSrc1IsOn
        {
            get { return intSrc1IsOn; }
            set { intSrc1IsOn = value; }
        }
        private bool IntSrc2IsOn
        {
            get { return intSrc2IsOn; }
            set { intSrc2IsOn = value; }
        }
        private bool IntSrc3IsOn
        {
            get { return intSrc3IsOn; }
            set { intSrc3IsOn = value; }
        }
        private bool IntSrc4IsOn
        {
            get { return intSrc4IsOn; }
            set { intSrc4IsOn = value; }
        }
        /// <summary>
        /// Selects either the Active item or the Inactive item of one source's radio pair,
        /// depending on mode. It never clears the other item itself, so any deselection is left to
        /// the SubRMenuItem radio grouping by RadioGroupName.
        /// </summary>
        private void SetSrcMode(SubRMenuItem ActiveItemHandle, SubRMenuItem InactiveItemHandle, bool mode)
        {
            if (mode)
            {
                ActiveItemHandle.RadioSelected = true;
                ActiveItemHandle.ActiveItem = true;
            }
            else
            {
                InactiveItemHandle.RadioSelected = true;
                InactiveItemHandle.ActiveItem = true;
            }
        }
        /// <summary>
        /// The setter updates the cache and then redraws the radio selection. Assigning the same
        /// value again still reselects the item, which the event handlers and UpdateIntSrcMode rely
        /// on to resync the menu.
        /// </summary>
        public bool IntSrc1Mode
        {
            get { return intSrc1Mode; }
            set
            {
                intSrc1Mode = value;
                SetSrcMode(this.intSource1StateActive, this.intSource1StateInactive, value);
            }
        }
        public bool IntSrc2Mode
        {
            get { return intSrc2Mode; }
            set
            {
                intSrc2Mode = value;
                SetSrcMode(this.intSource2StateActive, this.intSource2StateInactive, value);
            }
        }
        public bool IntSrc3Mode
        {
            get { return intSrc3Mode; }
            set
            {
                intSrc3Mode = value;
                SetSrcMode(this.intSource3StateActive, this.intSource3StateInactive, value);
            }
        }
        public bool IntSrc4Mode
        {
            get { return intSrc4Mode; }
            set
            {
                intSrc4Mode = value;
                SetSrcMode(this.intSource4StateActive, this.intSource4StateInactive, value);
            }
        }
        /// <summary>
        /// Touches only the Auto item. With IsAuto false it deselects Auto without selecting Active
        /// or Inactive, so a later IntSrcNMode assignment is what picks the manual state.
        /// </summary>
        private void SetSrcIsAuto(SubRMenuItem AutoItemHandle, bool IsAuto)
        {
            if (IsAuto)
            {
                AutoItemHandle.RadioSelected = true;
                AutoItemHandle.ActiveItem = true;
            }
            else
            {
                AutoItemHandle.RadioSelected = false;
                AutoItemHandle.ActiveItem = false;
            }
        }
        public bool IntSrc1IsAuto
        {
            get { return intSrc1IsAuto; }
            set
            {
                intSrc1IsAuto = value;
                SetSrcIsAuto(this.intSource1Mode, value);
            }
        }
        public bool IntSrc2IsAuto
        {
            get { return intSrc2IsAuto; }
            set
            {
                intSrc2IsAuto = value;
                SetSrcIsAuto(this.intSource2Mode, value);
            }
        }

        public bool IntSrc4IsAuto
        {
            get { return intSrc4IsAuto; }
            set
            {
                intSrc4IsAuto = value;
                SetSrcIsAuto(this.intSource4Mode, value);
            }
        }

        public bool IntSrc3IsAuto
        {
            get { return intSrc3IsAuto; }
            set
            {
                intSrc3IsAuto = value;
                SetSrcIsAuto(this.intSource3Mode, value);
            }
        }
        #endregion
        /// <summary>
        /// Stays null unless the designer adds components, and Dispose skips it in that case.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// constructor
        /// </summary>
        public IntSrcControlMenu()
        {
            // Designer setup must run first because every item referenced below is created there.
            InitializeComponent();
            // Each Auto item is enabled and shows its radio so all four sources can be switched
            // back to Auto.
            intSource1Mode.Enabled = true;
            intSource1Mode.ShowRadio = true;
            intSource2Mode.Enabled = true;
            intSource2Mode.ShowRadio = true;
            intSource3Mode.Enabled = true;
            intSource3Mode.ShowRadio = true;
            intSource4Mode.Enabled = true;
            intSource4Mode.ShowRadio = true;
            // Overrides the designer text for labels 1 and 2 only; labels 3 and 4 keep what
            // InitializeComponent set.
            intSrc1Label.Text = "----Int. Src1----";
            intSrc2Label.Text = "----Int. Src2----";
        }
        /// <summary>
        /// Reads IsOn for all four sources from SystemControl.InternalSrcs whatever source the
        /// triggering event names, so one update refreshes every flag.
        /// </summary>
        private void UpdateIntSrcState()
        {
            IntSrc1IsOn = SystemControl.InternalSrcs[MTEnum.IntSrcEnum.ONE].IsOn;
            IntSrc2IsOn = SystemControl.InternalSrcs[MTEnum.IntSrcEnum.TWO].IsOn;
            IntSrc3IsOn = SystemControl.InternalSrcs[MTEnum.IntSrcEnum.THREE].IsOn;
            IntSrc4IsOn = SystemControl.InternalSrcs[MTEnum.IntSrcEnum.FOUR].IsOn;
        }
        /// <summary>
        /// Refreshes this menu's source selections before the base class refreshes its own state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            UpdateIntSrcMode();
            base.updateLocalVariables();
        }

        /// <summary>
        /// For each source, an Auto channel setting selects the Auto item; otherwise IsActive picks
        /// Active or Inactive. The non-auto branch does not call SetSrcIsAuto(false), so the Auto
        /// item is deselected only through the radio group. For example, if source 2 has IsAuto
        /// false and IsActive false, IntSrc2Mode becomes false and intSource2StateInactive is
        /// selected.
        /// </summary>
        private void UpdateIntSrcMode()
        {
            if (ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.ONE].IsAuto)
            {
                IntSrc1IsAuto = true;
            }
            else
            {
                IntSrc1Mode = ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.ONE].IsActive;
            }
            if (ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.TWO].IsAuto)
            {
                IntSrc2IsAuto = true;
            }
            else
            {
                IntSrc2Mode = ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.TWO].IsActive;
            }
            if (ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.THREE].IsAuto)
            {
                IntSrc3IsAuto = true;
            }
            else
            {
                IntSrc3Mode = ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.THREE].IsActive;
            }
            if (ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.FOUR].IsAuto)
            {
                IntSrc4IsAuto = true;
            }
            else
            {
                IntSrc4Mode = ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.FOUR].IsActive;
            }
        }

        /// <summary>
        /// Subscribe or unsubscribe the internal source events.
        /// Memory leakage warning!!!
        /// </summary>
        /// <param name="subscribe">True: subscribe events, False: unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first in both directions.
            base.SubscribeEvents(subscribe);
            if (subscribe) // subscribe events
            {
                if (querySrc)
                {
                }
                else
                {
                    querySrc = true;
                }
                // Three handlers are attached: the channel's active/inactive changes, the
                // channel's auto/manual changes, and the system-wide on/off updates. All three
                // must be removed in the else branch, or the channel and system objects keep this
                // menu alive and keep calling into it.
                ActiveChannel.InternalSrcControl.IsActiveModeChangedEvent +=
                       new EventHandler<InternalSrcEventArg<bool>>(InternalSrcControl_IsActiveModeChangedEvent);
                ActiveChannel.InternalSrcControl.IsAutoManualModeChangedEvent +=
                    new EventHandler<InternalSrcEventArg<bool>>(IntSrcChanConfig_IsAutoChangedEvent);
                SystemControl.InternalSrcs.UpdateInternalSrcEvent +=
                    new EventHandler<OneParamEventArg<IBlankIntSrc>>(InternalSrcs_UpdateInternalSrcEvent);
                // Pulls the current channel state right after subscribing, so the menu is correct
                // before the first event arrives.
                updateLocalVariables();
            }
            else // unsubscribe events
            {
                // Unsubscribing with a new delegate still removes the handler, because C# delegate
                // equality compares the target object and the method.
                ActiveChannel.InternalSrcControl.IsActiveModeChangedEvent -=
                    new EventHandler<InternalSrcEventArg<bool>>(InternalSrcControl_IsActiveModeChangedEvent);
                ActiveChannel.InternalSrcControl.IsAutoManualModeChangedEvent -=
                    new EventHandler<InternalSrcEventArg<bool>>(IntSrcChanConfig_IsAutoChangedEvent);
                SystemControl.InternalSrcs.UpdateInternalSrcEvent -=
                    new EventHandler<OneParamEventArg<IBlankIntSrc>>(InternalSrcs_UpdateInternalSrcEvent);
                if (MenuCtrl.NextActiveMenuName.CompareTo(menuName) == 0) querySrc = false;
            }
            // Runs on both subscribe and unsubscribe. It hides or shows only the Auto, Active and
            // Inactive items of sources 3 and 4; their labels and separators keep their
            // visibility.
            bool visible = SystemControl.Configuration.IsExternalPortsTestSetOn;
            this.intSource3Mode.Visible = visible;
            this.intSource3StateActive.Visible = visible;
            this.intSource3StateInactive.Visible = visible;
            this.intSource4Mode.Visible = visible;
            this.intSource4StateActive.Visible = visible;
            this.intSource4StateInactive.Visible = visible;
        }
        /// <summary>
        /// The event argument is ignored and all four on states are reread.
        /// </summary>
        private void InternalSrcs_UpdateInternalSrcEvent(object sender, OneParamEventArg<IBlankIntSrc> e)
        {
            UpdateIntSrcState();
        }

        /// <summary>
        /// respond to the isActiveChangedEvent
        /// </summary>
        /// <param name="sender">InternalSrc's module</param>
        /// <param name="e">passing bool value within event e</param>
        private void InternalSrcControl_IsActiveModeChangedEvent(object sender, InternalSrcEventArg<bool> e)
        {
            // The event argument is cast to ThreeParamEventArgs<bool> to read ParamValue, so an
            // argument of any other runtime type throws InvalidCastException here. Any source
            // number other than ONE to FOUR is ignored.
            switch (e.SrcNum)
            {
                case MTEnum.IntSrcEnum.ONE:
                    // This goes through the property setter so the radio item follows the new
                    // value, for example ParamValue false selects intSource1StateInactive.
                    this.IntSrc1Mode = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                case MTEnum.IntSrcEnum.TWO:
                    this.IntSrc2Mode = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                case MTEnum.IntSrcEnum.THREE:
                    this.IntSrc3Mode = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                case MTEnum.IntSrcEnum.FOUR:
                    this.IntSrc4Mode = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Mirrors the handler above for the auto flag. ParamValue true selects the source's Auto
        /// item, and false only deselects it.
        /// </summary>
        private void IntSrcChanConfig_IsAutoChangedEvent(object sender, InternalSrcEventArg<bool> e)
        {
            switch (e.SrcNum)
            {
                case MTEnum.IntSrcEnum.ONE:
                    this.IntSrc1IsAuto = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                case MTEnum.IntSrcEnum.TWO:
                    this.IntSrc2IsAuto = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                case MTEnum.IntSrcEnum.THREE:
                    this.IntSrc3IsAuto = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                case MTEnum.IntSrcEnum.FOUR:
                    this.IntSrc4IsAuto = ((ThreeParamEventArgs<bool>)e).ParamValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each Click handler maps one menu item to a source number and a SrcStatus, and leaves all
        /// the work to HandleSourceActiveInactiveEvent.
        /// </summary>
        private void intSource1StateActive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Active, MTEnum.IntSrcEnum.ONE);
        }
        private void intSource1StateInactive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Inactive, MTEnum.IntSrcEnum.ONE);
        }
        private void intSource2StateActive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(IntSrcControlMenu.SrcStatus.Active, MTEnum.IntSrcEnum.TWO);
        }
        private void intSource2StateInactive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(IntSrcControlMenu.SrcStatus.Inactive, MTEnum.IntSrcEnum.TWO);
        }
        /// <summary>
        /// Warns only when the application is configured as DIPLEXER, a source is being turned off,
        /// and the multiple-source setup reports an internal module bit on. It runs after the
        /// channel has already been changed, so the message informs and does not block. The only
        /// shown caller passes false.
        /// </summary>
        private void checkIntModuleCtrlAndDisplayWarning(bool value)
        {
            if (MTEnum.AppConfigType.DIPLEXER == CurrentApp.AppConfigType)
            {
                if (!value && this.CurrentApp.MultipleSource.AnyIntModuleBitOn())
                {
                    MessageBox.Show("Multiple source with external module operation" +
                                        " requires both external source 1 and 2 to be active.  \n" +
                                        " Turning off one or both source/sources may result system failure.",
                        "Multiple Source Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private void intSource1Mode_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Auto, MTEnum.IntSrcEnum.ONE);
        }
        private void intSource2Mode_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Auto, MTEnum.IntSrcEnum.TWO);
        }
        private void intSource3Mode_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Auto, MTEnum.IntSrcEnum.THREE);
        }
        private void intSource3StateActive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Active, MTEnum.IntSrcEnum.THREE);
        }
        private void intSource3StateInactive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Inactive, MTEnum.IntSrcEnum.THREE);
        }
        /// <summary>
        /// Same as the other Auto handlers, wrapped in an extra try/finally, so SendCommit ends
        /// true whether or not the call throws.
        /// </summary>
        private void intSource4Mode_Click(object sender, EventArgs e)
        {
            try
            {
                HandleSourceActiveInactiveEvent(SrcStatus.Auto, MTEnum.IntSrcEnum.FOUR);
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
        private void intSource4StateActive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Active, MTEnum.IntSrcEnum.FOUR);
        }
        private void intSource4StateInactive_Click(object sender, EventArgs e)
        {
            HandleSourceActiveInactiveEvent(SrcStatus.Inactive, MTEnum.IntSrcEnum.FOUR);
        }

        /// <summary>
        /// Unassigned has no branch in HandleSourceActiveInactiveEvent, so passing it changes
        /// nothing but still sets SendCommit.
        /// </summary>
        private enum SrcStatus { Active, Inactive, Auto, Unassigned };
        /// <summary>
        /// Writes the chosen state to the active channel's control for srcEnum. The menu is not
        /// redrawn here; it changes when the channel raises its change events.
        /// </summary>
        private void HandleSourceActiveInactiveEvent(SrcStatus srcStatus, MTEnum.IntSrcEnum srcEnum)
        {
            try
            {
                // Inactive and Active both clear IsAuto first and then set IsActive, so the source
                // ends in manual mode with the requested state. Only Inactive runs the diplexer
                // warning check, after both writes.
                if (SrcStatus.Inactive == srcStatus)
                {
                    ActiveChannel.InternalSrcControl[srcEnum].IsAuto = false;
                    ActiveChannel.InternalSrcControl[srcEnum].IsActive = false;
                    checkIntModuleCtrlAndDisplayWarning(false);
                }
                else if (SrcStatus.Active == srcStatus)
                {
                    ActiveChannel.InternalSrcControl[srcEnum].IsAuto = false;
                    ActiveChannel.InternalSrcControl[srcEnum].IsActive = true;
                }
                else if (SrcStatus.Auto == srcStatus)
                {
                    // Auto sets only IsAuto and leaves the stored IsActive as it was.
                    ActiveChannel.InternalSrcControl[srcEnum].IsAuto = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the channel writes is written to the console and not
                // rethrown, so the click handler returns normally.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // SendCommit is set even after an exception or an Unassigned status, so a commit
                // is requested on every call.
                SendCommit = true;
            }
        }
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.intSrc1Label = new MenuLabel();
            this.intSrc1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.intSrc2Label = new MenuLabel();
            this.intSrc2LabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSrc1GrpSeparator = new GroupSeparator();
            this.intSrc2GrpSeparator = new GroupSeparator();
            this.rfNoteGrpBox = new System.Windows.Forms.GroupBox();
            this.rfNote = new System.Windows.Forms.TextBox();
            this.intSource1ModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource2ModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource1Mode = new SubRMenuItem();
            this.intSource1StateActive = new SubRMenuItem();
            this.intSource1StateInactive = new SubRMenuItem();
            this.intSource1StateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource2Mode = new SubRMenuItem();
            this.intSource2StateActive = new SubRMenuItem();
            this.intSource2StateInactive = new SubRMenuItem();
            this.intSource2StateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSrc3Label = new MenuLabel();
            this.inrSrc3LabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource3Mode = new SubRMenuItem();
            this.intSource3ModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource3StateActive = new SubRMenuItem();
            this.intSourceActiveSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource3StateInactive = new SubRMenuItem();
            this.intSource3GroupSeparator = new GroupSeparator();
            this.intSrc4Label = new MenuLabel();
            this.intSrc4LabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource4Mode = new SubRMenuItem();
            this.intSource4ModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource4StateActive = new SubRMenuItem();
            this.intSource4StateActiveSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSource4StateInactive = new SubRMenuItem();
            this.intSrc4GroupSeparator = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.rfNoteGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Int. Src Control";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.intSource2Mode;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intSrc1Label,
            this.intSrc1Separator,
            this.intSource1Mode,
            this.intSource1ModeSeparator,
            this.intSource1StateActive,
            this.intSource1StateSeparator,
            this.intSource1StateInactive,
            this.intSrc1GrpSeparator,
            this.intSrc2Label,
            this.intSrc2LabelSeparator,
            this.intSource2Mode,
            this.intSource2ModeSeparator,
            this.intSource2StateActive,
            this.intSource2StateSeparator,
            this.intSource2StateInactive,
            this.intSrc2GrpSeparator,
            this.intSrc3Label,
            this.inrSrc3LabelSeparator,
            this.intSource3Mode,
            this.intSource3ModeSeparator,
            this.intSource3StateActive,
            this.intSourceActiveSeparator,
            this.intSource3StateInactive,
            this.intSource3GroupSeparator,
            this.intSrc4Label,
            this.intSrc4LabelSeparator,
            this.intSource4Mode,
            this.intSource4ModeSeparator,
            this.intSource4StateActive,
            this.intSource4StateActiveSeparator,
            this.intSource4StateInactive,
            this.intSrc4GroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 918);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Controls.Add(this.rfNoteGrpBox);
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
            this.scrollablePanel1.Controls.SetChildIndex(this.rfNoteGrpBox, 0);
            // 
            // intSrc1Label
            // 
            this.intSrc1Label.AutoSize = false;
            this.intSrc1Label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intSrc1Label.ForeColor = System.Drawing.Color.Blue;
            this.intSrc1Label.Name = "intSrc1Label";
            this.intSrc1Label.ParamLabel = "----Int. Src 1----";
            this.intSrc1Label.Size = new System.Drawing.Size(180, 19);
            this.intSrc1Label.Text = "----Int. Src 1----";
            // 
            // intSrc1Separator
            // 
            this.intSrc1Separator.Name = "intSrc1Separator";
            this.intSrc1Separator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSrc2Label
            // 
            this.intSrc2Label.AutoSize = false;
            this.intSrc2Label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intSrc2Label.ForeColor = System.Drawing.Color.Blue;
            this.intSrc2Label.Name = "intSrc2Label";
            this.intSrc2Label.ParamLabel = "----Int. Src 2----";
            this.intSrc2Label.Size = new System.Drawing.Size(180, 19);
            this.intSrc2Label.Text = "----Int. Src 2----";
            // 
            // intSrc2LabelSeparator
            // 
            this.intSrc2LabelSeparator.Name = "intSrc2LabelSeparator";
            this.intSrc2LabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSrc1GrpSeparator
            // 
            this.intSrc1GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.intSrc1GrpSeparator.Name = "intSrc1GrpSeparator";
            this.intSrc1GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSrc2GrpSeparator
            // 
            this.intSrc2GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.intSrc2GrpSeparator.Name = "intSrc2GrpSeparator";
            this.intSrc2GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // rfNoteGrpBox
            // 
            this.rfNoteGrpBox.Controls.Add(this.rfNote);
            this.rfNoteGrpBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rfNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rfNoteGrpBox.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rfNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            this.rfNoteGrpBox.Location = new System.Drawing.Point(0, 918);
            this.rfNoteGrpBox.Margin = new System.Windows.Forms.Padding(2);
            this.rfNoteGrpBox.Name = "rfNoteGrpBox";
            this.rfNoteGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.rfNoteGrpBox.Size = new System.Drawing.Size(181, 112);
            this.rfNoteGrpBox.TabIndex = 4;
            this.rfNoteGrpBox.TabStop = false;
            this.rfNoteGrpBox.Text = "NOTE";
            this.rfNoteGrpBox.Visible = false;
            // 
            // rfNote
            // 
            this.rfNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rfNote.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.rfNote.Font = new System.Drawing.Font("Tahoma", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rfNote.ForeColor = System.Drawing.Color.Blue;
            this.rfNote.Location = new System.Drawing.Point(5, 21);
            this.rfNote.Multiline = true;
            this.rfNote.Name = "rfNote";
            this.rfNote.ReadOnly = true;
            this.rfNote.Size = new System.Drawing.Size(183, 81);
            this.rfNote.TabIndex = 0;
            this.rfNote.TabStop = false;
            this.rfNote.Text = "RF of Ext. Source(s)\r\nare not automatically\r\nturned on.";
            this.rfNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rfNote.Visible = false;
            // 
            // intSource1ModeSeparator
            // 
            this.intSource1ModeSeparator.Name = "intSource1ModeSeparator";
            this.intSource1ModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource2ModeSeparator
            // 
            this.intSource2ModeSeparator.Name = "intSource2ModeSeparator";
            this.intSource2ModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource1Mode
            // 
            this.intSource1Mode.ActiveItem = false;
            this.intSource1Mode.AutoSize = false;
            this.intSource1Mode.HasAssociatedTable = false;
            this.intSource1Mode.IsRadio = true;
            this.intSource1Mode.Name = "intSource1Mode";
            this.intSource1Mode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource1Mode.ParamLabel = "Auto";
            this.intSource1Mode.RadioGroupName = "Source1";
            this.intSource1Mode.RadioSelected = true;
            this.intSource1Mode.Rollover = false;
            this.intSource1Mode.ShowChecked = false;
            this.intSource1Mode.ShowHasSubMenu = false;
            this.intSource1Mode.ShowRadio = true;
            this.intSource1Mode.Size = new System.Drawing.Size(198, 58);
            this.intSource1Mode.SubMenuName = null;
            this.intSource1Mode.TableName = null;
            this.intSource1Mode.Text = "Auto";
            this.intSource1Mode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource1Mode.Click += new System.EventHandler(this.intSource1Mode_Click);
            // 
            // intSource1StateActive
            // 
            this.intSource1StateActive.ActiveItem = false;
            this.intSource1StateActive.AutoSize = false;
            this.intSource1StateActive.HasAssociatedTable = false;
            this.intSource1StateActive.IsRadio = true;
            this.intSource1StateActive.Name = "intSource1StateActive";
            this.intSource1StateActive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource1StateActive.ParamLabel = "Active";
            this.intSource1StateActive.RadioGroupName = "Source1";
            this.intSource1StateActive.RadioSelected = false;
            this.intSource1StateActive.Rollover = false;
            this.intSource1StateActive.ShowChecked = false;
            this.intSource1StateActive.ShowHasSubMenu = false;
            this.intSource1StateActive.ShowRadio = true;
            this.intSource1StateActive.Size = new System.Drawing.Size(198, 58);
            this.intSource1StateActive.SubMenuName = null;
            this.intSource1StateActive.TableName = null;
            this.intSource1StateActive.Text = "Active";
            this.intSource1StateActive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource1StateActive.Click += new System.EventHandler(this.intSource1StateActive_Click);
            // 
            // intSource1StateInactive
            // 
            this.intSource1StateInactive.ActiveItem = false;
            this.intSource1StateInactive.AutoSize = false;
            this.intSource1StateInactive.HasAssociatedTable = false;
            this.intSource1StateInactive.IsRadio = true;
            this.intSource1StateInactive.Name = "intSource1StateInactive";
            this.intSource1StateInactive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource1StateInactive.ParamLabel = "Inactive";
            this.intSource1StateInactive.RadioGroupName = "Source1";
            this.intSource1StateInactive.RadioSelected = false;
            this.intSource1StateInactive.Rollover = false;
            this.intSource1StateInactive.ShowChecked = false;
            this.intSource1StateInactive.ShowHasSubMenu = false;
            this.intSource1StateInactive.ShowRadio = true;
            this.intSource1StateInactive.Size = new System.Drawing.Size(198, 58);
            this.intSource1StateInactive.SubMenuName = null;
            this.intSource1StateInactive.TableName = null;
            this.intSource1StateInactive.Text = "Inactive";
            this.intSource1StateInactive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource1StateInactive.Click += new System.EventHandler(this.intSource1StateInactive_Click);
            // 
            // intSource1StateSeparator
            // 
            this.intSource1StateSeparator.Name = "intSource1StateSeparator";
            this.intSource1StateSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource2Mode
            // 
            this.intSource2Mode.ActiveItem = true;
            this.intSource2Mode.AutoSize = false;
            this.intSource2Mode.HasAssociatedTable = false;
            this.intSource2Mode.IsRadio = true;
            this.intSource2Mode.Name = "intSource2Mode";
            this.intSource2Mode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource2Mode.ParamLabel = "Auto";
            this.intSource2Mode.RadioGroupName = "Source2";
            this.intSource2Mode.RadioSelected = true;
            this.intSource2Mode.Rollover = true;
            this.intSource2Mode.ShowChecked = false;
            this.intSource2Mode.ShowHasSubMenu = false;
            this.intSource2Mode.ShowRadio = true;
            this.intSource2Mode.Size = new System.Drawing.Size(198, 58);
            this.intSource2Mode.SubMenuName = null;
            this.intSource2Mode.TableName = null;
            this.intSource2Mode.Text = "Auto";
            this.intSource2Mode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource2Mode.Click += new System.EventHandler(this.intSource2Mode_Click);
            // 
            // intSource2StateActive
            // 
            this.intSource2StateActive.ActiveItem = false;
            this.intSource2StateActive.AutoSize = false;
            this.intSource2StateActive.HasAssociatedTable = false;
            this.intSource2StateActive.IsRadio = true;
            this.intSource2StateActive.Name = "intSource2StateActive";
            this.intSource2StateActive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource2StateActive.ParamLabel = "Active";
            this.intSource2StateActive.RadioGroupName = "Source2";
            this.intSource2StateActive.RadioSelected = false;
            this.intSource2StateActive.Rollover = false;
            this.intSource2StateActive.ShowChecked = false;
            this.intSource2StateActive.ShowHasSubMenu = false;
            this.intSource2StateActive.ShowRadio = true;
            this.intSource2StateActive.Size = new System.Drawing.Size(198, 58);
            this.intSource2StateActive.SubMenuName = null;
            this.intSource2StateActive.TableName = null;
            this.intSource2StateActive.Text = "Active";
            this.intSource2StateActive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource2StateActive.Click += new System.EventHandler(this.intSource2StateActive_Click);
            // 
            // intSource2StateInactive
            // 
            this.intSource2StateInactive.ActiveItem = false;
            this.intSource2StateInactive.AutoSize = false;
            this.intSource2StateInactive.HasAssociatedTable = false;
            this.intSource2StateInactive.IsRadio = true;
            this.intSource2StateInactive.Name = "intSource2StateInactive";
            this.intSource2StateInactive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource2StateInactive.ParamLabel = "Inactive";
            this.intSource2StateInactive.RadioGroupName = "Source2";
            this.intSource2StateInactive.RadioSelected = false;
            this.intSource2StateInactive.Rollover = false;
            this.intSource2StateInactive.ShowChecked = false;
            this.intSource2StateInactive.ShowHasSubMenu = false;
            this.intSource2StateInactive.ShowRadio = true;
            this.intSource2StateInactive.Size = new System.Drawing.Size(198, 58);
            this.intSource2StateInactive.SubMenuName = null;
            this.intSource2StateInactive.TableName = null;
            this.intSource2StateInactive.Text = "Inactive";
            this.intSource2StateInactive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource2StateInactive.Click += new System.EventHandler(this.intSource2StateInactive_Click);
            // 
            // intSource2StateSeparator
            // 
            this.intSource2StateSeparator.Name = "intSource2StateSeparator";
            this.intSource2StateSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSrc3Label
            // 
            this.intSrc3Label.AutoSize = false;
            this.intSrc3Label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intSrc3Label.ForeColor = System.Drawing.Color.Blue;
            this.intSrc3Label.Name = "intSrc3Label";
            this.intSrc3Label.ParamLabel = "----Int. Src 3----";
            this.intSrc3Label.Size = new System.Drawing.Size(196, 19);
            this.intSrc3Label.Text = "----Int. Src 3----";
            // 
            // inrSrc3LabelSeparator
            // 
            this.inrSrc3LabelSeparator.Name = "inrSrc3LabelSeparator";
            this.inrSrc3LabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource3Mode
            // 
            this.intSource3Mode.ActiveItem = false;
            this.intSource3Mode.AutoSize = false;
            this.intSource3Mode.HasAssociatedTable = false;
            this.intSource3Mode.IsRadio = true;
            this.intSource3Mode.Name = "intSource3Mode";
            this.intSource3Mode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource3Mode.ParamLabel = "Auto";
            this.intSource3Mode.RadioGroupName = "Source3";
            this.intSource3Mode.RadioSelected = true;
            this.intSource3Mode.Rollover = false;
            this.intSource3Mode.ShowChecked = false;
            this.intSource3Mode.ShowHasSubMenu = false;
            this.intSource3Mode.ShowRadio = true;
            this.intSource3Mode.Size = new System.Drawing.Size(198, 58);
            this.intSource3Mode.SubMenuName = null;
            this.intSource3Mode.TableName = null;
            this.intSource3Mode.Text = "Auto";
            this.intSource3Mode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource3Mode.Click += new System.EventHandler(this.intSource3Mode_Click);
            // 
            // intSource3ModeSeparator
            // 
            this.intSource3ModeSeparator.Name = "intSource3ModeSeparator";
            this.intSource3ModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource3StateActive
            // 
            this.intSource3StateActive.ActiveItem = false;
            this.intSource3StateActive.AutoSize = false;
            this.intSource3StateActive.HasAssociatedTable = false;
            this.intSource3StateActive.IsRadio = true;
            this.intSource3StateActive.Name = "intSource3StateActive";
            this.intSource3StateActive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource3StateActive.ParamLabel = "Active";
            this.intSource3StateActive.RadioGroupName = "Source3";
            this.intSource3StateActive.RadioSelected = false;
            this.intSource3StateActive.Rollover = false;
            this.intSource3StateActive.ShowChecked = false;
            this.intSource3StateActive.ShowHasSubMenu = false;
            this.intSource3StateActive.ShowRadio = true;
            this.intSource3StateActive.Size = new System.Drawing.Size(198, 58);
            this.intSource3StateActive.SubMenuName = null;
            this.intSource3StateActive.TableName = null;
            this.intSource3StateActive.Text = "Active";
            this.intSource3StateActive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource3StateActive.Click += new System.EventHandler(this.intSource3StateActive_Click);
            // 
            // intSourceActiveSeparator
            // 
            this.intSourceActiveSeparator.Name = "intSourceActiveSeparator";
            this.intSourceActiveSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource3StateInactive
            // 
            this.intSource3StateInactive.ActiveItem = false;
            this.intSource3StateInactive.AutoSize = false;
            this.intSource3StateInactive.HasAssociatedTable = false;
            this.intSource3StateInactive.IsRadio = true;
            this.intSource3StateInactive.Name = "intSource3StateInactive";
            this.intSource3StateInactive.NeedRedraw = true;
            this.intSource3StateInactive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource3StateInactive.ParamLabel = "Inactive";
            this.intSource3StateInactive.RadioGroupName = "Source3";
            this.intSource3StateInactive.RadioSelected = false;
            this.intSource3StateInactive.Rollover = false;
            this.intSource3StateInactive.ShowChecked = false;
            this.intSource3StateInactive.ShowHasSubMenu = false;
            this.intSource3StateInactive.ShowRadio = true;
            this.intSource3StateInactive.Size = new System.Drawing.Size(198, 58);
            this.intSource3StateInactive.SubMenuName = null;
            this.intSource3StateInactive.TableName = null;
            this.intSource3StateInactive.Text = "Inactive";
            this.intSource3StateInactive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource3StateInactive.Click += new System.EventHandler(this.intSource3StateInactive_Click);
            // 
            // intSource3GroupSeparator
            // 
            this.intSource3GroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.intSource3GroupSeparator.Name = "intSource3GroupSeparator";
            this.intSource3GroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSrc4Label
            // 
            this.intSrc4Label.AutoSize = false;
            this.intSrc4Label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intSrc4Label.ForeColor = System.Drawing.Color.Blue;
            this.intSrc4Label.Name = "intSrc4Label";
            this.intSrc4Label.ParamLabel = "----Int. Src 4----";
            this.intSrc4Label.Size = new System.Drawing.Size(196, 19);
            // 
            // intSrc4LabelSeparator
            // 
            this.intSrc4LabelSeparator.Name = "intSrc4LabelSeparator";
            this.intSrc4LabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource4Mode
            // 
            this.intSource4Mode.ActiveItem = false;
            this.intSource4Mode.AutoSize = false;
            this.intSource4Mode.HasAssociatedTable = false;
            this.intSource4Mode.IsRadio = true;
            this.intSource4Mode.Name = "intSource4Mode";
            this.intSource4Mode.NeedRedraw = true;
            this.intSource4Mode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource4Mode.ParamLabel = "Auto";
            this.intSource4Mode.RadioGroupName = "Source4";
            this.intSource4Mode.RadioSelected = true;
            this.intSource4Mode.Rollover = false;
            this.intSource4Mode.ShowChecked = false;
            this.intSource4Mode.ShowHasSubMenu = false;
            this.intSource4Mode.ShowRadio = true;
            this.intSource4Mode.Size = new System.Drawing.Size(198, 58);
            this.intSource4Mode.SubMenuName = null;
            this.intSource4Mode.TableName = null;
            this.intSource4Mode.Text = "Auto";
            this.intSource4Mode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource4Mode.Click += new System.EventHandler(this.intSource4Mode_Click);
            // 
            // intSource4ModeSeparator
            // 
            this.intSource4ModeSeparator.Name = "intSource4ModeSeparator";
            this.intSource4ModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource4StateActive
            // 
            this.intSource4StateActive.ActiveItem = false;
            this.intSource4StateActive.AutoSize = false;
            this.intSource4StateActive.HasAssociatedTable = false;
            this.intSource4StateActive.IsRadio = true;
            this.intSource4StateActive.Name = "intSource4StateActive";
            this.intSource4StateActive.NeedRedraw = true;
            this.intSource4StateActive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource4StateActive.ParamLabel = "Active";
            this.intSource4StateActive.RadioGroupName = "Source4";
            this.intSource4StateActive.RadioSelected = false;
            this.intSource4StateActive.Rollover = false;
            this.intSource4StateActive.ShowChecked = false;
            this.intSource4StateActive.ShowHasSubMenu = false;
            this.intSource4StateActive.ShowRadio = true;
            this.intSource4StateActive.Size = new System.Drawing.Size(198, 58);
            this.intSource4StateActive.SubMenuName = null;
            this.intSource4StateActive.TableName = null;
            this.intSource4StateActive.Text = "Active";
            this.intSource4StateActive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource4StateActive.Click += new System.EventHandler(this.intSource4StateActive_Click);
            // 
            // intSource4StateActiveSeparator
            // 
            this.intSource4StateActiveSeparator.Name = "intSource4StateActiveSeparator";
            this.intSource4StateActiveSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // intSource4StateInactive
            // 
            this.intSource4StateInactive.ActiveItem = false;
            this.intSource4StateInactive.AutoSize = false;
            this.intSource4StateInactive.HasAssociatedTable = false;
            this.intSource4StateInactive.IsRadio = true;
            this.intSource4StateInactive.Name = "intSource4StateInactive";
            this.intSource4StateInactive.NeedRedraw = true;
            this.intSource4StateInactive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSource4StateInactive.ParamLabel = "Inactive";
            this.intSource4StateInactive.RadioGroupName = "Source4";
            this.intSource4StateInactive.RadioSelected = false;
            this.intSource4StateInactive.Rollover = false;
            this.intSource4StateInactive.ShowChecked = false;
            this.intSource4StateInactive.ShowHasSubMenu = false;
            this.intSource4StateInactive.ShowRadio = true;
            this.intSource4StateInactive.Size = new System.Drawing.Size(198, 58);
            this.intSource4StateInactive.SubMenuName = null;
            this.intSource4StateInactive.TableName = null;
            this.intSource4StateInactive.Text = "Inactive";
            this.intSource4StateInactive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intSource4StateInactive.Click += new System.EventHandler(this.intSource4StateInactive_Click);
            // 
            // intSrc4GroupSeparator
            // 
            this.intSrc4GroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.intSrc4GroupSeparator.Name = "intSrc4GroupSeparator";
            this.intSrc4GroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // IntSrcControlMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "IntSrcControlMenu";
            this.Name = "IntSrcControlMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Int. Src Control";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.rfNoteGrpBox.ResumeLayout(false);
            this.rfNoteGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion    
    }
}
