using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Collections;

namespace SolriFen.MenuComponents.Menus
{
    public class RFCalPerform1Path2PortMenu : BaseRFCalPerform
    {
        #region Private Fields

        GUIEnum.DirectionType directions;

        IContainer components = null;
        #endregion

        #region Public Fields

        #endregion

        #region Initialization

        public RFCalPerform1Path2PortMenu()
        {
            InitializeComponent();

            modifyCalSetupSub.ParamLabel = "Modify" + System.Environment.NewLine + "Cal Setup";
            isolationFunc.ParamLabel = "Isolation" + System.Environment.NewLine + "(Optional)";
        }

        #endregion

        #region Controlling / Helper Functions

        private GUIEnum.DirectionType Directions
        {
            get
            {
                return directions;
            }
            set
            {
                directions = value;
                updatePortXLabel();
            }
        }

        private void updateDirectionSelection()
        {
            if (CalType == AC_MiddleTierPublic.MTEnum.CalType.CalTypeOnePath2PortForward)
                Directions = GUIEnum.DirectionType.Foward;
            else if (CalType == AC_MiddleTierPublic.MTEnum.CalType.CalTypeOnePath2PortReverse)
                Directions = GUIEnum.DirectionType.Reverse;
            else
                throw new Exception("Wrong type for OnePathTwoPort Menu");
        }

