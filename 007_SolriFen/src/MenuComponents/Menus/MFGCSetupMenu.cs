/* FILENAME: MFGCSetupMenu
 * 
 * DESCRIPTION: Represents a menu periodically updated by the middle tier object.  
*/
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MFGCSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Holds the gain-compression object of the active trace. SubscribeEvents reassigns it on
        /// every call, and it stays null until the first call, so the GC property and every handler
        /// that reads it rely on SubscribeEvents having run.
        /// </summary>
        IGainCompression gc = null;

        /// <summary>
        /// Local copies of the middle-tier settings, used only for display. The property setters
        /// below write them into the menu items, and the click and value handlers write to GC
        /// instead of to these fields.
        /// </summary>
        private float gainCompressionPt = 1.0F;
        private float gainCompressionRefValue = 0.0F;
        private GainCompressionRef gainCompressionRefEnum = GainCompressionRef.PEAKVALUE;
        private Boolean selfNormalize = false;
        private Boolean isGCIndicatorOn = false;
        /// <summary>
        /// While true, the two toggle click handlers skip writing to GC.
        /// setMenuButtonPerApplication sets it so it can force the toggles off in MFGC mode without
        /// changing the middle-tier values.
        /// </summary>
        private Boolean doNotUpdateMT = false;
        /// <summary>
        /// Compared against incoming measurement-parameter events, so the selection text is
        /// rewritten only when the value actually differs.
        /// </summary>
        private ResponseEnum responseEnum = ResponseEnum.S21;

        public MFGCSetupMenu()
        {
            InitializeComponent();
        }

        #region Properties

        private IGainCompression GC
        {
            get
            {
                return gc;
            }
        }

        /// <summary>
        /// The setter pushes the value into the numeric item and refreshes the text. It does not
        /// write back to GC, which avoids a loop with the GC change events that call it.
        /// </summary>
        private float GainCompressionPt
        {
            get
            {
                return gainCompressionPt;
            }
            set
            {
                gainCompressionPt = value;
                gainCompressionPtPE.DNumericVal = gainCompressionPt;
                UpdateTextBox();
            }

        }

        private float GainCompressionRefValue
        {
            get
            {
                return gainCompressionRefValue;
            }
            set
            {
                gainCompressionRefValue = value;
                gainCompressionRefPE.DNumericVal = gainCompressionRefValue;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Maps the reference mode to one of three items. The designer puts all three in radio
        /// group "gainCompressionRef", so setting RadioSelected on one shows it as the chosen
        /// reference. An unlisted value leaves the radio state unchanged.
        /// </summary>
        private GainCompressionRef GainCompressionRefEnum
        {
            get
            {
                return gainCompressionRefEnum;
            }
            set
            {
                gainCompressionRefEnum = value;
                switch (gainCompressionRefEnum)
                {
                    case GainCompressionRef.PEAKVALUE:
                        maxValueSel.RadioSelected = true;
                        break;
                    case GainCompressionRef.PSETVALUE:
                        pSetValueSel.RadioSelected = true;
                        break;
                    case GainCompressionRef.SELFVALUE:
                        gainCompressionRefPE.RadioSelected = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// true maps to Selection1, which the designer labels "ON" for this toggle.
        /// </summary>
        private Boolean SelfNormalize
        {
            get
            {
                return selfNormalize;
            }
            set
            {
                selfNormalize = value;
                if (selfNormalize)
                {
                    selfNormalizeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    selfNormalizeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        /// <summary>
        /// The mapping is inverted compared with SelfNormalize. For this toggle the designer sets
        /// Selection1 to "OFF" and Selection2 to "ON", so true must select Selection2.
        /// </summary>
        private Boolean IsGCIndicatorOn
        {
            get
            {
                return isGCIndicatorOn;
            }
            set
            {
                isGCIndicatorOn = value;
                if (isGCIndicatorOn)
                {
                    gainCompressIndicatorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    gainCompressIndicatorTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// gc is re-read from the current active trace before either branch, so unsubscribing
        /// detaches from the object that is active at that moment. On subscribe, the display is
        /// synced from GC before the handlers are attached.
        /// </summary>
        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);

            gc = CurrentApp.TraceCollection.ActiveTrace.GainCompression;

            if (subscribe)
            {
                updateLocalVariables();
                GC.SelfNormalizeChangeEvent += GC_SelfNormalizeChangeEvent;
                GC.GainCompressionPtChangeEvent += GC_GainCompressionPtChangeEvent;
                GC.GainCompressionRefChangeEvent += GC_GainCompressionRefChangeEvent;
                GC.IsGCIndicatorOnChangeEvent += GC_IsGCIndicatorOnChangeEvent;
                CurrentApp.SweepTypeChangeEvent += CurrentApp_SweepTypeChangeEvent;
                ActiveTrace.MFGC.MeasurementParamChangeEvent += MFGC_MeasurementParamChangeEvent;
            }
            else
            {
                GC.SelfNormalizeChangeEvent -= GC_SelfNormalizeChangeEvent;
                GC.GainCompressionPtChangeEvent -= GC_GainCompressionPtChangeEvent;
                GC.GainCompressionRefChangeEvent -= GC_GainCompressionRefChangeEvent;
                GC.IsGCIndicatorOnChangeEvent -= GC_IsGCIndicatorOnChangeEvent;
                CurrentApp.SweepTypeChangeEvent -= CurrentApp_SweepTypeChangeEvent;
                ActiveTrace.MFGC.MeasurementParamChangeEvent -= MFGC_MeasurementParamChangeEvent;
            }
        }

        /// <summary>
        /// The value is applied only when it differs from the cached responseEnum. For example, a
        /// repeated S21 event leaves the selection untouched.
        /// </summary>
        void MFGC_MeasurementParamChangeEvent(object sender, ThreeParamEventArgs<ResponseEnum> e)
        {
            if (responseEnum != e.ParamValue)
            {
                responseEnum = e.ParamValue;
                setMeasSparaValue(responseEnum);
            }
        }

        /// <summary>
        /// A sweep-type change can switch between MFGC, CW and other modes, so visibility and
        /// enabled state are re-evaluated.
        /// </summary>
        void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<SweepTypeEnum> e)
        {
            setMenuButtonPerApplication();
        }

        /// <summary>
        /// The indicator is mirrored only in CW mode. In MFGC mode setMenuButtonPerApplication
        /// forces it off and hides it.
        /// </summary>
        void GC_IsGCIndicatorOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (CurrentApp.SweepType == SweepTypeEnum.CW)
                IsGCIndicatorOn = e.ParamValue;
        }

        /// <summary>
        /// Pulls every setting from GC and the active trace's MFGC object.
        /// setMenuButtonPerApplication runs after SelfNormalize is loaded, so in MFGC mode it
        /// overrides that value with false.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            GainCompressionPt = GC.GainCompressionPt;
            GainCompressionRefEnum = GC.GainCompressRefEnum;
            GainCompressionRefValue = GC.GainCompressionRefValue;
            SelfNormalize = GC.SelfNormalize;
            responseEnum = ActiveTrace.MFGC.MeasurementParam;
            // Builds a two-line label from the current hold power. A HoldPower of -10 gives "Hold
            // Power", a newline, then "( -10 dBm )". The label is refreshed only here, not on a
            // later hold-power change.
            pSetValueSel.ParamLabel = "Hold Power" + System.Environment.NewLine + "( " + SystemControl.HoldSetup.HoldCondition.HoldPower.ToString() + " dBm )";
            setMenuButtonPerApplication();
            setMeasSparaValue(responseEnum);
        }

        /// <summary>
        /// Chooses which items show, based on the active channel's sweep type. MFGC and CW each
        /// show their own items, and any other type disables the whole menu.
        /// </summary>
        private void setMenuButtonPerApplication()
        {
            switch (ActiveChannel.CurrentApplication.SweepType)
            {
                case SweepTypeEnum.MFGC:
                    {
                        // The flag brackets the forced-off writes to both toggles. If a toggle
                        // click handler runs during this block, it leaves GC unchanged.
                        doNotUpdateMT = true;
                        Enabled = true;
                        IsGCIndicatorOn = false;
                        SelfNormalize = false;
                        gainCompressIndicatorTO.Visible = false;
                        selfNormalizeTO.Visible = false;
                        selfNormalizeTOSeparator.Visible = false;
                        measurementResponseSel.Visible = true;
                        captureGCResultFunc.Visible = true;
                        captureGCResultSeparator.Visible = true;
                        doNotUpdateMT = false;
                        break;
                    }
                // Restores both toggles from GC, because MFGC mode may have forced them off. It
                // also hides the MFGC-only measurement selector and the result item.
                case SweepTypeEnum.CW:
                    {
                        Enabled = true;
                        IsGCIndicatorOn = GC.IsGCIndicatorOn;
                        SelfNormalize = GC.SelfNormalize;
                        gainCompressIndicatorTO.Visible = true;
                        selfNormalizeTO.Visible = true;
                        selfNormalizeTOSeparator.Visible = true;
                        measurementResponseSel.Visible = false;
                        captureGCResultFunc.Visible = false;
                        captureGCResultSeparator.Visible = false;
                        break;
                    }
                default:
                    Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Turns the response enum into the selection text. S11, S12, S21 and S22 map to their
        /// names, and any other value falls back to "S21".
        /// </summary>
        private void setMeasSparaValue(ResponseEnum response)
        {
            string spara = "S21";

            switch (response)
            {
                case ResponseEnum.S11:
                    spara = "S11";
                    break;
                case ResponseEnum.S12:
                    spara = "S12";
                    break;
                case ResponseEnum.S21:
                    spara = "S21";
                    break;
                case ResponseEnum.S22:
                    spara = "S22";
                    break;
                default:
                    break;
            }

            measurementResponseSel.Selection = spara;
        }


        /// <summary>
        /// The event's payload is ignored. Both the numeric value and the reference mode are
        /// re-read from GC, so one event refreshes the entry field and the radio choice together.
        /// </summary>
        void GC_GainCompressionRefChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            GainCompressionRefValue = GC.GainCompressionRefValue;
            GainCompressionRefEnum = GC.GainCompressRefEnum;
        }

        void GC_GainCompressionPtChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            GainCompressionPt = GC.GainCompressionPt;
        }

        /// <summary>
        /// Mirrored only in CW mode, for the same reason as the indicator handler.
        /// </summary>
        void GC_SelfNormalizeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (CurrentApp.SweepType == SweepTypeEnum.CW)
            {
                SelfNormalize = GC.SelfNormalize;
            }
        }

        /// <summary>
        /// The cast requires the numeric item to raise a NumericItemEvent. A failed cast or a
        /// failing GC setter is logged rather than thrown. SendCommit is set in the finally block
        /// either way, and the display updates when GC raises its change event.
        /// </summary>
        private void gainCompressionPtPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numE = (NumericItemEvent)e;
                GC.GainCompressionPt = (float)numE.NumericVal; 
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

        /// <summary>
        /// Same pattern as the compression-point handler. It writes the user-entered reference
        /// power, while the reference mode itself is set through HandleSubClick.
        /// </summary>
        private void gainCompressionRefPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numE = (NumericItemEvent)e;
                GC.GainCompressionRefValue = (float)numE.NumericVal; 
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

        /// <summary>
        /// Maps the clicked item's Name to a reference mode. The case strings must match the Name
        /// values set in the designer, and other items are ignored. The base handler runs outside
        /// the try block, so its exceptions are not logged here.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item); 
            try
            {
                switch (item.Name)
                {
                    case "maxValueSel":
                        GC.GainCompressRefEnum = GainCompressionRef.PEAKVALUE;
                        break;

                    case "pSetValueSel":
                        GC.GainCompressRefEnum = GainCompressionRef.PSETVALUE; 
                        break;

                    case "gainCompressionRefPE":
                        GC.GainCompressRefEnum = GainCompressionRef.SELFVALUE; 
                        break;

                    default:
                        break; 
                }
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

        /// <summary>
        /// Clicking the numeric reference item both edits it and, through HandleSubClick, selects
        /// SELFVALUE as the reference mode.
        /// </summary>
        private void gainCompressionRefPE_Click(object sender, EventArgs e)
        {
            HandleSubClick((BaseRMenuItem)sender);
        }

        /// <summary>
        /// Reads the toggle's state after the click. Selection1 ("ON") turns self normalization on,
        /// and anything else turns it off.
        /// </summary>
        private void selfNormalizeTO_Click(object sender, EventArgs e)
        {
            try
            {
                if (!doNotUpdateMT)
                {
                    GUIEnum.ToggleSel newVal = ((ToggleRMenuItem)sender).ToggleValue;
                    if (newVal == GUIEnum.ToggleSel.Selection1)
                    {
                        GC.SelfNormalize = true;
                    }
                    else
                    {
                        GC.SelfNormalize = false;
                    }
                }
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

        /// <summary>
        /// Selection1 means "OFF" for this toggle, so it turns the indicator off and Selection2
        /// turns it on.
        /// </summary>
        private void gainCompressIndicatorTO_Click(object sender, EventArgs e)
        {
            try
            {
                if (!doNotUpdateMT)
                {
                    GUIEnum.ToggleSel newVal = ((ToggleRMenuItem)sender).ToggleValue;
                    if (newVal == GUIEnum.ToggleSel.Selection1)
                    {
                        GC.IsGCIndicatorOn = false;
                    }
                    else
                    {
                        GC.IsGCIndicatorOn = true;
                    }
                }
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

        /// <summary>
        /// Opens the result dialog by its registered name. Unlike the other handlers, it does not
        /// set SendCommit.
        /// </summary>
        private void captureGCResultFunc_Click(object sender, EventArgs e)
        {
            try
            {
                TableDialogController.ChangeDialog("ViewGCResultDialog");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message); 
            }
        }
    }
}
