/*
 * Drives the Application menu: the application choice (Transmission/Reflection, Harmonic, IMD) and
 * a second radio group for receiver configuration type (Standard, Multiple Source, Mixer,
 * BB/mmWave, Modular BB), kept in step with the middle tier. When events are subscribed,
 * updateLocalVariables reads the active channel's application and the current application's config
 * type. It shows or hides items by installed option and model, applies troubleshooting enable
 * states and relabels the BB/mmWave items. A click goes through HandleSubClick, which writes at
 * most one setting back. The cached values and radio marks are then refreshed by the two
 * change-event handlers, not by the click itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Main Menu for Application
    /// </summary>
    public class ApplicationMenu : BaseMenuControl
    {
        /// <summary>
        /// Last known config type, read from CurrentApp or a change event. HandleSubClick compares
        /// against it to decide whether a config write is needed.
        /// </summary>
        private MTEnum.AppConfigType devType;
        /// <summary>
        /// Last known application of the active channel. HandleSubClick compares against it to
        /// decide whether an application write is needed.
        /// </summary>
        private MTEnum.ApplicationEnum appType;

        /// <summary>
        /// Backing field for InTroubleshootingMode; updateLocalVariables sets it from
        /// InTroubleShooting on every refresh.
        /// </summary>
        bool inTroubleshootingMode = false;

        private SubRMenuItem transmissionReflectionSelection;
        private ToolStripSeparator transmissionReflectionSelectionSeparator;
        private SubRMenuItem harmonicSelection;
        private ToolStripSeparator harmonicSelectionSeparator;
        private SubRMenuItem imdSelection;
        private GroupSeparator applicationSelectionGroupSeparator;
        private SubRMenuItem appTypeStdardSelection;
        private ToolStripSeparator appTypeStdardSelectionSeparator;
        private SubRMenuItem appTypeMSSelection;
        private ToolStripSeparator appTypeMSSelectionSeparator;
        private SubRMenuItem appTypeMixerSelection;
        private GroupSeparator applicationTypeGroupSeparator;
        private SubRMenuItem multipleSrcSetupSub;
        private ToolStripSeparator multipleSrcSubSeparator;
        private SubRMenuItem mixerSetupSub;
        private ToolStripSeparator mixerSetupSubSeparator;
        private System.ComponentModel.IContainer components = null;
        private ToolStripSeparator rcvrConfigLOSeparator;
        private ToolStripSeparator imdSelectionSeparator;
        private ToolStripSeparator appTypeMixerSelectionSeparator;
        private ToolStripLabel rcvrConfigLabel;
        private SubRMenuItem appTypeBBorMMWaveSel;
        private ToolStripSeparator appTypeBBorMMWaveSelSeparator;
        private SubRMenuItem BBorMMWaveSetupSub;
        private ToolStripSeparator BBorMMWaveSetupSubSeparator;
        private SubRMenuItem nbyNFunc;
        private ToolStripSeparator nbyNFuncSeparator;
        private SubRMenuItem appTypeModularBB;
        private ToolStripSeparator appTypeModularBBSeparator;

        /// <summary>
        /// Gets/sets variable to handle troubleshooting mode
        /// </summary>
        private bool InTroubleshootingMode
        {
            get
            {
                return inTroubleshootingMode;
            }
            set
            {
                // The mixer setup and mixer selection items are disabled in both branches, so only
                // the multiple-source and BB/mmWave items follow this flag. Setting false enables
                // the BB/mmWave items, overriding the constructor's disabled state.
                inTroubleshootingMode = value;
                if (inTroubleshootingMode)
                {
                    multipleSrcSetupSub.Enabled = false;
                    mixerSetupSub.Enabled = false;
                    BBorMMWaveSetupSub.Enabled = false;
                    appTypeMSSelection.Enabled = false;
                    appTypeMixerSelection.Enabled = false;
                    appTypeBBorMMWaveSel.Enabled = false;
                }
                else
                {
                    multipleSrcSetupSub.Enabled = true;
                    mixerSetupSub.Enabled = false;
                    BBorMMWaveSetupSub.Enabled = true;
                    appTypeMSSelection.Enabled = true;
                    appTypeMixerSelection.Enabled = false;
                    appTypeBBorMMWaveSel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// User interface Constructor
        /// </summary>
        public ApplicationMenu()
        {
            // The labels below replace the single-line ParamLabel values set by the designer with
            // two-line ones.
            InitializeComponent();

            // Configure Visual elements
            transmissionReflectionSelection.ParamLabel = "Transmission/" + Environment.NewLine + "Reflection";
            multipleSrcSetupSub.ParamLabel = "Multiple Source" + Environment.NewLine + "Setup";
            BBorMMWaveSetupSub.ParamLabel = "BB/ mmWave" + Environment.NewLine + "Setup";
            
            //Turning on MS stuff at startup
            multipleSrcSetupSub.Visible = true;
            // The multiple-source items start visible; SetVisibleAppConfigItems hides them later
            // on ZNB2 and ZNB3 and never shows them again.
            multipleSrcSubSeparator.Visible = true;
            appTypeMSSelection.Visible = true;
            appTypeMSSelectionSeparator.Visible = true;

            // Turn off banding
            BBorMMWaveSetupSub.Enabled = false;
            // These BB/mmWave items stay disabled only until the troubleshooting flag is first set
            // false in updateLocalVariables.
            appTypeBBorMMWaveSel.Enabled = false;

            appTypeMixerSelection.Enabled = false;

            // The mixer setup entry is blanked, loses its submenu arrow and is disabled; no code
            // here enables it again.
            mixerSetupSub.ParamLabel = " ";
            mixerSetupSub.ShowHasSubMenu = false;
            mixerSetupSub.Enabled = false;

            appTypeMixerSelection.ParamLabel = " ";
        }

        /// <summary>
        /// Sets the visaully displayed for the Application Type to the param passed into the mentod 
        /// </summary>
        /// <param name="type">Application to display which type of Application it is</param>
        private void SetAppType(MTEnum.ApplicationEnum type)
        {
            // Only these three values set a radio mark; any other application value leaves the
            // marks unchanged.
            switch (type)
            {
                case MTEnum.ApplicationEnum.TransRefl:
                    transmissionReflectionSelection.RadioSelected = true;
                    break;

                case MTEnum.ApplicationEnum.Harmonics:
                    harmonicSelection.RadioSelected = true;
                    break;

                case MTEnum.ApplicationEnum.IMD:
                    imdSelection.RadioSelected = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the visaully displayed Application Dev Type to the param passed into the mentod 
        /// </summary>
        /// <param name="type">What type of S-parameter menu to display</param>
        private void SetAppDevType(MTEnum.AppConfigType type)
        {
            // Each case sets both the radio mark and ActiveItem. A config type not listed here
            // leaves the display as it was.
            switch (type)
            {
                case MTEnum.AppConfigType.Standard:
                    appTypeStdardSelection.RadioSelected = true;
                    appTypeStdardSelection.ActiveItem = true;
                    break;

                case MTEnum.AppConfigType.MultipleSource:
                    appTypeMSSelection.RadioSelected = true;
                    appTypeMSSelection.ActiveItem = true;
                    break;

                case MTEnum.AppConfigType.Mixer:
                    appTypeMixerSelection.RadioSelected = true;
                    appTypeMixerSelection.ActiveItem = true;
                    break;

                case MTEnum.AppConfigType.BB:
                    appTypeBBorMMWaveSel.RadioSelected = true;
                    appTypeBBorMMWaveSel.ActiveItem = true;
                    break;

                case MTEnum.AppConfigType.ModularBB:
                    appTypeModularBB.RadioSelected = true;
                    appTypeModularBB.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Callback handler for when a submenu Click
        /// Handles the firing of the correct method in response to the def uses interactin.
        /// </summary>
        /// <param name="item">The item that has been Clicked</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Both values start from the cached ones, so a click on an item not named below (a
                // setup submenu, or nbyNFunc) leaves them equal and nothing is written.
                MTEnum.AppConfigType newType = devType;
                MTEnum.ApplicationEnum newApp = appType;

                // Items are matched by their Name string, so renaming a designer item without
                // changing its case here stops it from working.
                switch (item.Name)
                {
                    case "transmissionReflectionSelection":
                        // ActiveItem is set before the middle-tier write, so it stays set even
                        // when the write below throws.
                        transmissionReflectionSelection.ActiveItem = true;
                        newApp = MTEnum.ApplicationEnum.TransRefl;
                        break;

                    case "harmonicSelection":
                        harmonicSelection.ActiveItem = true;
                        newApp = MTEnum.ApplicationEnum.Harmonics;
                        break;

                    case "imdSelection":
                        imdSelection.ActiveItem = true;
                        newApp = MTEnum.ApplicationEnum.IMD;
                        break;

                    case "appTypeStdardSelection":
                        appTypeStdardSelection.ActiveItem = true;
                        newType = MTEnum.AppConfigType.Standard;
                        break;

                    case "appTypeMSSelection":
                        appTypeMSSelection.ActiveItem = true;
                        newType = MTEnum.AppConfigType.MultipleSource;
                        break;

                    case "appTypeMixerSelection":
                        appTypeMixerSelection.ActiveItem = true;
                        newType = MTEnum.AppConfigType.Mixer;
                        break;

                    case "appTypeBBorMMWaveSel":
                        appTypeBBorMMWaveSel.ActiveItem = true;
                        newType = MTEnum.AppConfigType.BB;
                        break;

                    case "appTypeModularBB":
                        appTypeModularBB.ActiveItem = true;
                        newType = MTEnum.AppConfigType.ModularBB;
                        break;  
                }

                // At most one setting is written, and the application takes precedence. Example:
                // devType is Standard and appTypeMSSelection is clicked, so newType becomes
                // MultipleSource while newApp still equals appType, and CurrentApp.AppConfigType
                // is set to MultipleSource. The cached fields are not changed here; the
                // change-event handlers update them.
                if (newApp != appType)
                    ActiveChannel.ApplicationType = newApp;
                else if (newType != devType)
                    CurrentApp.AppConfigType = newType;
            }
            catch (VNAArgumentException vaEx)
            {
                // Only these three error codes produce a message box; any other
                // VNAArgumentException is caught and ignored.
                if (vaEx.ErrorCode == ExceptionEnum.RecConfigNotAllowed )
                {
                    MessageBox.Show(this, vaEx.Message,
                        "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (vaEx.ErrorCode == ExceptionEnum.InvalidGenAtionmdbFreq)
                {
                    MessageBox.Show(this, vaEx.Message, 
                        "Gen. Range Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (vaEx.ErrorCode == ExceptionEnum.VnaIsTroubleshooting)
                {
                    MessageBox.Show(this, vaEx.Message,
                        "Not Allowed In Troubleshooting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any other exception is logged and echoed to the console, and the menu stays open
                // with its radio marks unchanged.
                WriteErrorToEventLog("Exception caught in ApplicationMenu.cs", ex);
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs after success and after every caught failure alike.
                SendCommit = true;
            }
        }

        /// <summary>
        /// sets the visibility of the receiver config related stuff
        /// </summary>
        /// <param name="val">should be set visible or hidden</param>
        private void SetVisibleAppConfigItems(bool val)
        {
            // The ReceiverOffset_007 option controls the mixer, BB/mmWave and Modular BB items
            // together. The Modular BB pair is then set again by SetVisibleModularBB.
            mixerSetupSub.Visible = val;
            mixerSetupSubSeparator.Visible = val;
            BBorMMWaveSetupSub.Visible = val;
            BBorMMWaveSetupSubSeparator.Visible = val;
            appTypeBBorMMWaveSel.Visible = val;
            appTypeBBorMMWaveSelSeparator.Visible = val;
            appTypeMixerSelection.Visible = val;
            appTypeMixerSelectionSeparator.Visible = val;
            appTypeModularBB.Visible = val;
            appTypeModularBBSeparator.Visible = val;

            // On ZNB2 and ZNB3 the multiple-source items are hidden whatever val is.
            if (SystemControl.ValleNor == MTEnum.ValleNor.ZNB2 ||
                SystemControl.ValleNor == MTEnum.ValleNor.ZNB3)
            {
                multipleSrcSetupSub.Visible = false;
                multipleSrcSubSeparator.Visible = false;
                appTypeMSSelection.Visible = false;
                appTypeMSSelectionSeparator.Visible = false;
            }

            //Turning off items which are not used
            nbyNFunc.Visible = false;
            // The NxN item is hidden on every refresh, although the designer creates it visible
            // and wires its Click handler.
            nbyNFuncSeparator.Visible = false;
        }

        /// <summary>
        /// Shows or hides the Modular BB radio item and its separator. Because updateLocalVariables
        /// calls this after SetVisibleAppConfigItems, the ModularBB_080 option decides the final
        /// visibility of this pair.
        /// </summary>
        private void SetVisibleModularBB(bool val)
        {
            appTypeModularBB.Visible = val;
            appTypeModularBBSeparator.Visible = val;
        }

        /// <summary>
        /// Updates the local variables passed can be called whenever needed (mainly when the menu is made visible)
        /// Updates the currecnt values based on whats stored in the middle tier.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Order matters: visibility is set first, then radio marks from fresh values. The
            // troubleshooting flag then resets enable states, and the BB/mmWave labels are chosen
            // last, before the base refresh.
            appType = ActiveChannel.ApplicationType;
            if (SystemControl.Configuration.OptionsAvailable.ReceiverOffset_007)
                SetVisibleAppConfigItems(true);
            else
                SetVisibleAppConfigItems(false);

            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080)
                SetVisibleModularBB(true);
            else
                SetVisibleModularBB(false);

            SetAppType(appType);
            devType = CurrentApp.AppConfigType;
            SetAppDevType(devType);
            // Assigning the property, not the field, runs its setter, so enable states are
            // recomputed on every refresh.
            InTroubleshootingMode = InTroubleShooting;

            // Relabels the BB/mmWave items by model type; the constructor's labels are overwritten
            // here.
            disableBBmodeIfNeeded();
            

            base.updateLocalVariables();
        }

        /// <summary>
        /// Will Subscribe or Unscribe to the events required
        /// </summary>
        /// <param name="subscribe">If true then subscribe. If false unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Subscribing ends with a full refresh because changes made while unsubscribed raised
            // no events here.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveChannel.ApplicationChangeEvent +=
                    new EventHandler(ActiveChannel_ApplicationChangeEvent);
                CurrentApp.AppDevTypeChangeEvent += new EventHandler(CurrentApp_AppDevTypeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                // Removal with a new delegate works because delegates compare equal when target
                // and method match.
                ActiveChannel.ApplicationChangeEvent -=
                    new EventHandler(ActiveChannel_ApplicationChangeEvent);
                CurrentApp.AppDevTypeChangeEvent -= new EventHandler(CurrentApp_AppDevTypeChangeEvent);
            }
        }

        /// <summary>
        /// Will be called when the application config type changes.
        /// </summary>
        /// <param name="sender">object publishing event</param>
        /// <param name="e">Event args for event.</param>
        void CurrentApp_AppDevTypeChangeEvent(object sender, EventArgs e)
        {
            // The args must be ThreeParamEventArgs of AppConfigType; any other args type makes
            // this cast throw InvalidCastException.
            MTEnum.AppConfigType type = ((ThreeParamEventArgs<MTEnum.AppConfigType>)e).ParamValue;
            // Updating the cache keeps later HandleSubClick comparisons in step with changes made
            // elsewhere.
            devType = type;
            // Set visual cues 
            SetAppDevType(devType);
        }

        /// <summary>
        /// Will be called when the active channel's application changes.
        /// </summary>
        /// <param name="sender">object publishing event</param>
        /// <param name="e">Event args for event.</param>
        void ActiveChannel_ApplicationChangeEvent(object sender, EventArgs e)
        {
            // The args must be ThreeParamEventArgs of ApplicationEnum; any other args type makes
            // this cast throw InvalidCastException.
            MTEnum.ApplicationEnum type = ((ThreeParamEventArgs<MTEnum.ApplicationEnum>)e).ParamValue;
            appType = type;
            // Set visual cues 
            SetAppType(appType);
        }

        /// <summary>
        /// Event handler when NXN is selected
        /// </summary>
        /// <param name="sender">object publishing event</param>
        /// <param name="e">Event args for event.</param>
        private void nbyNFunc_Click(object sender, EventArgs e)
        {
            // Opens the dialog registered under this name; the item that raises this is hidden by
            // SetVisibleAppConfigItems.
            TableDialogController.ChangeDialog("NbyNDlg");
        }

        /// <summary>
        /// Only relabels the BB/mmWave items and changes neither enabled nor visible state. Any
        /// model other than Broadband gets mmWave-only labels, and Broadband gets the combined
        /// BB/mmWave labels.
        /// </summary>
        private void disableBBmodeIfNeeded()
        {
            if (SystemControl.Configuration.ModelType != MTEnum.Model.Broadband)
            {
                BBorMMWaveSetupSub.ParamLabel = "mmWave Setup";
                appTypeBBorMMWaveSel.ParamLabel = "mmWave";
            }
            else
            {
                BBorMMWaveSetupSub.ParamLabel = "BB/ mmWave" + Environment.NewLine + "Setup";
                appTypeBBorMMWaveSel.ParamLabel = "BB/mmWave";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call; the base
            // class handles the rest.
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
            this.transmissionReflectionSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.transmissionReflectionSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.harmonicSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.harmonicSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.imdSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.applicationSelectionGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.appTypeStdardSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.appTypeStdardSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.appTypeMSSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.appTypeMSSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.appTypeMixerSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.applicationTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.multipleSrcSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.multipleSrcSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mixerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.mixerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrConfigLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.imdSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.appTypeMixerSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrConfigLabel = new System.Windows.Forms.ToolStripLabel();
            this.appTypeBBorMMWaveSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.appTypeBBorMMWaveSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.BBorMMWaveSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.BBorMMWaveSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nbyNFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.nbyNFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.appTypeModularBB = new SolriFen.MenuComponents.SubRMenuItem();
            this.appTypeModularBBSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Application";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transmissionReflectionSelection,
            this.transmissionReflectionSelectionSeparator,
            this.harmonicSelection,
            this.harmonicSelectionSeparator,
            this.imdSelection,
            this.imdSelectionSeparator,
            this.applicationSelectionGroupSeparator,
            this.rcvrConfigLabel,
            this.rcvrConfigLOSeparator,
            this.appTypeStdardSelection,
            this.appTypeStdardSelectionSeparator,
            this.appTypeMSSelection,
            this.appTypeMSSelectionSeparator,
            this.appTypeMixerSelection,
            this.appTypeMixerSelectionSeparator,
            this.appTypeBBorMMWaveSel,
            this.appTypeBBorMMWaveSelSeparator,
            this.appTypeModularBB,
            this.appTypeModularBBSeparator,
            this.applicationTypeGroupSeparator,
            this.multipleSrcSetupSub,
            this.multipleSrcSubSeparator,
            this.mixerSetupSub,
            this.mixerSetupSubSeparator,
            this.BBorMMWaveSetupSub,
            this.BBorMMWaveSetupSubSeparator,
            this.nbyNFunc,
            this.nbyNFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 846);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // transmissionReflectionSelection
            // 
            this.transmissionReflectionSelection.ActiveItem = false;
            this.transmissionReflectionSelection.AutoSize = false;
            this.transmissionReflectionSelection.HasAssociatedTable = false;
            this.transmissionReflectionSelection.IsRadio = true;
            this.transmissionReflectionSelection.Name = "transmissionReflectionSelection";
            this.transmissionReflectionSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.transmissionReflectionSelection.ParamLabel = "Transmission/Reflection";
            this.transmissionReflectionSelection.RadioGroupName = "ApplicationSelection";
            this.transmissionReflectionSelection.RadioSelected = true;
            this.transmissionReflectionSelection.Rollover = false;
            this.transmissionReflectionSelection.ShowChecked = false;
            this.transmissionReflectionSelection.ShowHasSubMenu = false;
            this.transmissionReflectionSelection.ShowRadio = true;
            this.transmissionReflectionSelection.Size = new System.Drawing.Size(198, 58);
            this.transmissionReflectionSelection.SubMenuName = null;
            this.transmissionReflectionSelection.TableName = null;
            this.transmissionReflectionSelection.Text = "Transmission/Reflection";
            this.transmissionReflectionSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.transmissionReflectionSelection.ToolTipText = "Select T/R application";
            this.transmissionReflectionSelection.Visible = false;
            // 
            // transmissionReflectionSelectionSeparator
            // 
            this.transmissionReflectionSelectionSeparator.Name = "transmissionReflectionSelectionSeparator";
            this.transmissionReflectionSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            this.transmissionReflectionSelectionSeparator.Visible = false;
            // 
            // harmonicSelection
            // 
            this.harmonicSelection.ActiveItem = false;
            this.harmonicSelection.AutoSize = false;
            this.harmonicSelection.Enabled = false;
            this.harmonicSelection.HasAssociatedTable = false;
            this.harmonicSelection.IsRadio = true;
            this.harmonicSelection.Name = "harmonicSelection";
            this.harmonicSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.harmonicSelection.ParamLabel = "Harmonic";
            this.harmonicSelection.RadioGroupName = "ApplicationSelection";
            this.harmonicSelection.RadioSelected = false;
            this.harmonicSelection.Rollover = false;
            this.harmonicSelection.ShowChecked = false;
            this.harmonicSelection.ShowHasSubMenu = false;
            this.harmonicSelection.ShowRadio = true;
            this.harmonicSelection.Size = new System.Drawing.Size(198, 58);
            this.harmonicSelection.SubMenuName = null;
            this.harmonicSelection.TableName = null;
            this.harmonicSelection.Text = "Harmonic";
            this.harmonicSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.harmonicSelection.ToolTipText = "Select Harmonic App.";
            this.harmonicSelection.Visible = false;
            // 
            // harmonicSelectionSeparator
            // 
            this.harmonicSelectionSeparator.Name = "harmonicSelectionSeparator";
            this.harmonicSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            this.harmonicSelectionSeparator.Visible = false;
            // 
            // imdSelection
            // 
            this.imdSelection.ActiveItem = false;
            this.imdSelection.AutoSize = false;
            this.imdSelection.Enabled = false;
            this.imdSelection.HasAssociatedTable = false;
            this.imdSelection.IsRadio = true;
            this.imdSelection.Name = "imdSelection";
            this.imdSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.imdSelection.ParamLabel = "IMD";
            this.imdSelection.RadioGroupName = "ApplicationSelection";
            this.imdSelection.RadioSelected = false;
            this.imdSelection.Rollover = false;
            this.imdSelection.ShowChecked = false;
            this.imdSelection.ShowHasSubMenu = false;
            this.imdSelection.ShowRadio = true;
            this.imdSelection.Size = new System.Drawing.Size(198, 58);
            this.imdSelection.SubMenuName = null;
            this.imdSelection.TableName = null;
            this.imdSelection.Text = "IMD";
            this.imdSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.imdSelection.ToolTipText = "Select IMD application.";
            this.imdSelection.Visible = false;
            // 
            // applicationSelectionGroupSeparator
            // 
            this.applicationSelectionGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.applicationSelectionGroupSeparator.Name = "applicationSelectionGroupSeparator";
            this.applicationSelectionGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // appTypeStdardSelection
            // 
            this.appTypeStdardSelection.ActiveItem = false;
            this.appTypeStdardSelection.AutoSize = false;
            this.appTypeStdardSelection.HasAssociatedTable = false;
            this.appTypeStdardSelection.IsRadio = true;
            this.appTypeStdardSelection.Name = "appTypeStdardSelection";
            this.appTypeStdardSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.appTypeStdardSelection.ParamLabel = "Standard" + Environment.NewLine + "S-parameters";
            this.appTypeStdardSelection.RadioGroupName = "ApplicationTypeSelection";
            this.appTypeStdardSelection.RadioSelected = true;
            this.appTypeStdardSelection.Rollover = false;
            this.appTypeStdardSelection.ShowChecked = false;
            this.appTypeStdardSelection.ShowHasSubMenu = false;
            this.appTypeStdardSelection.ShowRadio = true;
            this.appTypeStdardSelection.Size = new System.Drawing.Size(198, 58);
            this.appTypeStdardSelection.SubMenuName = null;
            this.appTypeStdardSelection.TableName = null;
            this.appTypeStdardSelection.Text = "Standard";
            this.appTypeStdardSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.appTypeStdardSelection.ToolTipText = "Set application type to Standard";
            // 
            // appTypeStdardSelectionSeparator
            // 
            this.appTypeStdardSelectionSeparator.Name = "appTypeStdardSelectionSeparator";
            this.appTypeStdardSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // appTypeMSSelection
            // 
            this.appTypeMSSelection.ActiveItem = false;
            this.appTypeMSSelection.AutoSize = false;
            this.appTypeMSSelection.HasAssociatedTable = false;
            this.appTypeMSSelection.IsRadio = true;
            this.appTypeMSSelection.Name = "appTypeMSSelection";
            this.appTypeMSSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.appTypeMSSelection.ParamLabel = "Multiple Source";
            this.appTypeMSSelection.RadioGroupName = "ApplicationTypeSelection";
            this.appTypeMSSelection.RadioSelected = false;
            this.appTypeMSSelection.Rollover = false;
            this.appTypeMSSelection.ShowChecked = false;
            this.appTypeMSSelection.ShowHasSubMenu = false;
            this.appTypeMSSelection.ShowRadio = true;
            this.appTypeMSSelection.Size = new System.Drawing.Size(198, 58);
            this.appTypeMSSelection.SubMenuName = null;
            this.appTypeMSSelection.TableName = null;
            this.appTypeMSSelection.Text = "Multiple Source";
            this.appTypeMSSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.appTypeMSSelection.ToolTipText = "Set application type to Multiple Source";
            // 
            // appTypeMSSelectionSeparator
            // 
            this.appTypeMSSelectionSeparator.Name = "appTypeMSSelectionSeparator";
            this.appTypeMSSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // appTypeMixerSelection
            // 
            this.appTypeMixerSelection.ActiveItem = false;
            this.appTypeMixerSelection.AutoSize = false;
            this.appTypeMixerSelection.HasAssociatedTable = false;
            this.appTypeMixerSelection.IsRadio = true;
            this.appTypeMixerSelection.Name = "appTypeMixerSelection";
            this.appTypeMixerSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.appTypeMixerSelection.ParamLabel = "Mixer";
            this.appTypeMixerSelection.RadioGroupName = "ApplicationTypeSelection";
            this.appTypeMixerSelection.RadioSelected = false;
            this.appTypeMixerSelection.Rollover = false;
            this.appTypeMixerSelection.ShowChecked = false;
            this.appTypeMixerSelection.ShowHasSubMenu = false;
            this.appTypeMixerSelection.ShowRadio = true;
            this.appTypeMixerSelection.Size = new System.Drawing.Size(198, 58);
            this.appTypeMixerSelection.SubMenuName = null;
            this.appTypeMixerSelection.TableName = null;
            this.appTypeMixerSelection.Text = "Mixer";
            this.appTypeMixerSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.appTypeMixerSelection.ToolTipText = "Set application type to Mixer";
            this.appTypeMixerSelection.Visible = false;
            // 
            // applicationTypeGroupSeparator
            // 
            this.applicationTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.applicationTypeGroupSeparator.Name = "applicationTypeGroupSeparator";
            this.applicationTypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            this.applicationTypeGroupSeparator.Visible = false;
            // 
            // multipleSrcSetupSub
            // 
            this.multipleSrcSetupSub.ActiveItem = false;
            this.multipleSrcSetupSub.AutoSize = false;
            this.multipleSrcSetupSub.HasAssociatedTable = false;
            this.multipleSrcSetupSub.Name = "multipleSrcSetupSub";
            this.multipleSrcSetupSub.NeedRedraw = true;
            this.multipleSrcSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multipleSrcSetupSub.ParamLabel = "Multiple Source Setup";
            this.multipleSrcSetupSub.RadioGroupName = null;
            this.multipleSrcSetupSub.RadioSelected = false;
            this.multipleSrcSetupSub.Rollover = false;
            this.multipleSrcSetupSub.ShowChecked = false;
            this.multipleSrcSetupSub.ShowHasSubMenu = true;
            this.multipleSrcSetupSub.ShowRadio = true;
            this.multipleSrcSetupSub.Size = new System.Drawing.Size(198, 58);
            this.multipleSrcSetupSub.SubMenuName = "MultipleSourceSetupMenu";
            this.multipleSrcSetupSub.TableName = null;
            this.multipleSrcSetupSub.Text = "Multiple Source Setup";
            this.multipleSrcSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // multipleSrcSubSeparator
            // 
            this.multipleSrcSubSeparator.Name = "multipleSrcSubSeparator";
            this.multipleSrcSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mixerSetupSub
            // 
            this.mixerSetupSub.ActiveItem = false;
            this.mixerSetupSub.AutoSize = false;
            this.mixerSetupSub.HasAssociatedTable = false;
            this.mixerSetupSub.Name = "mixerSetupSub";
            this.mixerSetupSub.NeedRedraw = true;
            this.mixerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mixerSetupSub.ParamLabel = "Mixer Setup";
            this.mixerSetupSub.RadioGroupName = null;
            this.mixerSetupSub.RadioSelected = false;
            this.mixerSetupSub.Rollover = false;
            this.mixerSetupSub.ShowChecked = false;
            this.mixerSetupSub.ShowHasSubMenu = true;
            this.mixerSetupSub.ShowRadio = true;
            this.mixerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.mixerSetupSub.SubMenuName = "MixerSetupMenu";
            this.mixerSetupSub.TableName = null;
            this.mixerSetupSub.Text = "Mixer Setup";
            this.mixerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mixerSetupSub.Visible = false;
           // 
            // mixerSetupSubSeparator
            // 
            this.mixerSetupSubSeparator.Name = "mixerSetupSubSeparator";
            this.mixerSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.mixerSetupSubSeparator.Visible = false;
            // 
            // rcvrConfigLOSeparator
            // 
            this.rcvrConfigLOSeparator.Name = "rcvrConfigLOSeparator";
            this.rcvrConfigLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // imdSelectionSeparator
            // 
            this.imdSelectionSeparator.Name = "imdSelectionSeparator";
            this.imdSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            this.imdSelectionSeparator.Visible = false;
            // 
            // appTypeMixerSelectionSeparator
            // 
            this.appTypeMixerSelectionSeparator.Name = "appTypeMixerSelectionSeparator";
            this.appTypeMixerSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            this.appTypeMixerSelectionSeparator.Visible = false;
            // 
            // rcvrConfigLabel
            // 
            this.rcvrConfigLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rcvrConfigLabel.ForeColor = System.Drawing.Color.Blue;
            this.rcvrConfigLabel.Name = "rcvrConfigLabel";
            this.rcvrConfigLabel.Size = new System.Drawing.Size(179, 19);
            this.rcvrConfigLabel.Text = "----Rcvr Config----";
            // 
            // appTypeBBorMMWaveSel
            // 
            this.appTypeBBorMMWaveSel.ActiveItem = false;
            this.appTypeBBorMMWaveSel.AutoSize = false;
            this.appTypeBBorMMWaveSel.HasAssociatedTable = false;
            this.appTypeBBorMMWaveSel.IsRadio = true;
            this.appTypeBBorMMWaveSel.Name = "appTypeBBorMMWaveSel";
            this.appTypeBBorMMWaveSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.appTypeBBorMMWaveSel.ParamLabel = "BB/mmWave";
            this.appTypeBBorMMWaveSel.RadioGroupName = "ApplicationTypeSelection";
            this.appTypeBBorMMWaveSel.RadioSelected = false;
            this.appTypeBBorMMWaveSel.Rollover = false;
            this.appTypeBBorMMWaveSel.ShowChecked = false;
            this.appTypeBBorMMWaveSel.ShowHasSubMenu = false;
            this.appTypeBBorMMWaveSel.ShowRadio = true;
            this.appTypeBBorMMWaveSel.Size = new System.Drawing.Size(198, 58);
            this.appTypeBBorMMWaveSel.SubMenuName = null;
            this.appTypeBBorMMWaveSel.TableName = null;
            this.appTypeBBorMMWaveSel.Text = "BB/mmWave";
            this.appTypeBBorMMWaveSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.appTypeBBorMMWaveSel.ToolTipText = "Set application type to Broadband or Millimeter Wave";
            this.appTypeBBorMMWaveSel.Visible = false;
            // 
            // appTypeBBorMMWaveSelSeparator
            // 
            this.appTypeBBorMMWaveSelSeparator.Name = "appTypeBBorMMWaveSelSeparator";
            this.appTypeBBorMMWaveSelSeparator.Size = new System.Drawing.Size(179, 6);
            this.appTypeBBorMMWaveSelSeparator.Visible = false;
            // 
            // BBorMMWaveSetupSub
            // 
            this.BBorMMWaveSetupSub.ActiveItem = false;
            this.BBorMMWaveSetupSub.AutoSize = false;
            this.BBorMMWaveSetupSub.HasAssociatedTable = false;
            this.BBorMMWaveSetupSub.Name = "BBorMMWaveSetupSub";
            this.BBorMMWaveSetupSub.NeedRedraw = true;
            this.BBorMMWaveSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.BBorMMWaveSetupSub.ParamLabel = "BB/ mmWave Setup";
            this.BBorMMWaveSetupSub.RadioGroupName = null;
            this.BBorMMWaveSetupSub.RadioSelected = false;
            this.BBorMMWaveSetupSub.Rollover = false;
            this.BBorMMWaveSetupSub.ShowChecked = false;
            this.BBorMMWaveSetupSub.ShowHasSubMenu = true;
            this.BBorMMWaveSetupSub.ShowRadio = true;
            this.BBorMMWaveSetupSub.Size = new System.Drawing.Size(198, 58);
            this.BBorMMWaveSetupSub.SubMenuName = "BBorMMWaveSetupMenu";
            this.BBorMMWaveSetupSub.TableName = null;
            this.BBorMMWaveSetupSub.Text = "subRMenuItem1";
            this.BBorMMWaveSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BBorMMWaveSetupSub.Visible = false;
            // 
            // BBorMMWaveSetupSubSeparator
            // 
            this.BBorMMWaveSetupSubSeparator.Name = "BBorMMWaveSetupSubSeparator";
            this.BBorMMWaveSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.BBorMMWaveSetupSubSeparator.Visible = false;
            // 
            // nbyNFunc
            // 
            this.nbyNFunc.ActiveItem = false;
            this.nbyNFunc.AutoSize = false;
            this.nbyNFunc.HasAssociatedTable = false;
            this.nbyNFunc.Name = "nbyNFunc";
            this.nbyNFunc.NeedRedraw = true;
            this.nbyNFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nbyNFunc.ParamLabel = "NxN";
            this.nbyNFunc.RadioGroupName = null;
            this.nbyNFunc.RadioSelected = false;
            this.nbyNFunc.Rollover = false;
            this.nbyNFunc.ShowChecked = false;
            this.nbyNFunc.ShowHasSubMenu = false;
            this.nbyNFunc.ShowRadio = true;
            this.nbyNFunc.Size = new System.Drawing.Size(198, 58);
            this.nbyNFunc.SubMenuName = null;
            this.nbyNFunc.TableName = null;
            this.nbyNFunc.Text = "subRMenuItem1";
            this.nbyNFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.nbyNFunc.Visible = true;
            this.nbyNFunc.Click +=new EventHandler(nbyNFunc_Click);
            // 
            // nbyNFuncSeparator
            // 
            this.nbyNFuncSeparator.Name = "nbyNFuncSeparator";
            this.nbyNFuncSeparator.Size = new System.Drawing.Size(179, 6);
            this.nbyNFuncSeparator.Visible = true;
            // 
            // appTypeModularBB
            // 
            this.appTypeModularBB.ActiveItem = false;
            this.appTypeModularBB.AutoSize = false;
            this.appTypeModularBB.HasAssociatedTable = false;
            this.appTypeModularBB.IsRadio = true;
            this.appTypeModularBB.Name = "appTypeModularBB";
            this.appTypeModularBB.NeedRedraw = true;
            this.appTypeModularBB.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.appTypeModularBB.ParamLabel = "Modular BB";
            this.appTypeModularBB.RadioGroupName = "ApplicationTypeSelection";
            this.appTypeModularBB.RadioSelected = false;
            this.appTypeModularBB.Rollover = false;
            this.appTypeModularBB.ShowChecked = false;
            this.appTypeModularBB.ShowHasSubMenu = false;
            this.appTypeModularBB.ShowRadio = true;
            this.appTypeModularBB.Size = new System.Drawing.Size(198, 58);
            this.appTypeModularBB.SubMenuName = null;
            this.appTypeModularBB.TableName = null;
            this.appTypeModularBB.Text = "Modular BB";
            this.appTypeModularBB.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.appTypeModularBB.Visible = false;
            // 
            // appTypeModularBBSeparator
            // 
            this.appTypeModularBBSeparator.Name = "appTypeModularBBSeparator";
            this.appTypeModularBBSeparator.Size = new System.Drawing.Size(179, 6);
            this.appTypeModularBBSeparator.Visible = false;
            // 
            // ApplicationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Application;
            this.MenuName = "ApplicationMenu";
            this.Name = "ApplicationMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Application";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
