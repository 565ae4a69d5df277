/*
 * Drives the receiver configuration menu: four radio items pick the application's config type, and
 * three setup items lead to submenus. updateLocalVariables is the refresh path. It decides which
 * items are enabled from the installed options, the IMD view and the current config, rewrites the
 * labels, marks the active item, and locks the whole strip during troubleshooting or a mixer RF
 * calibration. SubscribeEvents hooks application and multiple-source events and refreshes once on
 * subscribe; the handlers only re-mark the active item or relabel the multiple-source entry. A
 * radio click writes the new config to CurrentApp and returns to the previous menu unless the
 * application rejects the change.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu page built on BaseMenuControl. The designer places the four selection radios, which
    /// share the group RcvrConfigSelGrp, above a "--Rcvr Setup--" label and the three setup items,
    /// with separators between the entries.
    /// </summary>
    public class RcvrConfigSelMenu : BaseMenuControl
    {
        /// <summary>
        /// Selection radios. HandleRadioSelection switches on their designer Name strings, so
        /// renaming one must be matched there.
        /// </summary>
        private SubRMenuItem standardSel;
        private ToolStripSeparator standardSelSeparator;
        private SubRMenuItem multipleSourceSel;
        private ToolStripSeparator multipleSourceSelSeparator;
        private SubRMenuItem testSet3738Sel;
        private ToolStripSeparator testSet3738SelSeparator;
        private SubRMenuItem testSet3739Sel;
        private ToolStripSeparator testSet3739SelSeparator;
        private GroupSeparator rcvrSetupGroupSeparator;
        private MenuLabel rcvrSetupLO;
        private ToolStripSeparator rcvrSetupSeparator;
        /// <summary>
        /// Setup entries. Each names a submenu through SubMenuName in the designer and has no radio
        /// group.
        /// </summary>
        private SubRMenuItem multipleSourceSetup;
        private ToolStripSeparator multipleSourceSetupSeparator;
        private SubRMenuItem testSet3738Setup;
        private ToolStripSeparator testSet3739SetupSeparator;
        private SubRMenuItem testSet3739Setup;
        private ToolStripSeparator testSet3739Separator;

        /// <summary>
        /// Backing field for InTroubleshootingMode. updateLocalVariables reads it directly to
        /// decide whether the strip is enabled.
        /// </summary>
        private bool inTroubleshootingMode = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The two-line labels set here only last until the first refresh: updateLabels rewrites
        /// all four test-set labels, and SetMixerText rewrites the multiple-source label.
        /// </summary>
        public RcvrConfigSelMenu()
        {
            InitializeComponent();

            multipleSourceSel.ParamLabel     = "Multiple Source" + Environment.NewLine + "Setup";

            testSet3738Sel.ParamLabel        = "BB/ mmWave" + Environment.NewLine + "(3738 Setup)";
            testSet3739Sel.ParamLabel        = "BB/ mmWave" + Environment.NewLine + "(3739 Test Set)";
            testSet3738Setup.ParamLabel      = "BB/ mmWave" + Environment.NewLine + "(3738 Setup)";
            testSet3739Setup.ParamLabel      = "BB/ mmWave" + Environment.NewLine + "(3739 Setup)";

        }

        /// <summary>
        /// Writing this property also toggles the whole menu strip, which is enabled exactly when
        /// the value is false.
        /// </summary>
        private bool InTroubleshootingMode
        {
         get
         {
            return inTroubleshootingMode;
         }
         set
         {
            inTroubleshootingMode = value;
            if (inTroubleshootingMode)
            {
               rMenuStrip.Enabled = false;
            }
            else
            {
               rMenuStrip.Enabled = true;
            }
         }
        }

        /// <summary>
        /// Marks the item matching the config type as active. A type outside these four cases
        /// changes nothing, and no other item is touched here.
        /// </summary>
        private void SetParam(MTEnum.AppConfigType type)
        {
            switch (type)
            {
                case MTEnum.AppConfigType.StandardConfig:
                    standardSel.ActiveItem = true;
                    break;
                case MTEnum.AppConfigType.MultipleSourceSetup:
                    multipleSourceSel.ActiveItem = true;
                    break;
                case MTEnum.AppConfigType.TestSet3738Setup:
                    testSet3738Sel.ActiveItem = true;
                    break;
                case MTEnum.AppConfigType.TestSet3739Setup:
                    testSet3739Sel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the enabled state of every item except standardSel. The 3739 pair follows val only
        /// when a modular option is installed. For example, val true with no modular option enables
        /// the other four items and leaves both 3739 items disabled.
        /// </summary>
        private void EnableDisableItem(bool val)
        {
            multipleSourceSel.Enabled = val;
            testSet3738Sel.Enabled = val;
            multipleSourceSetup.Enabled = val;
            testSet3738Setup.Enabled = val;
            if (val)
            {
                if(SystemControl.Configuration.OptionsAvailable.AnyModularOptionsAvail)
                {
                    testSet3739Sel.Enabled = val;
                    testSet3739Setup.Enabled = val;
                }
                else
                {
                    testSet3739Sel.Enabled = false;
                    testSet3739Setup.Enabled = false;
                }
            }
            else
            {
                testSet3739Sel.Enabled = val;
                testSet3739Setup.Enabled = val;
            }
        }

        /// <summary>
        /// Adds a "(Mixer)" second line when a multiple-source object exists and reports mixer
        /// mode. A null MultipleSource gives the plain label.
        /// </summary>
        void SetMixerText()
        {
            if (CurrentApp.MultipleSource != null && CurrentApp.MultipleSource.InMixer)
            {
               multipleSourceSel.ParamLabel = "Multiple Source" + Environment.NewLine + "(Mixer)";
            }
            else
            {
               multipleSourceSel.ParamLabel = "Multiple Source";
            }
        }

        /// <summary>
        /// Picks label prefixes from the installed options. The 3739 labels read "BB/ mmWave" when
        /// any of the three ModularBB options is present, otherwise "mmWave". The 3738 labels read
        /// "BB/ mmWave" only on model _3741.
        /// </summary>
        void updateLabels()
        {
            SetMixerText();

            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_084 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                testSet3739Sel.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3739 Test Set)";
                testSet3739Setup.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3739 Setup)";
            }
            else
            {
                testSet3739Sel.ParamLabel = "mmWave" + Environment.NewLine + "(3739 Test Set)";
                testSet3739Setup.ParamLabel = "mmWave" + Environment.NewLine + "(3739 Setup)";
            }
            if (SystemControl.Configuration.ModelType != MTEnum.Model._3741)
            {
                testSet3738Sel.ParamLabel = "mmWave" + Environment.NewLine + "(3738 Test Set)";
                testSet3738Setup.ParamLabel = "mmWave" + Environment.NewLine + "(3738 Setup)";
            }
            else
            {
                testSet3738Sel.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3738 Test Set)";
                testSet3738Setup.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3738 Setup)";
            }
        }

        /// <summary>
        /// Three cases decide enabling. Without ReceiverOffset_007, only standardSel is enabled.
        /// With it and the IMD view off, everything is enabled, with the 3739 pair still gated by
        /// modular options. With the IMD view on, the multiple-source pair is enabled, while
        /// standardSel and the modular-gated 3739 pair are enabled only when the current config is
        /// Standard or 3739. For example, a current config of TestSet3738Setup leaves its own radio
        /// disabled, though SetParam still marks it active.
        /// </summary>
        protected override void updateLocalVariables()
        {
            if (SystemControl.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
               if (CurrentApp.IMDViewIsOn)
                {
                    EnableDisableItem(false);
                    standardSel.Enabled = false;
                    multipleSourceSel.Enabled = true;
                    multipleSourceSetup.Enabled = true;
                    if (CurrentApp.AppConfigType == MTEnum.AppConfigType.TestSet3739Setup ||
                        CurrentApp.AppConfigType == MTEnum.AppConfigType.StandardConfig)
                    {
                        if (SystemControl.Configuration.OptionsAvailable.AnyModularOptionsAvail)
                        {
                            testSet3739Sel.Enabled = true;
                            testSet3739Setup.Enabled = true;
                        }
                        standardSel.Enabled = true;
                    }
                }
                else
                {
                    standardSel.Enabled=true;
                    EnableDisableItem(true);
                }
            }
            else
            {
                standardSel.Enabled=true;
                EnableDisableItem(false);
            }

            // Runs on every refresh, so the label choices follow the current options, model and
            // mixer state.
            updateLabels();

            SetParam(CurrentApp.AppConfigType);
            // The setter enables or disables the whole strip, and the mixer calibration check
            // below keeps it disabled during a mixer RF cal.
            InTroubleshootingMode = InTroubleShooting;

            // When and RF Calibration is occuring on a Mixer Cal. Tab, make sure that we cannot be at this menu.
            if (ActiveChannel.TransmisionReflection.RFCalibrator.InRFCalState
                    && ActiveChannel.TransmisionReflection.RFCalibrator.IsMixerCalType())
            {
                rMenuStrip.Enabled = false;
            }
            else
            {
                // Restores the strip to the troubleshooting state just read from
                // InTroubleShooting, undoing any earlier lock once the mixer RF cal ends.
                rMenuStrip.Enabled = !inTroubleshootingMode;
            }
            base.updateLocalVariables();
        }

        /// <summary>
        /// The base subscription runs first in both directions. Unsubscribing with a new delegate
        /// instance works because delegate removal matches on target and method. The refresh on
        /// subscribe brings enabling, labels and the active mark up to date each time the menu is
        /// hooked up.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                CurrentApp.AppDevTypeChangeEvent += new EventHandler(CurrentApp_AppDevTypeChangeEvent);
                if(CurrentApp.MultipleSource != null)
                {
                   CurrentApp.MultipleSource.InMixerModeChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(MultipleSource_InMixerModeChangedEvent);
                }
                updateLocalVariables();
            }
            else
            {
                CurrentApp.AppDevTypeChangeEvent -= new EventHandler(CurrentApp_AppDevTypeChangeEvent);
                if(CurrentApp.MultipleSource != null)
                {
                   CurrentApp.MultipleSource.InMixerModeChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MultipleSource_InMixerModeChangedEvent);
                }
            }
        }

        /// <summary>
        /// Casts the args to the config-type variant, so the event must carry
        /// ThreeParamEventArgs&lt;MTEnum.AppConfigType&gt; or the cast throws. Only the active mark
        /// changes; enabling waits for the next updateLocalVariables.
        /// </summary>
        private void CurrentApp_AppDevTypeChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.AppConfigType> tmp = (ThreeParamEventArgs<MTEnum.AppConfigType>)e;
            SetParam(tmp.ParamValue);
        }

        /// <summary>
        /// The event may arrive off the UI thread. Invoke runs SetMixerText on the control's thread
        /// and waits for it to finish.
        /// </summary>
        void MultipleSource_InMixerModeChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
           if (this.InvokeRequired)
              this.Invoke(new MethodInvoker(SetMixerText));
           else
              SetMixerText();
        }

        /// <summary>
        /// Only radio items act here; other clicks do nothing in this override.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if(item.IsRadio)
            {
               HandleRadioSelection(item);
            }
        }

        /// <summary>
        /// Maps the clicked item's Name to a config type; an unmatched name falls through to
        /// StandardConfig. Assigning CurrentApp.AppConfigType can reject the change with a
        /// VNAArgumentException, which keeps the menu open. Three known codes show a stop box, and
        /// other codes stay silent. Any other exception is only logged and commit stays true, so
        /// the menu still returns to the previous one. The finally block sets SendCommit to true on
        /// every path.
        /// </summary>
        private void HandleRadioSelection(BaseRMenuItem item)
        {
            bool commit = true;
            try
            {
                MTEnum.AppConfigType tmp = MTEnum.AppConfigType.StandardConfig;
                string nm = item.Name;
                switch (nm)
                {
                    case "standardSel":
                        tmp = MTEnum.AppConfigType.StandardConfig;
                        break;
                    case "multipleSourceSel":
                        tmp = MTEnum.AppConfigType.MultipleSourceSetup;
                        break;
                    case "testSet3738Sel":
                        tmp = MTEnum.AppConfigType.TestSet3738Setup;
                        break;
                    case "testSet3739Sel":
                        tmp = MTEnum.AppConfigType.TestSet3739Setup;
                        break;
                }
                CurrentApp.AppConfigType = tmp;
            }
            catch (VNAArgumentException vex)
            {
                commit = false;
                SendCommit = true;
                if (vex.ErrorCode == ExceptionEnum.WaveCalRestrictExceptionCode)
                {
                    MessageBox.Show(this, vex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (vex.ErrorCode == ExceptionEnum.GenRangeRestrictExceptionCode)
                {
                    MessageBox.Show(this, vex.Message, "Gen. Range Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (vex.ErrorCode == ExceptionEnum.InTroubleshootingRestrictExceptionCode)
                {
                    MessageBox.Show(this, vex.Message, "Not Allowed In Troubleshooting", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in HandleRadioSelection of RcvrConfigSelMenu.", e);
            }
            finally
            {
                SendCommit = true;
                if (commit)
                {
                    ReturnToPrevMenu();
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on explicit disposal, then lets the base class
            // clean up.
            if (disposing && components != null)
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
            this.standardSel = new SubRMenuItem();
            this.multipleSourceSel = new SubRMenuItem();
            this.standardSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.multipleSourceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSet3738Sel = new SubRMenuItem();
            this.testSet3738SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSet3739Sel = new SubRMenuItem();
            this.testSet3739SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrSetupGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rcvrSetupLO = new SolriFen.MenuComponents.MenuLabel();
            this.multipleSourceSetup = new SubRMenuItem();
            this.multipleSourceSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSet3738Setup = new SubRMenuItem();
            this.testSet3739SetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSet3739Setup = new SubRMenuItem();
            this.testSet3739Separator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Rcvr Config";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.standardSel;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardSel,
            this.standardSelSeparator,
            this.multipleSourceSel,
            this.multipleSourceSelSeparator,
            this.testSet3738Sel,
            this.testSet3738SelSeparator,
            this.testSet3739Sel,
            this.testSet3739SelSeparator,
            this.rcvrSetupGroupSeparator,
            this.rcvrSetupLO,
            this.rcvrSetupSeparator,
            this.multipleSourceSetup,
            this.multipleSourceSetupSeparator,
            this.testSet3738Setup,
            this.testSet3739SetupSeparator,
            this.testSet3739Setup,
            this.testSet3739Separator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 505);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // standardSel
            // 
            this.standardSel.ActiveItem = true;
            this.standardSel.AutoSize = false;
            this.standardSel.HasAssociatedTable = false;
            this.standardSel.IsRadio = true;
            this.standardSel.Name = "standardSel";
            this.standardSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.standardSel.ParamLabel = "Standard";
            this.standardSel.RadioGroupName = "RcvrConfigSelGrp";
            this.standardSel.RadioSelected = true;
            this.standardSel.Rollover = true;
            this.standardSel.ShowChecked = false;
            this.standardSel.ShowHasSubMenu = false;
            this.standardSel.ShowRadio = true;
            this.standardSel.Size = new System.Drawing.Size(198, 58);
            this.standardSel.SubMenuName = null;
            this.standardSel.TableName = null;
            this.standardSel.Text = "Standard";
            this.standardSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // multipleSourceSel
            // 
            this.multipleSourceSel.ActiveItem = false;
            this.multipleSourceSel.AutoSize = false;
            this.multipleSourceSel.HasAssociatedTable = false;
            this.multipleSourceSel.IsRadio = true;
            this.multipleSourceSel.Name = "multipleSourceSel";
            this.multipleSourceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multipleSourceSel.ParamLabel = "Multiple Source";
            this.multipleSourceSel.RadioGroupName = "RcvrConfigSelGrp";
            this.multipleSourceSel.RadioSelected = false;
            this.multipleSourceSel.Rollover = false;
            this.multipleSourceSel.ShowChecked = false;
            this.multipleSourceSel.ShowHasSubMenu = false;
            this.multipleSourceSel.ShowRadio = true;
            this.multipleSourceSel.Size = new System.Drawing.Size(198, 58);
            this.multipleSourceSel.SubMenuName = null;
            this.multipleSourceSel.TableName = null;
            this.multipleSourceSel.Text = "Multiple Source";
            this.multipleSourceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // standardSelSeparator
            // 
            this.standardSelSeparator.Name = "standardSelSeparator";
            this.standardSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // multipleSourceSelSeparator
            // 
            this.multipleSourceSelSeparator.Name = "multipleSourceSelSeparator";
            this.multipleSourceSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // testSet3738Sel
            // 
            this.testSet3738Sel.ActiveItem = false;
            this.testSet3738Sel.AutoSize = false;
            this.testSet3738Sel.HasAssociatedTable = false;
            this.testSet3738Sel.IsRadio = true;
            this.testSet3738Sel.Name = "testSet3738Sel";
            this.testSet3738Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testSet3738Sel.ParamLabel = "3738 Test Set";
            this.testSet3738Sel.RadioGroupName = "RcvrConfigSelGrp";
            this.testSet3738Sel.RadioSelected = false;
            this.testSet3738Sel.Rollover = false;
            this.testSet3738Sel.ShowChecked = false;
            this.testSet3738Sel.ShowHasSubMenu = false;
            this.testSet3738Sel.ShowRadio = true;
            this.testSet3738Sel.Size = new System.Drawing.Size(198, 58);
            this.testSet3738Sel.SubMenuName = null;
            this.testSet3738Sel.TableName = null;
            this.testSet3738Sel.Text = "3738 Test Set";
            this.testSet3738Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // testSet3738SelSeparator
            // 
            this.testSet3738SelSeparator.Name = "testSet3738SelSeparator";
            this.testSet3738SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // testSet3739Sel
            // 
            this.testSet3739Sel.ActiveItem = false;
            this.testSet3739Sel.AutoSize = false;
            this.testSet3739Sel.HasAssociatedTable = false;
            this.testSet3739Sel.IsRadio = true;
            this.testSet3739Sel.Name = "testSet3739Sel";
            this.testSet3739Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testSet3739Sel.ParamLabel = "3739 Test Set";
            this.testSet3739Sel.RadioGroupName = "RcvrConfigSelGrp";
            this.testSet3739Sel.RadioSelected = false;
            this.testSet3739Sel.Rollover = false;
            this.testSet3739Sel.ShowChecked = false;
            this.testSet3739Sel.ShowHasSubMenu = false;
            this.testSet3739Sel.ShowRadio = true;
            this.testSet3739Sel.Size = new System.Drawing.Size(198, 58);
            this.testSet3739Sel.SubMenuName = null;
            this.testSet3739Sel.TableName = null;
            this.testSet3739Sel.Text = "3739 Test Set";
            this.testSet3739Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // testSet3739SelSeparator
            // 
            this.testSet3739SelSeparator.Name = "testSet3739SelSeparator";
            this.testSet3739SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrSetupGroupSeparator
            // 
            this.rcvrSetupGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.rcvrSetupGroupSeparator.Name = "rcvrSetupGroupSeparator";
            this.rcvrSetupGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrSetupLO
            // 
            this.rcvrSetupLO.AutoSize = false;
            this.rcvrSetupLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rcvrSetupLO.ForeColor = System.Drawing.Color.Blue;
            this.rcvrSetupLO.Name = "rcvrSetupLO";
            this.rcvrSetupLO.ParamLabel = "--Rcvr Setup--";
            this.rcvrSetupLO.Size = new System.Drawing.Size(196, 19);
            this.rcvrSetupLO.Text = "--Rcvr Setup--";
            // 
            // multipleSourceSetup
            // 
            this.multipleSourceSetup.ActiveItem = false;
            this.multipleSourceSetup.AutoSize = false;
            this.multipleSourceSetup.HasAssociatedTable = false;
            this.multipleSourceSetup.Name = "multipleSourceSetup";
            this.multipleSourceSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multipleSourceSetup.ParamLabel = "Multiple Source";
            this.multipleSourceSetup.RadioGroupName = null;
            this.multipleSourceSetup.RadioSelected = false;
            this.multipleSourceSetup.Rollover = false;
            this.multipleSourceSetup.ShowChecked = false;
            this.multipleSourceSetup.ShowHasSubMenu = true;
            this.multipleSourceSetup.ShowRadio = true;
            this.multipleSourceSetup.Size = new System.Drawing.Size(198, 58);
            this.multipleSourceSetup.SubMenuName = "MultipleSourceSetupMenu";
            this.multipleSourceSetup.TableName = null;
            this.multipleSourceSetup.Text = "Multiple Source";
            this.multipleSourceSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // multipleSourceSetupSeparator
            // 
            this.multipleSourceSetupSeparator.Name = "multipleSourceSetupSeparator";
            this.multipleSourceSetupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // testSet3738Setup
            // 
            this.testSet3738Setup.ActiveItem = false;
            this.testSet3738Setup.AutoSize = false;
            this.testSet3738Setup.HasAssociatedTable = false;
            this.testSet3738Setup.Name = "testSet3738Setup";
            this.testSet3738Setup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testSet3738Setup.ParamLabel = "3738 Setup";
            this.testSet3738Setup.RadioGroupName = null;
            this.testSet3738Setup.RadioSelected = false;
            this.testSet3738Setup.Rollover = false;
            this.testSet3738Setup.ShowChecked = false;
            this.testSet3738Setup.ShowHasSubMenu = true;
            this.testSet3738Setup.ShowRadio = true;
            this.testSet3738Setup.Size = new System.Drawing.Size(198, 58);
            this.testSet3738Setup.SubMenuName = "BBorMMWaveSetupMenu";
            this.testSet3738Setup.TableName = null;
            this.testSet3738Setup.Text = "3738 Setup";
            this.testSet3738Setup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // testSet3739SetupSeparator
            // 
            this.testSet3739SetupSeparator.Name = "testSet3739SetupSeparator";
            this.testSet3739SetupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // testSet3739Setup
            // 
            this.testSet3739Setup.ActiveItem = false;
            this.testSet3739Setup.AutoSize = false;
            this.testSet3739Setup.HasAssociatedTable = false;
            this.testSet3739Setup.Name = "testSet3739Setup";
            this.testSet3739Setup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testSet3739Setup.ParamLabel = "3739 Setup";
            this.testSet3739Setup.RadioGroupName = null;
            this.testSet3739Setup.RadioSelected = false;
            this.testSet3739Setup.Rollover = false;
            this.testSet3739Setup.ShowChecked = false;
            this.testSet3739Setup.ShowHasSubMenu = true;
            this.testSet3739Setup.ShowRadio = true;
            this.testSet3739Setup.Size = new System.Drawing.Size(198, 58);
            this.testSet3739Setup.SubMenuName = "ModularSetupMenu";
            this.testSet3739Setup.TableName = null;
            this.testSet3739Setup.Text = "3739 Setup";
            this.testSet3739Setup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // testSet3739Separator
            // 
            this.testSet3739Separator.Name = "testSet3739Separator";
            this.testSet3739Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrSetupSeparator
            // 
            this.rcvrSetupSeparator.Name = "rcvrSetupSeparator";
            this.rcvrSetupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RcvrConfigSelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RcvrConfigSelMenu";
            this.Name = "RcvrConfigSelMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Rcvr Config";

            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
