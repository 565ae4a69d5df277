/*
 * Keeps an averaging and smoothing menu in step with the instrument model, and sends the user's
 * edits back to it. SubscribeEvents(true) attaches handlers to CurrentApp, its Averaging object
 * and ActiveTrace.Smoothing, then calls updateLocalVariables to pull the current state. Incoming
 * values go through private properties, whose setters both store the value and update the matching
 * menu items. Click and value-changed handlers go the other way: they write the user's choice to
 * CurrentApp or ActiveTrace, and always set SendCommit in a finally block. The averagingIsOn and
 * avgType fields work together to decide whether the reset-count item is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public partial class AveragingMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Backing field for SmoothingPoints, whose setter also updates the text of
        /// smoothingPointsLO.
        /// </summary>
        private int smoothingPoints = 1;
        private float smoothingPercentage = 0f;

        #region Local variables

        /// <summary>
        /// Both the AveragingIsOn and AveragingType setters read this flag and avgType to decide
        /// resetAvgCntFunc.Enabled, so the two must be kept current together.
        /// </summary>
        bool averagingIsOn;
        bool smoothingIsOn;
        AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgType;
        /// <summary>
        /// Filled from CurrentApp in updateLocalVariables and used there only to seed the text of
        /// resetAvgCntFunc.
        /// </summary>
        int averagingSweepCount;

        AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
        /// <summary>
        /// The setter stores the sweep type and then shows or hides the averaging items. For
        /// SwpTypSingCW or SwpTypMultCW they stay visible only when IsVesuvius is true. For
        /// example, SwpTypMultCW with IsVesuvius false passes false, which hides the averaging
        /// items and shows AvgNoteGrpBox. Every other sweep type shows the averaging items.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {
                sweepType = value;
                switch (value)
                {
                    case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SwpTypSingCW:
                    case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SwpTypMultCW:
                        if (IsVesuvius) disableEnableAveragingBaseOnSweepType(true);
                        else disableEnableAveragingBaseOnSweepType(false);
                        break;
                    default:
                        disableEnableAveragingBaseOnSweepType(true);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows or hides the averaging and IFBW items as a group and gives AvgNoteGrpBox the
        /// opposite visibility, so either these items or the note is visible. The smoothing items
        /// are not touched.
        /// </summary>
        private void disableEnableAveragingBaseOnSweepType(bool val)
        {
            averageFactorPE.Visible = val;
            averageFactorPESeparator.Visible = val;
            ifbwPE.Visible = val;
            ifbwPESeparator.Visible = val;
            averagingTO.Visible = val;
            averagingTOSeparator.Visible = val;
            averagingTypeTOSeparator.Visible = val;
            averagingSeparator.Visible = val;
            resetAvgCntFunc.Visible = val;
            resetAvgCntFuncSeparator.Visible = val;
            averagingTypeTO.Visible = val;
            averagingTypeTOSeparator.Visible = val;
            AvgNoteGrpBox.Visible = !val;
        }

        /// <summary>
        /// Maps the flag onto the toggle: Selection2 is the ON choice and Selection1 is OFF,
        /// matching the ToggleSel1 and ToggleSel2 text on traceSmoothingTO.
        /// </summary>
        private bool SmoothingIsOn
        {
            get { return smoothingIsOn; }
            set
            {
                smoothingIsOn = value;
                if (value)
                {
                    traceSmoothingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    traceSmoothingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// The float is widened to double for DNumericVal, then UpdateTextBox is called, the same
        /// step the factor and IFBW handlers take after writing DNumericVal.
        /// </summary>
        private float SmoothingPercentage
        {
            get { return smoothingPercentage; }
            set
            {
                smoothingPercentage = value;
                smoothingPercentagePE.DNumericVal = Convert.ToDouble(smoothingPercentage);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// The label text is built from the count, so a value of 5 reads "5 Point(s)".
        /// </summary>
        private int SmoothingPoints
        {
            get { return smoothingPoints; }
            set
            {
                smoothingPoints = value;
                smoothingPointsLO.ParamLabel = smoothingPoints.ToString() + " Point(s)";
            }
        }

        /// <summary>
        /// Besides moving the toggle, the setter enables the reset-count item only when averaging
        /// is on and the type is AvgCmplxVectorSweep. For example, on with AvgCmplxVectorPoint
        /// leaves it disabled.
        /// </summary>
        private bool AveragingIsOn
        {
            get
            {
                return averagingIsOn;
            }

            set
            {
                averagingIsOn = value;
                if (value)
                    averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;

                if (averagingIsOn && AveragingType == AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.AvgCmplxVectorSweep)
                {
                    resetAvgCntFunc.Enabled = true;
                }
                else
                    resetAvgCntFunc.Enabled = false;
            }

        }

        /// <summary>
        /// Per-point averaging always disables reset and selects "Per Point". Any other type
        /// selects "Per Sweep" and enables reset only if averaging is on; when averaging is off it
        /// leaves Enabled as it was, relying on the AveragingIsOn setter having already disabled
        /// it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.AveragingTypeEnum AveragingType
        {
            get
            {
                return avgType;
            }
            set
            {
                avgType = value;
                if (value == AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.AvgCmplxVectorPoint)
                {
                    resetAvgCntFunc.Enabled = false;
                    averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    if (averagingIsOn)
                    {
                        resetAvgCntFunc.Enabled = true;
                    }
                    averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }

        }

        #endregion
        public AveragingMenuVectorStar()
            : base()
        {
            InitializeComponent();
        }

        protected override void updateLocalVariables()
        {
            // SweepType is set first so that visibility is settled before the values below are
            // written into the items.
            SweepType = CurrentApp.SweepType;
            // AveragingIsOn runs before AveragingType, so at this point it reads the old avgType.
            // The AveragingType setter on the later line then settles Enabled. For example, on
            // with a new type Sweep and an old type Point: this line disables reset and the later
            // one enables it.
            AveragingIsOn = CurrentApp.Averaging.AveragingIsOn;
            averageFactorPE.DNumericVal = CurrentApp.Averaging.AveragingFactor;
            ifbwPE.DNumericVal = CurrentApp.IFBWVal;
            AveragingType = CurrentApp.Averaging.Type;
            averagingSweepCount = CurrentApp.Averaging.AveragingSweepCount;
            // The reset item shows the sweep count as its selection text.
            resetAvgCntFunc.Selection = averagingSweepCount.ToString();

            // Smoothing state comes from the active trace rather than from the application-wide
            // settings.
            SmoothingIsOn = ActiveTrace.Smoothing.IsOn;
            SmoothingPercentage = ActiveTrace.Smoothing.Percentage;
            SmoothingPoints = ActiveTrace.Smoothing.SmoothingPoints;


            base.updateLocalVariables();
        }

        /// <summary>
        /// On subscribe, handlers are attached and then updateLocalVariables runs, so the menu
        /// starts from the current model state rather than waiting for the next event. Removing a
        /// handler with a new delegate works because delegate removal matches on the same target
        /// and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.IFBWValEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                CurrentApp.Averaging.AveragingCountEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingCountEvent);
                CurrentApp.Averaging.AveragingModeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Averaging_AveragingModeEvent);
                CurrentApp.Averaging.AveragingFactorEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingFactorEvent);
                CurrentApp.Averaging.AveragingTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum>>(Averaging_AveragingTypeEvent);

                ActiveTrace.Smoothing.SmoothingPercentageEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(Smoothing_SmoothingPercentageEvent);
                ActiveTrace.Smoothing.SmoothingIsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Smoothing_SmoothingIsOnChangedEvent);
                ActiveTrace.Smoothing.SmoothingPointsChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Smoothing_SmoothingPointsChangedEvent);
                CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

                updateLocalVariables();
            }
            else
            {
                CurrentApp.IFBWValEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                CurrentApp.Averaging.AveragingCountEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingCountEvent);
                CurrentApp.Averaging.AveragingModeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Averaging_AveragingModeEvent);
                CurrentApp.Averaging.AveragingFactorEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingFactorEvent);
                CurrentApp.Averaging.AveragingTypeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum>>(Averaging_AveragingTypeEvent);

                ActiveTrace.Smoothing.SmoothingPercentageEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(Smoothing_SmoothingPercentageEvent);
                ActiveTrace.Smoothing.SmoothingIsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Smoothing_SmoothingIsOnChangedEvent);
                ActiveTrace.Smoothing.SmoothingPointsChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Smoothing_SmoothingPointsChangedEvent);
                CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }

        }

        /// <summary>
        /// Each model event is routed through the matching property or item, so the controls update
        /// the same way as in updateLocalVariables.
        /// </summary>
        void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }

        void Averaging_AveragingTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum> e)
        {
            AveragingType = e.ParamValue;
        }

        /// <summary>
        /// Writes the new factor into the numeric item and refreshes the text, in the same order as
        /// the SmoothingPercentage setter.
        /// </summary>
        void Averaging_AveragingFactorEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            averageFactorPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        void Averaging_AveragingModeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            AveragingIsOn = e.ParamValue;
        }

        /// <summary>
        /// Only the selection text changes; the enabled state is left to the mode and type setters.
        /// </summary>
        void Averaging_AveragingCountEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            resetAvgCntFunc.Selection = e.ParamValue.ToString();
        }

        void CurrentApp_IFBWValEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            ifbwPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        void Smoothing_SmoothingPointsChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            SmoothingPoints = e.ParamValue;
        }

        void Smoothing_SmoothingIsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            SmoothingIsOn = e.ParamValue;
        }

        void Smoothing_SmoothingPercentageEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
        {
            SmoothingPercentage = e.ParamValue;
        }

        /// <summary>
        /// Reads the toggle's new value from the sender, where Selection1 means OFF. A failure is
        /// written to the console, and SendCommit is still set by the finally block.
        /// </summary>
        private void averagingTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                if (sel == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.Averaging.AveragingIsOn = false;
                else
                    CurrentApp.Averaging.AveragingIsOn = true;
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
        /// Selection1 ("Per Point") maps to AvgCmplxVectorPoint and anything else to
        /// AvgCmplxVectorSweep. The AveragingTypeEvent handler is what updates the reset item.
        /// </summary>
        private void averagingTypeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                if (sel == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.Averaging.Type = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.AvgCmplxVectorPoint; 
                else
                    CurrentApp.Averaging.Type = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.AvgCmplxVectorSweep; 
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
        /// The change applies to the active trace only; unlike the averaging handlers, errors go to
        /// WriteErrorToEventLog.
        /// </summary>
        private void traceSmoothingTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                if (sel == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.Smoothing.IsOn = false;
                else
                    ActiveTrace.Smoothing.IsOn = true;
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
        /// The cast to NumericItemEvent throws InvalidCastException if another EventArgs type
        /// arrives; the catch below logs it and SendCommit is still set.
        /// </summary>
        private void averageFactorPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                // The numeric item is set in its setup code to DecimalPlaces 0 with limits 1 to
                // 8000000, so the value passed here is normally whole before the Convert.ToInt32
                // call.
                CurrentApp.Averaging.AveragingFactor = Convert.ToInt32(args.NumericVal);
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

        private void smoothingPercentagePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                // The value is narrowed to float for the trace's Percentage; the item is set up
                // with limits 0 to 100 and two decimal places.
                ActiveTrace.Smoothing.Percentage = (float)args.NumericVal;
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

        private void resetAvgCntFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // The reset itself is done by the averaging object; this menu shows a new count
                // only through Averaging_AveragingCountEvent.
                CurrentApp.Averaging.ResetAvgCount();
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

        private void ifbwPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                // NumericVal is converted to double for IFBWVal. Reported IFBW values are written
                // back into ifbwPE by CurrentApp_IFBWValEvent.
                double val = Convert.ToDouble(args.NumericVal);
                bool onoff = false;
                int updn = 1;
                if (onoff)
                {
                    CurrentApp.DecIncIFBW(updn);
                }
                else
                {
                    CurrentApp.IFBWVal = val;
                }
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

    }
}
