using System;
using System.Collections.Generic;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class RFCalPerformLRXReflectiveMenuKrakatoa : BaseRFCalPerform
    {
        private SelectionRMenuItem portXOpenLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portXOpenLikeFuncSeparator;
        private SelectionRMenuItem portXShortLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portXShortLikeFuncSeparator;
        private GroupSeparator portXGrpSeparator;
        private SelectionRMenuItem portYOpenLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portYOpenLikeFuncSeparator;
        private SelectionRMenuItem portYShortLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portYShortLikeFuncSeparator;
        private SubRMenuItem lineMatchesSub;
        private System.Windows.Forms.ToolStripSeparator lineMatchesSubSeparator;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Fields

        #region Computed Private Fields

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum SelectedPortY
        {
            get
            {
                return selectedPortY;
            }
            set
            {
                selectedPortY = value;
            }
        }
        private MTEnum.PortNumberEnum SelectedPortX
        {
            get
            {
                return selectedPortX;
            }
            set
            {
                selectedPortX = value;
            }
        }

        private AC_MiddleTierPublic.MTEnum.TransmissionPort SelectedPort
        {
            get
            {
                return selectedPort;
            }
            set
            {
                selectedPort = value;
                SetSelectedPortXY(value);
                updatePortsLabel();
            }
        }
        private void updatePortsLabel()
        {
        }

        private void SetSelectedPortXY(MTEnum.TransmissionPort p)
        {
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P12:
                    {
                        SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1;
                        SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P13:
                    {
                        SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1;
                        SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P14:
                    {
                        SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1;
                        SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P23:
                    {
                        SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2;
                        SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P24:
                    {
                        SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2;
                        SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P34:
                    {
                        SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3;
                        SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4;
                        break;
                    }
            }
        }

        private AC_MiddleTierPublic.MTEnum.CalNum CalNum
        {
            get { return calNum; }
            set
            {
                calNum = value;
            }
        }

        internal void SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum newCalNum)
        {
            calNum = newCalNum;
        }

        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet LrxParams
        {
            get
            {
                if (lrxParams == null)
                    lrxParams = MTCalibrator.LRXParams.LRXSubSetCollections[CalNum];
                return lrxParams;
            }

            set
            {
                lrxParams = value;
            }
        }

        private MTEnum.LRXReflectionTypeUse Bnd2ReflectionType
        {
            get
            {
                return bnd2ReflectionType;
            }
            set
            {
                bnd2ReflectionType = value;
            }
        }

        private MTEnum.LRXReflectionTypeUse Bnd1ReflectionType
        {
            get
            {
                return bnd1ReflectionType;
            }
            set
            {
                bnd1ReflectionType = value;
            }
        }
        private int NumBands
        {
            get { return numBands; }
            set
            {
                numBands = value;
            }
        }


        #endregion

        #region Non-computed Private Fields

        private MTEnum.CalNum calNum = default(MTEnum.CalNum);
        private int numBands = 1;
        private MTEnum.LRXReflectionTypeUse bnd1ReflectionType = MTEnum.LRXReflectionTypeUse.OPEN;
        private MTEnum.LRXReflectionTypeUse bnd2ReflectionType = MTEnum.LRXReflectionTypeUse.OPEN;

        private MTEnum.TransmissionPort selectedPort = MTEnum.TransmissionPort.P13;

        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet lrxParams = null;
        private MTEnum.PortNumberEnum selectedPortX = MTEnum.PortNumberEnum.PORT1;
        private MTEnum.PortNumberEnum selectedPortY = MTEnum.PortNumberEnum.PORT3;

        #endregion

        #endregion

        public RFCalPerformLRXReflectiveMenuKrakatoa()
        {
            InitializeComponent();

            lineMatchesSub.Visible = false;
            lineMatchesSubSeparator.Visible = false;
        }

        #region Others

        private void updateLocalVar()
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection lrxColl = MTCalibrator.LRXParams.LRXSubSetCollections;
            LrxParams = lrxColl[CalNum];
            NumBands = LrxParams.NumBands;
            Bnd1ReflectionType = LrxParams.Band1ReflectionTypeToUse;
            Bnd2ReflectionType = LrxParams.Band2ReflectionTypeToUse;

            // Use LRX.LIN params instead.
            if (calNum == MTEnum.CalNum.LIN)
            {
                if (CalType == MTEnum.CalType.PUR_3_PORT)
                {
                    if (lrxColl.ThreePortCalType == MTEnum.LRXThreePortCalType.LRL)
                    {
                        SelectedPort = lrxColl.CalBPortForThreePortTwoLRL;
                    }
                }
                else
                {
                    SelectedPort = LrxParams.PortSelection;
                }

            }
            else
            {
                SelectedPort = LrxParams.PortSelection;

            }

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                MTCalibrator.LRXParams.NumBandChangedEvent += new EventHandler(LrxParams_NumBandChangedEvent);
                MTCalibrator.LRXParams.Bnd1ReflectionTypeToUseChangedEvent += new EventHandler(LrxParams_Bnd1ReflectionTypeToUseChangedEvent);
                MTCalibrator.LRXParams.Bnd2ReflectionTypeToUseChangedEvent += new EventHandler(LrxParams_Bnd2ReflectionTypeToUseChangedEvent);
            }
            else
            {
                MTCalibrator.LRXParams.NumBandChangedEvent -= new EventHandler(LrxParams_NumBandChangedEvent);
                MTCalibrator.LRXParams.Bnd1ReflectionTypeToUseChangedEvent -= new EventHandler(LrxParams_Bnd1ReflectionTypeToUseChangedEvent);
                MTCalibrator.LRXParams.Bnd2ReflectionTypeToUseChangedEvent -= new EventHandler(LrxParams_Bnd2ReflectionTypeToUseChangedEvent);
            }
        }

        private void LrxParams_Bnd2ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            MTEnum.LRXReflectionTypeUse val = ((ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e).ParamValue;
            Bnd2ReflectionType = val;
        }

        private void LrxParams_Bnd1ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            MTEnum.LRXReflectionTypeUse val = ((ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e).ParamValue;
            Bnd1ReflectionType = val;
        }

        private void LrxParams_NumBandChangedEvent(object sender, EventArgs e)
        {
            short val = ((ThreeParamEventArgs<short>)e).ParamValue;
            NumBands = val;
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;
            try
            {
                switch (itemName)
                {
                    case "portXOpenLikeFunc":
                        {
                            portXOpenLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureOpen(SelectedPortX);
                            break;
                        }
                    case "portXShortLikeFunc":
                        {
                            portXShortLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureShort(SelectedPortX);
                            break;
                        }
                    case "portYOpenLikeFunc":
                        {
                            portYOpenLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureOpen(SelectedPortY);
                            break;
                        }
                    case "portYShortLikeFunc":
                        {
                            portYShortLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureShort(SelectedPortY);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                // need to put it to the last
                SendCommit = true;
            }
        }

        protected override void updatePortLabel()
        {
            updatePortXLabel();
            updatePortYLabel();
        }
        protected override void SetVisibleMeasurementSelection()
        {
            updateLocalVar();
            if (NumBands == 1)
            {
                SetVisibleUsingOneReflect();
            }
            else
            {
                if (Bnd1ReflectionType == Bnd2ReflectionType)
                {
                    SetVisibleUsingOneReflect();
                }
                else
                {
                    portXOpenLikeFunc.Visible = true;
                    portXOpenLikeFuncSeparator.Visible = true;
                    portYOpenLikeFunc.Visible = true;
                    portYOpenLikeFuncSeparator.Visible = true;

                    portXShortLikeFunc.Visible = true;
                    portXShortLikeFuncSeparator.Visible = true;
                    portYShortLikeFunc.Visible = true;
                    portYShortLikeFuncSeparator.Visible = true;
                }
            }
        }

        private void SetVisibleUsingOneReflect()
        {
            switch (Bnd1ReflectionType)
            {
                case MTEnum.LRXReflectionTypeUse.OPEN:
                    {
                        portXOpenLikeFunc.Visible = true;
                        portXOpenLikeFuncSeparator.Visible = true;
                        portYOpenLikeFunc.Visible = true;
                        portYOpenLikeFuncSeparator.Visible = true;

                        portXShortLikeFunc.Visible = false;
                        portXShortLikeFuncSeparator.Visible = false;
                        portYShortLikeFunc.Visible = false;
                        portYShortLikeFuncSeparator.Visible = false;
                        break;
                    }
                case MTEnum.LRXReflectionTypeUse.SHORT:
                    {
                        portXOpenLikeFunc.Visible = false;
                        portXOpenLikeFuncSeparator.Visible = false;
                        portYOpenLikeFunc.Visible = false;
                        portYOpenLikeFuncSeparator.Visible = false;

                        portXShortLikeFunc.Visible = true;
                        portXShortLikeFuncSeparator.Visible = true;
                        portYShortLikeFunc.Visible = true;
                        portYShortLikeFuncSeparator.Visible = true;
                        break;
                    }
                case MTEnum.LRXReflectionTypeUse.OPEN_SHORT:
                    {
                        portXOpenLikeFunc.Visible = true;
                        portXOpenLikeFuncSeparator.Visible = true;
                        portYOpenLikeFunc.Visible = true;
                        portYOpenLikeFuncSeparator.Visible = true;

                        portXShortLikeFunc.Visible = true;
                        portXShortLikeFuncSeparator.Visible = true;
                        portYShortLikeFunc.Visible = true;
                        portYShortLikeFuncSeparator.Visible = true;
                        break;
                    }
            }
        }

        protected override void AssignConnectorType()
        {
            // Not Needed in Krakatoa
        }
        protected override void AssignConnectorType(GUIEnum.GUIPort guiPort)
        {
            // Not Needed in Krakatoa
        }

        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            // Not Needed in Krakatoa
        }

        protected override void updatePortXLabel()
        {
            switch (SelectedPortX)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    {
                        portXOpenLikeFunc.ParamLabel = "Port 1";
                        portXShortLikeFunc.ParamLabel = "Port 1";
                        break;
                    }
                case MTEnum.PortNumberEnum.PORT2:
                    {
                        portXOpenLikeFunc.ParamLabel = "Port 2";
                        portXShortLikeFunc.ParamLabel = "Port 2";
                        break;
                    }
                case MTEnum.PortNumberEnum.PORT3:
                    {
                        portXOpenLikeFunc.ParamLabel = "Port 3";
                        portXShortLikeFunc.ParamLabel = "Port 3";
                        break;
                    }
                case MTEnum.PortNumberEnum.PORT4:
                    {
                        portXOpenLikeFunc.ParamLabel = "Port 4";
                        portXShortLikeFunc.ParamLabel = "Port 4";
                        break;
                    }
            }
        }

        protected override void updatePortYLabel()
        {
            switch (SelectedPortY)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    {
                        portYOpenLikeFunc.ParamLabel = "Port 1";
                        portYShortLikeFunc.ParamLabel = "Port 1";
                        break;
                    }
                case MTEnum.PortNumberEnum.PORT2:
                    {
                        portYOpenLikeFunc.ParamLabel = "Port 2";
                        portYShortLikeFunc.ParamLabel = "Port 2";
                        break;
                    }
                case MTEnum.PortNumberEnum.PORT3:
                    {
                        portYOpenLikeFunc.ParamLabel = "Port 3";
                        portYShortLikeFunc.ParamLabel = "Port 3";
                        break;
                    }
                case MTEnum.PortNumberEnum.PORT4:
                    {
                        portYOpenLikeFunc.ParamLabel = "Port 4";
                        portYShortLikeFunc.ParamLabel = "Port 4";
                        break;
                    }
            }
        }

        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            MTEnum.PortNumberEnum p = MTEnum.PortNumberEnum.PORT1;
            switch (port)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.CALPORT_1:
                    {
                        p = MTEnum.PortNumberEnum.PORT1;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalPort.CALPORT_2:
                    {
                        p = MTEnum.PortNumberEnum.PORT2;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalPort.CALPORT_3:
                    {
                        p = MTEnum.PortNumberEnum.PORT3;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalPort.CALPORT_4:
                    {
                        p = MTEnum.PortNumberEnum.PORT4;
                        break;
                    }
            }
            if (p == SelectedPortX)
            {
                switch (type)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_OPEN:
                        {
                            portXOpenLikeFunc.ShowChecked = done;
                            break;
                        }
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_SHORT:
                        {
                            portXShortLikeFunc.ShowChecked = done;
                            break;
                        }
                }
            }
            else if (p == SelectedPortY)
            {
                switch (type)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_OPEN:
                        {
                            portYOpenLikeFunc.ShowChecked = done;
                            break;
                        }
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_SHORT:
                        {
                            portYShortLikeFunc.ShowChecked = done;
                            break;
                        }
                }
            }
        }

        protected override void SetMeasureComplete()
        {
            AC_MiddleTierPublic.MTEnum.CalPort pX = (AC_MiddleTierPublic.MTEnum.CalPort)SelectedPortX;
            AC_MiddleTierPublic.MTEnum.CalPort pY = (AC_MiddleTierPublic.MTEnum.CalPort)SelectedPortY;
            IDictionary<AC_MiddleTierPublic.MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> cal = MTCalibrator.MeasurementsCompletedTable;
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRX:
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRM:
                case AC_MiddleTierPublic.MTEnum.CalMethod.THRU_REFLECTION:
                    {
                        portXOpenLikeFunc.ShowChecked = cal[AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_OPEN].Measurement[pX].IsDone;
                        portXShortLikeFunc.ShowChecked = cal[AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_SHORT].Measurement[pX].IsDone;
                        portYOpenLikeFunc.ShowChecked = cal[AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_OPEN].Measurement[pY].IsDone;
                        portYShortLikeFunc.ShowChecked = cal[AC_MiddleTierPublic.MTEnum.CalMeasurementType.REFLECTION_SHORT].Measurement[pY].IsDone;
                        break;
                    }
            }
        }

        #endregion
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.portXOpenLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXOpenLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShortLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShortLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portYOpenLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYOpenLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShortLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShortLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchesSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.lineMatchesSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reflective";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portXOpenLikeFunc,
            this.portXOpenLikeFuncSeparator,
            this.portXShortLikeFunc,
            this.portXShortLikeFuncSeparator,
            this.portXGrpSeparator,
            this.portYOpenLikeFunc,
            this.portYOpenLikeFuncSeparator,
            this.portYShortLikeFunc,
            this.portYShortLikeFuncSeparator,
            this.lineMatchesSub,
            this.lineMatchesSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // portXOpenLikeFunc
            // 
            this.portXOpenLikeFunc.ActiveItem = false;
            this.portXOpenLikeFunc.AutoSize = false;
            this.portXOpenLikeFunc.HasAssociatedTable = false;
            this.portXOpenLikeFunc.Name = "portXOpenLikeFunc";
            this.portXOpenLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXOpenLikeFunc.ParamLabel = "Port 1";
            this.portXOpenLikeFunc.RadioGroupName = null;
            this.portXOpenLikeFunc.RadioSelected = false;
            this.portXOpenLikeFunc.Selection = "Open-like";
            this.portXOpenLikeFunc.ShowChecked = false;
            this.portXOpenLikeFunc.ShowHasSubMenu = false;
            this.portXOpenLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portXOpenLikeFunc.SubMenuName = null;
            this.portXOpenLikeFunc.TableName = null;
            this.portXOpenLikeFunc.Text = "Port 1";
            this.portXOpenLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXOpenLikeFuncSeparator
            // 
            this.portXOpenLikeFuncSeparator.Name = "portXOpenLikeFuncSeparator";
            this.portXOpenLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portXShortLikeFunc
            // 
            this.portXShortLikeFunc.ActiveItem = false;
            this.portXShortLikeFunc.AutoSize = false;
            this.portXShortLikeFunc.HasAssociatedTable = false;
            this.portXShortLikeFunc.Name = "portXShortLikeFunc";
            this.portXShortLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShortLikeFunc.ParamLabel = "Port 1";
            this.portXShortLikeFunc.RadioGroupName = null;
            this.portXShortLikeFunc.RadioSelected = false;
            this.portXShortLikeFunc.Selection = "Short-like";
            this.portXShortLikeFunc.ShowChecked = false;
            this.portXShortLikeFunc.ShowHasSubMenu = false;
            this.portXShortLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portXShortLikeFunc.SubMenuName = null;
            this.portXShortLikeFunc.TableName = null;
            this.portXShortLikeFunc.Text = "Port 1";
            this.portXShortLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShortLikeFuncSeparator
            // 
            this.portXShortLikeFuncSeparator.Name = "portXShortLikeFuncSeparator";
            this.portXShortLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portXGrpSeparator
            // 
            this.portXGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.portXGrpSeparator.Name = "portXGrpSeparator";
            this.portXGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portYOpenLikeFunc
            // 
            this.portYOpenLikeFunc.ActiveItem = false;
            this.portYOpenLikeFunc.AutoSize = false;
            this.portYOpenLikeFunc.HasAssociatedTable = false;
            this.portYOpenLikeFunc.Name = "portYOpenLikeFunc";
            this.portYOpenLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYOpenLikeFunc.ParamLabel = "Port 2";
            this.portYOpenLikeFunc.RadioGroupName = null;
            this.portYOpenLikeFunc.RadioSelected = false;
            this.portYOpenLikeFunc.Selection = "Open-like";
            this.portYOpenLikeFunc.ShowChecked = false;
            this.portYOpenLikeFunc.ShowHasSubMenu = false;
            this.portYOpenLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portYOpenLikeFunc.SubMenuName = null;
            this.portYOpenLikeFunc.TableName = null;
            this.portYOpenLikeFunc.Text = "Port 2";
            this.portYOpenLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYOpenLikeFuncSeparator
            // 
            this.portYOpenLikeFuncSeparator.Name = "portYOpenLikeFuncSeparator";
            this.portYOpenLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portYShortLikeFunc
            // 
            this.portYShortLikeFunc.ActiveItem = false;
            this.portYShortLikeFunc.AutoSize = false;
            this.portYShortLikeFunc.HasAssociatedTable = false;
            this.portYShortLikeFunc.Name = "portYShortLikeFunc";
            this.portYShortLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShortLikeFunc.ParamLabel = "Port 2";
            this.portYShortLikeFunc.RadioGroupName = null;
            this.portYShortLikeFunc.RadioSelected = false;
            this.portYShortLikeFunc.Selection = "Short-like";
            this.portYShortLikeFunc.ShowChecked = false;
            this.portYShortLikeFunc.ShowHasSubMenu = false;
            this.portYShortLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portYShortLikeFunc.SubMenuName = null;
            this.portYShortLikeFunc.TableName = null;
            this.portYShortLikeFunc.Text = "Port 2";
            this.portYShortLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShortLikeFuncSeparator
            // 
            this.portYShortLikeFuncSeparator.Name = "portYShortLikeFuncSeparator";
            this.portYShortLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lineMatchesSub
            // 
            this.lineMatchesSub.ActiveItem = false;
            this.lineMatchesSub.AutoSize = false;
            this.lineMatchesSub.HasAssociatedTable = false;
            this.lineMatchesSub.Name = "lineMatchesSub";
            this.lineMatchesSub.NeedRedraw = true;
            this.lineMatchesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchesSub.ParamLabel = "Line/Matches";
            this.lineMatchesSub.RadioGroupName = null;
            this.lineMatchesSub.RadioSelected = false;
            this.lineMatchesSub.ShowChecked = false;
            this.lineMatchesSub.ShowHasSubMenu = true;
            this.lineMatchesSub.Size = new System.Drawing.Size(198, 58);
            this.lineMatchesSub.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchesSub.TableName = null;
            this.lineMatchesSub.Text = "Line/Matches";
            this.lineMatchesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineMatchesSubSeparator
            // 
            this.lineMatchesSubSeparator.Name = "lineMatchesSubSeparator";
            this.lineMatchesSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalPerformLRXReflectiveMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformLRXReflectiveMenuKrakatoa";
            this.Name = "RFCalPerformLRXReflectiveMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Reflective";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
