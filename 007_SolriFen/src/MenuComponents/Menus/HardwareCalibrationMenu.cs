/*
 * Shows the hardware-calibration menu and routes each calibration choice to the next dialog or
 * submenu. Every click handler records the chosen calibration kind in HardwareCalType and copies
 * it to the shared BaseHardwareCalDialogControl. The LO level, ALC and SQM power handlers first
 * read the power meter type to decide whether to move on or show the "PwrMtrNotDetectDialog"
 * dialog. That dialog reports back through two events attached in SubscribeEvents: its result
 * (Retry queries again, OK continues) and a port choice that sets IsTwoPortPM on the target menus.
 * The SQM item appears only on the 20 GHz and 40 GHz models.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus
{
    public class HardwareCalibrationMenu : BaseMenuControl
    {
        public HardwareCalibrationMenu()
        {
            InitializeComponent();

            // Replaces the one-line label from InitializeComponent with a two-line one, so this
            // runs after InitializeComponent.
            applyHardwareCalSub.ParamLabel = @"Apply Hardware" + Environment.NewLine + @"Cal Setup";

            // Make this item invisible using two methods.
            factoryReceiverCalSub.Enabled = false;
            factoryRFCalSub.Enabled = false;
            factoryRFCalSub.Visible = false;
            factoryReceiverCalSub.Visible = false;
            // The separators are hidden along with the items so the hidden entries leave no stray
            // divider lines between the apply item and the save/recall group.
            factoryReceiverCalSubSeparator.Visible = false;
            factoryRFCalSubSeparator.Visible = false;
            hardwareCalGroupSeparator.Visible = false;
            hardwareCalSetupGrpSeparator.Visible = false;
        }
        /// <summary>
        /// Holds the result of the most recent GetPowerMeterType call; each query method overwrites
        /// it before switching on it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum powerMeterType;
        public AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum PowerMeterType
        {
            get { return powerMeterType; }
            set { powerMeterType = value; }
        }

        /// <summary>
        /// The last calibration kind the user clicked; starts at the enum's zero value. It picks
        /// the branch in both dialog event handlers and in queryPowerMeterAndChangeMenu, so it must
        /// be set before any of them run.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.HardwareCalEnum hardwareCalType = new AC_MiddleTierPublic.MTEnum.HardwareCalEnum();
        public AC_MiddleTierPublic.MTEnum.HardwareCalEnum HardwareCalType
        {
            get { return hardwareCalType; }
            set { hardwareCalType = value; }
        }

        #region MenuControl private methods
        /// <summary>
        /// Refreshes SQM item visibility before the base update, so a model change shows up
        /// whenever this runs, including on event subscription.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetSqmPowerCalVisible();
                    
            base.updateLocalVariables();
        }

        /// <summary>
        /// Shows the SQM item and its separator only when the model is MODEL_20_GHZ or
        /// MODEL_40_GHZ; any other model hides both.
        /// </summary>
        private void SetSqmPowerCalVisible()
        {
            if ((SystemControl.Configuration.ModelType != AC_MiddleTierPublic.MTEnum.Model.MODEL_20_GHZ) && (SystemControl.Configuration.ModelType != AC_MiddleTierPublic.MTEnum.Model.MODEL_40_GHZ))
            {
                this.sqmPowerCalFunc.Visible = false;
                this.sqmPowerCalSeparator.Visible = false;
            }
            else
            {
                this.sqmPowerCalSeparator.Visible = true;
                this.sqmPowerCalFunc.Visible = true;
            }
        }

        /// <summary>
        /// Calls the base first, then attaches to or detaches from the dialog stored under
        /// "PwrMtrNotDetectDialog". Detaching with new delegates works because delegates for the
        /// same target and method compare equal. Calls must pair up, or handlers run more than once
        /// per event.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();

                ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).ChangeDialogResult += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<DialogResult>>(HardwareCalibrationMenu_ChangeDialogResult);
                ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).ChangePMType += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalMenu_ChangePMType);  
            }
            else
            {
                ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).ChangeDialogResult -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<DialogResult>>(HardwareCalibrationMenu_ChangeDialogResult);
                ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).ChangePMType -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalMenu_ChangePMType);  
            }
        }
        
        /// <summary>
        /// Arg1 true means a two-port meter was chosen. For LO_LEVEL_CAL it sets the flag on
        /// LOLevelCalMenu; for ALC_CAL it sets it on both ALC menus. Any other calibration kind
        /// ignores the event.
        /// </summary>
        void CalMenu_ChangePMType(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            if (e.Arg1)
            {
                switch (HardwareCalType)
                {
                    case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL:
                        ((LOLevelCalMenu)MenuCollections[@"LOLevelCalMenu"]).IsTwoPortPM = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALC_CAL:
                        ((AlcCalibrationMenu)MenuCollections[@"AlcCalibrationMenu"]).IsTwoPortPM = true;
                        ((AlcCalibrationMBBMenu)MenuCollections[@"AlcCalibrationMBBMenu"]).IsTwoPortPM = true;
                        break;
                }
            }
            else
            {
                switch (HardwareCalType)
                {
                    case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL:
                        ((LOLevelCalMenu)MenuCollections[@"LOLevelCalMenu"]).IsTwoPortPM = false;
                        break;
    
                    case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALC_CAL:
                        ((AlcCalibrationMenu)MenuCollections[@"AlcCalibrationMenu"]).IsTwoPortPM = false;
                        ((AlcCalibrationMBBMenu)MenuCollections[@"AlcCalibrationMBBMenu"]).IsTwoPortPM = false;
                        break;
                }
            }   
        }
        #endregion
        #region Cal Menu events
        
        /// <summary>
        /// Retry re-runs the matching power meter query with isDialogOn true, so a meter found now
        /// closes the already open dialog instead of opening it again. The early return keeps Retry
        /// from reaching the OK path.
        /// </summary>
        void HardwareCalibrationMenu_ChangeDialogResult(object sender, AC_MiddleTierPublic.OneParamEventArg<DialogResult> e)
        {    
            if (e.Arg1 == DialogResult.Retry)
            {
                if (HardwareCalType == AC_MiddleTierPublic.MTEnum.HardwareCalEnum.SQM_POWER_CAL)
                {
                    //Doing the sqm power cal
                    queryPowerMeterForSQMPowerCal(true);
                }
                else
                {
                    queryPowerMeterAndChangeMenu(true);
                }
                
                return;  
            }

                
            // Any result other than Retry or OK, such as Cancel, leaves the menu as it is.
            if (e.Arg1 != DialogResult.OK)
            {
                return;   
            }    

            // OK moves on without querying the meter again; the port flag is whatever ChangePMType
            // last set. Kinds other than the three listed do nothing here.
            switch (HardwareCalType)
            {
                case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL:
                    changeMenu(@"LOLevelCalMenu", false);
                    break;
                    
                case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALC_CAL:
                    changeMenu(@"AlcCalSelectionMenu",false);
                    break;
                case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.SQM_POWER_CAL:
                    string dlgName = "SqmPowerCalDialog";
                    TableDialogController.ChangeDialog(dlgName);
                    break;
            }
        }


        /// <summary>
        /// Does not query the power meter; it pushes the kind to the shared dialog control, then
        /// opens SourceCalDialog.
        /// </summary>
        void sourceCalibrationFunc_Click(object sender, EventArgs e)
        {
            HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.SRC_PRETUNE_CAL;
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection[@"BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalType;

            string dlgName = "SourceCalDialog";
            TableDialogController.ChangeDialog(dlgName);
        }

        /// <summary>
        /// Opens the same SourceCalDialog as the pretune item; the two differ only in the
        /// HardwareCalType pushed to the shared dialog control beforehand.
        /// </summary>
        void analogInCalFunc_Click(object sender, EventArgs e)
        {
            HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ANALOG_IN_CAL;
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection[@"BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalType;

            string dlgName = "SourceCalDialog";
            TableDialogController.ChangeDialog(dlgName);
        }

        /// <summary>
        /// The kind must be set before the query, because the query picks its target menu from
        /// HardwareCalType.
        /// </summary>
        void loLevelCalFunc_Click(object sender, EventArgs e)
        {  
            HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL;
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection[@"BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalType;
            queryPowerMeterAndChangeMenu(false);
        }

        /// <summary>
        /// Maps the calibration kind to a menu name (empty for kinds other than LO and ALC), then
        /// acts on the meter type. isDialogOn is true only when called from the dialog's Retry.
        /// </summary>
        private void queryPowerMeterAndChangeMenu(bool isDialogOn)
        {
            string menuName = "";
            try
            {
                PowerMeterType = SystemControl.PowerMeterControl.GetPowerMeterType();
                switch (HardwareCalType)
                    {
                        case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL:
                            menuName = "LOLevelCalMenu";
                            break;
                        case AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALC_CAL:
                            menuName = "AlcCalSelectionMenu";
                            break;
                    }

                    // ONE_PORT and PM_8800 clear IsTwoPortPM; TWO_PORT sets it;
                    // MANUAL_RELAY_TWO_PORT defers the choice to the dialog. Any other meter type
                    // does nothing.
                    switch (PowerMeterType)
                    {
                        case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.ONE_PORT:
                        case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.PM_8800:
                            // Any kind other than LO_LEVEL_CAL takes the ALC branch and sets the
                            // flag on both ALC menus.
                            if (HardwareCalType == AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL)
                                ((LOLevelCalMenu)MenuCollections[menuName]).IsTwoPortPM = false;
                            else
                            {
                                ((AlcCalibrationMenu)MenuCollections[@"AlcCalibrationMenu"]).IsTwoPortPM = false;
                                ((AlcCalibrationMBBMenu)MenuCollections[@"AlcCalibrationMBBMenu"]).IsTwoPortPM = false;
                            }
                            changeMenu(menuName,false);
                            // Closes the dialog only after the menu change, and only when the
                            // dialog was the caller.
                            if (isDialogOn)
                            {
                                ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).setDialogOff();
                            }
                            break;

                        case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.TWO_PORT:
                            if (HardwareCalType == AC_MiddleTierPublic.MTEnum.HardwareCalEnum.LO_LEVEL_CAL)
                                ((LOLevelCalMenu)MenuCollections[menuName]).IsTwoPortPM = true;
                            else
                            {
                                ((AlcCalibrationMenu)MenuCollections[@"AlcCalibrationMenu"]).IsTwoPortPM = true;
                                ((AlcCalibrationMBBMenu)MenuCollections[@"AlcCalibrationMBBMenu"]).IsTwoPortPM = true;
                            }
                            changeMenu(menuName, false);
                            if (isDialogOn)
                            {
                                ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).setDialogOff();
                            }
                            break;

                        // A manual relay meter cannot be resolved here, so the dialog opens for
                        // the user to pick. On Retry it is already open and stays up.
                        case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.MANUAL_RELAY_TWO_PORT:
                            if (!isDialogOn)
                            {
                                TableDialogController.ChangeDialog(@"PwrMtrNotDetectDialog");
                            }
                            break;
                    }
            }
            catch (Exception ex)
            {
                // Failures in the query, lookup or casts are logged by message only; the menu and
                // any open dialog stay as they were.
                WriteErrorToEventLog(ex.Message);	
            }
        }

        /// <summary>
        /// Unlike the LO/ALC query, it sets no port flag: every detected type (one port, two port,
        /// PM_8800) goes straight to SqmPowerCalDialog.
        /// </summary>
        private void queryPowerMeterForSQMPowerCal(bool isDialogOn)
        {
            try
            {
                PowerMeterType = SystemControl.PowerMeterControl.GetPowerMeterType();
                
                switch (PowerMeterType)
                {
                    case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.ONE_PORT:
                    case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.TWO_PORT:
                    case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.PM_8800:
                            
                        if (isDialogOn)
                        {
                            ((PowerMeterNotDetectedDlg)TableDialogController.DialogControl.DialogCollection[@"PwrMtrNotDetectDialog"]).setDialogOff();
                        }

                        string dlgName = "SqmPowerCalDialog";
                        TableDialogController.ChangeDialog(dlgName);

                        break;

                    // As in queryPowerMeterAndChangeMenu, the not-detected dialog opens only when
                    // it is not already showing.
                    case AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum.MANUAL_RELAY_TWO_PORT:
                        if (!isDialogOn)
                        {
                            TableDialogController.ChangeDialog(@"PwrMtrNotDetectDialog");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }
    
        /// <summary>
        /// Same flow as the LO level item; the query sends ALC_CAL to AlcCalSelectionMenu and sets
        /// the flag on both ALC menus.
        /// </summary>
        private void ALCCalibrationSub_Click(object sender, EventArgs e)
        {
            HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALC_CAL;
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection[@"BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalType;
            queryPowerMeterAndChangeMenu(false);
        }


        /// <summary>
        /// Records the kind without opening any dialog or menu here; in InitializeComponent the
        /// item carries SubMenuName "TenMhzCalMenu".
        /// </summary>
        private void tenMHzCalibrationSub_Click(object sender, EventArgs e)
        {
            HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.TEN_MHZ_CAL;
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection[@"BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalType;
        }

        /// <summary>
        /// Sets SQM_POWER_CAL before the query, so a later Retry from the dialog is routed to the
        /// SQM query rather than the LO/ALC one.
        /// </summary>
        private void sqmPowerCalFunc_Click(object sender, EventArgs e)
        {
            HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.SQM_POWER_CAL;
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection[@"BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalType;
            queryPowerMeterForSQMPowerCal(false);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless something adds components; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every item, then adds them to rMenuStrip in the order shown on screen, which
        /// differs from the field order. Click handlers are attached to six items; the factory,
        /// apply, save and recall items get none here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ALCCalibrationSub = new SubRMenuItem();
            this.ALCCalibrationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tenMHzCalibrationSub = new SubRMenuItem();
            this.tenMHzCalibrationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sourceCalibrationFunc = new SubRMenuItem();
            this.sourceCalibrationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hardwareCalGroupSeparator = new GroupSeparator();
            this.factoryReceiverCalSub = new SubRMenuItem();
            this.factoryReceiverCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.factoryRFCalSub = new SubRMenuItem();
            this.factoryRFCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loLevelCalSub = new SubRMenuItem();
            this.loLevelCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applyHardwareCalSub = new SubRMenuItem();
            this.applyHardwareCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hardwareCalSetupGrpSeparator = new GroupSeparator();
            this.analogInCalFunc = new SubRMenuItem();
            this.analogInCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveRecallGrpSeparator = new GroupSeparator();
            this.saveCalSub = new SubRMenuItem();
            this.saveCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallCalSub = new SubRMenuItem();
            this.recallCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sqmPowerCalFunc = new SubRMenuItem();
            this.sqmPowerCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Hardware Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tenMHzCalibrationSub,
            this.tenMHzCalibrationSubSeparator,
            this.sourceCalibrationFunc,
            this.sourceCalibrationFuncSeparator,
            this.loLevelCalSub,
            this.loLevelCalSubSeparator,
            this.ALCCalibrationSub,
            this.ALCCalibrationSubSeparator,
            this.analogInCalFunc,
            this.analogInCalFuncSeparator,
            this.sqmPowerCalFunc,
            this.sqmPowerCalSeparator,
            this.hardwareCalGroupSeparator,
            this.applyHardwareCalSub,
            this.applyHardwareCalSubSeparator,
            this.hardwareCalSetupGrpSeparator,
            this.factoryReceiverCalSub,
            this.factoryReceiverCalSubSeparator,
            this.factoryRFCalSub,
            this.factoryRFCalSubSeparator,
            this.saveRecallGrpSeparator,
            this.saveCalSub,
            this.saveCalSubSeparator,
            this.recallCalSub,
            this.recallCalSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 757);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // ALCCalibrationSub
            // 
            this.ALCCalibrationSub.ActiveItem = false;
            this.ALCCalibrationSub.AutoSize = false;
            this.ALCCalibrationSub.HasAssociatedTable = false;
            this.ALCCalibrationSub.Name = "ALCCalibrationSub";
            this.ALCCalibrationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ALCCalibrationSub.ParamLabel = "ALC Cal ";
            this.ALCCalibrationSub.RadioGroupName = null;
            this.ALCCalibrationSub.RadioSelected = false;
            this.ALCCalibrationSub.Rollover = false;
            this.ALCCalibrationSub.ShowChecked = false;
            this.ALCCalibrationSub.ShowHasSubMenu = true;
            this.ALCCalibrationSub.ShowRadio = true;
            this.ALCCalibrationSub.Size = new System.Drawing.Size(198, 58);
            this.ALCCalibrationSub.SubMenuName = "";
            this.ALCCalibrationSub.TableName = "";
            this.ALCCalibrationSub.Text = "ALC Cal ";
            this.ALCCalibrationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ALCCalibrationSub.Click += new System.EventHandler(this.ALCCalibrationSub_Click);
            // 
            // ALCCalibrationSubSeparator
            // 
            this.ALCCalibrationSubSeparator.Name = "ALCCalibrationSubSeparator";
            this.ALCCalibrationSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // tenMHzCalibrationSub
            // 
            this.tenMHzCalibrationSub.ActiveItem = false;
            this.tenMHzCalibrationSub.AutoSize = false;
            this.tenMHzCalibrationSub.HasAssociatedTable = false;
            this.tenMHzCalibrationSub.Name = "tenMHzCalibrationSub";
            this.tenMHzCalibrationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tenMHzCalibrationSub.ParamLabel = "10 MHz Cal";
            this.tenMHzCalibrationSub.RadioGroupName = null;
            this.tenMHzCalibrationSub.RadioSelected = false;
            this.tenMHzCalibrationSub.Rollover = false;
            this.tenMHzCalibrationSub.ShowChecked = false;
            this.tenMHzCalibrationSub.ShowHasSubMenu = true;
            this.tenMHzCalibrationSub.ShowRadio = true;
            this.tenMHzCalibrationSub.Size = new System.Drawing.Size(198, 58);
            this.tenMHzCalibrationSub.SubMenuName = "TenMhzCalMenu";
            this.tenMHzCalibrationSub.TableName = "";
            this.tenMHzCalibrationSub.Text = "10 MHz Cal";
            this.tenMHzCalibrationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tenMHzCalibrationSub.Click += new System.EventHandler(this.tenMHzCalibrationSub_Click);
            // 
            // tenMHzCalibrationSubSeparator
            // 
            this.tenMHzCalibrationSubSeparator.Name = "tenMHzCalibrationSubSeparator";
            this.tenMHzCalibrationSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // sourceCalibrationFunc
            // 
            this.sourceCalibrationFunc.ActiveItem = false;
            this.sourceCalibrationFunc.AutoSize = false;
            this.sourceCalibrationFunc.HasAssociatedTable = false;
            this.sourceCalibrationFunc.Name = "sourceCalibrationFunc";
            this.sourceCalibrationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sourceCalibrationFunc.ParamLabel = "Src Pretune Cal";
            this.sourceCalibrationFunc.RadioGroupName = null;
            this.sourceCalibrationFunc.RadioSelected = false;
            this.sourceCalibrationFunc.Rollover = false;
            this.sourceCalibrationFunc.ShowChecked = false;
            this.sourceCalibrationFunc.ShowHasSubMenu = false;
            this.sourceCalibrationFunc.ShowRadio = true;
            this.sourceCalibrationFunc.Size = new System.Drawing.Size(198, 58);
            this.sourceCalibrationFunc.SubMenuName = "HardwareCalSourceCalibrationMenu";
            this.sourceCalibrationFunc.TableName = "";
            this.sourceCalibrationFunc.Text = "Src Pretune Cal";
            this.sourceCalibrationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sourceCalibrationFunc.Click += new System.EventHandler(this.sourceCalibrationFunc_Click);
            // 
            // sourceCalibrationFuncSeparator
            // 
            this.sourceCalibrationFuncSeparator.Name = "sourceCalibrationFuncSeparator";
            this.sourceCalibrationFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // hardwareCalGroupSeparator
            // 
            this.hardwareCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.hardwareCalGroupSeparator.Name = "hardwareCalGroupSeparator";
            this.hardwareCalGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // factoryReceiverCalSub
            // 
            this.factoryReceiverCalSub.ActiveItem = false;
            this.factoryReceiverCalSub.AutoSize = false;
            this.factoryReceiverCalSub.HasAssociatedTable = false;
            this.factoryReceiverCalSub.Name = "factoryReceiverCalSub";
            this.factoryReceiverCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.factoryReceiverCalSub.ParamLabel = "Factory Recvr Cal";
            this.factoryReceiverCalSub.RadioGroupName = null;
            this.factoryReceiverCalSub.RadioSelected = false;
            this.factoryReceiverCalSub.Rollover = false;
            this.factoryReceiverCalSub.ShowChecked = false;
            this.factoryReceiverCalSub.ShowHasSubMenu = true;
            this.factoryReceiverCalSub.ShowRadio = true;
            this.factoryReceiverCalSub.Size = new System.Drawing.Size(198, 58);
            this.factoryReceiverCalSub.SubMenuName = "FactoryRcvrCalMenu";
            this.factoryReceiverCalSub.TableName = null;
            this.factoryReceiverCalSub.Text = "Factory Recvr Cal";
            this.factoryReceiverCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // factoryReceiverCalSubSeparator
            // 
            this.factoryReceiverCalSubSeparator.Name = "factoryReceiverCalSubSeparator";
            this.factoryReceiverCalSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // factoryRFCalSub
            // 
            this.factoryRFCalSub.ActiveItem = false;
            this.factoryRFCalSub.AutoSize = false;
            this.factoryRFCalSub.HasAssociatedTable = false;
            this.factoryRFCalSub.Name = "factoryRFCalSub";
            this.factoryRFCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.factoryRFCalSub.ParamLabel = "Factory RF Cal";
            this.factoryRFCalSub.RadioGroupName = null;
            this.factoryRFCalSub.RadioSelected = false;
            this.factoryRFCalSub.Rollover = false;
            this.factoryRFCalSub.ShowChecked = false;
            this.factoryRFCalSub.ShowHasSubMenu = true;
            this.factoryRFCalSub.ShowRadio = true;
            this.factoryRFCalSub.Size = new System.Drawing.Size(198, 58);
            this.factoryRFCalSub.SubMenuName = "HardwareCalFactoryRFCalMenu";
            this.factoryRFCalSub.TableName = null;
            this.factoryRFCalSub.Text = "Factory RF Cal";
            this.factoryRFCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // factoryRFCalSubSeparator
            // 
            this.factoryRFCalSubSeparator.Name = "factoryRFCalSubSeparator";
            this.factoryRFCalSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loLevelCalSub
            // 
            this.loLevelCalSub.ActiveItem = false;
            this.loLevelCalSub.AutoSize = false;
            this.loLevelCalSub.HasAssociatedTable = false;
            this.loLevelCalSub.Name = "loLevelCalSub";
            this.loLevelCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loLevelCalSub.ParamLabel = "Src LO Level Cal";
            this.loLevelCalSub.RadioGroupName = null;
            this.loLevelCalSub.RadioSelected = false;
            this.loLevelCalSub.Rollover = false;
            this.loLevelCalSub.ShowChecked = false;
            this.loLevelCalSub.ShowHasSubMenu = true;
            this.loLevelCalSub.ShowRadio = true;
            this.loLevelCalSub.Size = new System.Drawing.Size(198, 58);
            this.loLevelCalSub.SubMenuName = "";
            this.loLevelCalSub.TableName = null;
            this.loLevelCalSub.Text = "Src LO Level Cal";
            this.loLevelCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.loLevelCalSub.Click += new System.EventHandler(this.loLevelCalFunc_Click);
            // 
            // loLevelCalSubSeparator
            // 
            this.loLevelCalSubSeparator.Name = "loLevelCalSubSeparator";
            this.loLevelCalSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // applyHardwareCalSub
            // 
            this.applyHardwareCalSub.ActiveItem = false;
            this.applyHardwareCalSub.AutoSize = false;
            this.applyHardwareCalSub.HasAssociatedTable = false;
            this.applyHardwareCalSub.Name = "applyHardwareCalSub";
            this.applyHardwareCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyHardwareCalSub.ParamLabel = "Apply Hardware Cal Setup";
            this.applyHardwareCalSub.RadioGroupName = null;
            this.applyHardwareCalSub.RadioSelected = false;
            this.applyHardwareCalSub.Rollover = false;
            this.applyHardwareCalSub.ShowChecked = false;
            this.applyHardwareCalSub.ShowHasSubMenu = true;
            this.applyHardwareCalSub.ShowRadio = true;
            this.applyHardwareCalSub.Size = new System.Drawing.Size(198, 58);
            this.applyHardwareCalSub.SubMenuName = "HardwareCalApplyMenu";
            this.applyHardwareCalSub.TableName = null;
            this.applyHardwareCalSub.Text = "Apply Hardware Cal Setup";
            this.applyHardwareCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // applyHardwareCalSubSeparator
            // 
            this.applyHardwareCalSubSeparator.Name = "applyHardwareCalSubSeparator";
            this.applyHardwareCalSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // hardwareCalSetupGrpSeparator
            // 
            this.hardwareCalSetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.hardwareCalSetupGrpSeparator.Name = "hardwareCalSetupGrpSeparator";
            this.hardwareCalSetupGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // analogInCalFunc
            // 
            this.analogInCalFunc.ActiveItem = false;
            this.analogInCalFunc.AutoSize = false;
            this.analogInCalFunc.HasAssociatedTable = false;
            this.analogInCalFunc.Name = "analogInCalFunc";
            this.analogInCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.analogInCalFunc.ParamLabel = "Analog In Cal";
            this.analogInCalFunc.RadioGroupName = null;
            this.analogInCalFunc.RadioSelected = false;
            this.analogInCalFunc.Rollover = false;
            this.analogInCalFunc.ShowChecked = false;
            this.analogInCalFunc.ShowHasSubMenu = false;
            this.analogInCalFunc.ShowRadio = true;
            this.analogInCalFunc.Size = new System.Drawing.Size(198, 58);
            this.analogInCalFunc.SubMenuName = null;
            this.analogInCalFunc.TableName = null;
            this.analogInCalFunc.Text = "Analog In Cal";
            this.analogInCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.analogInCalFunc.Click += new System.EventHandler(this.analogInCalFunc_Click);
            // 
            // analogInCalFuncSeparator
            // 
            this.analogInCalFuncSeparator.Name = "analogInCalFuncSeparator";
            this.analogInCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveRecallGrpSeparator
            // 
            this.saveRecallGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.saveRecallGrpSeparator.Name = "saveRecallGrpSeparator";
            this.saveRecallGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveCalSub
            // 
            this.saveCalSub.ActiveItem = false;
            this.saveCalSub.AutoSize = false;
            this.saveCalSub.HasAssociatedTable = false;
            this.saveCalSub.Name = "saveCalSub";
            this.saveCalSub.NeedRedraw = true;
            this.saveCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveCalSub.ParamLabel = "Save Cal";
            this.saveCalSub.RadioGroupName = null;
            this.saveCalSub.RadioSelected = false;
            this.saveCalSub.Rollover = false;
            this.saveCalSub.ShowChecked = false;
            this.saveCalSub.ShowHasSubMenu = true;
            this.saveCalSub.ShowRadio = true;
            this.saveCalSub.Size = new System.Drawing.Size(198, 58);
            this.saveCalSub.SubMenuName = "SaveHardwareCalMenu";
            this.saveCalSub.TableName = null;
            this.saveCalSub.Text = "Save Cal";
            this.saveCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // saveCalSubSeparator
            // 
            this.saveCalSubSeparator.Name = "saveCalSubSeparator";
            this.saveCalSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // recallCalSub
            // 
            this.recallCalSub.ActiveItem = false;
            this.recallCalSub.AutoSize = false;
            this.recallCalSub.HasAssociatedTable = false;
            this.recallCalSub.Name = "recallCalSub";
            this.recallCalSub.NeedRedraw = true;
            this.recallCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallCalSub.ParamLabel = "Recall Cal";
            this.recallCalSub.RadioGroupName = null;
            this.recallCalSub.RadioSelected = false;
            this.recallCalSub.Rollover = false;
            this.recallCalSub.ShowChecked = false;
            this.recallCalSub.ShowHasSubMenu = true;
            this.recallCalSub.ShowRadio = true;
            this.recallCalSub.Size = new System.Drawing.Size(198, 58);
            this.recallCalSub.SubMenuName = "RecallHardwareCalMenu";
            this.recallCalSub.TableName = null;
            this.recallCalSub.Text = "subRMenuItem1";
            this.recallCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // recallCalSubSeparator
            // 
            this.recallCalSubSeparator.Name = "recallCalSubSeparator";
            this.recallCalSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // sqmPowerCalFunc
            // 
            this.sqmPowerCalFunc.ActiveItem = false;
            this.sqmPowerCalFunc.AutoSize = false;
            this.sqmPowerCalFunc.HasAssociatedTable = false;
            this.sqmPowerCalFunc.Name = "sqmPowerCalFunc";
            this.sqmPowerCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sqmPowerCalFunc.ParamLabel = "SQM Power Cal";
            this.sqmPowerCalFunc.RadioGroupName = null;
            this.sqmPowerCalFunc.RadioSelected = false;
            this.sqmPowerCalFunc.Rollover = false;
            this.sqmPowerCalFunc.ShowChecked = false;
            this.sqmPowerCalFunc.ShowHasSubMenu = false;
            this.sqmPowerCalFunc.ShowRadio = true;
            this.sqmPowerCalFunc.Size = new System.Drawing.Size(198, 58);
            this.sqmPowerCalFunc.SubMenuName = null;
            this.sqmPowerCalFunc.TableName = null;
            this.sqmPowerCalFunc.Text = "SQM Power Cal";
            this.sqmPowerCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sqmPowerCalFunc.Click += new System.EventHandler(this.sqmPowerCalFunc_Click);
            // 
            // sqmPowerCalSeparator
            // 
            this.sqmPowerCalSeparator.Name = "sqmPowerCalSeparator";
            this.sqmPowerCalSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // HardwareCalibrationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "HardwareCalibrationMenu";
            this.Name = "HardwareCalibrationMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Hardware Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each menu item has a matching separator field; the constructor and SetSqmPowerCalVisible
        /// toggle items and separators together.
        /// </summary>
        private SubRMenuItem ALCCalibrationSub;
        private System.Windows.Forms.ToolStripSeparator ALCCalibrationSubSeparator;
        private SubRMenuItem tenMHzCalibrationSub;
        private System.Windows.Forms.ToolStripSeparator tenMHzCalibrationSubSeparator;
        private SubRMenuItem sourceCalibrationFunc;
        private System.Windows.Forms.ToolStripSeparator sourceCalibrationFuncSeparator;
        private GroupSeparator hardwareCalGroupSeparator;
        private SubRMenuItem factoryReceiverCalSub;
        private System.Windows.Forms.ToolStripSeparator factoryReceiverCalSubSeparator;
        private SubRMenuItem factoryRFCalSub;
        private System.Windows.Forms.ToolStripSeparator factoryRFCalSubSeparator;
        private SubRMenuItem loLevelCalSub;
        private System.Windows.Forms.ToolStripSeparator loLevelCalSubSeparator;
        private SubRMenuItem applyHardwareCalSub;
        private System.Windows.Forms.ToolStripSeparator applyHardwareCalSubSeparator;
        private GroupSeparator hardwareCalSetupGrpSeparator;
        private SubRMenuItem analogInCalFunc;
        private System.Windows.Forms.ToolStripSeparator analogInCalFuncSeparator;
        private GroupSeparator saveRecallGrpSeparator;
        private SubRMenuItem saveCalSub;
        private System.Windows.Forms.ToolStripSeparator saveCalSubSeparator;
        private SubRMenuItem recallCalSub;
        private System.Windows.Forms.ToolStripSeparator recallCalSubSeparator;
        /// <summary>
        /// Its visibility and that of its separator are reset by SetSqmPowerCalVisible on each
        /// updateLocalVariables call.
        /// </summary>
        private SubRMenuItem sqmPowerCalFunc;
        private System.Windows.Forms.ToolStripSeparator sqmPowerCalSeparator;

        #endregion
    }
}
