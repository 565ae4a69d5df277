using System;

namespace SolriFen.MenuComponents.KrakatoaMenus 
{
    public class MarkerSetupMenuKrakatoa : BaseMenuControl
    {

        #region Control declarations: Add items to be placed inside ToolStrip here
        SolriFen.MenuComponents.ToggleRMenuItem markerTableTO;
        SolriFen.MenuComponents.ToggleRMenuItem coupleMarkersTO;
        private System.Windows.Forms.ToolStripSeparator coupleMarkersTOSeparator;
        SolriFen.MenuComponents.ToggleRMenuItem displayMarkersTO;
        private System.Windows.Forms.ToolStripSeparator displayMarkersTOSeparator;
        GroupSeparator chanGrpSeparator;

        MenuLabel perTraceLabel;
        private System.Windows.Forms.ToolStripSeparator perTraceLabelSeparator;
        SolriFen.MenuComponents.ToggleRMenuItem markerModeTO;
        private System.Windows.Forms.ToolStripSeparator markerModeTOSeparator;
        SolriFen.MenuComponents.ToggleRMenuItem statisticsTO;
        private System.Windows.Forms.ToolStripSeparator statisticsTOSeparator;
        SolriFen.MenuComponents.ToggleRMenuItem statisticsModeTO;
        private System.Windows.Forms.ToolStripSeparator statisticsModeTOSeparator;
        GroupSeparator perTraceGrpSeparator;

        GroupSeparator mkTableGrpSeparator;
        MenuLabel perChanLabel;
        private System.Windows.Forms.ToolStripSeparator perChanLabelSeparator;
        SolriFen.MenuComponents.SubRMenuItem allMarkerOffFunc;
        private System.Windows.Forms.ToolStripSeparator allMarkerOffFuncSeparator;
        SolriFen.MenuComponents.SubRMenuItem allMarkerOnFunc;
        SolriFen.MenuComponents.SelectionRMenuItem displayReadoutsPos;
        private System.Windows.Forms.ToolStripSeparator readoutsPosSeparator;
        #endregion

        #region Properties

