/*
 * Shows a frequency menu for power sweeps with a numeric "CW Frequency" item bound to the linear
 * power sweep's FrequencyUsed. On each subscribe it takes the sweep from TrApp and works out which
 * frequency menu suits the current sweep type. It then either attaches the frequency-change
 * handler and refreshes, or switches to that other menu and points back navigation at MainMenu.
 * Edits to the numeric item go to the sweep object, and changes the sweep reports come back
 * through FreqUsed, which updates the item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using SolriFen.Events;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public class PowerSweepFrequencyMenu : BaseMenuControl
    {
        /// <summary>
        /// Null until the first SubscribeEvents call, which reassigns it from
        /// TrApp.LinearPowerSweep every time; updateLocalVariables and the value handler
        /// dereference it.
        /// </summary>
        private ILinearPowerSweep powerSweep = null;
        private ILinearPowerSweep PowerSweep
        {
            get
            {
                return powerSweep;
            }

            set
            {
                powerSweep = value;
            }
        }


        private double freqUsed = 10;
        /// <summary>
        /// The setter copies the value into freqUsedPE and refreshes the text box, so every path
        /// that sets this keeps the display in step.
        /// </summary>
        private double FreqUsed
        {
            get
            {
                return freqUsed;
            }

            set
            {
                freqUsed = value;

                freqUsedPE.DNumericVal = value;
                UpdateTextBox();
            }
        }


        /// <summary>
        /// True only while the handler is attached, so unsubscribing skips the -= when this menu
        /// redirected instead of subscribing.
        /// </summary>
        private bool subscribeEvent = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PowerSweepFrequencyMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For example, a Normal application with CalStatus true and a CW-mode existing cal returns
        /// "SingleCwFrequencyMenu"; any other application type or calibration state gives
        /// "LinLogFrequencyMenu".
        /// </summary>
        private string CheckIFSingleCW()
        {
            string menu_name = "LinLogFrequencyMenu";

            if (Channels.ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.Normal)
            {
                if (TrApp.RFCalibrator.CalStatus && TrApp.RFCalibrator.ExistingCal.CwMode)
                    menu_name = "SingleCwFrequencyMenu";
            }
            return menu_name;
        }


        /// <summary>
        /// Maps a sweep type to a menu name, and types not listed give an empty string. Linear, log
        /// and arbitrary sweeps defer to CheckIFSingleCW.
        /// </summary>
        private string GetCorrectFreqMenu(MTEnum.SweepTypeEnum type)
        {
            string retVal = "";
            switch (type)
            {
                case MTEnum.SweepTypeEnum.LinearFrequencySweep:
                case MTEnum.SweepTypeEnum.Log:
                case MTEnum.SweepTypeEnum.Arbitrary:
                    retVal = "LinLogFrequencyMenu";
                    retVal = CheckIFSingleCW();
                    break;

                case MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep:
                    retVal = "LinSegSweepFrequencyMenu";
                    break;

                case MTEnum.SweepTypeEnum.LinIndexedSeg:
                    retVal = "LinIndexedSegSweepFrequencyMenu";
                    break;

                case MTEnum.SweepTypeEnum.PowerSweep:
                    retVal = "PowerSweepFrequencyMenu";
                    break;
            }

            return retVal;
        }

        protected override void updateLocalVariables()
        {
            // Reads from PowerSweep, so SubscribeEvents must have set it first.
            FreqUsed = PowerSweep.FrequencyUsed;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            PowerSweep = TrApp.LinearPowerSweep;

            if (subscribe)
            {
                string menu_name = GetCorrectFreqMenu(CurrentApp.SweepType);
                // Subscribes only when the current sweep type maps to this menu's own name; for
                // example, a LinearFreqBasedSegmentedSweep maps to "LinSegSweepFrequencyMenu", and
                // the menu redirects there instead.
                if (menu_name.CompareTo(MenuName) == 0)
                {
                    PowerSweep.PowerSweepFrequencyUseChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(PowerSweep_PowerSweepFrequencyUseChangedEvent);
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    changeMenu(menu_name);

                    // Both this menu and the target get MainMenu as the previous menu, so back
                    // navigation from either leads to MainMenu rather than to this menu.
                    PrevMenuName = "MainMenu";
                    NextMenuName = "";
                    MenuCollections[menu_name].PrevMenuName = "MainMenu";
                }

            }
            else
            {
                if (subscribeEvent)
                {
                    subscribeEvent = false;
                    PowerSweep.PowerSweepFrequencyUseChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(PowerSweep_PowerSweepFrequencyUseChangedEvent);
                }

            }
        }


        private void PowerSweep_PowerSweepFrequencyUseChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            FreqUsed = e.ParamValue;
        }



        private void freqUsedPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any EventArgs other than a NumericItemEvent throws InvalidCastException here,
                // which the general catch logs.
                NumericItemEvent numEv = (NumericItemEvent)e;
                PowerSweep.FrequencyUsed = Convert.ToDouble(numEv.NumericVal);
            }
            catch (VNAException.VNAArgumentException)  //out of bounds handled in MT
            {
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change power frequency used.", ex);
            }
            finally
            {
                // A commit is requested even after a rejected or failed value.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// class.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerSweepFrequencyMenu));
            this.freqUsedPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.freqUsedPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PwrSwpNoteGrpBox = new System.Windows.Forms.GroupBox();
            this.pwrSweepMenuNote = new System.Windows.Forms.TextBox();
            this.cwModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.cwModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.PwrSwpNoteGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Frequency";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cwModeTO,
            this.cwModeTOSeparator,
            this.freqUsedPE,
            this.freqUsedPESeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Controls.Add(this.PwrSwpNoteGrpBox);
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
            this.scrollablePanel1.Controls.SetChildIndex(this.PwrSwpNoteGrpBox, 0);
            // 
            // freqUsedPE
            // 
            this.freqUsedPE.ActiveItem = false;
            resources.ApplyResources(this.freqUsedPE, "freqUsedPE");
            this.freqUsedPE.DecimalPlaces = 14;
            this.freqUsedPE.DecimalPlacesStr = "N14";
            this.freqUsedPE.DielectricVal = 1.000649D;
            this.freqUsedPE.DNumericVal = 0D;
            this.freqUsedPE.HasAssociatedTable = false;
            this.freqUsedPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.freqUsedPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.freqUsedPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.freqUsedPE.Name = "freqUsedPE";
            this.freqUsedPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.freqUsedPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.freqUsedPE.ParamLabel = "CW Frequency";
            this.freqUsedPE.ParamLabelVal = "";
            this.freqUsedPE.PreceedingString = "";
            this.freqUsedPE.RadioGroupName = null;
            this.freqUsedPE.RadioSelected = false;
            this.freqUsedPE.Rollover = false;
            this.freqUsedPE.ShowChecked = false;
            this.freqUsedPE.ShowHasSubMenu = false;
            this.freqUsedPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.freqUsedPE.SubMenuName = null;
            this.freqUsedPE.TableName = null;
            this.freqUsedPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MHz;
            this.freqUsedPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.freqUsedPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.freqUsedPE.TrailingString = "";
            this.freqUsedPE.NumericValueChanged += new System.EventHandler(this.freqUsedPE_NumericValueChanged);
            // 
            // freqUsedPESeparator
            // 
            this.freqUsedPESeparator.Name = "freqUsedPESeparator";
            resources.ApplyResources(this.freqUsedPESeparator, "freqUsedPESeparator");
            // 
            // PwrSwpNoteGrpBox
            // 
            this.PwrSwpNoteGrpBox.Controls.Add(this.pwrSweepMenuNote);
            resources.ApplyResources(this.PwrSwpNoteGrpBox, "PwrSwpNoteGrpBox");
            this.PwrSwpNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.PwrSwpNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            this.PwrSwpNoteGrpBox.Name = "PwrSwpNoteGrpBox";
            this.PwrSwpNoteGrpBox.TabStop = false;
            // 
            // pwrSweepMenuNote
            // 
            resources.ApplyResources(this.pwrSweepMenuNote, "pwrSweepMenuNote");
            this.pwrSweepMenuNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pwrSweepMenuNote.ForeColor = System.Drawing.Color.Blue;
            this.pwrSweepMenuNote.Name = "pwrSweepMenuNote";
            this.pwrSweepMenuNote.ReadOnly = true;
            this.pwrSweepMenuNote.TabStop = false;
            // 
            // cwModeTO
            // 
            this.cwModeTO.ActiveItem = false;
            resources.ApplyResources(this.cwModeTO, "cwModeTO");
            this.cwModeTO.HasAssociatedTable = false;
            this.cwModeTO.Name = "cwModeTO";
            this.cwModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cwModeTO.ParamLabel = "CW Mode";
            this.cwModeTO.RadioGroupName = null;
            this.cwModeTO.RadioSelected = false;
            this.cwModeTO.Rollover = false;
            this.cwModeTO.ShowChecked = false;
            this.cwModeTO.ShowHasSubMenu = false;
            this.cwModeTO.SubMenuName = null;
            this.cwModeTO.TableName = null;
            this.cwModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.cwModeTO.ToggleSel1 = "ON";
            this.cwModeTO.ToggleSel2 = "OFF";
            this.cwModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.cwModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // cwModeTOSeparator
            // 
            this.cwModeTOSeparator.Name = "cwModeTOSeparator";
            resources.ApplyResources(this.cwModeTOSeparator, "cwModeTOSeparator");
            // 
            // PowerSweepFrequencyMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Frequency;
            this.MenuName = "PowerSweepFrequencyMenu";
            this.Name = "PowerSweepFrequencyMenu";
            this.Title = "Frequency";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.PwrSwpNoteGrpBox.ResumeLayout(false);
            this.PwrSwpNoteGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SolriFen.MenuComponents.NumericRMenuItem freqUsedPE;
        private System.Windows.Forms.ToolStripSeparator freqUsedPESeparator;
        private System.Windows.Forms.GroupBox PwrSwpNoteGrpBox;
        private System.Windows.Forms.TextBox pwrSweepMenuNote;
        private SolriFen.MenuComponents.ToggleRMenuItem cwModeTO;
        private System.Windows.Forms.ToolStripSeparator cwModeTOSeparator;
    }
}
