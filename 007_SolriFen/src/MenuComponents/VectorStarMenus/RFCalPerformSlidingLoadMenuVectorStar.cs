/*
 * Drives the sliding-load step of an RF calibration for one port at a time: six position items
 * each start a calibrator measurement for the stored port, and check marks show which positions
 * are done. Clicks arrive through the HandleSubClick override, which sends each item to its
 * measurement call by name. The SetSOLXComplete, SetSSLTComplete, SetSSSTComplete and
 * SetMeasureComplete overrides turn completion state back into those check marks. The port label
 * and the connector text are redrawn by separate overrides. All of these read the same
 * selectedPort field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class RFCalPerformSlidingLoadMenuVectorStar : BaseRFCalPerform
    {

        #region Private Variables

        /// <summary>
        /// Display-only row: InitializeComponent disables it, and AssignConnectorType rewrites its
        /// Selection text.
        /// </summary>
        private SelectionRMenuItem connectorTypeLO;
        private System.Windows.Forms.ToolStripSeparator connectorTypeLOSeparator;
        /// <summary>
        /// The Name strings of the six position items are the case labels in HandleSubClick, so
        /// renaming an item silently breaks its click handling.
        /// </summary>
        private SelectionRMenuItem portXPosition1Func;
        private ToolStripSeparator portXPositon1FuncSeparator;

        private SelectionRMenuItem portXPosition2Func;
        private ToolStripSeparator portXPosition2FuncSeparator;

        private SelectionRMenuItem portXPosition3Func;
        private ToolStripSeparator portXPosition3FuncSeparator;

        private SelectionRMenuItem portXPosition4Func;
        private ToolStripSeparator portXPosition4FuncSeparator;

        private SelectionRMenuItem portXPosition5Func;
        private ToolStripSeparator portXPosition5FuncSeparator;
        private ToolStripSeparator portXPosition6FuncSeparator;

        private SelectionRMenuItem portXPosition6Func;
        private MenuLabel portUse;
        private ToolStripSeparator portUseSeparator;
        #endregion

        #region Private Properties
        /// <summary>
        /// Wraps the same field that SetSelectedPort writes directly, so both paths share one
        /// store.
        /// </summary>
        private MTEnum.PortNumberEnum SelectedPort
        {
            get { return selectedPort; }
            set { selectedPort = value; }
        }

        /// <summary>
        /// Starts at port 1 to match the "----Port 1----" text that InitializeComponent gives
        /// portUse.
        /// </summary>
        private MTEnum.PortNumberEnum selectedPort = MTEnum.PortNumberEnum.PortNumberEnum1;        
        #endregion

        #region Methods

        /// <summary>
        /// Only stores the port. The label, connector text and check marks keep their old values
        /// until updatePortXLabel, AssignConnectorType or SetMeasureComplete runs.
        /// </summary>
        internal void SetSelectedPort(MTEnum.PortNumberEnum p)
        {
            selectedPort = p;
        }

        /// <summary>
        /// Dispatches on the clicked item's Name. Any exception is written to the console and
        /// swallowed, and SendCommit is set in the finally block on every path, including the
        /// default no-op.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string menuItem = item.Name;

            try
            {
                switch (menuItem)
                {
                    // The check mark is cleared before the measurement starts, so a position that
                    // is re-measured, or whose measurement throws, is left unchecked.
                    case "portXPosition1Func":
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
                    // Names not matched here fall to the default case and only trigger SendCommit.
                    case "cancelFunc":
                        AbortCal();
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {

                Console.WriteLine(e.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected override void updatePortLabel()
        {
          // The port label and the port-X label are the same thing on this menu.
          updatePortXLabel();
        }

        protected override void AssignConnectorType()
        {
            // The connector text depends on the selected port together with the inherited
            // CalMethod and LineType.
            connectorTypeLO.Selection = GetConnectorString(SelectedPort, CalMethod, LineType);
        }

        protected override void updatePortXLabel()
        {
            // Only ports 1 to 4 have label text; any other value leaves the previous label
            // showing.
            switch (SelectedPort)
            {
                case MTEnum.PortNumberEnum.PortNumberEnum1:
                    portUse.ParamLabel = "----Port 1----";
                    break;
                case MTEnum.PortNumberEnum.PortNumberEnum2:
                    portUse.ParamLabel = "----Port 2----";
                    break;
                case MTEnum.PortNumberEnum.PortNumberEnum3:
                    portUse.ParamLabel = "----Port 3----";
                    break;
                case MTEnum.PortNumberEnum.PortNumberEnum4:
                    portUse.ParamLabel = "----Port 4----";
                    break;
                default:
                    break;
            }

        }

        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Maps SLIDELOAD1 through SLIDELOAD6 to position items 1 through 6. The port argument
            // is not used, and other measurement types are ignored.
            switch (type)
            {
                case MTEnum.CalMeasurementType.SLIDELOAD1:
                    portXPosition1Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD2:
                    portXPosition2Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD3:
                    portXPosition3Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD4:
                    portXPosition4Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD5:
                    portXPosition5Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD6:
                    portXPosition6Func.ShowChecked = done;
                    break;

            }

        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Same mapping as SetSOLXComplete; each kit-style hook marks the same six items.
            switch (type)
            {
                case MTEnum.CalMeasurementType.SLIDELOAD1:
                    portXPosition1Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD2:
                    portXPosition2Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD3:
                    portXPosition3Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD4:
                    portXPosition4Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD5:
                    portXPosition5Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD6:
                    portXPosition6Func.ShowChecked = done;
                    break;

            }
        }

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Same mapping again, so every SOLX, SSLT or SSST completion event updates the
            // sliding-load checks in the same way.
            switch (type)
            {
                case MTEnum.CalMeasurementType.SLIDELOAD1:
                    portXPosition1Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD2:
                    portXPosition2Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD3:
                    portXPosition3Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD4:
                    portXPosition4Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD5:
                    portXPosition5Func.ShowChecked = done;
                    break;


                case MTEnum.CalMeasurementType.SLIDELOAD6:
                    portXPosition6Func.ShowChecked = done;
                    break;

            }
        }

        protected override void SetMeasureComplete()
        {
            // The cast keeps the underlying integer, so PortNumberEnum1 becomes the CalPort member
            // with the same numeric value. This works only while the two enums stay numerically
            // aligned.
            MTEnum.CalPort currentPort = (MTEnum.CalPort)SelectedPort;
            // Every SLIDELOAD1 to SLIDELOAD6 key must be present; a missing key makes the indexer
            // throw, and this method does not catch it.
            IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> m2 = MTCalibrator.MeasurementsCompletedTable;
            // Each check is rebuilt from the calibrator's table for the current port only, so
            // calling this after a port change redraws all six marks.
            portXPosition1Func.ShowChecked = m2[MTEnum.CalMeasurementType.SLIDELOAD1].Measurement[currentPort].IsDone;
            portXPosition2Func.ShowChecked = m2[MTEnum.CalMeasurementType.SLIDELOAD2].Measurement[currentPort].IsDone;
            portXPosition3Func.ShowChecked = m2[MTEnum.CalMeasurementType.SLIDELOAD3].Measurement[currentPort].IsDone;
            portXPosition4Func.ShowChecked = m2[MTEnum.CalMeasurementType.SLIDELOAD4].Measurement[currentPort].IsDone;
            portXPosition5Func.ShowChecked = m2[MTEnum.CalMeasurementType.SLIDELOAD5].Measurement[currentPort].IsDone;
            portXPosition6Func.ShowChecked = m2[MTEnum.CalMeasurementType.SLIDELOAD6].Measurement[currentPort].IsDone;

        }
        #endregion

        #region COM Generated


        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for that before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always chained so the base menu releases its own controls.
            base.Dispose(disposing);
        }

        public RFCalPerformSlidingLoadMenuVectorStar()
        {
            // Builds every item before any override can touch the fields.
            InitializeComponent();
        }


        /// <summary>
        /// The AddRange order sets the on-screen order: the port label, then the connector row,
        /// then positions 1 to 6, each followed by its separator. Layout is suspended on the strip,
        /// the panel and the control itself while items are added, and resumed at the end. Position
        /// 6's separator is created before its item but still added after it.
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
            this.portXPosition2Func.Selection = "Position2";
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
            // RFCalPerformSlidingLoadMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformSlidingLoadMenuVectorStar";
            this.Name = "RFCalPerformSlidingLoadMenuVectorStar";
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