        private bool showMarkerTable = false;
        private bool ShowMarkerTable
        {
            get { return showMarkerTable; }
            set
            {
                showMarkerTable = value;
                if (value) this.markerTableTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else this.markerTableTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        AC_MiddleTierPublic.IMarkerController markerController = null;
        private AC_MiddleTierPublic.IMarkerController MarkerController
        {
            get { return markerController; }
            set { markerController = value; }
        }

        AC_MiddleTierPublic.IMarkerCollection markerCollection = null;
        private AC_MiddleTierPublic.IMarkerCollection MarkerCollection
        {
            get { return markerCollection; }
            set { markerCollection = value; }
        }

        bool isDiscrete = false;
        private bool IsDiscrete
        {
            get { return isDiscrete; }
            set 
            {
                isDiscrete = value;
                if (value)
                    this.markerModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    this.markerModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        bool isDisplayStatistic = false;
        private bool IsDisplayStatistic
        {
            get { return isDisplayStatistic; }
            set
            {
                isDisplayStatistic = value;
                if (value)
                    this.statisticsTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    this.statisticsTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        bool coupleMarkers = false;
        private bool CoupleMarkers
        {
            get
            {
                return coupleMarkers;
            }
            set
            {
                coupleMarkers = value;
                if (value)
                    this.coupleMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    this.coupleMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        bool displayMarkers = false;
        private bool DisplayMarkers
        {
            get { return displayMarkers; }
            set 
            {
                displayMarkers = value;
                if (value) this.displayMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else this.displayMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        string displayReadoutPos = "Upper Left";
        private string DisplayReadoutPos
        {
            get { return displayReadoutPos; }
            set 
            { 
                displayReadoutPos = value;
                displayReadoutsPos.Selection = value;
            }
        }
 
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public MarkerSetupMenuKrakatoa() 
        {
            InitializeComponent();

            this.perTraceLabel.Visible = false;
            this.perTraceLabelSeparator.Visible = false;
            this.perTraceGrpSeparator.Visible = false; //there's only one radio group in this menu
            this.perChanLabel.ParamLabel = "--All Traces--";
        }

        protected override void updateLocalVariables()
        {
            ShowMarkerTable = MarkerController.MarkerTable;
            IsDiscrete = MarkerCollection.IsDiscreteMode;
            IsDisplayStatistic = MarkerCollection.StatisticInfo.IsStatisticDisplay;
            CoupleMarkers = MarkerController[ActiveChanNum].Couple;
            DisplayMarkers = MarkerController[ActiveChanNum].DisplayMarkerAndReadout;
            DisplayReadoutPos = MarkerCollection.DisplayReadoutPosition;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
           
            base.SubscribeEvents(subscribe);
            
            MarkerController = SystemControl.MarkerController;
            MarkerCollection = ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                this.MarkerController.MarkerTableChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(MarkerController_MarkerTableChangeEvent);
                this.MarkerCollection.IsDiscreteModeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsDiscreteModeChangeEvent);
                this.MarkerCollection.IsStatisticDisplayChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsStatisticDisplayChangeEvent);
                this.MarkerController[ActiveChanNum].CoupleMarkerChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuKrakatoa_CoupleMarkerChangeEvent);
                this.MarkerController[ActiveChanNum].DisplayMarkerAndReadoutChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuKrakatoa_DisplayMarkerAndReadoutChangeEvent);
                updateLocalVariables();
            }
            else
            {
                this.MarkerController.MarkerTableChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(MarkerController_MarkerTableChangeEvent);
                this.MarkerCollection.IsDiscreteModeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsDiscreteModeChangeEvent);
                this.MarkerCollection.IsStatisticDisplayChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsStatisticDisplayChangeEvent);
                this.MarkerController[ActiveChanNum].CoupleMarkerChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuKrakatoa_CoupleMarkerChangeEvent);
                this.MarkerController[ActiveChanNum].DisplayMarkerAndReadoutChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuKrakatoa_DisplayMarkerAndReadoutChangeEvent);
            }

        }

        private void MarkerSetupMenuKrakatoa_DisplayMarkerAndReadoutChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            DisplayMarkers = e.ParamValue;
        }

        private void MarkerSetupMenuKrakatoa_CoupleMarkerChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            CoupleMarkers = e.ParamValue;
        }

