using System;

namespace SolriFen.MenuComponents.Menus
{
    public class MultipleSourceSetupMenu : BaseMenuControl
    {
       
        private GroupSeparator editMSGroupSeparator;
        private ToggleRMenuItem simultaneousIntSrcTO;
        private System.Windows.Forms.ToolStripSeparator simultaneousIntSrcTOSeparator;
        private ToggleRMenuItem multipleSrcModeTO;
        private System.Windows.Forms.ToolStripSeparator multipleSrcModeTOSeparator;
        private SubRMenuItem extSrcCtrlSub;
        private System.Windows.Forms.ToolStripSeparator extSrcCtrlSubSeparator;
        private GroupSeparator multipleSrcModeTOGrpSeparator;
        private SubRMenuItem addFunc;
        private System.Windows.Forms.ToolStripSeparator addFuncSeparator;
        private SubRMenuItem deleteFunc;
        private System.Windows.Forms.ToolStripSeparator deleteFuncSeparator;
        private SubRMenuItem clearFunc;
        private System.Windows.Forms.ToolStripSeparator clearAllFuncSeparator;
        private GroupSeparator doneGrpSeparator;
        private SubRMenuItem doneEditingFunc;
        private System.Windows.Forms.ToolStripSeparator doneEditFuncSeparator;
        private SubRMenuItem extModuleCtrlSub;
        private System.Windows.Forms.ToolStripSeparator extModuleCtrlSubSeperator;
        private ToggleRMenuItem phaseInversionTO;
        private System.Windows.Forms.ToolStripSeparator phaseInversionTOSeparator;
        private SelectionRMenuItem extSrcFastTriggerModeSub;
        private System.Windows.Forms.ToolStripSeparator extSrcFastTriggerModeSubSeparatro;
        private SubRMenuItem blankSimultaneousSrc;

        #region Local Variables
        
        private bool inEditMode = false;
        private bool msMode = false;
        private bool phaseInversion = false;
        private bool extSrcFastTriggerMode = false;

        private bool ExtSrcFastTriggerMode
        {
            get { return extSrcFastTriggerMode; }
            set
            {
                extSrcFastTriggerMode = value;
                if (value)
                    extSrcFastTriggerModeSub.Selection = "Enabled";
                else
                    extSrcFastTriggerModeSub.Selection = "Disabled";
            }
        }
    