        protected override MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                base.CalType = value;
                updateDirectionSelection();
            }
        }

        protected override void updateMenuSelection()
        {
            updateDirectionSelection();
            AssignConnectorType();
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
            SetMeasureComplete();
        }

        #endregion

        #region Handler Function

        
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;
            try
            {
                switch (name)
                {
                    case "portXOpenFunc":	// Uses selection to determine which port to measure
                        portXOpenFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(portUse);
                        break;

                    case "portXShortFunc":	// Uses selection to determine which port to measure
                        portXShortFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(portUse);
                        break;

                    case "portXShort1Func":	// Uses selection to determine which port to measure
                        portXShort1Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort1(portUse);
                        break;
                    case "portXShort2Func":	// Uses selection to determine which port to measure
                        portXShort2Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(portUse);
                        break;

                    case "portXShort3Func":	// Uses selection to determine which port to measure
                        portXShort3Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(portUse);
                        break;

                    case "portXLoadFunc":	// Uses selection to determine which port to measure
                        portXLoadFunc.ShowChecked = false;
                        MTCalibrator.MeasureLoad(portUse);
                        break;

                    case "thruFunc":
                        thruFunc.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Port_IS_12);
                        break;
                    case "isolationFunc":
                        isolationFunc.ShowChecked = false;
                        MTCalibrator.MeasureIsolation(MTEnum.TransmissionPort.Port_IS_12);
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;

                    case "cancelFunc":
                        AbortCal();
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

        #endregion

        #region Protected Override Functions

        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }
        protected override void SetVisibleMeasurementSelection()
        {
            switch(CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    portXShortFunc.Visible = true;
                    portXShortFuncSeparator.Visible = true;
                    portXOpenFunc.Visible = true;
                    portXOpenFuncSeparator.Visible = true;
                    portXLoadFunc.Visible = true;
                    portXLoadFuncSeparator.Visible = true;
                    portXShort1Func.Visible = false;
                    portXShort1FuncSeparator.Visible = false;
                    portXShort2Func.Visible = false;
                    portXShort2FuncSeparator.Visible = false;
                    portXShort3Func.Visible = false;
                    portXShort3FuncSeparator.Visible = false;
                    break;
                case MTEnum.CalMethod.SSLT:
                    portXShortFunc.Visible = false;
                    portXShortFuncSeparator.Visible = false;
                    portXOpenFunc.Visible = false;
                    portXOpenFuncSeparator.Visible = false;
                    portXLoadFunc.Visible = true;
                    portXLoadFuncSeparator.Visible = true;
                    portXShort1Func.Visible = true;
                    portXShort1FuncSeparator.Visible = true;
                    portXShort2Func.Visible = true;
                    portXShort2FuncSeparator.Visible = true;
                    portXShort3Func.Visible = false;
                    portXShort3FuncSeparator.Visible = false;
                    break;
                case MTEnum.CalMethod.SSST:
                    portXShortFunc.Visible = false;
                    portXShortFuncSeparator.Visible = false;
                    portXOpenFunc.Visible = false;
                    portXOpenFuncSeparator.Visible = false;
                    portXLoadFunc.Visible = false;
                    portXLoadFuncSeparator.Visible = false;
                    portXShort1Func.Visible = true;
                    portXShort1FuncSeparator.Visible = true;
                    portXShort2Func.Visible = true;
                    portXShort2FuncSeparator.Visible = true;
                    portXShort3Func.Visible = true;
                    portXShort3FuncSeparator.Visible = true;
                    break;
            }
        }

        protected override void AssignConnectorType()
        {
            portXConnectorLO.ParamLabel = portUse.ToString() + " Connector";
            portXConnectorLO.Selection = GetConnectorString(portUse, CalMethod, LineType);
        }

        protected override void SetSlidingLoadEntry(MTEnum.LoadType type)
        {
            if (CalMethod == MTEnum.CalMethod.SSST)
            {
                slidingLoadSub.Visible = false;
                slidingLoadSubSeparator.Visible = false;
                portXLoadFunc.Visible = false;
                portXLoadFuncSeparator.Visible = false;
            }
            else
            {
                if (type == MTEnum.LoadType.Fixed)
                {
                    slidingLoadSub.Visible = false;
                    slidingLoadSubSeparator.Visible = false;
                }
                else
                {
                    slidingLoadSub.Visible = true;
                    slidingLoadSubSeparator.Visible = true;
                    if(CheckIfLoadReqWSlidingLoad( portUse, CalMethod))
                    {
                        portXLoadFunc.Visible=true;
                        portXLoadFuncSeparator.Visible=true;
                    }
                    else
                    {
                        portXLoadFunc.Visible=false;
                        portXLoadFuncSeparator.Visible=false;
                    }
                }
            }
        }

        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            switch (method)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    portXShortFunc.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Short);
                    portXLoadFunc.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Load);
                    portXOpenFunc.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Open);
                    break;
                case MTEnum.CalMethod.SSLT:
                    portXShort1Func.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Offset_Short_1);
                    portXShort2Func.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Offset_Short_2);
                    portXLoadFunc.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Load);
                    break;
                case MTEnum.CalMethod.SSST:
                    portXShort1Func.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Offset_Short_1);
                    portXShort2Func.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Offset_Short_2);
                    portXShort3Func.Selection = GetStandardColor(portUse, method, MTEnum.CalStandardModel.Offset_Short_3);
                    break;
            }
        }

        protected override void updatePortXLabel()
        {
            String str = "Port 1";
            if (Directions == GUIEnum.DirectionType.Foward)
            {
                portUse = PortX;
                str = PortX.ToString();
                directionLO.Selection= "Foward";
                portXLoadFunc.ParamLabel = str + " Load";
                portXShortFunc.ParamLabel = str + " Short";
                portXOpenFunc.ParamLabel = str + " Open";
                portXShort1Func.ParamLabel = str + " Short 1";
                portXShort2Func.ParamLabel = str + " Short 2";
                portXShort3Func.ParamLabel = str + "  Short 3";
                Title = "1Path2Port[F]";
            }
            else
            {
                portUse = PortY;
                str = PortY.ToString();
                directionLO.Selection= "Reverse";
                portXLoadFunc.ParamLabel = str + " Load";
                portXShortFunc.ParamLabel = str + " Short";
                portXOpenFunc.ParamLabel = str + "  Open";
                portXShort1Func.ParamLabel = str + " Short 1";
                portXShort2Func.ParamLabel = str + " Short 2";
                portXShort3Func.ParamLabel = str + " Short 3";
                Title = "1Path2Port[R]";
            }
        }

        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, Boolean done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.Load:
                    portXLoadFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Open:
                    portXOpenFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Short:
                    portXShortFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Thru:
                    thruFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Isolation:
                    isolationFunc.ShowChecked = done;
                    break;
            }
            
        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, Boolean done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.Load:
                    portXLoadFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Offset_Short1:
                    portXShort1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Offset_Short2:   
                    portXShort2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Thru:
                    thruFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Isolation:
                    isolationFunc.ShowChecked = done;
                    break;
            }
        }

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, Boolean done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.Offset_Short1:
                    portXShort1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Offset_Short2:   
                    portXShort2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Offset_Short3:   
                    portXShort3Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Thru:
                    thruFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Isolation:
                    isolationFunc.ShowChecked = done;
                    break;
            }
        }

        protected override void SetDoneFunc(Boolean done)
        {
            doneFunc.Enabled = done;
        }

        protected override void SetMeasureComplete()
        {
            MTEnum.CalPort checkPort = (MTEnum.CalPort)portUse;
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> table = this.MTCalibrator.MeasurementsCompletedTable;
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    portXOpenFunc.ShowChecked = table[MTEnum.CalMeasurementType.Open].Measurement[checkPort].IsDone;
                    portXShortFunc.ShowChecked = table[MTEnum.CalMeasurementType.Short].Measurement[checkPort].IsDone;
                    portXLoadFunc.ShowChecked = table[MTEnum.CalMeasurementType.Load].Measurement[checkPort].IsDone;
                    thruFunc.ShowChecked = table[MTEnum.CalMeasurementType.Thru].Measurement[MTEnum.CalPort.F].IsDone;
                    break;
                case MTEnum.CalMethod.SSLT:
                    portXShort1Func.ShowChecked = table[MTEnum.CalMeasurementType.Offset_Short1].Measurement[checkPort].IsDone;
                    portXShort2Func.ShowChecked = table[MTEnum.CalMeasurementType.Offset_Short2].Measurement[checkPort].IsDone;
                    portXLoadFunc.ShowChecked = table[MTEnum.CalMeasurementType.Load].Measurement[checkPort].IsDone;
                    thruFunc.ShowChecked = table[MTEnum.CalMeasurementType.Thru].Measurement[MTEnum.CalPort.F].IsDone;
                    break;
                case MTEnum.CalMethod.SSST:
                    portXShort1Func.ShowChecked = table[MTEnum.CalMeasurementType.Offset_Short1].Measurement[checkPort].IsDone;
                    portXShort2Func.ShowChecked = table[MTEnum.CalMeasurementType.Offset_Short2].Measurement[checkPort].IsDone;
                    portXShort3Func.ShowChecked = table[MTEnum.CalMeasurementType.Offset_Short3].Measurement[checkPort].IsDone;
                    thruFunc.ShowChecked = table[MTEnum.CalMeasurementType.Thru].Measurement[MTEnum.CalPort.F].IsDone;
                    break;
            }
        }

        #endregion

        #region Dispose Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.directionLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXOpenFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXOpenFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXLoadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXLoadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thruFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.thruFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measureGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.cancelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.isolationFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.isolationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShort1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShort2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShort3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifySetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.directionLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.slidingLoadSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.slidingLoadSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXConnectorLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXConnectorLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "1 Path 2 Port";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupSubSeparator,
            this.modifySetupGrpSeparator,
            this.directionLO,
            this.directionLOSeparator,
            this.portXConnectorLO,
            this.portXConnectorLOSeparator,
            this.portXOpenFunc,
            this.portXOpenFuncSeparator,
            this.portXShortFunc,
            this.portXShortFuncSeparator,
            this.portXShort1Func,
            this.portXShort1FuncSeparator,
            this.portXShort2Func,
            this.portXShort2FuncSeparator,
            this.portXShort3Func,
            this.portXShort3FuncSeparator,
            this.portXLoadFunc,
            this.portXLoadFuncSeparator,
            this.slidingLoadSub,
            this.slidingLoadSubSeparator,
            this.thruFunc,
            this.thruFuncSeparator,
            this.isolationFunc,
            this.isolationFuncSeparator,
            this.measureGrpSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 952);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // directionLOSeparator
            // 
            this.directionLOSeparator.Name = "directionLOSeparator";
            this.directionLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXOpenFunc
            // 
            this.portXOpenFunc.ActiveItem = false;
            this.portXOpenFunc.AutoSize = false;
            this.portXOpenFunc.HasAssociatedTable = false;
            this.portXOpenFunc.Name = "portXOpenFunc";
            this.portXOpenFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXOpenFunc.ParamLabel = "Port 1 Open";
            this.portXOpenFunc.RadioGroupName = null;
            this.portXOpenFunc.RadioSelected = false;
            this.portXOpenFunc.Rollover = false;
            this.portXOpenFunc.Selection = "SMA (F)";
            this.portXOpenFunc.ShowChecked = false;
            this.portXOpenFunc.ShowHasSubMenu = false;
            this.portXOpenFunc.Size = new System.Drawing.Size(198, 58);
            this.portXOpenFunc.SubMenuName = null;
            this.portXOpenFunc.TableName = null;
            this.portXOpenFunc.Text = "Port 1 Open";
            this.portXOpenFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXOpenFuncSeparator
            // 
            this.portXOpenFuncSeparator.Name = "portXOpenFuncSeparator";
            this.portXOpenFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShortFunc
            // 
            this.portXShortFunc.ActiveItem = false;
            this.portXShortFunc.AutoSize = false;
            this.portXShortFunc.HasAssociatedTable = false;
            this.portXShortFunc.Name = "portXShortFunc";
            this.portXShortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShortFunc.ParamLabel = "Port 1 Short";
            this.portXShortFunc.RadioGroupName = null;
            this.portXShortFunc.RadioSelected = false;
            this.portXShortFunc.Rollover = false;
            this.portXShortFunc.Selection = "SMA (F)";
            this.portXShortFunc.ShowChecked = false;
            this.portXShortFunc.ShowHasSubMenu = false;
            this.portXShortFunc.Size = new System.Drawing.Size(198, 58);
            this.portXShortFunc.SubMenuName = null;
            this.portXShortFunc.TableName = null;
            this.portXShortFunc.Text = "Port 1 Short";
            this.portXShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShortFuncSeparator
            // 
            this.portXShortFuncSeparator.Name = "portXShortFuncSeparator";
            this.portXShortFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXLoadFunc
            // 
            this.portXLoadFunc.ActiveItem = false;
            this.portXLoadFunc.AutoSize = false;
            this.portXLoadFunc.HasAssociatedTable = false;
            this.portXLoadFunc.Name = "portXLoadFunc";
            this.portXLoadFunc.NeedRedraw = true;
            this.portXLoadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXLoadFunc.ParamLabel = "Port 1 Load";
            this.portXLoadFunc.RadioGroupName = null;
            this.portXLoadFunc.RadioSelected = false;
            this.portXLoadFunc.Rollover = false;
            this.portXLoadFunc.Selection = "SMA (F)";
            this.portXLoadFunc.ShowChecked = false;
            this.portXLoadFunc.ShowHasSubMenu = false;
            this.portXLoadFunc.Size = new System.Drawing.Size(198, 58);
            this.portXLoadFunc.SubMenuName = null;
            this.portXLoadFunc.TableName = null;
            this.portXLoadFunc.Text = "Port 1 Load";
            this.portXLoadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXLoadFuncSeparator
            // 
            this.portXLoadFuncSeparator.Name = "portXLoadFuncSeparator";
            this.portXLoadFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // thruFunc
            // 
            this.thruFunc.ActiveItem = false;
            this.thruFunc.AutoSize = false;
            this.thruFunc.HasAssociatedTable = false;
            this.thruFunc.Name = "thruFunc";
            this.thruFunc.NeedRedraw = true;
            this.thruFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruFunc.ParamLabel = "Thru";
            this.thruFunc.RadioGroupName = null;
            this.thruFunc.RadioSelected = false;
            this.thruFunc.Rollover = false;
            this.thruFunc.ShowChecked = false;
            this.thruFunc.ShowHasSubMenu = false;
            this.thruFunc.Size = new System.Drawing.Size(198, 58);
            this.thruFunc.SubMenuName = null;
            this.thruFunc.TableName = null;
            this.thruFunc.Text = "Thru";
            this.thruFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruFuncSeparator
            // 
            this.thruFuncSeparator.Name = "thruFuncSeparator";
            this.thruFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelFunc.ParamLabel = "Abort Cal";
            this.cancelFunc.RadioGroupName = null;
            this.cancelFunc.RadioSelected = false;
            this.cancelFunc.Rollover = false;
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Cancel";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.NeedRedraw = true;
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
            this.doneFunc.Rollover = false;
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
            this.doneFunc.Size = new System.Drawing.Size(198, 58);
            this.doneFunc.SubMenuName = null;
            this.doneFunc.TableName = null;
            this.doneFunc.Text = "Done";
            this.doneFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // doneFuncSeparator
            // 
            this.doneFuncSeparator.Name = "doneFuncSeparator";
            this.doneFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // isolationFunc
            // 
            this.isolationFunc.ActiveItem = false;
            this.isolationFunc.AutoSize = false;
            this.isolationFunc.HasAssociatedTable = false;
            this.isolationFunc.Name = "isolationFunc";
            this.isolationFunc.NeedRedraw = true;
            this.isolationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.isolationFunc.ParamLabel = "Isolation (Optional)";
            this.isolationFunc.RadioGroupName = null;
            this.isolationFunc.RadioSelected = false;
            this.isolationFunc.Rollover = false;
            this.isolationFunc.ShowChecked = false;
            this.isolationFunc.ShowHasSubMenu = false;
            this.isolationFunc.Size = new System.Drawing.Size(198, 58);
            this.isolationFunc.SubMenuName = null;
            this.isolationFunc.TableName = null;
            this.isolationFunc.Text = "Isolation (Optional)";
            this.isolationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // isolationFuncSeparator
            // 
            this.isolationFuncSeparator.Name = "isolationFuncSeparator";
            this.isolationFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShort1Func
            // 
            this.portXShort1Func.ActiveItem = false;
            this.portXShort1Func.AutoSize = false;
            this.portXShort1Func.HasAssociatedTable = false;
            this.portXShort1Func.Name = "portXShort1Func";
            this.portXShort1Func.NeedRedraw = true;
            this.portXShort1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort1Func.ParamLabel = "Port 1 Short 1";
            this.portXShort1Func.RadioGroupName = null;
            this.portXShort1Func.RadioSelected = false;
            this.portXShort1Func.Rollover = false;
            this.portXShort1Func.Selection = "W1 (M)";
            this.portXShort1Func.ShowChecked = false;
            this.portXShort1Func.ShowHasSubMenu = false;
            this.portXShort1Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort1Func.SubMenuName = null;
            this.portXShort1Func.TableName = null;
            this.portXShort1Func.Text = "Port 1 Short 1";
            this.portXShort1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort1FuncSeparator
            // 
            this.portXShort1FuncSeparator.Name = "portXShort1FuncSeparator";
            this.portXShort1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShort2Func
            // 
            this.portXShort2Func.ActiveItem = false;
            this.portXShort2Func.AutoSize = false;
            this.portXShort2Func.HasAssociatedTable = false;
            this.portXShort2Func.Name = "portXShort2Func";
            this.portXShort2Func.NeedRedraw = true;
            this.portXShort2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort2Func.ParamLabel = "Port 1 Short 2";
            this.portXShort2Func.RadioGroupName = null;
            this.portXShort2Func.RadioSelected = false;
            this.portXShort2Func.Rollover = false;
            this.portXShort2Func.Selection = "W1 (M)";
            this.portXShort2Func.ShowChecked = false;
            this.portXShort2Func.ShowHasSubMenu = false;
            this.portXShort2Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort2Func.SubMenuName = null;
            this.portXShort2Func.TableName = null;
            this.portXShort2Func.Text = "Port 1 Short 2";
            this.portXShort2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort2FuncSeparator
            // 
            this.portXShort2FuncSeparator.Name = "portXShort2FuncSeparator";
            this.portXShort2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShort3Func
            // 
            this.portXShort3Func.ActiveItem = false;
            this.portXShort3Func.AutoSize = false;
            this.portXShort3Func.HasAssociatedTable = false;
            this.portXShort3Func.Name = "portXShort3Func";
            this.portXShort3Func.NeedRedraw = true;
            this.portXShort3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort3Func.ParamLabel = "Port 1 Short 3";
            this.portXShort3Func.RadioGroupName = null;
            this.portXShort3Func.RadioSelected = false;
            this.portXShort3Func.Rollover = false;
            this.portXShort3Func.Selection = "W1 (F)";
            this.portXShort3Func.ShowChecked = false;
            this.portXShort3Func.ShowHasSubMenu = false;
            this.portXShort3Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort3Func.SubMenuName = null;
            this.portXShort3Func.TableName = null;
            this.portXShort3Func.Text = "Port 1 Short 3";
            this.portXShort3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort3FuncSeparator
            // 
            this.portXShort3FuncSeparator.Name = "portXShort3FuncSeparator";
            this.portXShort3FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modifyCalSetupSub
            // 
            this.modifyCalSetupSub.ActiveItem = false;
            this.modifyCalSetupSub.AutoSize = false;
            this.modifyCalSetupSub.HasAssociatedTable = false;
            this.modifyCalSetupSub.Name = "modifyCalSetupSub";
            this.modifyCalSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupSub.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupSub.RadioGroupName = null;
            this.modifyCalSetupSub.RadioSelected = false;
            this.modifyCalSetupSub.Rollover = false;
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
            this.modifyCalSetupSub.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupSub.SubMenuName = "RFCalModifyCalSetupMenu";
            this.modifyCalSetupSub.TableName = null;
            this.modifyCalSetupSub.Text = "Modify Cal Setup";
            this.modifyCalSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupSubSeparator
            // 
            this.modifyCalSetupSubSeparator.Name = "modifyCalSetupSubSeparator";
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modifySetupGrpSeparator
            // 
            this.modifySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifySetupGrpSeparator.Name = "modifySetupGrpSeparator";
            this.modifySetupGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // directionLO
            // 
            this.directionLO.ActiveItem = false;
            this.directionLO.AutoSize = false;
            this.directionLO.Enabled = false;
            this.directionLO.HasAssociatedTable = false;
            this.directionLO.Name = "directionLO";
            this.directionLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.directionLO.ParamLabel = "Direction";
            this.directionLO.RadioGroupName = null;
            this.directionLO.RadioSelected = false;
            this.directionLO.Rollover = false;
            this.directionLO.Selection = "Reverse";
            this.directionLO.ShowChecked = false;
            this.directionLO.ShowHasSubMenu = false;
            this.directionLO.Size = new System.Drawing.Size(198, 58);
            this.directionLO.SubMenuName = null;
            this.directionLO.TableName = null;
            this.directionLO.Text = "Direction";
            this.directionLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSub
            // 
            this.slidingLoadSub.ActiveItem = false;
            this.slidingLoadSub.AutoSize = false;
            this.slidingLoadSub.HasAssociatedTable = false;
            this.slidingLoadSub.Name = "slidingLoadSub";
            this.slidingLoadSub.NeedRedraw = true;
            this.slidingLoadSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.slidingLoadSub.ParamLabel = "SlidingLoad";
            this.slidingLoadSub.RadioGroupName = null;
            this.slidingLoadSub.RadioSelected = false;
            this.slidingLoadSub.Rollover = false;
            this.slidingLoadSub.ShowChecked = false;
            this.slidingLoadSub.ShowHasSubMenu = true;
            this.slidingLoadSub.Size = new System.Drawing.Size(198, 58);
            this.slidingLoadSub.SubMenuName = "RFCalPerformSlidingLoadTwoPortMenu";
            this.slidingLoadSub.TableName = null;
            this.slidingLoadSub.Text = "SlidingLoad";
            this.slidingLoadSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSubSeparator
            // 
            this.slidingLoadSubSeparator.Name = "slidingLoadSubSeparator";
            this.slidingLoadSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXConnectorLO
            // 
            this.portXConnectorLO.ActiveItem = false;
            this.portXConnectorLO.AutoSize = false;
            this.portXConnectorLO.Enabled = false;
            this.portXConnectorLO.HasAssociatedTable = false;
            this.portXConnectorLO.Name = "portXConnectorLO";
            this.portXConnectorLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXConnectorLO.ParamLabel = "Port 1 Connector";
            this.portXConnectorLO.RadioGroupName = null;
            this.portXConnectorLO.RadioSelected = false;
            this.portXConnectorLO.Rollover = false;
            this.portXConnectorLO.Selection = "SMA (F)";
            this.portXConnectorLO.ShowChecked = false;
            this.portXConnectorLO.ShowHasSubMenu = false;
            this.portXConnectorLO.Size = new System.Drawing.Size(198, 58);
            this.portXConnectorLO.SubMenuName = null;
            this.portXConnectorLO.TableName = null;
            this.portXConnectorLO.Text = "Port 1 Connector";
            this.portXConnectorLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXConnectorLOSeparator
            // 
            this.portXConnectorLOSeparator.Name = "portXConnectorLOSeparator";
            this.portXConnectorLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RFCalPerform1Path2PortMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform1Path2PortMenu";
            this.Name = "RFCalPerform1Path2PortMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "1 Path 2 Port";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        MTEnum.PortNumberEnum portUse = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne; // Default value

        private ToolStripSeparator directionLOSeparator;
        private SelectionRMenuItem portXOpenFunc;
        private ToolStripSeparator portXOpenFuncSeparator;
        private SelectionRMenuItem portXShortFunc;
        private ToolStripSeparator portXShortFuncSeparator;
        private SelectionRMenuItem portXLoadFunc;
        private ToolStripSeparator portXLoadFuncSeparator;
        private SubRMenuItem thruFunc;
        private ToolStripSeparator thruFuncSeparator;
        private GroupSeparator measureGrpSeparator;
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        private SubRMenuItem isolationFunc;
        private ToolStripSeparator isolationFuncSeparator;
        private SelectionRMenuItem portXShort1Func;
        private ToolStripSeparator portXShort1FuncSeparator;
        private SelectionRMenuItem portXShort2Func;
        private ToolStripSeparator portXShort2FuncSeparator;
        private SelectionRMenuItem portXShort3Func;
        private ToolStripSeparator portXShort3FuncSeparator;
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;
        private GroupSeparator modifySetupGrpSeparator;
        private SelectionRMenuItem directionLO;
        private SubRMenuItem slidingLoadSub;
        private ToolStripSeparator slidingLoadSubSeparator;
        private SelectionRMenuItem portXConnectorLO;
        private ToolStripSeparator portXConnectorLOSeparator;
        #endregion

    }
}
