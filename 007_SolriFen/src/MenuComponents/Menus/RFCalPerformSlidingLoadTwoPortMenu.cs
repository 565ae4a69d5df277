/*
 * Drives the sliding-load step of a two-port calibration. Twelve position items, six under each
 * port header, each start a measurement on the calibrator for PortX or PortY, and each shows a
 * check mark once completion is reported. A click clears the item's tick before calling
 * MeasureSlidingLoadN, so the tick stays off until a report arrives. Reports come in through
 * SetSOLXComplete, SetSSLTComplete and SetSSSTComplete, which share SetPositionComplete to map a
 * measurement type to a position, or through SetMeasureComplete, which rebuilds every tick from
 * the calibrator's table. Every item lookup goes through portPosition, so the item names
 * themselves encode the port and the position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Sliding-load step of a two-port reflection calibration (opened from the reflection menu of
    /// both ports): six load positions on each of the two selected ports, each with a check mark
    /// that tracks the calibrator's completion table, as RFCalPerformSlidingLoadOnePortMenu does for
    /// one port.
    /// </summary>
    public class RFCalPerformSlidingLoadTwoPortMenu : BaseRFCalPerform
    {
        /// <summary>
        /// This header shows the port number. The constructor disables it, so it cannot be clicked.
        /// </summary>
        private SelectionRMenuItem portXLO;
        private ToolStripSeparator portXLOSeparator;
        /// <summary>
        /// portPosition finds the position items by name, so their Name strings in
        /// InitializeComponent must keep the pattern portXPosition1Func to portYPosition6Func.
        /// </summary>
        private SelectionRMenuItem portXPosition1Func;
        private ToolStripSeparator portXPosition1FuncSeparator;
        private SelectionRMenuItem portXPosition2Func;
        private ToolStripSeparator portXPosition2FuncSeparator;
        private SelectionRMenuItem portXPosition3Func;
        private ToolStripSeparator portXPosition3FuncSeparator;
        private SelectionRMenuItem portXPosition4Func;
        private ToolStripSeparator portXPosition4FuncSeparator;
        private SelectionRMenuItem portXPosition5Func;
        private ToolStripSeparator portXPosition5FuncSeparator;
        private SelectionRMenuItem portXPosition6Func;
        private ToolStripSeparator portXPosition6FuncSeparator;
        private SelectionRMenuItem portYLO;
        private ToolStripSeparator portYLOSeparator;
        private SelectionRMenuItem portYPosition1Func;
        private ToolStripSeparator portYPosition1FuncSeparator;
        private SelectionRMenuItem portYPosition2Func;
        private ToolStripSeparator portYPosition2FuncSeparator;
        private SelectionRMenuItem portYPosition3Func;
        private ToolStripSeparator portYPosition3FuncSeparator;
        private SelectionRMenuItem portYPosition4Func;
        private ToolStripSeparator portYPosition4FuncSeparator;
        private SelectionRMenuItem portYPosition5Func;
        private ToolStripSeparator portYPosition5FuncSeparator;
        private SelectionRMenuItem portYPosition6Func;
        private ToolStripSeparator portYPosition6FuncSeparator;

        private System.ComponentModel.IContainer components = null;

        public RFCalPerformSlidingLoadTwoPortMenu()
        {
            InitializeComponent();
            // The headers can only be disabled after InitializeComponent, since the items do not
            // exist before it runs.
            portXLO.Enabled = false;
            portYLO.Enabled = false;
        }

        private SelectionRMenuItem portPosition(string port, int position)
        {
            // Builds the key from the port letter and the position, so ("Y", 3) gives
            // portYPosition3Func. A key with no matching item returns null, and setting
            // ShowChecked on it would then throw; callers here only pass 1 to 6.
            return (SelectionRMenuItem)rMenuStrip.Items["port" + port + "Position" + position + "Func"];
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Each case clears the item's tick first, so a repeated measurement shows
                // unchecked until the calibrator reports it done again. An unknown name matches no
                // case and goes straight to the finally block.
                switch (item.Name)
                {
                    case "portXPosition1Func":
                        portPosition("X", 1).ShowChecked = false;
                        // Each MeasureSlidingLoadN call serves both ports; only the PortX or PortY
                        // argument differs.
                        MTCalibrator.MeasureSlidingLoad1(PortX);
                        break;
                    case "portXPosition2Func":
                        portPosition("X", 2).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad2(PortX);
                        break;
                    case "portXPosition3Func":
                        portPosition("X", 3).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad3(PortX);
                        break;
                    case "portXPosition4Func":
                        portPosition("X", 4).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad4(PortX);
                        break;
                    case "portXPosition5Func":
                        portPosition("X", 5).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad5(PortX);
                        break;
                    case "portXPosition6Func":
                        portPosition("X", 6).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad6(PortX);
                        break;
                    case "portYPosition1Func":
                        portPosition("Y", 1).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad1(PortY);
                        break;
                    case "portYPosition2Func":
                        portPosition("Y", 2).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad2(PortY);
                        break;
                    case "portYPosition3Func":
                        portPosition("Y", 3).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad3(PortY);
                        break;
                    case "portYPosition4Func":
                        portPosition("Y", 4).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad4(PortY);
                        break;
                    case "portYPosition5Func":
                        portPosition("Y", 5).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad5(PortY);
                        break;
                    case "portYPosition6Func":
                        portPosition("Y", 6).ShowChecked = false;
                        MTCalibrator.MeasureSlidingLoad6(PortY);
                        break;
                }
            }
            catch (Exception exc)
            {
                // A failing measurement is only written to the console, and the tick cleared above
                // is not restored.
                Console.WriteLine(exc.Message);
            }
            finally
            {
                // Runs after every click, including a failed measurement or an unknown item.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Refreshes both headers through the per-port overrides.
        /// </summary>
        protected override void updatePortLabel()
        {
            this.updatePortXLabel();
            this.updatePortYLabel();
        }

        protected override void updatePortXLabel()
        {
            // Port numbers are shown one-based: a PortX whose enum value is 0 shows "1".
            portXLO.Selection = ((int)PortX + 1).ToString();
        }

        protected override void updatePortYLabel()
        {
            portYLO.Selection = ((int)PortY + 1).ToString();
        }

        /// <summary>
        /// The position (1 to 6) of a sliding-load measurement type, 0 for any other type.
        /// </summary>
        private static int SlidingPosition(MTEnum.CalMeasurementType type)
        {
            // Three families of types share the positions: SOL, SSL…T and SSL…S types with the
            // same digit map to the same position, so SSL4S gives 4. Any other type keeps the
            // default of 0.
            int position = 0;
            switch (type)
            {
                case MTEnum.CalMeasurementType.SOL1X: position = 1; break;
                case MTEnum.CalMeasurementType.SOL2X: position = 2; break;
                case MTEnum.CalMeasurementType.SOL3X: position = 3; break;
                case MTEnum.CalMeasurementType.SOL4X: position = 4; break;
                case MTEnum.CalMeasurementType.SOL5X: position = 5; break;
                case MTEnum.CalMeasurementType.SOL6X: position = 6; break;
                case MTEnum.CalMeasurementType.SSL1T: position = 1; break;
                case MTEnum.CalMeasurementType.SSL2T: position = 2; break;
                case MTEnum.CalMeasurementType.SSL3T: position = 3; break;
                case MTEnum.CalMeasurementType.SSL4T: position = 4; break;
                case MTEnum.CalMeasurementType.SSL5T: position = 5; break;
                case MTEnum.CalMeasurementType.SSL6T: position = 6; break;
                case MTEnum.CalMeasurementType.SSL1S: position = 1; break;
                case MTEnum.CalMeasurementType.SSL2S: position = 2; break;
                case MTEnum.CalMeasurementType.SSL3S: position = 3; break;
                case MTEnum.CalMeasurementType.SSL4S: position = 4; break;
                case MTEnum.CalMeasurementType.SSL5S: position = 5; break;
                case MTEnum.CalMeasurementType.SSL6S: position = 6; break;
            }
            return position;
        }

        private void SetPositionComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            int position = SlidingPosition(type);
            // Zero marks a type this menu has no item for, so the report is ignored instead of
            // looking up a name that does not exist.
            if (position == 0)
                return;
            // The port argument is compared with the GUIPort members PortX and PortY, which pick
            // the menu side. Any other value changes nothing.
            if (port == GUIEnum.GUIPort.PortX)
                portPosition("X", position).ShowChecked = done;
            else if (port == GUIEnum.GUIPort.PortY)
                portPosition("Y", position).ShowChecked = done;
        }

        /// <summary>
        /// All three completion overrides pass their report to the same mapping, so a SOL, SSL…T or
        /// SSL…S report for a given position ticks the same item.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetPositionComplete(type, done, port);
        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetPositionComplete(type, done, port);
        }

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetPositionComplete(type, done, port);
        }

        /// <summary>
        /// Rebuilds all twelve ticks from the calibrator's table (the SOL1X to SOL6X entries of
        /// each port).
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // Each of the six SOL types must be in the table, because the indexer is used without
            // a check and a missing key would throw.
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> measTable = this.MTCalibrator.MeasurementsCompletedTable;
            MTEnum.CalMeasurementType[] types = { MTEnum.CalMeasurementType.SOL1X, MTEnum.CalMeasurementType.SOL2X, MTEnum.CalMeasurementType.SOL3X,
                                                  MTEnum.CalMeasurementType.SOL4X, MTEnum.CalMeasurementType.SOL5X, MTEnum.CalMeasurementType.SOL6X };
            for (int i = 0; i < types.Length; i++)
            {
                // PortX and PortY are cast to CalPort to index each entry's per-port measurements.
                // For example, i = 2 reads SOL3X and sets portXPosition3Func and
                // portYPosition3Func. The ticks set here reflect only the SOL entries, so SSL
                // completions show only through the callbacks.
                portPosition("X", i + 1).ShowChecked = measTable[types[i]].Measurement[(MTEnum.CalPort)PortX].IsDone;
                portPosition("Y", i + 1).ShowChecked = measTable[types[i]].Measurement[(MTEnum.CalPort)PortY].IsDone;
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
        /// The AddRange order sets the screen order: the X header and its six positions, then the Y
        /// header and its six, with a separator after each item.
        /// </summary>
        private void InitializeComponent()
        {
            this.portXLO = new SelectionRMenuItem();
            this.portXLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition1Func = new SelectionRMenuItem();
            this.portXPosition1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition2Func = new SelectionRMenuItem();
            this.portXPosition2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition3Func = new SelectionRMenuItem();
            this.portXPosition3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition4Func = new SelectionRMenuItem();
            this.portXPosition4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition5Func = new SelectionRMenuItem();
            this.portXPosition5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition6Func = new SelectionRMenuItem();
            this.portXPosition6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYLO = new SelectionRMenuItem();
            this.portYLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYPosition1Func = new SelectionRMenuItem();
            this.portYPosition1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYPosition2Func = new SelectionRMenuItem();
            this.portYPosition2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYPosition3Func = new SelectionRMenuItem();
            this.portYPosition3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYPosition4Func = new SelectionRMenuItem();
            this.portYPosition4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYPosition5Func = new SelectionRMenuItem();
            this.portYPosition5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYPosition6Func = new SelectionRMenuItem();
            this.portYPosition6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sliding Load";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portXLO,
            this.portXLOSeparator,
            this.portXPosition1Func,
            this.portXPosition1FuncSeparator,
            this.portXPosition2Func,
            this.portXPosition2FuncSeparator,
            this.portXPosition3Func,
            this.portXPosition3FuncSeparator,
            this.portXPosition4Func,
            this.portXPosition4FuncSeparator,
            this.portXPosition5Func,
            this.portXPosition5FuncSeparator,
            this.portXPosition6Func,
            this.portXPosition6FuncSeparator,
            this.portYLO,
            this.portYLOSeparator,
            this.portYPosition1Func,
            this.portYPosition1FuncSeparator,
            this.portYPosition2Func,
            this.portYPosition2FuncSeparator,
            this.portYPosition3Func,
            this.portYPosition3FuncSeparator,
            this.portYPosition4Func,
            this.portYPosition4FuncSeparator,
            this.portYPosition5Func,
            this.portYPosition5FuncSeparator,
            this.portYPosition6Func,
            this.portYPosition6FuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 956);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // portXLO
            // 
            this.portXLO.AutoSize = false;
            this.portXLO.Name = "portXLO";
            this.portXLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXLO.ParamLabel = "Port";
            this.portXLO.Size = new System.Drawing.Size(198, 58);
            this.portXLO.Text = "Port";
            this.portXLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXLOSeparator
            // 
            this.portXLOSeparator.Name = "portXLOSeparator";
            this.portXLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition1Func
            // 
            this.portXPosition1Func.AutoSize = false;
            this.portXPosition1Func.Name = "portXPosition1Func";
            this.portXPosition1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition1Func.ParamLabel = "Position 1";
            this.portXPosition1Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition1Func.Text = "Position 1";
            this.portXPosition1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition1FuncSeparator
            // 
            this.portXPosition1FuncSeparator.Name = "portXPosition1FuncSeparator";
            this.portXPosition1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition2Func
            // 
            this.portXPosition2Func.AutoSize = false;
            this.portXPosition2Func.Name = "portXPosition2Func";
            this.portXPosition2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition2Func.ParamLabel = "Position 2";
            this.portXPosition2Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition2Func.Text = "Position 2";
            this.portXPosition2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition2FuncSeparator
            // 
            this.portXPosition2FuncSeparator.Name = "portXPosition2FuncSeparator";
            this.portXPosition2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition3Func
            // 
            this.portXPosition3Func.AutoSize = false;
            this.portXPosition3Func.Name = "portXPosition3Func";
            this.portXPosition3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition3Func.ParamLabel = "Position 3";
            this.portXPosition3Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition3Func.Text = "Position 3";
            this.portXPosition3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition3FuncSeparator
            // 
            this.portXPosition3FuncSeparator.Name = "portXPosition3FuncSeparator";
            this.portXPosition3FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition4Func
            // 
            this.portXPosition4Func.AutoSize = false;
            this.portXPosition4Func.Name = "portXPosition4Func";
            this.portXPosition4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition4Func.ParamLabel = "Position 4";
            this.portXPosition4Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition4Func.Text = "Position 4";
            this.portXPosition4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition4FuncSeparator
            // 
            this.portXPosition4FuncSeparator.Name = "portXPosition4FuncSeparator";
            this.portXPosition4FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition5Func
            // 
            this.portXPosition5Func.AutoSize = false;
            this.portXPosition5Func.Name = "portXPosition5Func";
            this.portXPosition5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition5Func.ParamLabel = "Position 5";
            this.portXPosition5Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition5Func.Text = "Position 5";
            this.portXPosition5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition5FuncSeparator
            // 
            this.portXPosition5FuncSeparator.Name = "portXPosition5FuncSeparator";
            this.portXPosition5FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition6Func
            // 
            this.portXPosition6Func.AutoSize = false;
            this.portXPosition6Func.Name = "portXPosition6Func";
            this.portXPosition6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition6Func.ParamLabel = "Position 6";
            this.portXPosition6Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition6Func.Text = "Position 6";
            this.portXPosition6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition6FuncSeparator
            // 
            this.portXPosition6FuncSeparator.Name = "portXPosition6FuncSeparator";
            this.portXPosition6FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYLO
            // 
            this.portYLO.AutoSize = false;
            this.portYLO.Name = "portYLO";
            this.portYLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYLO.ParamLabel = "Port";
            this.portYLO.Size = new System.Drawing.Size(198, 58);
            this.portYLO.Text = "Port";
            this.portYLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYLOSeparator
            // 
            this.portYLOSeparator.Name = "portYLOSeparator";
            this.portYLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYPosition1Func
            // 
            this.portYPosition1Func.AutoSize = false;
            this.portYPosition1Func.Name = "portYPosition1Func";
            this.portYPosition1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYPosition1Func.ParamLabel = "Position 1";
            this.portYPosition1Func.Size = new System.Drawing.Size(198, 58);
            this.portYPosition1Func.Text = "Position 1";
            this.portYPosition1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYPosition1FuncSeparator
            // 
            this.portYPosition1FuncSeparator.Name = "portYPosition1FuncSeparator";
            this.portYPosition1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYPosition2Func
            // 
            this.portYPosition2Func.AutoSize = false;
            this.portYPosition2Func.Name = "portYPosition2Func";
            this.portYPosition2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYPosition2Func.ParamLabel = "Position 2";
            this.portYPosition2Func.Size = new System.Drawing.Size(198, 58);
            this.portYPosition2Func.Text = "Position 2";
            this.portYPosition2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYPosition2FuncSeparator
            // 
            this.portYPosition2FuncSeparator.Name = "portYPosition2FuncSeparator";
            this.portYPosition2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYPosition3Func
            // 
            this.portYPosition3Func.AutoSize = false;
            this.portYPosition3Func.Name = "portYPosition3Func";
            this.portYPosition3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYPosition3Func.ParamLabel = "Position 3";
            this.portYPosition3Func.Size = new System.Drawing.Size(198, 58);
            this.portYPosition3Func.Text = "Position 3";
            this.portYPosition3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYPosition3FuncSeparator
            // 
            this.portYPosition3FuncSeparator.Name = "portYPosition3FuncSeparator";
            this.portYPosition3FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYPosition4Func
            // 
            this.portYPosition4Func.AutoSize = false;
            this.portYPosition4Func.Name = "portYPosition4Func";
            this.portYPosition4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYPosition4Func.ParamLabel = "Position 4";
            this.portYPosition4Func.Size = new System.Drawing.Size(198, 58);
            this.portYPosition4Func.Text = "Position 4";
            this.portYPosition4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYPosition4FuncSeparator
            // 
            this.portYPosition4FuncSeparator.Name = "portYPosition4FuncSeparator";
            this.portYPosition4FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYPosition5Func
            // 
            this.portYPosition5Func.AutoSize = false;
            this.portYPosition5Func.Name = "portYPosition5Func";
            this.portYPosition5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYPosition5Func.ParamLabel = "Position 5";
            this.portYPosition5Func.Size = new System.Drawing.Size(198, 58);
            this.portYPosition5Func.Text = "Position 5";
            this.portYPosition5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYPosition5FuncSeparator
            // 
            this.portYPosition5FuncSeparator.Name = "portYPosition5FuncSeparator";
            this.portYPosition5FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYPosition6Func
            // 
            this.portYPosition6Func.AutoSize = false;
            this.portYPosition6Func.Name = "portYPosition6Func";
            this.portYPosition6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYPosition6Func.ParamLabel = "Position 6";
            this.portYPosition6Func.Size = new System.Drawing.Size(198, 58);
            this.portYPosition6Func.Text = "Position 6";
            this.portYPosition6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYPosition6FuncSeparator
            // 
            this.portYPosition6FuncSeparator.Name = "portYPosition6FuncSeparator";
            this.portYPosition6FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RFCalPerformSlidingLoadTwoPortMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformSlidingLoadTwoPortMenu";
            this.Name = "RFCalPerformSlidingLoadTwoPortMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Sliding Load";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