        private bool PhaseInversion
        {
            get { return phaseInversion; }
            set
            {
                phaseInversion = value;
                if (value)
                {
                    phaseInversionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    phaseInversionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
       
        private bool MsMode
        {
            get { return msMode; }
            set
            {
                msMode = value;
                if (value)
                {
                    multipleSrcModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    multipleSrcModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        
        private bool InEditMode
        {
            get { return inEditMode; }
            set
            {
                if (value != inEditMode)
                {
                    inEditMode = value;
                    doneEditingFunc.Enabled = value;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Class constructor
        /// </summary>
        public MultipleSourceSetupMenu()
        {
            InitializeComponent();
            extModuleCtrlSub.ParamLabel = "Ext. Module" + System.Environment.NewLine + "Control";
            doneEditingFunc.Enabled = false;
            simultaneousIntSrcTO.Enabled = false;
            simultaneousIntSrcTO.Visible = false;
            blankSimultaneousSrc.Enabled = false;
            extModuleCtrlSub.Enabled = false;

        }
        #endregion

        #region Variables

        private AC_MiddleTierPublic.IMultipleSourceControl msControl;
        private System.ComponentModel.IContainer components = null;

        private AC_MiddleTierPublic.IMultipleSourceControl MsControl
        {
            get { return msControl; }
            set { msControl = value; }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Helper function that updates all local variables
        /// </summary>
        protected override void updateLocalVariables()
        {
            InEditMode = ((SolriFen.TablesDialogsComponents.Tables.MultiSouceTable)TableDialogController.TableControl["MultiSourceTable"]).InEditMode;
            MsMode = MsControl.IsMultipleSourceOn;
            PhaseInversion = MsControl.InvertPhase;
            ExtSrcFastTriggerMode = ActiveChannel.ExternalSrcControl.IsFastTriggerMode;
            
            base.updateLocalVariables();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {

            if (item is SubRMenuItem)
            {
                string itemName = item.Name;
                try
                {
                    // process event
                    switch (itemName)
                    {
                        case "addFunc":
                            if (((SolriFen.TablesDialogsComponents.Tables.MultiSouceTable)TableDialogController.TableControl["MultiSourceTable"]).updateMTVariable())
                            {
                                MsControl.AddBand();
                            }
                            break;
                        case "deleteFunc":
                            MsControl.DeleteBand();
                            break;
                        case "clearFunc":
                            MsControl.ClearAllBands();
                            break;
                        case "doneEditingFunc":
                            if (((SolriFen.TablesDialogsComponents.Tables.MultiSouceTable)TableDialogController.TableControl["MultiSourceTable"]).updateMTVariable())
                            {

                                MsControl.DoneEditing();
                            }
                            break;

                    }
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ve)
                {
                    System.Windows.Forms.MessageBox.Show(ve.Message); // this is for indication only
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }
            else
                base.HandleSubClick(item);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// This function subscribes/unsubscribes events from the middle tier
        /// </summary>
        /// <param name="subscribe">true if subscribe, false if unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            MsControl = CurrentApp.MultipleSource;

            if (subscribe)
            {
                ((SolriFen.TablesDialogsComponents.Tables.MultiSouceTable)TableDialogController.TableControl["MultiSourceTable"]).TableEditModeChangedEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(MultipleSourceSetupMenu_TableEditModeChangedEvent);
                MsControl.MultipleSrcModeChangedEvent +=new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MsControl_MultipleSrcModeChangedEvent);
                MsControl.InvertPhaseChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MsControl_InvertPhaseChangedEvent);
                ActiveChannel.ExternalSrcControl.IsFastTriggerModeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(ExternalSrcControl_IsFastTriggerModeChangedEvent);

                TableDialogController.ChangeTable("MultiSourceTable"
                    );
                TableDialogController.TableVisible = true;
                updateLocalVariables();


            }
            else
            {
               
                ((SolriFen.TablesDialogsComponents.Tables.MultiSouceTable)TableDialogController.TableControl["MultiSourceTable"]).TableEditModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(MultipleSourceSetupMenu_TableEditModeChangedEvent);
                MsControl.MultipleSrcModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MsControl_MultipleSrcModeChangedEvent);
                MsControl.InvertPhaseChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MsControl_InvertPhaseChangedEvent);
                ActiveChannel.ExternalSrcControl.IsFastTriggerModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(ExternalSrcControl_IsFastTriggerModeChangedEvent);

                if (TableDialogController.TableControl.Visible)
                {
                    if (TableDialogController.ActiveTableName.CompareTo("MultiSourceTable") == 0)
                        TableDialogController.TableVisible = false;
                }
                TableDialogController.ChangeTableVisible(false);

                
            }
        }

        void ExternalSrcControl_IsFastTriggerModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            ExtSrcFastTriggerMode = e.ParamValue;
        }

        void MsControl_InvertPhaseChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            PhaseInversion = e.ParamValue;
        }

        void MultipleSourceSetupMenu_TableEditModeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            InEditMode = e.Arg1;
        }

        void MsControl_MultipleSrcModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> args)
        {
            MsMode = args.ParamValue;
        }

        private void multipleSrcModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel eventType = ((ToggleRMenuItem)sender).ToggleValue;
                if (eventType == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.AppConfigType = AC_MiddleTierPublic.MTEnum.AppConfigType.Standard;
                else
                    CurrentApp.AppConfigType = AC_MiddleTierPublic.MTEnum.AppConfigType.MultipleSource;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }


        #endregion
        #region Event Handlers


        private void phaseInversionTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel eventType = ((ToggleRMenuItem)sender).ToggleValue;
                if (eventType == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.MultipleSource.InvertPhase = false;
                else
                    CurrentApp.MultipleSource.InvertPhase = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void extSrcFastTriggerModeSub_Click(object sender, EventArgs e)
        {
             //Display Dialog box here
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            result = TableDialogController.DisplayDlgAndGetResult("ExtSrcFastTriggerDlg");

        }

        #endregion

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editMSGroupSeparator = new GroupSeparator();
            this.simultaneousIntSrcTO = new ToggleRMenuItem();
            this.simultaneousIntSrcTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.multipleSrcModeTO = new ToggleRMenuItem();
            this.multipleSrcModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrcCtrlSub = new SubRMenuItem();
            this.extSrcCtrlSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.multipleSrcModeTOGrpSeparator = new GroupSeparator();
            this.addFunc = new SubRMenuItem();
            this.addFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteFunc = new SubRMenuItem();
            this.deleteFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.clearFunc = new SubRMenuItem();
            this.clearAllFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneEditingFunc = new SubRMenuItem();
            this.doneGrpSeparator = new GroupSeparator();
            this.doneEditFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extModuleCtrlSub = new SubRMenuItem();
            this.extModuleCtrlSubSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseInversionTO = new ToggleRMenuItem();
            this.phaseInversionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrcFastTriggerModeSub = new SelectionRMenuItem();
            this.extSrcFastTriggerModeSubSeparatro = new System.Windows.Forms.ToolStripSeparator();
            this.blankSimultaneousSrc = new SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Multiple Source";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multipleSrcModeTO,
            this.multipleSrcModeTOSeparator,
            this.multipleSrcModeTOGrpSeparator,
            this.addFunc,
            this.addFuncSeparator,
            this.deleteFunc,
            this.deleteFuncSeparator,
            this.clearFunc,
            this.clearAllFuncSeparator,
            this.doneGrpSeparator,
            this.doneEditingFunc,
            this.doneEditFuncSeparator,
            this.editMSGroupSeparator,
            this.extSrcCtrlSub,
            this.extSrcCtrlSubSeparator,
            this.extSrcFastTriggerModeSub,
            this.extSrcFastTriggerModeSubSeparatro,
            this.extModuleCtrlSub,
            this.extModuleCtrlSubSeperator,
            this.phaseInversionTO,
            this.phaseInversionTOSeparator,
            this.simultaneousIntSrcTO,
            this.blankSimultaneousSrc,
            this.simultaneousIntSrcTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 751);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 598);
            // 
            // editMSGroupSeparator
            // 
            this.editMSGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.editMSGroupSeparator.Name = "editMSGroupSeparator";
            this.editMSGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // simultaneousIntSrcTO
            // 
            this.simultaneousIntSrcTO.ActiveItem = false;
            this.simultaneousIntSrcTO.AutoSize = false;
            this.simultaneousIntSrcTO.HasAssociatedTable = false;
            this.simultaneousIntSrcTO.Name = "simultaneousIntSrcTO";
            this.simultaneousIntSrcTO.NeedRedraw = true;
            this.simultaneousIntSrcTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.simultaneousIntSrcTO.ParamLabel = "Simult. Int. Source";
            this.simultaneousIntSrcTO.RadioGroupName = null;
            this.simultaneousIntSrcTO.RadioSelected = false;
            this.simultaneousIntSrcTO.Rollover = false;
            this.simultaneousIntSrcTO.ShowChecked = false;
            this.simultaneousIntSrcTO.ShowHasSubMenu = false;
            this.simultaneousIntSrcTO.ShowRadio = true;
            this.simultaneousIntSrcTO.Size = new System.Drawing.Size(198, 58);
            this.simultaneousIntSrcTO.SubMenuName = null;
            this.simultaneousIntSrcTO.TableName = null;
            this.simultaneousIntSrcTO.Text = "Simult. Int. Source";
            this.simultaneousIntSrcTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.simultaneousIntSrcTO.ToggleSel1 = "OFF";
            this.simultaneousIntSrcTO.ToggleSel2 = "ON";
            this.simultaneousIntSrcTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.simultaneousIntSrcTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // simultaneousIntSrcTOSeparator
            // 
            this.simultaneousIntSrcTOSeparator.Name = "simultaneousIntSrcTOSeparator";
            this.simultaneousIntSrcTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // multipleSrcModeTO
            // 
            this.multipleSrcModeTO.ActiveItem = false;
            this.multipleSrcModeTO.AutoSize = false;
            this.multipleSrcModeTO.HasAssociatedTable = false;
            this.multipleSrcModeTO.Name = "multipleSrcModeTO";
            this.multipleSrcModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multipleSrcModeTO.ParamLabel = "Multiple Source";
            this.multipleSrcModeTO.RadioGroupName = null;
            this.multipleSrcModeTO.RadioSelected = false;
            this.multipleSrcModeTO.Rollover = false;
            this.multipleSrcModeTO.ShowChecked = false;
            this.multipleSrcModeTO.ShowHasSubMenu = false;
            this.multipleSrcModeTO.ShowRadio = true;
            this.multipleSrcModeTO.Size = new System.Drawing.Size(198, 58);
            this.multipleSrcModeTO.SubMenuName = null;
            this.multipleSrcModeTO.TableName = null;
            this.multipleSrcModeTO.Text = "Multiple Source";
            this.multipleSrcModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.multipleSrcModeTO.ToggleSel1 = "OFF";
            this.multipleSrcModeTO.ToggleSel2 = "ON";
            this.multipleSrcModeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.multipleSrcModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.multipleSrcModeTO.Click += new System.EventHandler(this.multipleSrcModeTO_Click);
            // 
            // multipleSrcModeTOSeparator
            // 
            this.multipleSrcModeTOSeparator.Name = "multipleSrcModeTOSeparator";
            this.multipleSrcModeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extSrcCtrlSub
            // 
            this.extSrcCtrlSub.ActiveItem = false;
            this.extSrcCtrlSub.AutoSize = false;
            this.extSrcCtrlSub.HasAssociatedTable = false;
            this.extSrcCtrlSub.Name = "extSrcCtrlSub";
            this.extSrcCtrlSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrcCtrlSub.ParamLabel = "Ext. Src Control";
            this.extSrcCtrlSub.RadioGroupName = null;
            this.extSrcCtrlSub.RadioSelected = false;
            this.extSrcCtrlSub.Rollover = false;
            this.extSrcCtrlSub.ShowChecked = false;
            this.extSrcCtrlSub.ShowHasSubMenu = true;
            this.extSrcCtrlSub.ShowRadio = true;
            this.extSrcCtrlSub.Size = new System.Drawing.Size(198, 58);
            this.extSrcCtrlSub.SubMenuName = "ExtSrcControlMenu";
            this.extSrcCtrlSub.TableName = null;
            this.extSrcCtrlSub.Text = "Ext. Src Control";
            this.extSrcCtrlSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrcCtrlSub.Visible = false;
            // 
            // extSrcCtrlSubSeparator
            // 
            this.extSrcCtrlSubSeparator.Name = "extSrcCtrlSubSeparator";
            this.extSrcCtrlSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.extSrcCtrlSubSeparator.Visible = false;
            // 
            // multipleSrcModeTOGrpSeparator
            // 
            this.multipleSrcModeTOGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.multipleSrcModeTOGrpSeparator.Name = "multipleSrcModeTOGrpSeparator";
            this.multipleSrcModeTOGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // addFunc
            // 
            this.addFunc.ActiveItem = false;
            this.addFunc.AutoSize = false;
            this.addFunc.HasAssociatedTable = false;
            this.addFunc.Name = "addFunc";
            this.addFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.addFunc.ParamLabel = "Add Band";
            this.addFunc.RadioGroupName = null;
            this.addFunc.RadioSelected = false;
            this.addFunc.Rollover = false;
            this.addFunc.ShowChecked = false;
            this.addFunc.ShowHasSubMenu = false;
            this.addFunc.ShowRadio = true;
            this.addFunc.Size = new System.Drawing.Size(198, 58);
            this.addFunc.SubMenuName = null;
            this.addFunc.TableName = null;
            this.addFunc.Text = "Add Band";
            this.addFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.addFunc.ToolTipText = "Add to the Last Band";
            // 
            // addFuncSeparator
            // 
            this.addFuncSeparator.Name = "addFuncSeparator";
            this.addFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // deleteFunc
            // 
            this.deleteFunc.ActiveItem = false;
            this.deleteFunc.AutoSize = false;
            this.deleteFunc.HasAssociatedTable = false;
            this.deleteFunc.Name = "deleteFunc";
            this.deleteFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.deleteFunc.ParamLabel = "Delete Band";
            this.deleteFunc.RadioGroupName = null;
            this.deleteFunc.RadioSelected = false;
            this.deleteFunc.Rollover = false;
            this.deleteFunc.ShowChecked = false;
            this.deleteFunc.ShowHasSubMenu = false;
            this.deleteFunc.ShowRadio = true;
            this.deleteFunc.Size = new System.Drawing.Size(198, 58);
            this.deleteFunc.SubMenuName = null;
            this.deleteFunc.TableName = null;
            this.deleteFunc.Text = "Delete Band";
            this.deleteFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.deleteFunc.ToolTipText = "Delete the Last Band";
            // 
            // deleteFuncSeparator
            // 
            this.deleteFuncSeparator.Name = "deleteFuncSeparator";
            this.deleteFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // clearFunc
            // 
            this.clearFunc.ActiveItem = false;
            this.clearFunc.AutoSize = false;
            this.clearFunc.HasAssociatedTable = false;
            this.clearFunc.Name = "clearFunc";
            this.clearFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.clearFunc.ParamLabel = "Clear All Bands";
            this.clearFunc.RadioGroupName = null;
            this.clearFunc.RadioSelected = false;
            this.clearFunc.Rollover = false;
            this.clearFunc.ShowChecked = false;
            this.clearFunc.ShowHasSubMenu = false;
            this.clearFunc.ShowRadio = true;
            this.clearFunc.Size = new System.Drawing.Size(198, 58);
            this.clearFunc.SubMenuName = null;
            this.clearFunc.TableName = null;
            this.clearFunc.Text = "Clear All Bands";
            this.clearFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // clearAllFuncSeparator
            // 
            this.clearAllFuncSeparator.Name = "clearAllFuncSeparator";
            this.clearAllFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // doneEditingFunc
            // 
            this.doneEditingFunc.ActiveItem = false;
            this.doneEditingFunc.AutoSize = false;
            this.doneEditingFunc.HasAssociatedTable = false;
            this.doneEditingFunc.Name = "doneEditingFunc";
            this.doneEditingFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneEditingFunc.ParamLabel = "Done Editing";
            this.doneEditingFunc.RadioGroupName = null;
            this.doneEditingFunc.RadioSelected = false;
            this.doneEditingFunc.Rollover = false;
            this.doneEditingFunc.ShowChecked = false;
            this.doneEditingFunc.ShowHasSubMenu = false;
            this.doneEditingFunc.ShowRadio = true;
            this.doneEditingFunc.Size = new System.Drawing.Size(198, 58);
            this.doneEditingFunc.SubMenuName = null;
            this.doneEditingFunc.TableName = null;
            this.doneEditingFunc.Text = "Done Editing";
            this.doneEditingFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // doneGrpSeparator
            // 
            this.doneGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.doneGrpSeparator.Name = "doneGrpSeparator";
            this.doneGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // doneEditFuncSeparator
            // 
            this.doneEditFuncSeparator.Name = "doneEditFuncSeparator";
            this.doneEditFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extModuleCtrlSub
            // 
            this.extModuleCtrlSub.ActiveItem = false;
            this.extModuleCtrlSub.AutoSize = false;
            this.extModuleCtrlSub.HasAssociatedTable = false;
            this.extModuleCtrlSub.Name = "extModuleCtrlSub";
            this.extModuleCtrlSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extModuleCtrlSub.ParamLabel = "Ext. Module Control";
            this.extModuleCtrlSub.RadioGroupName = null;
            this.extModuleCtrlSub.RadioSelected = false;
            this.extModuleCtrlSub.Rollover = false;
            this.extModuleCtrlSub.ShowChecked = false;
            this.extModuleCtrlSub.ShowHasSubMenu = true;
            this.extModuleCtrlSub.ShowRadio = true;
            this.extModuleCtrlSub.Size = new System.Drawing.Size(198, 58);
            this.extModuleCtrlSub.SubMenuName = "ExtModuleCtrlMenu";
            this.extModuleCtrlSub.TableName = null;
            this.extModuleCtrlSub.Text = "Ext. Module Control";
            this.extModuleCtrlSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extModuleCtrlSub.Visible = false;
            // 
            // extModuleCtrlSubSeperator
            // 
            this.extModuleCtrlSubSeperator.Name = "extModuleCtrlSubSeperator";
            this.extModuleCtrlSubSeperator.Size = new System.Drawing.Size(179, 6);
            this.extModuleCtrlSubSeperator.Visible = false;
            // 
            // phaseInversionTO
            // 
            this.phaseInversionTO.ActiveItem = false;
            this.phaseInversionTO.AutoSize = false;
            this.phaseInversionTO.HasAssociatedTable = false;
            this.phaseInversionTO.Name = "phaseInversionTO";
            this.phaseInversionTO.NeedRedraw = true;
            this.phaseInversionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseInversionTO.ParamLabel = "Phase Inversion";
            this.phaseInversionTO.RadioGroupName = null;
            this.phaseInversionTO.RadioSelected = false;
            this.phaseInversionTO.Rollover = false;
            this.phaseInversionTO.ShowChecked = false;
            this.phaseInversionTO.ShowHasSubMenu = false;
            this.phaseInversionTO.ShowRadio = true;
            this.phaseInversionTO.Size = new System.Drawing.Size(198, 58);
            this.phaseInversionTO.SubMenuName = null;
            this.phaseInversionTO.TableName = null;
            this.phaseInversionTO.Text = "Phase Inversion";
            this.phaseInversionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseInversionTO.ToggleSel1 = "OFF";
            this.phaseInversionTO.ToggleSel2 = "ON";
            this.phaseInversionTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.phaseInversionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.phaseInversionTO.ToolTipText = "Invert the phase data if in Multiple source.";
            this.phaseInversionTO.Click += new System.EventHandler(this.phaseInversionTO_Click);
            // 
            // phaseInversionTOSeparator
            // 
            this.phaseInversionTOSeparator.Name = "phaseInversionTOSeparator";
            this.phaseInversionTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extSrcFastTriggerModeSub
            // 
            this.extSrcFastTriggerModeSub.ActiveItem = false;
            this.extSrcFastTriggerModeSub.AutoSize = false;
            this.extSrcFastTriggerModeSub.HasAssociatedTable = false;
            this.extSrcFastTriggerModeSub.Name = "extSrcFastTriggerModeSub";
            this.extSrcFastTriggerModeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrcFastTriggerModeSub.ParamLabel = "Ext. Src Fast Trigger";
            this.extSrcFastTriggerModeSub.RadioGroupName = null;
            this.extSrcFastTriggerModeSub.RadioSelected = false;
            this.extSrcFastTriggerModeSub.Rollover = false;
            this.extSrcFastTriggerModeSub.Selection = "";
            this.extSrcFastTriggerModeSub.ShowChecked = false;
            this.extSrcFastTriggerModeSub.ShowHasSubMenu = false;
            this.extSrcFastTriggerModeSub.ShowRadio = true;
            this.extSrcFastTriggerModeSub.Size = new System.Drawing.Size(198, 58);
            this.extSrcFastTriggerModeSub.SubMenuName = null;
            this.extSrcFastTriggerModeSub.TableName = null;
            this.extSrcFastTriggerModeSub.Text = "Ext. Src Fast Trigger";
            this.extSrcFastTriggerModeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrcFastTriggerModeSub.Visible = false;
            this.extSrcFastTriggerModeSub.Click += new System.EventHandler(this.extSrcFastTriggerModeSub_Click);
            // 
            // extSrcFastTriggerModeSubSeparatro
            // 
            this.extSrcFastTriggerModeSubSeparatro.Name = "extSrcFastTriggerModeSubSeparatro";
            this.extSrcFastTriggerModeSubSeparatro.Size = new System.Drawing.Size(179, 6);
            this.extSrcFastTriggerModeSubSeparatro.Visible = false;
            // 
            // blankSimultaneousSrc
            // 
            this.blankSimultaneousSrc.ActiveItem = false;
            this.blankSimultaneousSrc.AutoSize = false;
            this.blankSimultaneousSrc.HasAssociatedTable = false;
            this.blankSimultaneousSrc.Name = "blankSimultaneousSrc";
            this.blankSimultaneousSrc.NeedRedraw = true;
            this.blankSimultaneousSrc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.blankSimultaneousSrc.ParamLabel = "";
            this.blankSimultaneousSrc.RadioGroupName = null;
            this.blankSimultaneousSrc.RadioSelected = false;
            this.blankSimultaneousSrc.Rollover = false;
            this.blankSimultaneousSrc.ShowChecked = false;
            this.blankSimultaneousSrc.ShowHasSubMenu = false;
            this.blankSimultaneousSrc.ShowRadio = true;
            this.blankSimultaneousSrc.Size = new System.Drawing.Size(198, 58);
            this.blankSimultaneousSrc.SubMenuName = null;
            this.blankSimultaneousSrc.TableName = null;
            this.blankSimultaneousSrc.Text = "subRMenuItem1";
            this.blankSimultaneousSrc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // MultipleSourceSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MultipleSourceSetupMenu";
            this.Name = "MultipleSourceSetupMenu";
            this.Size = new System.Drawing.Size(200, 674);
            this.Title = "Multiple Source";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
