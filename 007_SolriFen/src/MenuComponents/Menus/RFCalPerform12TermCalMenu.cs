/*
 * Drives the two-port 12-term calibration menu. The visible measurement items depend on the
 * calibration method: LRR, LRX and LRM show Lines/Matches and Reflective Devices, and other
 * methods show Reflection plus either Thru or Reciprocal, according to the port pair's reciprocal
 * flag. Thru, Reciprocal and Isolation clicks start PORT12 measurements through MTCalibrator. The
 * base class calls the completion hooks here to turn results into check marks. Done runs an extra
 * ALRM first-stage step and dialog for LR methods before the base completion logic.
 */
namespace SolriFen.MenuComponents.Menus
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using AC_MiddleTierPublic;
    using System.Windows.Forms;
    using System.Drawing;
    using AC_MiddleTierPublic.PostProcessing.Calibration;

    #endregion

    public class RFCalPerform12TermCalMenu : BaseRFCalPerform
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region SubItem Menus -----------------------------------
        private SubRMenuItem reflectionSub;
        private ToolStripSeparator reflectionSeparator;
        private ToolStripSeparator transmissionRecipSeparator;
        private SubRMenuItem isolationFunc;
        private ToolStripSeparator isolationSubSeparator;
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        private GroupSeparator measureGrpSeparator;
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;
        private GroupSeparator modifySetupGrpSeparator;
        /// <summary>
        /// transmissionFunc and recipFunc are never both shown: SetVisibleMeasurementSelection
        /// shows one of them for non-LR methods and hides both for LR methods.
        /// </summary>
        private SubRMenuItem transmissionFunc;
        private SubRMenuItem recipFunc;
        private SubRMenuItem reflectiveDevicesSub;
        private SubRMenuItem lineMatchesSub;
       
        #endregion

        #endregion

        #region Members

        #endregion

        #region Constructors
        public RFCalPerform12TermCalMenu()
        {
            // Must run first, because every menu field stays null until InitializeComponent
            // creates it.
            InitializeComponent();
            MenuType = GUIEnum.CalPerformMenuType.FullTwoPort;
            // Replaces the designer's single-line labels with two-line versions for these three
            // items.
            isolationFunc.ParamLabel = "Isolation" + System.Environment.NewLine + "(Optional)";
            modifyCalSetupSub.ParamLabel = "Modify" + System.Environment.NewLine + "Cal Setup";
            reflectiveDevicesSub.ParamLabel = "Reflective" + System.Environment.NewLine + "Devices";

        }
        #endregion
        #region Menu Handlers

        /// <summary>
        /// Returns the UseReciprocal flag for the port from the parameter set that matches
        /// CalMethod. SOLT and FullTwoPort share SolxParams, TOSM uses SSLTParams and TOSL uses
        /// SSSTParams. Any other method, such as LRM, falls through and returns false. For example,
        /// with TOSM and PORT12 the result is SSLTParams.TransmissionPorts[PORT12].UseReciprocal.
        /// </summary>
        private bool UseReciprocal( MTEnum.TransmissionPort port ) 
        {
            bool recip = false;

            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.FullTwoPort:
                    recip = ((IRFCalBase)MTCalibrator.SolxParams).TransmissionPorts[port].UseReciprocal;
                    break;
                case MTEnum.CalMethod.TOSM:
                    recip = ((IRFCalBase)MTCalibrator.SSLTParams).TransmissionPorts[port].UseReciprocal;
                    break;
                case MTEnum.CalMethod.TOSL:
                    recip = ((IRFCalBase)MTCalibrator.SSSTParams).TransmissionPorts[port].UseReciprocal;
                    break;
            }
            return recip;
        }
      
        /// <summary>
        /// Handles when a submenu item is selected.
        /// </summary>
        /// <param name="item">Selected menu item.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Dispatch is by the Name string assigned in InitializeComponent, so renaming an
            // item's Name there stops its case from matching.
            string name = item.Name;

            try
            {
                switch (name)
                {
                    case "transmissionFunc":
                        // The check is cleared before the measurement starts; the Set...Complete
                        // hooks set it again from the result.
                        transmissionFunc.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT12);
                        break;
                    case "recipFunc":
                        recipFunc.ShowChecked = false;
                        // Makes the same PORT12 MeasureTransmission call as the Thru item.
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT12);
                        break;
                    case "isolationFunc":
                        isolationFunc.ShowChecked = false;
                        MTCalibrator.MeasureIsolation(MTEnum.TransmissionPort.PORT12);
                        break;

                    case "doneFunc":
                        SetCalComplete();
                        break;

                    case "cancelFunc":
                        AbortCal();
                        break;

                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console and are not rethrown, so the menu stays
                // usable.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs after every click, including failed actions and names that match no case.
                SendCommit = true;
            }

        }
       

        /// <summary>
        /// For LR methods in an ALRM stage, processes the first stage and then shows an info dialog
        /// before base completion runs. If NumALRMBands is greater than 1, the two-band dialog is
        /// shown; otherwise the single-band one is.
        /// </summary>
        protected override void SetCalComplete()
        {
           
            try
            {
                if (isLRX())
                {
                    if (MTCalibrator.LRXParams.IsALRMStage())
                    {
                        DialogResult result = DialogResult.None;
                        try
                        {
                            MTCalibrator.LRXParams.ProcessFirstStageForTwoStageALRM();
                        }
                        catch (Exception ex)
                        {
                            // A first-stage failure is logged, and the dialog and base completion
                            // still run.
                            WriteErrorToEventLog("Exception caught in calling MT ProcessFirstStageForTwoStageALRM() in UI.", ex);
                        }

                        if (MTCalibrator.LRXParams.NumALRMBands > 1)
                        {
                            result = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoDialog");
                        }
                        else
                        {
                            result = TableDialogController.DisplayDlgAndGetResult("ALRMMatchInfoDialog");
                        }
                    }
                }
                // Runs for every method, after any ALRM dialog has returned.
                base.SetCalComplete();
            }
            catch (Exception ex)
            {
                // Exceptions from the base completion are also caught and logged here.
                WriteErrorToEventLog("Exception caught in SetCalComplete of RFCalPerformCalMenu.",ex);
            }

        }

        protected override void SetDoneFunc(bool done)
        {
            // Only enables or disables Done; its check state is not touched.
            doneFunc.Enabled = done;
        }

        private bool isLRX()
        {
            // True only for LRR, LRX and LRM; every other method takes the non-LR menu layout.
            if (CalMethod == MTEnum.CalMethod.LRR || CalMethod == MTEnum.CalMethod.LRX
                || CalMethod == MTEnum.CalMethod.LRM)
                return true;
            else
                return false;
        }

        protected override void SetVisibleMeasurementSelection()
        {
            if (isLRX())
            {
                reflectionSub.Visible = false;
                transmissionFunc.Visible = false;
                recipFunc.Visible = false;
                lineMatchesSub.Visible = true;
                reflectiveDevicesSub.Visible = true;

            }
            else
            {
                reflectionSub.Visible = true;

                // With SOLT and UseReciprocal true for PORT12, Reciprocal is shown and Thru
                // hidden; with the flag false, the reverse.
                if (UseReciprocal(MTEnum.TransmissionPort.PORT12))
                {
                    recipFunc.Visible = true;
                    transmissionFunc.Visible = false;
                }
                else
                {
                    recipFunc.Visible = false;
                    transmissionFunc.Visible = true;
                }

                reflectiveDevicesSub.Visible = false;
                lineMatchesSub.Visible = false;
            }
        }
      
        /// <summary>
        /// Set SOL measurement complete
        /// </summary>
        /// <param name="type">Type of Measurement.</param>
        /// <param name="done">Complete = true or not = false.</param>
        /// <param name="port">For Thru measurements, there will be only one port which is specified by this parameter.</param>

        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // The three Set...Complete hooks are identical: RECIPROCAL, THRU and ISOLATION each
            // map to one item, the port argument is ignored, and other measurement types change
            // nothing.
            if (type == MTEnum.CalMeasurementType.RECIPROCAL) recipFunc.ShowChecked = done;
            if (type == MTEnum.CalMeasurementType.THRU) transmissionFunc.ShowChecked = done;
            if (type == MTEnum.CalMeasurementType.ISOLATION) isolationFunc.ShowChecked = done;
        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (type == MTEnum.CalMeasurementType.RECIPROCAL) recipFunc.ShowChecked = done;
            if (type == MTEnum.CalMeasurementType.THRU) transmissionFunc.ShowChecked = done;
            if (type == MTEnum.CalMeasurementType.ISOLATION) isolationFunc.ShowChecked = done;
        }
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (type == MTEnum.CalMeasurementType.RECIPROCAL) recipFunc.ShowChecked = done;
            if (type == MTEnum.CalMeasurementType.THRU) transmissionFunc.ShowChecked = done;
            if (type == MTEnum.CalMeasurementType.ISOLATION) isolationFunc.ShowChecked = done;
        }

        bool ShowReflectionChecked()
        {
            // Reflection completion is decided by MTCalibrator rather than read from the
            // completed-measurements table.
            return MTCalibrator.CheckIfReflectionMeasurementCompleteFor12Term();
        }
        bool ShowReflectiveChecked()
        {
            return MTCalibrator.CheckIfReflectiveMeasurementCompleteFor12TermLRX();
        }
        /// <summary>
        /// Refreshes every check mark from MTCalibrator's completion data, always at PORT12.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            MTEnum.CalPort port = (MTEnum.CalPort)this.PortX;
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> MeasurementsCompletedTable
                = MTCalibrator.MeasurementsCompletedTable;
            switch (CalMethod)
            {
                // LR methods skip the Reciprocal and Thru checks, since those items are hidden for
                // them.
                case MTEnum.CalMethod.LRR:
                case MTEnum.CalMethod.LRX:
                case MTEnum.CalMethod.LRM:
                    break;
                default:
                    recipFunc.ShowChecked = MeasurementsCompletedTable[MTEnum.CalMeasurementType.RECIPROCAL].Measurement[MTEnum.CalPort.PORT12].IsDone;
                    transmissionFunc.ShowChecked = MeasurementsCompletedTable[MTEnum.CalMeasurementType.THRU].Measurement[MTEnum.CalPort.PORT12].IsDone;
                    break;
            }
            
            // Isolation is refreshed for every method, so the table needs an ISOLATION entry for
            // PORT12 even under LR methods.
            isolationFunc.ShowChecked = MeasurementsCompletedTable[MTEnum.CalMeasurementType.ISOLATION].Measurement[MTEnum.CalPort.PORT12].IsDone;
            
            // Updated even when reflectionSub is hidden for LR methods.
            reflectionSub.ShowChecked = ShowReflectionChecked();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal; base disposal always
            // follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

   
        /// <summary>
        /// Creates and configures the menu items while layout is suspended. The AddRange order is
        /// the on-screen order, and each SubMenuName string names the submenu that the item opens.
        /// </summary>
        private void InitializeComponent()
        {
            
            reflectionSub = new SubRMenuItem();
            reflectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            transmissionRecipSeparator = new System.Windows.Forms.ToolStripSeparator();
            isolationFunc = new SubRMenuItem();
            isolationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            cancelFunc = new SubRMenuItem();
            cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            doneFunc = new SubRMenuItem();
            doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            measureGrpSeparator = new GroupSeparator();
            modifyCalSetupSub = new SubRMenuItem();
            modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            modifySetupGrpSeparator = new GroupSeparator();
            transmissionFunc = new SubRMenuItem();
            recipFunc = new SubRMenuItem();
            reflectiveDevicesSub = new SubRMenuItem();
            lineMatchesSub = new SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "12 Term Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            modifyCalSetupSub,
            modifyCalSetupSubSeparator,
            modifySetupGrpSeparator,
            reflectionSub,
            reflectiveDevicesSub,
            reflectionSeparator,
            transmissionFunc,
            recipFunc,
            lineMatchesSub,
            transmissionRecipSeparator,
            isolationFunc,
            isolationSubSeparator,
            measureGrpSeparator,
            doneFunc,
            doneFuncSeparator,
            cancelFunc,
            cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 599);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // reflectionSub
            // 
            this.reflectionSub.ActiveItem = false;
            this.reflectionSub.AutoSize = false;
            this.reflectionSub.HasAssociatedTable = false;
            this.reflectionSub.Name = "reflectionSub";
            this.reflectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectionSub.ParamLabel = "Reflection";
            this.reflectionSub.RadioGroupName = null;
            this.reflectionSub.RadioSelected = false;
            this.reflectionSub.ShowChecked = false;
            this.reflectionSub.ShowHasSubMenu = true;
            this.reflectionSub.Size = new System.Drawing.Size(198, 58);
            this.reflectionSub.SubMenuName = "RFCalPerform12TermCalReflMenu";
            this.reflectionSub.TableName = null;
            this.reflectionSub.Text = "Reflection";
            this.reflectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectionSeparator
            // 
            this.reflectionSeparator.Name = "reflectionSeparator";
            this.reflectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // transmissionRecipSeparator
            // 
            this.transmissionRecipSeparator.Name = "transmissionRecipSeparator";
            this.transmissionRecipSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // isolationFunc
            // 
            this.isolationFunc.ActiveItem = false;
            this.isolationFunc.AutoSize = false;
            this.isolationFunc.HasAssociatedTable = false;
            this.isolationFunc.Name = "isolationFunc";
            this.isolationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.isolationFunc.ParamLabel = "Isolation (Optional)";
            this.isolationFunc.RadioGroupName = null;
            this.isolationFunc.RadioSelected = false;
            this.isolationFunc.ShowChecked = false;
            this.isolationFunc.ShowHasSubMenu = false;
            this.isolationFunc.Size = new System.Drawing.Size(198, 58);
            this.isolationFunc.SubMenuName = "";
            this.isolationFunc.TableName = null;
            this.isolationFunc.Text = "Isolation (Optional)";
            this.isolationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // isolationSubSeparator
            // 
            this.isolationSubSeparator.Name = "isolationSubSeparator";
            this.isolationSubSeparator.Size = new System.Drawing.Size(179, 6);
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
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Abort Cal";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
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
            this.doneFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(179, 6);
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
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modifySetupGrpSeparator
            // 
            this.modifySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifySetupGrpSeparator.Name = "modifySetupGrpSeparator";
            this.modifySetupGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // transmissionFunc
            // 
            this.transmissionFunc.ActiveItem = false;
            this.transmissionFunc.AutoSize = false;
            this.transmissionFunc.HasAssociatedTable = false;
            this.transmissionFunc.Name = "transmissionFunc";
            this.transmissionFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.transmissionFunc.ParamLabel = "Thru";
            this.transmissionFunc.RadioGroupName = null;
            this.transmissionFunc.RadioSelected = false;
            this.transmissionFunc.ShowChecked = false;
            this.transmissionFunc.ShowHasSubMenu = false;
            this.transmissionFunc.Size = new System.Drawing.Size(198, 58);
            this.transmissionFunc.SubMenuName = null;
            this.transmissionFunc.TableName = null;
            this.transmissionFunc.Text = "Thru";
            this.transmissionFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // recipFunc
            // 
            this.recipFunc.ActiveItem = false;
            this.recipFunc.AutoSize = false;
            this.recipFunc.HasAssociatedTable = false;
            this.recipFunc.Name = "recipFunc";
            this.recipFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recipFunc.ParamLabel = "Reciprocal";
            this.recipFunc.RadioGroupName = null;
            this.recipFunc.RadioSelected = false;
            this.recipFunc.ShowChecked = false;
            this.recipFunc.ShowHasSubMenu = false;
            this.recipFunc.Size = new System.Drawing.Size(198, 58);
            this.recipFunc.SubMenuName = null;
            this.recipFunc.TableName = null;
            this.recipFunc.Text = "Reciprocal";
            this.recipFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectiveDevicesSub
            // 
            this.reflectiveDevicesSub.ActiveItem = false;
            this.reflectiveDevicesSub.AutoSize = false;
            this.reflectiveDevicesSub.HasAssociatedTable = false;
            this.reflectiveDevicesSub.Name = "reflectiveDevicesSub";
            this.reflectiveDevicesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectiveDevicesSub.ParamLabel = "Reflective Devices";
            this.reflectiveDevicesSub.RadioGroupName = null;
            this.reflectiveDevicesSub.RadioSelected = false;
            this.reflectiveDevicesSub.ShowChecked = false;
            this.reflectiveDevicesSub.ShowHasSubMenu = true;
            this.reflectiveDevicesSub.Size = new System.Drawing.Size(198, 58);
            this.reflectiveDevicesSub.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.reflectiveDevicesSub.TableName = null;
            this.reflectiveDevicesSub.Text = "Reflective Devices";
            this.reflectiveDevicesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineMatchesSub
            // 
            this.lineMatchesSub.ActiveItem = false;
            this.lineMatchesSub.AutoSize = false;
            this.lineMatchesSub.HasAssociatedTable = false;
            this.lineMatchesSub.Name = "lineMatchesSub";
            this.lineMatchesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchesSub.ParamLabel = "Lines/Matches";
            this.lineMatchesSub.RadioGroupName = null;
            this.lineMatchesSub.RadioSelected = false;
            this.lineMatchesSub.ShowChecked = false;
            this.lineMatchesSub.ShowHasSubMenu = true;
            this.lineMatchesSub.Size = new System.Drawing.Size(198, 58);
            this.lineMatchesSub.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchesSub.TableName = null;
            this.lineMatchesSub.Text = "Lines/Matches";
            this.lineMatchesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RFCalPerform12TermCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform12TermCalMenu";
            this.Name = "RFCalPerform12TermCalMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "12 Term Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

       
    }
}
