/*
 * Presents an analog monitor troubleshooting menu. Its radio items put the troubleshooting
 * hardware into a PLL or level monitor mode for the currently selected board. It also offers a
 * port state toggle and a temperature read-out. While subscribed, board type change events refresh
 * the cached board type and mode, which set the heading text and the radio states. Each mode click
 * turns the cached board type into a concrete TS_MODE, sends it with the cached port state through
 * the frequency table control, records which of the three modes was last applied and sets
 * SendCommit. Toggling the port state replays the last applied mode so the new state reaches the
 * hardware.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class AnalogMonitorLines : BaseMenuControl
    {
        private MenuLabel PortLabel;
        private ToolStripSeparator PortLabelSeparator;
        /// <summary>
        /// The three tuning items share the "Tuning" radio group; their checked state is driven
        /// from the TuningMode setter, not from their own click handlers.
        /// </summary>
        private SubRMenuItem PLL1TunningMode;
        private ToolStripSeparator PLL1TuningSeparator;
        private SubRMenuItem PLL2TuningMode;
        private ToolStripSeparator PLL2TuningSeparator;
        private SubRMenuItem LevelMonitor;
        /// <summary>
        /// Shows the digital board temperature; it is filled only when the item itself is clicked.
        /// </summary>
        private NumericRMenuItem Temperature;
        /// <summary>
        /// Hidden in the constructor and not shown again by this class.
        /// </summary>
        private NumericRMenuItem BoardID;
        private ToolStripSeparator TemperatureSeparator;
        private ToolStripSeparator BoardIdSeparator;
        private GroupSeparator ModeGroupSeparator;
        private ToggleRMenuItem PortStateTO;
        private ToolStripSeparator PortStateSeparator;

        //locals
        private MTEnum.TS_MODE tuningMode = MTEnum.TS_MODE.OFF;
        /// <summary>
        /// Cached board type; it stays INVALID until the first updateLocalVariables, and while
        /// INVALID the mode clicks send no command.
        /// </summary>
        private MTEnum.TS_BOARD_TYPE boardType = MTEnum.TS_BOARD_TYPE.INVALID;
        /// <summary>
        /// Port state sent with every mode command; it starts ACTIVE to match the toggle's initial
        /// Selection1.
        /// </summary>
        private MTEnum.PORT_STATE portState = MTEnum.PORT_STATE.ACTIVE;
        /// <summary>
        /// Records which mode click last ran without throwing: 0 is PLL1, 1 is PLL2 (the EXT
        /// modes), 2 is level monitor. The starting 3 matches none, so a port toggle before any
        /// mode click sends nothing.
        /// </summary>
        private uint lastMode = 3;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the menu items, hides the board ID row with its separator, and shows the
        /// temperature as 0 until a reading is requested.
        /// </summary>
        public AnalogMonitorLines()
        {
            InitializeComponent();
            BoardID.Visible = false;
            BoardIdSeparator.Visible = false;
            Temperature.DNumericVal = 0;
            UpdateTextBox();
        }

        /// <summary>
        /// Attaches or detaches the troubleshooting change handlers. Removal works because a new
        /// delegate for the same instance method compares equal to the one added. Subscribing also
        /// pulls the current board type and mode at once, so the menu is correct without waiting
        /// for an event.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                Troubleshooting.TroubleShootingModeChangeKrakatoa += new EventHandler<OneParamEventArg<MTEnum.TS_MODE>>(Troubleshooting_ModeChangeEvent);
                Troubleshooting.BoardTypeChange += new EventHandler<OneParamEventArg<MTEnum.TS_BOARD_TYPE>>(Troubleshooting_BoardTypeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                Troubleshooting.TroubleShootingModeChangeKrakatoa -= new EventHandler<OneParamEventArg<MTEnum.TS_MODE>>(Troubleshooting_ModeChangeEvent);
                Troubleshooting.BoardTypeChange -= new EventHandler<OneParamEventArg<MTEnum.TS_BOARD_TYPE>>(Troubleshooting_BoardTypeChangeEvent);
            }
        }

        /// <summary>
        /// Shortcut to the shared troubleshooting object, read afresh on every access.
        /// </summary>
        public ITroubleShooting Troubleshooting
        {
            get { return SystemControl.Diagnostics.TroubleShooting; }
        }

        /// <summary>
        /// Frequency table control that receives the mode commands, reached through the same
        /// troubleshooting object.
        /// </summary>
        public ITSFreqTableControl FreqTableCtrl
        {
            get 
            {
                return SystemControl.Diagnostics.TroubleShooting.FreqTableControl;
            }
        }

        private void Troubleshooting_ModeChangeEvent(object sender,
    OneParamEventArg<MTEnum.TS_MODE> e)
        {
        }

        /// <summary>
        /// A board change can alter both the heading and the active mode, so both are re-read.
        /// </summary>
        private void Troubleshooting_BoardTypeChangeEvent(object sender,
            OneParamEventArg<MTEnum.TS_BOARD_TYPE> e)
        {
            updateLocalVariables();
        }

        /// <summary>
        /// Board type is assigned before mode, so the heading is rewritten first; both values come
        /// straight from the troubleshooting object.
        /// </summary>
        protected override void updateLocalVariables()
        {
            BoardType = Troubleshooting.GetBoardTypeKrakatoa();
            TuningMode = Troubleshooting.GetTroubleshootingModeKrakatoa();
        }

        /// <summary>
        /// Setting the mode only mirrors it onto the three radio items; it sends no command to the
        /// hardware.
        /// </summary>
        private MTEnum.TS_MODE TuningMode
        {
            set
            {
                tuningMode = value;
                // Every port's variant maps to the same radio item. For example,
                // PLL_2_EXT_KRAKATOA (Port 2) selects the PLL2 item, while PLL_2_KRAKATOA selects
                // PLL1.
                switch (tuningMode)
                {
                    case MTEnum.TS_MODE.LEVEL_MON_1_KRAKATOA:
                    case MTEnum.TS_MODE.LEVEL_MON_2_KRAKATOA:
                    case MTEnum.TS_MODE.LEVEL_MON_3_KRAKATOA:
                        PLL1TunningMode.RadioSelected = false;
                        PLL2TuningMode.RadioSelected = false;
                        LevelMonitor.RadioSelected = true;
                        break;

                    case MTEnum.TS_MODE.PLL_1_KRAKATOA:
                    case MTEnum.TS_MODE.PLL_2_KRAKATOA:
                    case MTEnum.TS_MODE.PLL_3_KRAKATOA:
                        PLL1TunningMode.RadioSelected = true;
                        PLL2TuningMode.RadioSelected = false;
                        LevelMonitor.RadioSelected = false;
                        break;

                    case MTEnum.TS_MODE.PLL_1_EXT_KRAKATOA:
                    case MTEnum.TS_MODE.PLL_2_EXT_KRAKATOA:
                    case MTEnum.TS_MODE.PLL_3_EXT_KRAKATOA:
                        PLL1TunningMode.RadioSelected = false;
                        PLL2TuningMode.RadioSelected = true;
                        LevelMonitor.RadioSelected = false;
                        break;

                    // Any other mode, including OFF, clears all three radios.
                    default:
                        PLL1TunningMode.RadioSelected = false;
                        PLL2TuningMode.RadioSelected = false;
                        LevelMonitor.RadioSelected = false;
                        break;
                }
            }

            get
            {
                return tuningMode;
            }
        }

        /// <summary>
        /// Assigning the board type also rewrites the heading label.
        /// </summary>
        private MTEnum.TS_BOARD_TYPE BoardType
        {
            set
            {
                boardType = value;
                updateLabel();
            }
            get
            {
                return boardType;
            }
        }

        private void updateLabel()
        {
            // There is no default case, so INVALID or any other type keeps the previous text,
            // initially the designer's "Port 1".
            switch (boardType)
            {
                case MTEnum.TS_BOARD_TYPE.PORT_1:
                    PortLabel.Text = "--- Port 1 ---";
                    break;

                case MTEnum.TS_BOARD_TYPE.LOIF:
                    PortLabel.Text = "--- LO/IF ---";
                    break;

                case MTEnum.TS_BOARD_TYPE.PORT_2:
                    PortLabel.Text = "--- Port 2 ---";
                    break;
            }
        }

        /// <summary>
        /// Maps the toggle to a port state and re-applies the last mode with it.
        /// </summary>
        private void PortStateTO_Click(object sender, EventArgs e)
        {
            //toggle
            try
            {
                // Selection1 is the "Active" choice set in the designer; anything else counts as
                // inactive.
                if (PortStateTO.ToggleValue == GUIEnum.ToggleSel.Selection1)
                    portState = MTEnum.PORT_STATE.ACTIVE;
                else
                    portState = MTEnum.PORT_STATE.INACTIVE;
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("Exception caught in rcvrPortTO_Click.", ex);
            }
            finally
            {
                // Placed in finally so the last mode is resent even if reading the toggle threw.
                UpdateGraph();
            }
        }

        /// <summary>
        /// Replays the click handler for the last applied mode with null arguments, which the
        /// handlers never read. For example, after PLL2 on Port 2 (lastMode 1), a toggle to
        /// Inactive sends PLL_2_EXT_KRAKATOA with INACTIVE.
        /// </summary>
        private void UpdateGraph()
        {
            if (lastMode == 2)
            {
                LevelMonitor_Click(null, null);
                return;
            }
            if (lastMode == 1)
            {
                PLL2TuningMode_Click(null, null);
                return;
            }
            if (lastMode == 0)
            {
                PLL1TuningMode_Click(null, null);
                return;
            }
            //nothing else
            return;
        }

        /// <summary>
        /// Sends the level monitor mode matching the cached board.
        /// </summary>
        private void LevelMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                // Port 1 uses LEVEL_MON_1, Port 2 uses LEVEL_MON_2 and LO/IF uses LEVEL_MON_3;
                // both PLL handlers follow the same 1/2/3 port numbering.
                switch (boardType)
                {
                    case MTEnum.TS_BOARD_TYPE.PORT_1:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.LEVEL_MON_1_KRAKATOA, portState);
                        break;

                    case MTEnum.TS_BOARD_TYPE.LOIF:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.LEVEL_MON_3_KRAKATOA, portState);
                        break;

                    case MTEnum.TS_BOARD_TYPE.PORT_2:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.LEVEL_MON_2_KRAKATOA, portState);
                        break;
                }
                // Reached even when the board type matched no case, so a later port toggle replays
                // this handler. An exception skips it and keeps the old value.
                lastMode = 2;
            }
            catch (System.IO.IOException ex)
            {
                // IO failures are shown to the user in a dialog; other exceptions only go to the
                // event log.
                MessageBox.Show(this, ex.Message, "", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                // Set on every path, including after a caught exception.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same shape as LevelMonitor_Click, using the plain PLL modes and recording lastMode 0.
        /// </summary>
        private void PLL1TuningMode_Click(object sender, EventArgs e)
        {
            try
            {
                switch (boardType)
                {
                    case MTEnum.TS_BOARD_TYPE.PORT_1:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.PLL_1_KRAKATOA, portState);
                        break;

                    // LO/IF takes the mode numbered 3 and Port 2 the one numbered 2, as in the
                    // level monitor handler.
                    case MTEnum.TS_BOARD_TYPE.LOIF:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.PLL_3_KRAKATOA, portState);
                        break;

                    case MTEnum.TS_BOARD_TYPE.PORT_2:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.PLL_2_KRAKATOA, portState);
                        break;
                }
                lastMode = 0;
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same shape again, using the external (EXT) PLL modes and recording lastMode 1.
        /// </summary>
        private void PLL2TuningMode_Click(object sender, EventArgs e)
        {
            try
            {
                switch (boardType)
                {
                    case MTEnum.TS_BOARD_TYPE.PORT_1:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.PLL_1_EXT_KRAKATOA, portState);
                        break;

                    case MTEnum.TS_BOARD_TYPE.LOIF:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.PLL_3_EXT_KRAKATOA, portState);
                        break;

                    case MTEnum.TS_BOARD_TYPE.PORT_2:
                        FreqTableCtrl.SetTSToTuningMode(
                            MTEnum.TS_MODE.PLL_2_EXT_KRAKATOA, portState);
                        break;
                }
                lastMode = 1;
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// The reading is fetched only on click; nothing here polls it, so the display keeps the
        /// old value until the next click.
        /// </summary>
        private void Temperature_Click(object sender, EventArgs e)
        {
            float temperature = 0f;
            //get temperature
            temperature = SystemControl.GetTemperature();
            //update display
            Temperature.DNumericVal = temperature;
            UpdateTextBox();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.PortLabel = new SolriFen.MenuComponents.MenuLabel();
            this.PLL1TunningMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.PortLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PLL1TuningSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PLL2TuningMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.PLL2TuningSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LevelMonitor = new SolriFen.MenuComponents.SubRMenuItem();
            this.Temperature = new SolriFen.MenuComponents.NumericRMenuItem();
            this.BoardID = new SolriFen.MenuComponents.NumericRMenuItem();
            this.TemperatureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.BoardIdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ModeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.PortStateTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.PortStateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Analog Monitor";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            this.menuTitleStrip.Text = "Analog Monitor Lines";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PortLabel,
            this.PortStateSeparator,
            this.PortStateTO,
            this.PortLabelSeparator,
            this.PLL1TunningMode,
            this.PLL1TuningSeparator,
            this.PLL2TuningMode,
            this.PLL2TuningSeparator,
            this.LevelMonitor,
            this.ModeGroupSeparator,
            this.Temperature,
            this.TemperatureSeparator,
            this.BoardID,
            this.BoardIdSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 432);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = false;
            this.PortLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortLabel.ForeColor = System.Drawing.Color.Blue;
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.ParamLabel = "Port 1";
            this.PortLabel.Size = new System.Drawing.Size(196, 19);
            this.PortLabel.Text = "Port 1";
            // 
            // PLL1TunningMode
            // 
            this.PLL1TunningMode.ActiveItem = false;
            this.PLL1TunningMode.AutoSize = false;
            this.PLL1TunningMode.HasAssociatedTable = false;
            this.PLL1TunningMode.IsRadio = true;
            this.PLL1TunningMode.Name = "PLL1TunningMode";
            this.PLL1TunningMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PLL1TunningMode.ParamLabel = "PLL1 Tuning";
            this.PLL1TunningMode.RadioGroupName = "Tuning";
            this.PLL1TunningMode.RadioSelected = false;
            this.PLL1TunningMode.Rollover = false;
            this.PLL1TunningMode.ShowChecked = false;
            this.PLL1TunningMode.ShowHasSubMenu = false;
            this.PLL1TunningMode.ShowRadio = true;
            this.PLL1TunningMode.Size = new System.Drawing.Size(198, 58);
            this.PLL1TunningMode.SubMenuName = null;
            this.PLL1TunningMode.TableName = null;
            this.PLL1TunningMode.Text = "PLL1 Tuning";
            this.PLL1TunningMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.PLL1TunningMode.Click += new System.EventHandler(this.PLL1TuningMode_Click);
            // 
            // PortLabelSeparator
            // 
            this.PortLabelSeparator.Name = "PortLabelSeparator";
            this.PortLabelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PLL1TuningSeparator
            // 
            this.PLL1TuningSeparator.Name = "PLL1TuningSeparator";
            this.PLL1TuningSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PLL2TuningMode
            // 
            this.PLL2TuningMode.ActiveItem = false;
            this.PLL2TuningMode.AutoSize = false;
            this.PLL2TuningMode.HasAssociatedTable = false;
            this.PLL2TuningMode.IsRadio = true;
            this.PLL2TuningMode.Name = "PLL2TuningMode";
            this.PLL2TuningMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PLL2TuningMode.ParamLabel = "PLL2 Tuning";
            this.PLL2TuningMode.RadioGroupName = "Tuning";
            this.PLL2TuningMode.RadioSelected = false;
            this.PLL2TuningMode.Rollover = false;
            this.PLL2TuningMode.ShowChecked = false;
            this.PLL2TuningMode.ShowHasSubMenu = false;
            this.PLL2TuningMode.ShowRadio = true;
            this.PLL2TuningMode.Size = new System.Drawing.Size(198, 58);
            this.PLL2TuningMode.SubMenuName = null;
            this.PLL2TuningMode.TableName = null;
            this.PLL2TuningMode.Text = "PLL2 Tuning";
            this.PLL2TuningMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.PLL2TuningMode.Click += new System.EventHandler(this.PLL2TuningMode_Click);
            // 
            // PLL2TuningSeparator
            // 
            this.PLL2TuningSeparator.Name = "PLL2TuningSeparator";
            this.PLL2TuningSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LevelMonitor
            // 
            this.LevelMonitor.ActiveItem = false;
            this.LevelMonitor.AutoSize = false;
            this.LevelMonitor.HasAssociatedTable = false;
            this.LevelMonitor.IsRadio = true;
            this.LevelMonitor.Name = "LevelMonitor";
            this.LevelMonitor.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LevelMonitor.ParamLabel = "Level Monitor";
            this.LevelMonitor.RadioGroupName = "Tuning";
            this.LevelMonitor.RadioSelected = false;
            this.LevelMonitor.Rollover = false;
            this.LevelMonitor.ShowChecked = false;
            this.LevelMonitor.ShowHasSubMenu = false;
            this.LevelMonitor.ShowRadio = true;
            this.LevelMonitor.Size = new System.Drawing.Size(198, 58);
            this.LevelMonitor.SubMenuName = null;
            this.LevelMonitor.TableName = null;
            this.LevelMonitor.Text = "Level Monitor";
            this.LevelMonitor.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.LevelMonitor.Click += new System.EventHandler(this.LevelMonitor_Click);
            // 
            // Temperature
            // 
            this.Temperature.ActiveItem = false;
            this.Temperature.AutoSize = false;
            this.Temperature.CanBeActiveItem = false;
            this.Temperature.DecimalPlaces = 3;
            this.Temperature.DecimalPlacesStr = "N3";
            this.Temperature.DielectricVal = 1.000649;
            this.Temperature.DNumericVal = 0;
            this.Temperature.HasAssociatedTable = false;
            this.Temperature.LabelTrailingString = "";
            this.Temperature.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Temperature.MaximumVal = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.Temperature.MinimumVal = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.Temperature.Name = "Temperature";
            this.Temperature.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Temperature.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Temperature.ParamLabel = "Digital Board Temper.";
            this.Temperature.ParamLabelVal = "";
            this.Temperature.PreceedingString = "";
            this.Temperature.RadioGroupName = null;
            this.Temperature.RadioSelected = false;
            this.Temperature.Rollover = false;
            this.Temperature.ShowChecked = false;
            this.Temperature.ShowHasSubMenu = false;
            this.Temperature.ShowRadio = true;
            this.Temperature.Size = new System.Drawing.Size(198, 58);
            this.Temperature.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Temperature.SubMenuName = null;
            this.Temperature.TableName = null;
            this.Temperature.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            this.Temperature.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Deg;
            this.Temperature.Text = "Digital Board Temper.";
            this.Temperature.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Temperature.TrailingString = "";
            this.Temperature.Click += new System.EventHandler(this.Temperature_Click);
            // 
            // BoardID
            // 
            this.BoardID.ActiveItem = false;
            this.BoardID.AutoSize = false;
            this.BoardID.DecimalPlaces = 14;
            this.BoardID.DecimalPlacesStr = "N14";
            this.BoardID.DielectricVal = 1.000649;
            this.BoardID.DNumericVal = 0;
            this.BoardID.HasAssociatedTable = false;
            this.BoardID.LabelTrailingString = "";
            this.BoardID.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.BoardID.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.BoardID.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.BoardID.Name = "BoardID";
            this.BoardID.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BoardID.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.BoardID.ParamLabel = "Board ID";
            this.BoardID.ParamLabelVal = "0";
            this.BoardID.PreceedingString = "";
            this.BoardID.RadioGroupName = null;
            this.BoardID.RadioSelected = false;
            this.BoardID.Rollover = false;
            this.BoardID.ShowChecked = false;
            this.BoardID.ShowHasSubMenu = false;
            this.BoardID.ShowRadio = true;
            this.BoardID.Size = new System.Drawing.Size(198, 58);
            this.BoardID.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BoardID.SubMenuName = null;
            this.BoardID.TableName = null;
            this.BoardID.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            this.BoardID.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.UnsignedInt;
            this.BoardID.Text = "Board ID";
            this.BoardID.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BoardID.TrailingString = "";
            // 
            // TemperatureSeparator
            // 
            this.TemperatureSeparator.Name = "TemperatureSeparator";
            this.TemperatureSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // BoardIdSeparator
            // 
            this.BoardIdSeparator.Name = "BoardIdSeparator";
            this.BoardIdSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ModeGroupSeparator
            // 
            this.ModeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ModeGroupSeparator.Name = "ModeGroupSeparator";
            this.ModeGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PortStateTO
            // 
            this.PortStateTO.ActiveItem = false;
            this.PortStateTO.AutoSize = false;
            this.PortStateTO.HasAssociatedTable = false;
            this.PortStateTO.Name = "PortStateTO";
            this.PortStateTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PortStateTO.ParamLabel = "Port State";
            this.PortStateTO.RadioGroupName = null;
            this.PortStateTO.RadioSelected = false;
            this.PortStateTO.Rollover = false;
            this.PortStateTO.ShowChecked = false;
            this.PortStateTO.ShowHasSubMenu = false;
            this.PortStateTO.ShowRadio = true;
            this.PortStateTO.Size = new System.Drawing.Size(198, 58);
            this.PortStateTO.SubMenuName = null;
            this.PortStateTO.TableName = null;
            this.PortStateTO.Text = "Port State";
            this.PortStateTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.PortStateTO.ToggleSel1 = "Active";
            this.PortStateTO.ToggleSel2 = "Inactive";
            this.PortStateTO.ToggleType = SolriFen.GUIEnum.ToggleType.ActiveInactive;
            this.PortStateTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.PortStateTO.Click += new System.EventHandler(this.PortStateTO_Click);
            // 
            // PortStateSeparator
            // 
            this.PortStateSeparator.Name = "PortStateSeparator";
            this.PortStateSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AnalogMonitorLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "Analog Monitor Lines";
            this.Name = "AnalogMonitorLines";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Analog Monitor";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