        private void MarkerCollection_IsStatisticDisplayChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IsDisplayStatistic = e.ParamValue;
        }

        private void MarkerCollection_IsDiscreteModeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IsDiscrete = e.ParamValue;
        }

        private void MarkerController_MarkerTableChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            ShowMarkerTable = e.Arg1;
        }
        

        private void displayMarkersTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                if (tmp == GUIEnum.ToggleSel.Selection1)
                {
                    MarkerController[ActiveChanNum].DisplayMarkerAndReadout = false;
                }
                else
                {
                    MarkerController[ActiveChanNum].DisplayMarkerAndReadout = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void markerTableTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                if (tmp == GUIEnum.ToggleSel.Selection1)
                {
                    MarkerController.MarkerTable = false;
                }
                else
                {
                    MarkerController.MarkerTable = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void markerModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                if (tmp == GUIEnum.ToggleSel.Selection1)
                {
                    MarkerCollection.IsDiscreteMode = true;
                }
                else
                {
                    MarkerCollection.IsDiscreteMode = false;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void statisticsTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                if (tmp == GUIEnum.ToggleSel.Selection1)
                {
                    MarkerCollection.StatisticInfo.IsStatisticDisplay = false;
                }
                else
                {
                    MarkerCollection.StatisticInfo.IsStatisticDisplay = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void coupleMarkersTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                if (tmp == GUIEnum.ToggleSel.Selection1)
                {
                    MarkerController[ActiveChanNum].Couple = false;
                }
                else
                {
                    MarkerController[ActiveChanNum].Couple = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void allMarkerOffFunc_Click(object sender, EventArgs e)
        {
            try
            {
                    MarkerController[ActiveChanNum].SetAllMarkerOnOrOff(false);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Exception caught in allMarkerOffFunc of MarkerSetupMenuKrakatoa.", ex);
            }
        }

        private void allMarkerOnFunc_Click(object sender, EventArgs e)
        {
            try
            {
                    MarkerController[ActiveChanNum].SetAllMarkerOnOrOff(true);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Exception caught in allMarkerOnFunc of MarkerSetupMenuKrakatoa.", ex);
            }
        }

        #region Dispose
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
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.markerTableTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayMarkersTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayMarkersTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.coupleMarkersTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.coupleMarkersTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chanGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.perTraceLabel = new SolriFen.MenuComponents.MenuLabel();
            this.perTraceLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.markerModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.markerModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.statisticsTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.statisticsModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perTraceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.mkTableGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.perChanLabel = new SolriFen.MenuComponents.MenuLabel();
            this.perChanLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMarkerOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMarkerOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMarkerOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.displayReadoutsPos = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.readoutsPosSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuTitleStrip
            //
            this.menuTitleStrip.MenuTitle = "Marker Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            //
            // rMenuStrip
            //
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markerTableTO,
            this.mkTableGrpSeparator,
            this.perChanLabel,
            this.perChanLabelSeparator,
            this.coupleMarkersTO,
            this.coupleMarkersTOSeparator,
            this.displayMarkersTO,
            this.displayMarkersTOSeparator,
            this.allMarkerOffFunc,
            this.allMarkerOffFuncSeparator,
            this.allMarkerOnFunc,
            this.chanGrpSeparator,
            this.perTraceLabel,
            this.perTraceLabelSeparator,
            this.markerModeTO,
            this.markerModeTOSeparator,
            this.statisticsTO,
            this.statisticsTOSeparator,
            this.statisticsModeTO,
            this.statisticsModeTOSeparator,
            this.perTraceGrpSeparator,
            this.displayReadoutsPos,
            this.readoutsPosSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 667);
            //
            // menuReturnStrip1
            //
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            //
            // scrollablePanel1
            //
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            //
            // markerTableTO
            //
            this.markerTableTO.ActiveItem = false;
            this.markerTableTO.AutoSize = false;
            this.markerTableTO.HasAssociatedTable = false;
            this.markerTableTO.Name = "markerTableTO";
            this.markerTableTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerTableTO.ParamLabel = "Marker Table";
            this.markerTableTO.RadioGroupName = null;
            this.markerTableTO.RadioSelected = false;
            this.markerTableTO.Rollover = false;
            this.markerTableTO.ShowChecked = false;
            this.markerTableTO.ShowHasSubMenu = false;
            this.markerTableTO.ShowRadio = true;
            this.markerTableTO.Size = new System.Drawing.Size(198, 58);
            this.markerTableTO.SubMenuName = null;
            this.markerTableTO.TableName = null;
            this.markerTableTO.Text = "Marker Table";
            this.markerTableTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.markerTableTO.ToggleSel1 = "OFF";
            this.markerTableTO.ToggleSel2 = "ON";
            this.markerTableTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.markerTableTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.markerTableTO.Click += new System.EventHandler(this.markerTableTO_Click);
            //
            // displayMarkersTO
            //
            this.displayMarkersTO.ActiveItem = false;
            this.displayMarkersTO.AutoSize = false;
            this.displayMarkersTO.HasAssociatedTable = false;
            this.displayMarkersTO.Name = "displayMarkersTO";
            this.displayMarkersTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayMarkersTO.ParamLabel = "Display Markers";
            this.displayMarkersTO.RadioGroupName = null;
            this.displayMarkersTO.RadioSelected = false;
            this.displayMarkersTO.Rollover = false;
            this.displayMarkersTO.ShowChecked = false;
            this.displayMarkersTO.ShowHasSubMenu = false;
            this.displayMarkersTO.ShowRadio = true;
            this.displayMarkersTO.Size = new System.Drawing.Size(198, 58);
            this.displayMarkersTO.SubMenuName = null;
            this.displayMarkersTO.TableName = null;
            this.displayMarkersTO.Text = "Display Markers";
            this.displayMarkersTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayMarkersTO.ToggleSel1 = "OFF";
            this.displayMarkersTO.ToggleSel2 = "ON";
            this.displayMarkersTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.displayMarkersTO.Click += new System.EventHandler(this.displayMarkersTO_Click);
            //
            // displayMarkersTOSeparator
            //
            this.displayMarkersTOSeparator.Name = "displayMarkersTOSeparator";
            this.displayMarkersTOSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // coupleMarkersTO
            //
            this.coupleMarkersTO.ActiveItem = false;
            this.coupleMarkersTO.AutoSize = false;
            this.coupleMarkersTO.HasAssociatedTable = false;
            this.coupleMarkersTO.Name = "coupleMarkersTO";
            this.coupleMarkersTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.coupleMarkersTO.ParamLabel = "Coupled Markers";
            this.coupleMarkersTO.RadioGroupName = null;
            this.coupleMarkersTO.RadioSelected = false;
            this.coupleMarkersTO.Rollover = false;
            this.coupleMarkersTO.ShowChecked = false;
            this.coupleMarkersTO.ShowHasSubMenu = false;
            this.coupleMarkersTO.ShowRadio = true;
            this.coupleMarkersTO.Size = new System.Drawing.Size(198, 58);
            this.coupleMarkersTO.SubMenuName = null;
            this.coupleMarkersTO.TableName = null;
            this.coupleMarkersTO.Text = "Coupled Markers";
            this.coupleMarkersTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.coupleMarkersTO.ToggleSel1 = "OFF";
            this.coupleMarkersTO.ToggleSel2 = "ON";
            this.coupleMarkersTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.coupleMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.coupleMarkersTO.Click += new System.EventHandler(this.coupleMarkersTO_Click);
            //
            // coupleMarkersTOSeparator
            //
            this.coupleMarkersTOSeparator.Name = "coupleMarkersTOSeparator";
            this.coupleMarkersTOSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // chanGrpSeparator
            //
            this.chanGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.chanGrpSeparator.Name = "chanGrpSeparator";
            this.chanGrpSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // perTraceLabel
            //
            this.perTraceLabel.AutoSize = false;
            this.perTraceLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perTraceLabel.ForeColor = System.Drawing.Color.Blue;
            this.perTraceLabel.Name = "perTraceLabel";
            this.perTraceLabel.ParamLabel = "----Per Trace----";
            this.perTraceLabel.Size = new System.Drawing.Size(196, 19);
            this.perTraceLabel.Text = "----Per Trace----";
            //
            // perTraceLabelSeparator
            //
            this.perTraceLabelSeparator.Name = "perTraceLabelSeparator";
            this.perTraceLabelSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // markerModeTO
            //
            this.markerModeTO.ActiveItem = false;
            this.markerModeTO.AutoSize = false;
            this.markerModeTO.HasAssociatedTable = false;
            this.markerModeTO.Name = "markerModeTO";
            this.markerModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerModeTO.ParamLabel = "Marker Mode";
            this.markerModeTO.RadioGroupName = null;
            this.markerModeTO.RadioSelected = false;
            this.markerModeTO.Rollover = false;
            this.markerModeTO.ShowChecked = false;
            this.markerModeTO.ShowHasSubMenu = false;
            this.markerModeTO.ShowRadio = true;
            this.markerModeTO.Size = new System.Drawing.Size(198, 58);
            this.markerModeTO.SubMenuName = null;
            this.markerModeTO.TableName = null;
            this.markerModeTO.Text = "Marker Mode";
            this.markerModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.markerModeTO.ToggleSel1 = "Discrete";
            this.markerModeTO.ToggleSel2 = "Continuous";
            this.markerModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.markerModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.markerModeTO.Click += new System.EventHandler(this.markerModeTO_Click);
            //
            // markerModeTOSeparator
            //
            this.markerModeTOSeparator.Name = "markerModeTOSeparator";
            this.markerModeTOSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // statisticsTO
            //
            this.statisticsTO.ActiveItem = false;
            this.statisticsTO.AutoSize = false;
            this.statisticsTO.HasAssociatedTable = false;
            this.statisticsTO.Name = "statisticsTO";
            this.statisticsTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statisticsTO.ParamLabel = "Statistics Display";
            this.statisticsTO.RadioGroupName = null;
            this.statisticsTO.RadioSelected = false;
            this.statisticsTO.Rollover = false;
            this.statisticsTO.ShowChecked = false;
            this.statisticsTO.ShowHasSubMenu = false;
            this.statisticsTO.ShowRadio = true;
            this.statisticsTO.Size = new System.Drawing.Size(198, 58);
            this.statisticsTO.SubMenuName = null;
            this.statisticsTO.TableName = null;
            this.statisticsTO.Text = "Statistics Display";
            this.statisticsTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.statisticsTO.ToggleSel1 = "OFF";
            this.statisticsTO.ToggleSel2 = "ON";
            this.statisticsTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.statisticsTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.statisticsTO.Click += new System.EventHandler(this.statisticsTO_Click);
            //
            // statisticsTOSeparator
            //
            this.statisticsTOSeparator.Name = "statisticsTOSeparator";
            this.statisticsTOSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // statisticsModeTO
            //
            this.statisticsModeTO.ActiveItem = false;
            this.statisticsModeTO.AutoSize = false;
            this.statisticsModeTO.HasAssociatedTable = false;
            this.statisticsModeTO.Name = "statisticsModeTO";
            this.statisticsModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statisticsModeTO.ParamLabel = "Statistics Range";
            this.statisticsModeTO.RadioGroupName = null;
            this.statisticsModeTO.RadioSelected = false;
            this.statisticsModeTO.Rollover = false;
            this.statisticsModeTO.ShowChecked = false;
            this.statisticsModeTO.ShowHasSubMenu = false;
            this.statisticsModeTO.ShowRadio = true;
            this.statisticsModeTO.Size = new System.Drawing.Size(198, 58);
            this.statisticsModeTO.SubMenuName = null;
            this.statisticsModeTO.TableName = null;
            this.statisticsModeTO.Text = "Statistics Range";
            this.statisticsModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.statisticsModeTO.ToggleSel1 = "Entire Sweep";
            this.statisticsModeTO.ToggleSel2 = "Actv. Mkr to Ref";
            this.statisticsModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.statisticsModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.statisticsModeTO.Visible = false;
            //
            // statisticsModeTOSeparator
            //
            this.statisticsModeTOSeparator.Name = "statisticsModeTOSeparator";
            this.statisticsModeTOSeparator.Size = new System.Drawing.Size(179, 6);
            this.statisticsModeTOSeparator.Visible = false;
            //
            // perTraceGrpSeparator
            //
            this.perTraceGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perTraceGrpSeparator.Name = "perTraceGrpSeparator";
            this.perTraceGrpSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // mkTableGrpSeparator
            //
            this.mkTableGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.mkTableGrpSeparator.Name = "mkTableGrpSeparator";
            this.mkTableGrpSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // perChanLabel
            //
            this.perChanLabel.AutoSize = false;
            this.perChanLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perChanLabel.ForeColor = System.Drawing.Color.Blue;
            this.perChanLabel.Name = "perChanLabel";
            this.perChanLabel.ParamLabel = "----Per Channel----";
            this.perChanLabel.Size = new System.Drawing.Size(196, 19);
            this.perChanLabel.Text = "----Per Channel----";
            //
            // perChanLabelSeparator
            //
            this.perChanLabelSeparator.Name = "perChanLabelSeparator";
            this.perChanLabelSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // allMarkerOffFunc
            //
            this.allMarkerOffFunc.ActiveItem = false;
            this.allMarkerOffFunc.AutoSize = false;
            this.allMarkerOffFunc.HasAssociatedTable = false;
            this.allMarkerOffFunc.Name = "allMarkerOffFunc";
            this.allMarkerOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMarkerOffFunc.ParamLabel = "All Markers Off";
            this.allMarkerOffFunc.RadioGroupName = null;
            this.allMarkerOffFunc.RadioSelected = false;
            this.allMarkerOffFunc.Rollover = false;
            this.allMarkerOffFunc.ShowChecked = false;
            this.allMarkerOffFunc.ShowHasSubMenu = false;
            this.allMarkerOffFunc.ShowRadio = true;
            this.allMarkerOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allMarkerOffFunc.SubMenuName = null;
            this.allMarkerOffFunc.TableName = null;
            this.allMarkerOffFunc.Text = "All Markers Off";
            this.allMarkerOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMarkerOffFunc.Click += new System.EventHandler(this.allMarkerOffFunc_Click);
            //
            // allMarkerOffFuncSeparator
            //
            this.allMarkerOffFuncSeparator.Name = "allMarkerOffFuncSeparator";
            this.allMarkerOffFuncSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // allMarkerOnFunc
            //
            this.allMarkerOnFunc.ActiveItem = false;
            this.allMarkerOnFunc.AutoSize = false;
            this.allMarkerOnFunc.HasAssociatedTable = false;
            this.allMarkerOnFunc.Name = "allMarkerOnFunc";
            this.allMarkerOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMarkerOnFunc.ParamLabel = "All Markers On";
            this.allMarkerOnFunc.RadioGroupName = null;
            this.allMarkerOnFunc.RadioSelected = false;
            this.allMarkerOnFunc.Rollover = false;
            this.allMarkerOnFunc.ShowChecked = false;
            this.allMarkerOnFunc.ShowHasSubMenu = false;
            this.allMarkerOnFunc.ShowRadio = true;
            this.allMarkerOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allMarkerOnFunc.SubMenuName = null;
            this.allMarkerOnFunc.TableName = null;
            this.allMarkerOnFunc.Text = "All Markers On";
            this.allMarkerOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMarkerOnFunc.Click += new System.EventHandler(this.allMarkerOnFunc_Click);
            //
            // displayReadoutsPos
            //
            this.displayReadoutsPos.ActiveItem = false;
            this.displayReadoutsPos.AutoSize = false;
            this.displayReadoutsPos.HasAssociatedTable = false;
            this.displayReadoutsPos.Name = "displayReadoutsPos";
            this.displayReadoutsPos.NeedRedraw = true;
            this.displayReadoutsPos.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayReadoutsPos.ParamLabel = "Mrk Location";
            this.displayReadoutsPos.RadioGroupName = null;
            this.displayReadoutsPos.RadioSelected = false;
            this.displayReadoutsPos.Rollover = false;
            this.displayReadoutsPos.Selection = "Upper Left";
            this.displayReadoutsPos.ShowChecked = false;
            this.displayReadoutsPos.ShowHasSubMenu = true;
            this.displayReadoutsPos.ShowRadio = true;
            this.displayReadoutsPos.Size = new System.Drawing.Size(198, 58);
            this.displayReadoutsPos.SubMenuName = "MarkerReadoutLocMenu";
            this.displayReadoutsPos.TableName = null;
            this.displayReadoutsPos.Text = "Mrk Location";
            this.displayReadoutsPos.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            //
            // readoutsPosSeparator
            //
            this.readoutsPosSeparator.Name = "readoutsPosSeparator";
            this.readoutsPosSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // MarkerSetupMenuKrakatoa
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSetupMenuKrakatoa";
            this.Name = "MarkerSetupMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Marker Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
