/*
 * Runs the sliding-load step of an RF calibration for one selected port. The menu shows a port
 * heading, a disabled connector-type item and six position items. Clicking a position clears its
 * check mark and asks MTCalibrator to measure that sliding-load position on the selected port.
 * Cancel and done go to the base class's AbortCal and SetCalComplete. Check marks are restored by
 * the three completion overrides, which map a measurement type to its item, or by
 * SetMeasureComplete, which rebuilds all six from MTCalibrator's completed-measurements table. The
 * heading, connector string, measurements and table lookups all read the selected port, which
 * starts as Port1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTier;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using PortNum = AC_MiddleTierPublic.MTEnum.PortNumberEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class RFCalPerformSlidingLoadMenuKrakatoa : BaseRFCalPerform
    {
        /// <summary>
        /// Wraps selectedPort, which defaults to Port1 until SetSelectedPort changes it.
        /// </summary>
        private PortNum SelectedPort
        {
            get { return selectedPort; }
            set { selectedPort = value; }
        } private PortNum selectedPort = PortNum.Port1;

        public RFCalPerformSlidingLoadMenuKrakatoa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the port. The heading and connector text keep their old values until
        /// updatePortLabel or AssignConnectorType runs again.
        /// </summary>
        internal void SetSelectedPort(PortNum p)
        {
            selectedPort = p;
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so each case string must match a Name set in
        /// InitializeComponent. A name with no case does nothing but still reaches the finally
        /// block.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;

            try
            {
                switch (name)
                {
                    case "portXPosition1Func":
                       // The old check is cleared before measuring so a stale result is not shown
                       // for this position. It reappears when a completion override or
                       // SetMeasureComplete reports the measurement done.
                       portXPosition1Func.ShowChecked = false;
                       MTCalibrator.MeasureSlidingLoad1(SelectedPort);
                       break;

                    case "portXPosition2Func":
                       portXPosition2Func.ShowChecked = false;
                       MTCalibrator.MeasureSlidingLoad2(SelectedPort);
                       break;

                    case "portXPosition3Func":
                       portXPosition3Func.ShowChecked = false;
                       MTCalibrator.MeasureSlidingLoad3(SelectedPort);
                       break;

                    case "portXPosition4Func":
                       portXPosition4Func.ShowChecked = false;
                       MTCalibrator.MeasureSlidingLoad4(SelectedPort);
                       break;

                    case "portXPosition5Func":
                       portXPosition5Func.ShowChecked = false;
                       MTCalibrator.MeasureSlidingLoad5(SelectedPort);
                       break;

                    case "portXPosition6Func":
                       portXPosition6Func.ShowChecked = false;
                       MTCalibrator.MeasureSlidingLoad6(SelectedPort);
                       break;

                    case "cancelFunc":
                       AbortCal();
                       break;

                    case "doneFunc":
                       SetCalComplete();
                       break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a measurement, abort or completion is written to the console
                // and swallowed, so the click never propagates an error.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on every click, including unmatched names and failed measurements.
                SendCommit = true;
            }
        }

        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }

        protected override void AssignConnectorType()
        {
            // Replaces the designer's placeholder selection with the string the base class builds
            // from the selected port, CalMethod and LineType.
            connectorTypeLO.Selection = GetConnectorString(SelectedPort, CalMethod, LineType);
        }

        protected override void updatePortXLabel()
        {
            // Only Port1 to Port4 have headings. Any other port value leaves the previous text in
            // place, for example "----Port 1----" from the designer.
            switch (SelectedPort)
            {
                case PortNum.Port1:
                    portUse.ParamLabel = "----Port 1----";
                    break;
                case PortNum.Port2:
                    portUse.ParamLabel = "----Port 2----";
                    break;
                case PortNum.Port3:
                    portUse.ParamLabel = "----Port 3----";
                    break;
                case PortNum.Port4:
                    portUse.ParamLabel = "----Port 4----";
                    break;
            }
        }

        /// <summary>
        /// Maps SlidingLoad1 to SlidingLoad6 onto position items 1 to 6. The port argument is not
        /// read, and every other measurement type is ignored.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SlidingLoad1:
                    portXPosition1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad2:
                    portXPosition2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad3:
                    portXPosition3Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad4:
                    portXPosition4Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad5:
                    portXPosition5Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad6:
                    portXPosition6Func.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as SetSOLXComplete, applied when the SSLT path reports completion. The port
        /// argument is again unused.
        /// </summary>
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SlidingLoad1:
                    portXPosition1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad2:
                    portXPosition2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad3:
                    portXPosition3Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad4:
                    portXPosition4Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad5:
                    portXPosition5Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad6:
                    portXPosition6Func.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Same mapping again for the SSST path. Other measurement types leave every item
        /// unchanged.
        /// </summary>
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SlidingLoad1:
                    portXPosition1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad2:
                    portXPosition2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad3:
                    portXPosition3Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad4:
                    portXPosition4Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad5:
                    portXPosition5Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SlidingLoad6:
                    portXPosition6Func.ShowChecked = done;
                    break;
            }
        }

        protected override void SetMeasureComplete()
        {
            // Converts by underlying enum value, so Port1 becomes whichever CalPort member has the
            // same number.
            MTEnum.CalPort m_Port = (MTEnum.CalPort)SelectedPort;
            IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection>
                measureTable = MTCalibrator.MeasurementsCompletedTable;

            // Uses indexers rather than lookups. Each of the six SlidingLoad types must be in the
            // table and hold a Measurement entry for m_Port, or the call throws.
            portXPosition1Func.ShowChecked = measureTable[MTEnum.CalMeasurementType.SlidingLoad1].Measurement[m_Port].IsDone;
            portXPosition2Func.ShowChecked = measureTable[MTEnum.CalMeasurementType.SlidingLoad2].Measurement[m_Port].IsDone;
            portXPosition3Func.ShowChecked = measureTable[MTEnum.CalMeasurementType.SlidingLoad3].Measurement[m_Port].IsDone;
            portXPosition4Func.ShowChecked = measureTable[MTEnum.CalMeasurementType.SlidingLoad4].Measurement[m_Port].IsDone;
            portXPosition5Func.ShowChecked = measureTable[MTEnum.CalMeasurementType.SlidingLoad5].Measurement[m_Port].IsDone;
            portXPosition6Func.ShowChecked = measureTable[MTEnum.CalMeasurementType.SlidingLoad6].Measurement[m_Port].IsDone;
        }

        /// <summary>
        /// Disposes the designer container before handing off to the base class's own cleanup.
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
        /// Holds designer components. It stays null unless the designer adds some, which is why
        /// Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Disabled in InitializeComponent, so it only displays the connector string and never
        /// reaches HandleSubClick as a usable item.
        /// </summary>
        private SelectionRMenuItem connectorTypeLO;
        private System.Windows.Forms.ToolStripSeparator connectorTypeLOSeparator;
        private SelectionRMenuItem portXPosition1Func;
        private System.Windows.Forms.ToolStripSeparator portXPositon1FuncSeparator;
        private SelectionRMenuItem portXPosition2Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition2FuncSeparator;
        private SelectionRMenuItem portXPosition3Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition3FuncSeparator;
        private SelectionRMenuItem portXPosition4Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition4FuncSeparator;
        private SelectionRMenuItem portXPosition5Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition5FuncSeparator;
        private System.Windows.Forms.ToolStripSeparator portXPosition6FuncSeparator;
        private SelectionRMenuItem portXPosition6Func;
        /// <summary>
        /// The blue heading whose text updatePortXLabel rewrites for the selected port.
        /// </summary>
        private MenuLabel portUse;
        private System.Windows.Forms.ToolStripSeparator portUseSeparator;

        /// <summary>
        /// The strip's display order comes from the AddRange list, not from creation order. The
        /// order is heading, connector type, then positions 1 to 6, each followed by its separator.
        /// The position 6 separator is created before its item yet still shown after it. Item Name
        /// values here are the keys HandleSubClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.connectorTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPositon1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition4Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition5Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition6Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portUse = new SolriFen.MenuComponents.MenuLabel();
            this.portUseSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 499);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(182, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sliding Loads";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portUse,
            this.portUseSeparator,
            this.connectorTypeLO,
            this.connectorTypeLOSeparator,
            this.portXPosition1Func,
            this.portXPositon1FuncSeparator,
            this.portXPosition2Func,
            this.portXPosition2FuncSeparator,
            this.portXPosition3Func,
            this.portXPosition3FuncSeparator,
            this.portXPosition4Func,
            this.portXPosition4FuncSeparator,
            this.portXPosition5Func,
            this.portXPosition5FuncSeparator,
            this.portXPosition6Func,
            this.portXPosition6FuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 499);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // connectorTypeLO
            // 
            this.connectorTypeLO.ActiveItem = false;
            this.connectorTypeLO.AutoSize = false;
            this.connectorTypeLO.Enabled = false;
            this.connectorTypeLO.HasAssociatedTable = false;
            this.connectorTypeLO.Name = "connectorTypeLO";
            this.connectorTypeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.connectorTypeLO.ParamLabel = "Connector Type";
            this.connectorTypeLO.RadioGroupName = null;
            this.connectorTypeLO.RadioSelected = false;
            this.connectorTypeLO.Rollover = false;
            this.connectorTypeLO.Selection = "SMA (F)";
            this.connectorTypeLO.ShowChecked = false;
            this.connectorTypeLO.ShowHasSubMenu = false;
            this.connectorTypeLO.ShowRadio = true;
            this.connectorTypeLO.Size = new System.Drawing.Size(198, 58);
            this.connectorTypeLO.SubMenuName = null;
            this.connectorTypeLO.TableName = null;
            this.connectorTypeLO.Text = "Connector Type";
            this.connectorTypeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // connectorTypeLOSeparator
            // 
            this.connectorTypeLOSeparator.Name = "connectorTypeLOSeparator";
            this.connectorTypeLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition1Func
            // 
            this.portXPosition1Func.ActiveItem = false;
            this.portXPosition1Func.AutoSize = false;
            this.portXPosition1Func.HasAssociatedTable = false;
            this.portXPosition1Func.Name = "portXPosition1Func";
            this.portXPosition1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition1Func.ParamLabel = "Sliding Load";
            this.portXPosition1Func.RadioGroupName = null;
            this.portXPosition1Func.RadioSelected = false;
            this.portXPosition1Func.Rollover = false;
            this.portXPosition1Func.Selection = "Position 1";
            this.portXPosition1Func.ShowChecked = false;
            this.portXPosition1Func.ShowHasSubMenu = false;
            this.portXPosition1Func.ShowRadio = true;
            this.portXPosition1Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition1Func.SubMenuName = null;
            this.portXPosition1Func.TableName = null;
            this.portXPosition1Func.Text = "Sliding Load";
            this.portXPosition1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPositon1FuncSeparator
            // 
            this.portXPositon1FuncSeparator.Name = "portXPositon1FuncSeparator";
            this.portXPositon1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition2Func
            // 
            this.portXPosition2Func.ActiveItem = false;
            this.portXPosition2Func.AutoSize = false;
            this.portXPosition2Func.HasAssociatedTable = false;
            this.portXPosition2Func.Name = "portXPosition2Func";
            this.portXPosition2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition2Func.ParamLabel = "Sliding Load";
            this.portXPosition2Func.RadioGroupName = null;
            this.portXPosition2Func.RadioSelected = false;
            this.portXPosition2Func.Rollover = false;
            this.portXPosition2Func.Selection = "Position 2";
            this.portXPosition2Func.ShowChecked = false;
            this.portXPosition2Func.ShowHasSubMenu = false;
            this.portXPosition2Func.ShowRadio = true;
            this.portXPosition2Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition2Func.SubMenuName = null;
            this.portXPosition2Func.TableName = null;
            this.portXPosition2Func.Text = "Sliding Load";
            this.portXPosition2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition2FuncSeparator
            // 
            this.portXPosition2FuncSeparator.Name = "portXPosition2FuncSeparator";
            this.portXPosition2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition3Func
            // 
            this.portXPosition3Func.ActiveItem = false;
            this.portXPosition3Func.AutoSize = false;
            this.portXPosition3Func.HasAssociatedTable = false;
            this.portXPosition3Func.Name = "portXPosition3Func";
            this.portXPosition3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition3Func.ParamLabel = "Sliding Load";
            this.portXPosition3Func.RadioGroupName = null;
            this.portXPosition3Func.RadioSelected = false;
            this.portXPosition3Func.Rollover = false;
            this.portXPosition3Func.Selection = "Position 3";
            this.portXPosition3Func.ShowChecked = false;
            this.portXPosition3Func.ShowHasSubMenu = false;
            this.portXPosition3Func.ShowRadio = true;
            this.portXPosition3Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition3Func.SubMenuName = null;
            this.portXPosition3Func.TableName = null;
            this.portXPosition3Func.Text = "Sliding Load";
            this.portXPosition3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition3FuncSeparator
            // 
            this.portXPosition3FuncSeparator.Name = "portXPosition3FuncSeparator";
            this.portXPosition3FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition4Func
            // 
            this.portXPosition4Func.ActiveItem = false;
            this.portXPosition4Func.AutoSize = false;
            this.portXPosition4Func.HasAssociatedTable = false;
            this.portXPosition4Func.Name = "portXPosition4Func";
            this.portXPosition4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition4Func.ParamLabel = "Sliding Load";
            this.portXPosition4Func.RadioGroupName = null;
            this.portXPosition4Func.RadioSelected = false;
            this.portXPosition4Func.Rollover = false;
            this.portXPosition4Func.Selection = "Position 4";
            this.portXPosition4Func.ShowChecked = false;
            this.portXPosition4Func.ShowHasSubMenu = false;
            this.portXPosition4Func.ShowRadio = true;
            this.portXPosition4Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition4Func.SubMenuName = null;
            this.portXPosition4Func.TableName = null;
            this.portXPosition4Func.Text = "Sliding Load";
            this.portXPosition4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition4FuncSeparator
            // 
            this.portXPosition4FuncSeparator.Name = "portXPosition4FuncSeparator";
            this.portXPosition4FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition5Func
            // 
            this.portXPosition5Func.ActiveItem = false;
            this.portXPosition5Func.AutoSize = false;
            this.portXPosition5Func.HasAssociatedTable = false;
            this.portXPosition5Func.Name = "portXPosition5Func";
            this.portXPosition5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition5Func.ParamLabel = "Sliding Load";
            this.portXPosition5Func.RadioGroupName = null;
            this.portXPosition5Func.RadioSelected = false;
            this.portXPosition5Func.Rollover = false;
            this.portXPosition5Func.Selection = "Position 5";
            this.portXPosition5Func.ShowChecked = false;
            this.portXPosition5Func.ShowHasSubMenu = false;
            this.portXPosition5Func.ShowRadio = true;
            this.portXPosition5Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition5Func.SubMenuName = null;
            this.portXPosition5Func.TableName = null;
            this.portXPosition5Func.Text = "Sliding Load";
            this.portXPosition5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition5FuncSeparator
            // 
            this.portXPosition5FuncSeparator.Name = "portXPosition5FuncSeparator";
            this.portXPosition5FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition6FuncSeparator
            // 
            this.portXPosition6FuncSeparator.Name = "portXPosition6FuncSeparator";
            this.portXPosition6FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXPosition6Func
            // 
            this.portXPosition6Func.ActiveItem = false;
            this.portXPosition6Func.AutoSize = false;
            this.portXPosition6Func.HasAssociatedTable = false;
            this.portXPosition6Func.Name = "portXPosition6Func";
            this.portXPosition6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition6Func.ParamLabel = "Sliding Load";
            this.portXPosition6Func.RadioGroupName = null;
            this.portXPosition6Func.RadioSelected = false;
            this.portXPosition6Func.Rollover = false;
            this.portXPosition6Func.Selection = "Position 6";
            this.portXPosition6Func.ShowChecked = false;
            this.portXPosition6Func.ShowHasSubMenu = false;
            this.portXPosition6Func.ShowRadio = true;
            this.portXPosition6Func.Size = new System.Drawing.Size(198, 58);
            this.portXPosition6Func.SubMenuName = null;
            this.portXPosition6Func.TableName = null;
            this.portXPosition6Func.Text = "Sliding Load";
            this.portXPosition6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portUse
            // 
            this.portUse.AutoSize = false;
            this.portUse.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portUse.ForeColor = System.Drawing.Color.Blue;
            this.portUse.Name = "portUse";
            this.portUse.ParamLabel = "----Port 1----";
            this.portUse.Size = new System.Drawing.Size(196, 19);
            this.portUse.Text = "----Port 1----";
            // 
            // portUseSeparator
            // 
            this.portUseSeparator.Name = "portUseSeparator";
            this.portUseSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RFCalPerformSlidingLoadMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformSlidingLoadMenuKrakatoa";
            this.Name = "RFCalPerformSlidingLoadMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Sliding Loads";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
