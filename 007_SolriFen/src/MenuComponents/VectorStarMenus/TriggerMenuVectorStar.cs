/*
 * Keeps the trigger menu in step with the middle tier's trigger mode and automatic IF calibration
 * setting, and sends user clicks back to it. SubscribeEvents(true) attaches two change handlers
 * and then pulls current values through updateLocalVariables. Both paths assign the private
 * properties, whose setters update item selection text, toggle state and enabled state. Click
 * handlers write to SystemControl or open a dialog, then set SendCommit in a finally block. On
 * Vesuvius hardware the constructor hides every item except the trigger source selection, its
 * separator and the trigger group separator.
 */
using System;
using System.Windows.Forms;
using SolriFen;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public partial class TriggerMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Backing fields for the properties below; their defaults match the designer's initial ON
        /// toggle and enabled items.
        /// </summary>
        private bool automaticIFCal = true;
        private bool inTroubleShootingMode = false;
        
        #region Public

        public TriggerMenuVectorStar()
        {
            InitializeComponent();
            // Runs after InitializeComponent so these two-line labels replace the single-line
            // ParamLabel values set by the designer.
            triggerIFCalFunc.ParamLabel = "Trigger" + Environment.NewLine + "IF Cal";
            manualTriggerSetupSub.ParamLabel = "Manual Trigger" + Environment.NewLine + "Setup";
            externalTriggerSetupSub.ParamLabel = "External Trigger" + Environment.NewLine + "Setup";
            GPIBTriggerSetupSub.ParamLabel = "GPIB Trigger" + Environment.NewLine + "Setup";
            if (IsVesuvius)
            {
                triggerFunc.Visible = false;
                triggerFuncSeparator.Visible = false;
                manualTriggerSetupSub.Visible = false;
                maualTriggerSetupSubSeparator.Visible = false;
                externalTriggerSetupSub.Visible = false;
                externalTriggerSetupSubSeparator.Visible = false;
                GPIBTriggerSetupSub.Visible = false;
                GPIBTriggerSetupSubSeparator.Visible = false;
                ifCalGroupSeparator.Visible = false;
                ifCalLabel.Visible = false;
                ifCalLabelSeparator.Visible = false;
                triggerIFCalFunc.Visible = false;
                triggerIFCalFuncSeparator.Visible = false;
                automaticIFCalTO.Visible = false;
                automaticIFCalTOSeparator.Visible = false;
            }
        } 
        

        #endregion

        #region Private

        /// <summary>
        /// The setter disables the automatic IF Cal toggle, Trigger IF Cal and trigger source while
        /// true and re-enables all three when false; Trigger! and the setup submenus are left as
        /// they are.
        /// </summary>
        private bool InTroubleShootingMode
        {
            get
            {
                return inTroubleShootingMode;
            }
            set
            {
                inTroubleShootingMode = value;
                if (inTroubleShootingMode)
                {
                    automaticIFCalTO.Enabled = false;
                    triggerIFCalFunc.Enabled = false;
                    triggerSourceSubSel.Enabled = false;
                }
                else
                {
                    automaticIFCalTO.Enabled = true;
                    triggerIFCalFunc.Enabled = true;
                    triggerSourceSubSel.Enabled = true;
                }
            }
        }
        /// <summary>
        /// The setter maps true to Selection1 (shown as ON) and false to Selection2 (OFF), only
        /// mirroring the value and never writing it back to the middle tier.
        /// </summary>
        private bool AutomaticIFCal
        {
            get
            {
                return automaticIFCal;
            }
            set
            {
                automaticIFCal = value;
                if (value)
                    automaticIFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    automaticIFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }
        
        /// <summary>
        /// The setter stores any value but only updates the UI for the five listed modes; Manual is
        /// the only mode that enables Trigger!, e.g. External shows "External" with Trigger!
        /// disabled, while an unlisted mode leaves both unchanged.
        /// </summary>
        private MTEnum.TriggerMode TriggerMode
        {
            get
            {
                return triggerMode;
            }
            set
            {
                triggerMode = value;
                switch (triggerMode)
                {
                    case MTEnum.TriggerMode.Internal:
                        triggerSourceSubSel.Selection = "Internal";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.Manual:
                        triggerSourceSubSel.Selection = "Manual";
                        triggerFunc.Enabled = true;
                        break;
                    case MTEnum.TriggerMode.External:
                        triggerSourceSubSel.Selection = "External";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.GPIB:
                        triggerSourceSubSel.Selection = "GPIB";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.Backplane:
                        triggerSourceSubSel.Selection = "Backplane";
                        triggerFunc.Enabled = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Starts as Internal to match the designer's initial "Internal" selection.
        /// </summary>
        private MTEnum.TriggerMode triggerMode = MTEnum.TriggerMode.Internal;

        /// <summary>
        /// Pulls troubleshooting state, the automatic IF cal flag and trigger mode into the
        /// properties so their setters refresh the items before the base refresh runs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            InTroubleShootingMode = InTroubleShooting;
            AutomaticIFCal = SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal;
            TriggerMode = SystemControl.Trigger.TriggerMode;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Handlers are attached before the refresh, so the menu starts from current values and
        /// receives any later change. Removal with new delegate instances works because delegates
        /// compare equal by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                SystemControl.Diagnostics.HardwareCal.IFCal.AutomaticIFCalEnableChangeEvent +=
                    new EventHandler<OneParamEventArg<bool>>(IFCal_AutomaticIFCalEnableChangeEvent);
                SystemControl.Trigger.TriggerModeChangeEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                SystemControl.Diagnostics.HardwareCal.IFCal.AutomaticIFCalEnableChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(IFCal_AutomaticIFCalEnableChangeEvent);
                SystemControl.Trigger.TriggerModeChangeEvent -=
                    new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
            }
        }
        #endregion

        #region GUI events

        /// <summary>
        /// Assigning the property rather than the field makes the setter update selection text and
        /// Trigger! enablement.
        /// </summary>
        void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerMode> e)
        {
            TriggerMode = e.Arg1;
        }

        private void IFCal_AutomaticIFCalEnableChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            AutomaticIFCal = e.Arg1;
        }

        /// <summary>
        /// In simulation mode only an error box is shown. Otherwise the shared calibration dialog
        /// is fetched from the collection and given the IFCal type before ChangeDialog, so it opens
        /// already set for IF calibration.
        /// </summary>
        private void triggerIFCalFunc_Click(object sender, EventArgs e)
        {
            if (SystemControl.IsSimulationMode)
            {
                 MessageBox.Show(this, "IFCal not allowed in simulation mode.",
                        "Not Allowed", 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
            else
            {
                string dialogname = "SourceCalDialog";
                BaseHardwareCalDialogControl diag = (BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"];
                diag.HardwareCalType = MTEnum.HardwareCalEnum.IFCal;
                TableDialogController.ChangeDialog(dialogname);
            }
        }

        /// <summary>
        /// Reads the clicked toggle's own value, so Selection1 enables automatic IF cal. The local
        /// flag changes only when the middle tier raises its change event. Errors go to the
        /// console, and SendCommit is set whether or not the write succeeded.
        /// </summary>
        private void automaticIFCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleVal = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleVal == GUIEnum.ToggleSel.Selection1)
                    SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = true;
                else
                    SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Starts a trigger through the middle tier, logs any failure to the event log and always
        /// sets SendCommit afterward.
        /// </summary>
        private void triggerFunc_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.Trigger.StartTrigger();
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
    }
}
