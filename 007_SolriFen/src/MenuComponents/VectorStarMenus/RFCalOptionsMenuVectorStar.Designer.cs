using System;
using System.Windows.Forms;
namespace SolriFen.MenuComponents.VectorStarMenus {
    partial class RFCalOptionsMenuVectorStar {
        private bool displayCalStatus = false;
        private bool interpolationFlag = false;
        private bool includeIsolation = false;
        private bool isolationMeasured = false;
        private bool allowFlexibleCalTurnOn = false;
        private AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum flexCalInputMethod = AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.CustomizeCal;
        private bool flexCalIsOn = false;
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LINEAR;

        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType {
            get { return sweepType; }
            set {
                sweepType = value;
                if (sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CW)
                    calInterpolationTO.Enabled = false;
                else
                    calInterpolationTO.Enabled = true;
            }
        }

        private bool FlexCalIsOn {
            get { return flexCalIsOn; }
            set {
                flexCalIsOn = value;
                if (flexCalIsOn)
                    flexibleCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    flexibleCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }
        private AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum FlexCalInputMethod {
            get { return flexCalInputMethod; }
            set {
                flexCalInputMethod = value;
                updateCalType();
            }
        }

        private void updateCalType() {
            if (!AllowFlexibleCalTurnOn)
                flexibleCalSetup.Selection = "Not Available";
            else {
                switch (flexCalInputMethod) {
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.CustomizeCal:
                        flexibleCalSetup.Selection = "Customize Cal";
                        break;
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.FullTerm:
                        flexibleCalSetup.Selection = "Full Term";
                        break;
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.ReflectionOnly:
                        flexibleCalSetup.Selection = "Reflection Only";
                        break;
                }
            }
        }

        private bool AllowFlexibleCalTurnOn {
            get { return allowFlexibleCalTurnOn; }
            set {
                allowFlexibleCalTurnOn = value;
                if (allowFlexibleCalTurnOn) {
                    flexibleCalTO.Enabled = true;
                    flexibleCalSetup.Selection = TrApp.RFCalibrator.FlexibleCal.InputMethod.ToString();
                }
                else {
                    flexibleCalTO.Enabled = false;
                    flexibleCalSetup.Selection = "Not Available";
                }
            }
        }

        private bool IsolationMeasured {
            get { return isolationMeasured; }
            set { isolationMeasured = value;                
                if (!isolationMeasured) { 
                    applyIsolTO.Enabled = false;
                }
                else {
                    applyIsolTO.Enabled = true;
                }
            }
        }

        public RFCalOptionsMenuVectorStar() {
            InitializeComponent();
            manualAdapterRemovalSel.ParamLabel = "Perform Manual" + System.Environment.NewLine + "Adapter Removal";
            ntwkExtractionSel.ParamLabel = "Network" + System.Environment.NewLine + "Extraction";

            displayCalStatusTO.Enabled = false;
            displayCalStatusTO.Visible = false;
            displayCalStatusBlank.Enabled = false;
            calInterpolationTO.Enabled = true;
            flexibleCalSetup.Enabled = true;

            if (IsKrakatoa) {
                flexibleCalTO.Visible = false;
                flexibleCalTOSeparator.Visible = false;
                flexibleCalSetup.Visible = false;
                flexibleCalGrpSeparator.Visible = false;
                displayCalStatusTO.Visible = false;
                displayCalStatusBlank.Visible = false;
                displayCalStatusTOSeparator.Visible = false;
                applyIsolTO.Visible = false;
                applyIsolTOSeparator.Visible = false;
                calMergeSel.Visible = false;
                calMergeSelSeparator.Visible = false;
                hybridCalSel.Visible = false;
                hybridCalSelSeparator.Visible = false;
                ntwkExtractionSel.Visible = false;
                ntwkExtractionSelSeparator.Visible = false;
            }
        }

        private bool DisplayCalStatus {
            get { return displayCalStatus; }
            set { 
                displayCalStatus = value;
                if (displayCalStatus)
                    displayCalStatusTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    displayCalStatusTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        private bool InterpolationFlag {
            get { return interpolationFlag; }
            set {
                interpolationFlag = value;
                if (interpolationFlag)
                    calInterpolationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    calInterpolationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        private bool IncludeIsolation {
            get { return includeIsolation; }
            set { 
                includeIsolation = value;
                if (includeIsolation)
                    applyIsolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    applyIsolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        protected override void updateLocalVariables() {
            SweepType = CurrentApp.SweepType;
            DisplayCalStatus = TrApp.RFCalibrator.DisplayCalStatus;
            IncludeIsolation = TrApp.RFCalibrator.IncludeIsolation;
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
            IsolationMeasured = TrApp.RFCalibrator.IsolationMeasured;
            AllowFlexibleCalTurnOn = TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnOn;
            FlexCalIsOn = TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn;
            FlexCalInputMethod = TrApp.RFCalibrator.FlexibleCal.InputMethod;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe) {
            base.SubscribeEvents(subscribe);
            if (subscribe) {
                TrApp.RFCalibrator.CalInterpolationEvent += RFCalibrator_CalInterpolationEvent;
                TrApp.RFCalibrator.DisplayCalStatusEvent += RFCalibrator_DisplayCalStatusEvent;
                TrApp.RFCalibrator.IncludeIsolationEvent += RFCalibrator_IncludeIsolationEvent;
                TrApp.RFCalibrator.IsolationMeasuredChangeEvent += RFCalibrator_IsolationMeasuredChangeEvent;
                if (!IsVesuvius) {
                    TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnedOnChangeEvent += FlexibleCal_AllowToBeTurnedOnChangeEvent;
                    TrApp.RFCalibrator.FlexibleCal.IsOnChangedEvent += FlexibleCal_IsOnChangedEvent;
                    TrApp.RFCalibrator.FlexibleCal.InputMethodChangedEvent += FlexibleCal_InputMethodChangedEvent;
                }
                CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);                

                updateLocalVariables();
            }
            else {
                TrApp.RFCalibrator.CalInterpolationEvent -= RFCalibrator_CalInterpolationEvent;
                TrApp.RFCalibrator.DisplayCalStatusEvent -= RFCalibrator_DisplayCalStatusEvent;
                TrApp.RFCalibrator.IncludeIsolationEvent -= RFCalibrator_IncludeIsolationEvent;
                TrApp.RFCalibrator.IsolationMeasuredChangeEvent -= RFCalibrator_IsolationMeasuredChangeEvent;
                if (!IsVesuvius) {
                    TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnedOnChangeEvent -= FlexibleCal_AllowToBeTurnedOnChangeEvent;
                    TrApp.RFCalibrator.FlexibleCal.IsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(FlexibleCal_IsOnChangedEvent);
                    TrApp.RFCalibrator.FlexibleCal.InputMethodChangedEvent -= FlexibleCal_InputMethodChangedEvent;
                }
                CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }
        }

        void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e) {
            SweepType = e.ParamValue;
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
        }
        void FlexibleCal_InputMethodChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum> e) {
            FlexCalInputMethod = e.ParamValue;
        }
        void FlexibleCal_IsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e) {
            FlexCalIsOn = e.ParamValue;
        }
        void FlexibleCal_AllowToBeTurnedOnChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e) {
            AllowFlexibleCalTurnOn = e.ParamValue;
        }
        void RFCalibrator_IsolationMeasuredChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e) {
            IsolationMeasured = e.ParamValue;
        }
        void RFCalibrator_IncludeIsolationEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e) {
            IncludeIsolation = e.ParamValue;
        }
        void RFCalibrator_DisplayCalStatusEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e) {
            DisplayCalStatus = e.ParamValue;
        }
        void RFCalibrator_CalInterpolationEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e) {
            InterpolationFlag = e.ParamValue;
        }


        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.flexibleCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.flexibleCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flexibleCalSetup = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.flexibleCalGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.calInterpolationTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.calInterpolationTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalStatusTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayCalStatusTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applyIsolTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.applyIsolTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualAdapterRemovalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualAdapterRemovalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMergeSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.calMergeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ntwkExtractionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.ntwkExtractionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalStatusBlank = new SolriFen.MenuComponents.SubRMenuItem();
            this.hybridCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.hybridCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Options";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flexibleCalTO,
            this.flexibleCalTOSeparator,
            this.flexibleCalSetup,
            this.flexibleCalGrpSeparator,
            this.calInterpolationTO,
            this.calInterpolationTOSeparator,
            this.displayCalStatusTO,
            this.displayCalStatusBlank,
            this.displayCalStatusTOSeparator,
            this.applyIsolTO,
            this.applyIsolTOSeparator,
            this.manualAdapterRemovalSel,
            this.manualAdapterRemovalSelSeparator,
            this.calMergeSel,
            this.calMergeSelSeparator,
            this.hybridCalSel,
            this.hybridCalSelSeparator,
            this.ntwkExtractionSel,
            this.ntwkExtractionSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(177, 666);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 574);
            // 
            // flexibleCalTO
            // 
            this.flexibleCalTO.ActiveItem = false;
            this.flexibleCalTO.AutoSize = false;
            this.flexibleCalTO.Enabled = false;
            this.flexibleCalTO.HasAssociatedTable = false;
            this.flexibleCalTO.Name = "flexibleCalTO";
            this.flexibleCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flexibleCalTO.ParamLabel = "Flexible Cal Status";
            this.flexibleCalTO.RadioGroupName = null;
            this.flexibleCalTO.RadioSelected = false;
            this.flexibleCalTO.Rollover = false;
            this.flexibleCalTO.ShowChecked = false;
            this.flexibleCalTO.ShowHasSubMenu = false;
            this.flexibleCalTO.ShowRadio = true;
            this.flexibleCalTO.Size = new System.Drawing.Size(198, 58);
            this.flexibleCalTO.SubMenuName = null;
            this.flexibleCalTO.TableName = null;
            this.flexibleCalTO.Text = "Flexible Cal Status";
            this.flexibleCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.flexibleCalTO.ToggleSel1 = "OFF";
            this.flexibleCalTO.ToggleSel2 = "ON";
            this.flexibleCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.flexibleCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.flexibleCalTO.Click += new System.EventHandler(this.flexibleCalTO_Click);
            // 
            // flexibleCalTOSeparator
            // 
            this.flexibleCalTOSeparator.Name = "flexibleCalTOSeparator";
            this.flexibleCalTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // flexibleCalSetup
            // 
            this.flexibleCalSetup.ActiveItem = false;
            this.flexibleCalSetup.AutoSize = false;
            this.flexibleCalSetup.HasAssociatedTable = false;
            this.flexibleCalSetup.Name = "flexibleCalSetup";
            this.flexibleCalSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flexibleCalSetup.ParamLabel = "Flexible Cal Setup";
            this.flexibleCalSetup.RadioGroupName = null;
            this.flexibleCalSetup.RadioSelected = false;
            this.flexibleCalSetup.Rollover = false;
            this.flexibleCalSetup.Selection = "Not Available";
            this.flexibleCalSetup.ShowChecked = false;
            this.flexibleCalSetup.ShowHasSubMenu = false;
            this.flexibleCalSetup.ShowRadio = true;
            this.flexibleCalSetup.Size = new System.Drawing.Size(198, 58);
            this.flexibleCalSetup.SubMenuName = null;
            this.flexibleCalSetup.TableName = null;
            this.flexibleCalSetup.Text = "Flexible Cal Setup";
            this.flexibleCalSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.flexibleCalSetup.Click += new System.EventHandler(this.flexibleCalSetup_Click);
            // 
            // flexibleCalGrpSeparator
            // 
            this.flexibleCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.flexibleCalGrpSeparator.Name = "flexibleCalGrpSeparator";
            this.flexibleCalGrpSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // calInterpolationTO
            // 
            this.calInterpolationTO.ActiveItem = false;
            this.calInterpolationTO.AutoSize = false;
            this.calInterpolationTO.HasAssociatedTable = false;
            this.calInterpolationTO.Name = "calInterpolationTO";
            this.calInterpolationTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calInterpolationTO.ParamLabel = "Interpolation";
            this.calInterpolationTO.RadioGroupName = null;
            this.calInterpolationTO.RadioSelected = false;
            this.calInterpolationTO.Rollover = false;
            this.calInterpolationTO.ShowChecked = false;
            this.calInterpolationTO.ShowHasSubMenu = false;
            this.calInterpolationTO.ShowRadio = true;
            this.calInterpolationTO.Size = new System.Drawing.Size(198, 58);
            this.calInterpolationTO.SubMenuName = null;
            this.calInterpolationTO.TableName = null;
            this.calInterpolationTO.Text = "Interpolation";
            this.calInterpolationTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calInterpolationTO.ToggleSel1 = "OFF";
            this.calInterpolationTO.ToggleSel2 = "ON";
            this.calInterpolationTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.calInterpolationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.calInterpolationTO.Click += new System.EventHandler(this.calInterpolationTO_Click);
            // 
            // calInterpolationTOSeparator
            // 
            this.calInterpolationTOSeparator.Name = "calInterpolationTOSeparator";
            this.calInterpolationTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // displayCalStatusTO
            // 
            this.displayCalStatusTO.ActiveItem = false;
            this.displayCalStatusTO.AutoSize = false;
            this.displayCalStatusTO.HasAssociatedTable = false;
            this.displayCalStatusTO.Name = "displayCalStatusTO";
            this.displayCalStatusTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayCalStatusTO.ParamLabel = "Display Cal Status";
            this.displayCalStatusTO.RadioGroupName = null;
            this.displayCalStatusTO.RadioSelected = false;
            this.displayCalStatusTO.Rollover = false;
            this.displayCalStatusTO.ShowChecked = false;
            this.displayCalStatusTO.ShowHasSubMenu = false;
            this.displayCalStatusTO.ShowRadio = true;
            this.displayCalStatusTO.Size = new System.Drawing.Size(198, 58);
            this.displayCalStatusTO.SubMenuName = null;
            this.displayCalStatusTO.TableName = null;
            this.displayCalStatusTO.Text = "Display Cal Status";
            this.displayCalStatusTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayCalStatusTO.ToggleSel1 = "OFF";
            this.displayCalStatusTO.ToggleSel2 = "ON";
            this.displayCalStatusTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayCalStatusTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // displayCalStatusTOSeparator
            // 
            this.displayCalStatusTOSeparator.Name = "displayCalStatusTOSeparator";
            this.displayCalStatusTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // applyIsolTO
            // 
            this.applyIsolTO.ActiveItem = false;
            this.applyIsolTO.AutoSize = false;
            this.applyIsolTO.HasAssociatedTable = false;
            this.applyIsolTO.Name = "applyIsolTO";
            this.applyIsolTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyIsolTO.ParamLabel = "Apply Isolation";
            this.applyIsolTO.RadioGroupName = null;
            this.applyIsolTO.RadioSelected = false;
            this.applyIsolTO.Rollover = false;
            this.applyIsolTO.ShowChecked = false;
            this.applyIsolTO.ShowHasSubMenu = false;
            this.applyIsolTO.ShowRadio = true;
            this.applyIsolTO.Size = new System.Drawing.Size(198, 58);
            this.applyIsolTO.SubMenuName = null;
            this.applyIsolTO.TableName = null;
            this.applyIsolTO.Text = "Apply Isolation";
            this.applyIsolTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applyIsolTO.ToggleSel1 = "OFF";
            this.applyIsolTO.ToggleSel2 = "ON";
            this.applyIsolTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.applyIsolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.applyIsolTO.Click += new System.EventHandler(this.applyIsolTO_Click);
            // 
            // applyIsolTOSeparator
            // 
            this.applyIsolTOSeparator.Name = "applyIsolTOSeparator";
            this.applyIsolTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // manualAdapterRemovalSel
            // 
            this.manualAdapterRemovalSel.ActiveItem = false;
            this.manualAdapterRemovalSel.AutoSize = false;
            this.manualAdapterRemovalSel.HasAssociatedTable = false;
            this.manualAdapterRemovalSel.Name = "manualAdapterRemovalSel";
            this.manualAdapterRemovalSel.NeedRedraw = true;
            this.manualAdapterRemovalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualAdapterRemovalSel.ParamLabel = "Perform Manual Adapter Removal";
            this.manualAdapterRemovalSel.RadioGroupName = null;
            this.manualAdapterRemovalSel.RadioSelected = false;
            this.manualAdapterRemovalSel.Rollover = false;
            this.manualAdapterRemovalSel.ShowChecked = false;
            this.manualAdapterRemovalSel.ShowHasSubMenu = false;
            this.manualAdapterRemovalSel.ShowRadio = true;
            this.manualAdapterRemovalSel.Size = new System.Drawing.Size(198, 58);
            this.manualAdapterRemovalSel.SubMenuName = null;
            this.manualAdapterRemovalSel.TableName = null;
            this.manualAdapterRemovalSel.Text = "Perform Manual Adapter Removal";
            this.manualAdapterRemovalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manualAdapterRemovalSel.Click += new System.EventHandler(this.manualAdapterRemovalSel_Click);
            // 
            // manualAdapterRemovalSelSeparator
            // 
            this.manualAdapterRemovalSelSeparator.Name = "manualAdapterRemovalSelSeparator";
            this.manualAdapterRemovalSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // calMergeSel
            // 
            this.calMergeSel.ActiveItem = false;
            this.calMergeSel.AutoSize = false;
            this.calMergeSel.HasAssociatedTable = false;
            this.calMergeSel.Name = "calMergeSel";
            this.calMergeSel.NeedRedraw = true;
            this.calMergeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMergeSel.ParamLabel = "Cal Merge";
            this.calMergeSel.RadioGroupName = null;
            this.calMergeSel.RadioSelected = false;
            this.calMergeSel.Rollover = false;
            this.calMergeSel.ShowChecked = false;
            this.calMergeSel.ShowHasSubMenu = false;
            this.calMergeSel.ShowRadio = true;
            this.calMergeSel.Size = new System.Drawing.Size(198, 58);
            this.calMergeSel.SubMenuName = null;
            this.calMergeSel.TableName = null;
            this.calMergeSel.Text = "Cal Merge";
            this.calMergeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calMergeSel.Click += new System.EventHandler(this.calMergeSel_Click);
            // 
            // calMergeSelSeparator
            // 
            this.calMergeSelSeparator.Name = "calMergeSelSeparator";
            this.calMergeSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // ntwkExtractionSel
            // 
            this.ntwkExtractionSel.ActiveItem = false;
            this.ntwkExtractionSel.AutoSize = false;
            this.ntwkExtractionSel.HasAssociatedTable = false;
            this.ntwkExtractionSel.Name = "ntwkExtractionSel";
            this.ntwkExtractionSel.NeedRedraw = true;
            this.ntwkExtractionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ntwkExtractionSel.ParamLabel = "Network Extraction";
            this.ntwkExtractionSel.RadioGroupName = null;
            this.ntwkExtractionSel.RadioSelected = false;
            this.ntwkExtractionSel.Rollover = false;
            this.ntwkExtractionSel.ShowChecked = false;
            this.ntwkExtractionSel.ShowHasSubMenu = false;
            this.ntwkExtractionSel.ShowRadio = true;
            this.ntwkExtractionSel.Size = new System.Drawing.Size(198, 58);
            this.ntwkExtractionSel.SubMenuName = null;
            this.ntwkExtractionSel.TableName = null;
            this.ntwkExtractionSel.Text = "Network Extraction";
            this.ntwkExtractionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ntwkExtractionSel.Click += new System.EventHandler(this.ntwkExtractionSel_Click);
            // 
            // ntwkExtractionSelSeparator
            // 
            this.ntwkExtractionSelSeparator.Name = "ntwkExtractionSelSeparator";
            this.ntwkExtractionSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // displayCalStatusBlank
            // 
            this.displayCalStatusBlank.ActiveItem = false;
            this.displayCalStatusBlank.AutoSize = false;
            this.displayCalStatusBlank.HasAssociatedTable = false;
            this.displayCalStatusBlank.Name = "displayCalStatusBlank";
            this.displayCalStatusBlank.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayCalStatusBlank.ParamLabel = "";
            this.displayCalStatusBlank.RadioGroupName = null;
            this.displayCalStatusBlank.RadioSelected = false;
            this.displayCalStatusBlank.Rollover = false;
            this.displayCalStatusBlank.ShowChecked = false;
            this.displayCalStatusBlank.ShowHasSubMenu = false;
            this.displayCalStatusBlank.ShowRadio = true;
            this.displayCalStatusBlank.Size = new System.Drawing.Size(198, 58);
            this.displayCalStatusBlank.SubMenuName = null;
            this.displayCalStatusBlank.TableName = null;
            this.displayCalStatusBlank.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // hybridCalSel
            // 
            this.hybridCalSel.ActiveItem = false;
            this.hybridCalSel.AutoSize = false;
            this.hybridCalSel.HasAssociatedTable = false;
            this.hybridCalSel.Name = "hybridCalSel";
            this.hybridCalSel.NeedRedraw = true;
            this.hybridCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hybridCalSel.ParamLabel = "Hybrid Cal";
            this.hybridCalSel.RadioGroupName = null;
            this.hybridCalSel.RadioSelected = false;
            this.hybridCalSel.Rollover = false;
            this.hybridCalSel.ShowChecked = false;
            this.hybridCalSel.ShowHasSubMenu = true;
            this.hybridCalSel.ShowRadio = true;
            this.hybridCalSel.Size = new System.Drawing.Size(198, 58);
            this.hybridCalSel.SubMenuName = "RFCalPerformHybridCalMenu";
            this.hybridCalSel.TableName = null;
            this.hybridCalSel.Text = "Hybrid Cal";
            this.hybridCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // hybridCalSelSeparator
            // 
            this.hybridCalSelSeparator.Name = "hybridCalSelSeparator";
            this.hybridCalSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // RFCalOptionsMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalOptionsMenuVectorStar";
            this.Name = "RFCalOptionsMenuVectorStar";
            this.Title = "Cal Options";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolriFen.MenuComponents.ToggleRMenuItem flexibleCalTO;
        private System.Windows.Forms.ToolStripSeparator flexibleCalTOSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem flexibleCalSetup;
        private SolriFen.MenuComponents.GroupSeparator flexibleCalGrpSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem calInterpolationTO;
        private System.Windows.Forms.ToolStripSeparator calInterpolationTOSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem displayCalStatusTO;
        private System.Windows.Forms.ToolStripSeparator displayCalStatusTOSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem applyIsolTO;
        private System.Windows.Forms.ToolStripSeparator applyIsolTOSeparator;
        private SolriFen.MenuComponents.SubRMenuItem manualAdapterRemovalSel;
        private System.Windows.Forms.ToolStripSeparator manualAdapterRemovalSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem calMergeSel;
        private System.Windows.Forms.ToolStripSeparator calMergeSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem ntwkExtractionSel;
        private System.Windows.Forms.ToolStripSeparator ntwkExtractionSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem displayCalStatusBlank;
        private SolriFen.MenuComponents.SubRMenuItem hybridCalSel;
        private System.Windows.Forms.ToolStripSeparator hybridCalSelSeparator;
    }
}
