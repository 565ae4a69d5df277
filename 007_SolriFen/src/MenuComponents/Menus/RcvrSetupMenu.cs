/*
 * Builds a receiver setup menu with three submenu entries, each followed by a separator, and keeps
 * their enabled state and labels in line with the installed options, the model and the calibration
 * state. When events are subscribed, updateLocalVariables runs. It enables or disables the entries
 * from the ReceiverOffset_007 option and rewrites the two test-set labels. It then decides whether
 * the whole strip is usable from the troubleshooting flag and the active channel's RF calibration
 * state. The constructor sets starting two-line labels, which updateLabels later replaces.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public class RcvrSetupMenu : BaseMenuControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Last value given to InTroubleshootingMode; updateLocalVariables reads it to pick the
        /// strip's enabled state once the calibration check has run.
        /// </summary>
        private bool inTroubleshootingMode = false;
        private SubRMenuItem multipleSourceSetup;
        private ToolStripSeparator multipleSourceSetupSeparator;
        private SubRMenuItem testSet3738Setup;
        private ToolStripSeparator testSet3738SetupSeparator;
        private SubRMenuItem testSet3739Setup;
        private ToolStripSeparator testSet3739SetupSeparator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.multipleSourceSetup = new SolriFen.MenuComponents.SubRMenuItem();
            this.multipleSourceSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSet3738Setup = new SolriFen.MenuComponents.SubRMenuItem();
            this.testSet3738SetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSet3739Setup = new SolriFen.MenuComponents.SubRMenuItem();
            this.testSet3739SetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Rcvr Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multipleSourceSetup,
            this.multipleSourceSetupSeparator,
            this.testSet3738Setup,
            this.testSet3738SetupSeparator,
            this.testSet3739Setup,
            this.testSet3739SetupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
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
            // testSet3738SetupSeparator
            // 
            this.testSet3738SetupSeparator.Name = "testSet3738SetupSeparator";
            this.testSet3738SetupSeparator.Size = new System.Drawing.Size(180, 6);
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
            // testSet3739SetupSeparator
            // 
            this.testSet3739SetupSeparator.Name = "testSet3739SetupSeparator";
            this.testSet3739SetupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RcvrSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RcvrSetupMenu";
            this.Name = "RcvrSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Rcvr Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stores the flag and applies it to the whole menu strip: true disables the strip and
        /// false enables it. That can undo a disable set elsewhere until updateLocalVariables
        /// reapplies its calibration check.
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
        public RcvrSetupMenu()
            : base()
        {
            InitializeComponent();
            // Environment.NewLine puts the set name on a second line; updateLabels overwrites both
            // labels once the configuration has been read.
            testSet3738Setup.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3738 Setup)";
            testSet3739Setup.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3739 Setup)";
        }

        /// <summary>
        /// Enables or disables the multiple-source and 3738 entries together. The 3739 entry is
        /// enabled only when val is true and some modular option is available; with val false, all
        /// three are disabled whatever options exist.
        /// </summary>
        private void EnableDisableItem(bool val)
        {
            multipleSourceSetup.Enabled = val;
            testSet3738Setup.Enabled = val;

            if (val)
            {
                if (SystemControl.Configuration.OptionsAvailable.AnyModularOptionsAvail)
                {
                    testSet3739Setup.Enabled = val;
                }
                else
                {
                    testSet3739Setup.Enabled = false;
                }
            }
            else
            {
                testSet3739Setup.Enabled = val;
            }
         }

        private void updateLabels()
        {
            // the 3739 setup offers baseband only with one of the modular BB options
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 ||
                        SystemControl.Configuration.OptionsAvailable.ModularBB_084 ||
                        SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                testSet3739Setup.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3739 Setup)";
            }
            else
            {
                testSet3739Setup.ParamLabel = "mmWave" + Environment.NewLine + "(3739 Setup)";
            }

            // Any model other than 3738 gets the mmWave-only label, so only the 3738 model shows
            // BB/ mmWave on this entry.
            if (SystemControl.Configuration.ModelType != AC_MiddleTierPublic.MTEnum.Model._3738)
            {
                testSet3738Setup.ParamLabel = "mmWave" + Environment.NewLine + "(3738 Setup)";
            }
            else
            {
                testSet3738Setup.ParamLabel = "BB/ mmWave" + Environment.NewLine + "(3738 Setup)";
            }

        }

        /// <summary>
        /// Refreshes state only on subscribe, after the base has wired its events; unsubscribing
        /// leaves the items as they are.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        protected override void updateLocalVariables()
        {
            // Without this option all three entries are disabled, though the strip itself may
            // still be enabled.
            if (SystemControl.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                EnableDisableItem(true);
            }
            else
            {
                EnableDisableItem(false);
            }

            updateLabels();

            // This may disable the whole strip, and the cal-state check below keeps it disabled
            // during a mixer RF cal.
            InTroubleshootingMode = InTroubleShooting;
          
            //don't allow user to open this menu when s11 or s22 is in cal state.  If an open or short is in the process of being measured it 
            //will generate an error (can't change fixturing mode while in open or short)
            if (ActiveChannel.TransmisionReflection.RFCalibrator.InRFCalState && ActiveChannel.TransmisionReflection.RFCalibrator.IsMixerCalType())
            {
                rMenuStrip.Enabled = false;
            }
            else
            {
                // Outside a mixer RF cal, the strip follows the troubleshooting flag, giving the
                // same result the property setter just produced.
                rMenuStrip.Enabled = !inTroubleshootingMode;
            }
            
            // The base update runs last, after this menu's items and strip are set.
            base.updateLocalVariables();
        }
        
    
    }
}
