/*
 * Keeps a menu of polar graph controls in step with the active trace and channel. Graph type,
 * chart mode and start/stop angles are read from them and shown in the menu items, and user edits
 * are written back to them. Incoming values arrive through updateLocalVariables and the change
 * events hooked in SubscribeEvents; both go through the private property setters, so the fields
 * and the controls always change together. Outgoing edits leave through HandleSubClick,
 * chartModeTO_Click and the angle value handlers, each of which then sets SendCommit. ActiveTrace
 * and ActiveChannel must be set before SubscribeEvents runs, because it dereferences both.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// This menu handles the linear and polar graph types.
    /// </summary>
    public partial class LinearPolarMenu : BaseMenuControl
    {
        #region Private local variables

        /// <summary>
        /// Tracks which polar selection the menu shows. HandleSubClick compares a clicked item
        /// against it, and only CheckForPolar changes it after construction.
        /// </summary>
        private GUIEnum.LinearPolarType polarType = GUIEnum.LinearPolarType.LinPhase;

        private MTEnum.GraphTypeEnum graphType;             // Channel's graph type.
        private MTEnum.PolarChartMode chartMode;            // Channel's Polar chart mode.
        private Double startAngle;                          // Channel's Polar start angle.
        private Double stopAngle;                           // Channel's Polar stop angle.
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public LinearPolarMenu()
        {
            // Required by WinForms designer
            InitializeComponent();

            // Initialize menu variables.
            this.polarType = GUIEnum.LinearPolarType.RealImag; //This needs to be initialized for GraphType properly.
            // The designer selects Lin/Phase; here both polarType and the radio item are switched
            // to Real/Imag, so they agree until a graph type is read from the trace.
            this.polarRealImagSel.RadioSelected = true;
            // Adds a second line to the label because chart mode and both angles belong to
            // ActiveChannel.PolarSetup rather than to the trace.
            this.chartModeLO.Text = "----Chart Mode----" +
                                    Environment.NewLine +
                                    "[Per Channel]";
        }
        #endregion

        #region Private local properties

        /// <summary>
        /// Storing a graph type also syncs polarType and the radio items through CheckForPolar.
        /// Non-polar graph types are stored but leave both unchanged.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GraphType
        {
            get { return this.graphType; }
            set
            {
                this.graphType = value;
                CheckForPolar(this.graphType);
            }
        }
        /// <summary>
        /// MagPhase selects the first toggle entry and disables both angle editors; any other mode,
        /// e.g. MagPos, selects the second entry and enables them.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PolarChartMode ChartMode
        {
            get { return this.chartMode; }
            set
            {
                this.chartMode = value;
                if (this.chartMode == AC_MiddleTierPublic.MTEnum.PolarChartMode.MagPhase)
                {
                    this.chartModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    this.startAnglePE.Enabled = false;
                    this.stopAnglePE.Enabled = false;
                }
                else
                {
                    this.chartModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    this.startAnglePE.Enabled = true;
                    this.stopAnglePE.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Mirrors the value into the editor's DNumericVal so the menu shows the channel's current
        /// stop angle.
        /// </summary>
        private Double StopAngle
        {
            get { return this.stopAngle; }
            set
            {
                this.stopAngle = value;
                this.stopAnglePE.DNumericVal = this.stopAngle;
            }
        }
        /// <summary>
        /// Same as StopAngle, for the start angle editor.
        /// </summary>
        private Double StartAngle
        {
            get { return this.startAngle; }
            set
            {
                this.startAngle = value;
                this.startAnglePE.DNumericVal = this.startAngle;
            }
        }

        #endregion
        
        /// <summary>
        /// Only the two polar graph types are handled; any other value falls through the switch and
        /// changes nothing.
        /// </summary>
        private void CheckForPolar(MTEnum.GraphTypeEnum graph)
        {
            switch (graph)
            {
                case MTEnum.GraphTypeEnum.PolarLinPhase:
                    {
                        this.polarType = GUIEnum.LinearPolarType.LinPhase;
                        this.polarLinPhaseSel.RadioSelected = true;
                        break;
                    }
                case MTEnum.GraphTypeEnum.PolarRealImg:
                    {
                        this.polarType = GUIEnum.LinearPolarType.RealImag;
                        this.polarRealImagSel.RadioSelected = true;
                        break;
                    }
            } //switch GraphType
        }

        /// <summary>
        /// Any value other than LinPhase, including unknown ones, maps to PolarRealImg through the
        /// default case.
        /// </summary>
        private MTEnum.GraphTypeEnum ConvertPolarToGraph(GUIEnum.LinearPolarType type)
        {
            switch (type)
            {
                case GUIEnum.LinearPolarType.LinPhase:
                    {
                        return MTEnum.GraphTypeEnum.PolarLinPhase;
                    }
                case GUIEnum.LinearPolarType.RealImag:
                default:
                    {
                        return MTEnum.GraphTypeEnum.PolarRealImg;
                    }
            } //switch type
        }

        #region Sub-classed methods

        /// <summary>
        /// Overrode BaseMenuControl Handle radio group items.
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // if a submenu was clicked, then check to see what it was.
            if (item is SubRMenuItem && item.IsRadio)
            {
                try
                {
                    // temp starts as the currently shown graph type, so a radio item with any
                    // other name leaves it unchanged and nothing is written.
                    MTEnum.GraphTypeEnum temp = ConvertPolarToGraph(this.polarType);
                    switch (item.Name)
                    {
                        case "polarLinPhaseSel":
                            {
                                this.polarLinPhaseSel.RadioSelected = true;
                                temp = MTEnum.GraphTypeEnum.PolarLinPhase;
                                break;
                            }
                        case "polarRealImagSel":
                            {
                                this.polarRealImagSel.RadioSelected = true;
                                temp = MTEnum.GraphTypeEnum.PolarRealImg;
                                break;
                            }
                    }

                    // Writes only on a real change. Example: polarType is LinPhase and
                    // polarRealImagSel is clicked, so temp is PolarRealImg, which differs from
                    // PolarLinPhase, and the trace is updated. polarType itself changes only
                    // later, through the GraphType setter.
                    if (temp != ConvertPolarToGraph(this.polarType))
                    {
                        this.ActiveTrace.GraphType = temp;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and rethrown to the caller, and the finally block
                    // still runs first.
                    Console.WriteLine(ex.Message);
                    throw ex;
                }
                finally
                {
                    // SendCommit is set whether the write succeeded or failed.
                    this.SendCommit = true;
                }

            }
            else
            {
                // Non-radio and non-SubRMenuItem items keep the base class behaviour.
                base.HandleSubClick(item);
            }
        }


        /// <summary>
        /// Overrode BaseMenuControl.  Update the local method variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Each value goes through its property setter so the radio items, toggle, editor
            // enablement and angle displays refresh; the base class update runs last.
            this.GraphType = this.ActiveTrace.GraphType;
            this.ChartMode = this.ActiveChannel.PolarSetup.ChartType;
            this.StartAngle = this.ActiveChannel.PolarSetup.StartAngle;
            this.StopAngle = this.ActiveChannel.PolarSetup.StopAngle;
            base.updateLocalVariables();
        }


        /// <summary>
        /// Overrode BaseMenuControl.  Used to subscribe to event handlers.
        /// </summary>
        protected override void SubscribeEvents(Boolean subscribe)
        {
            // The base subscription runs first. After hooking the handlers, updateLocalVariables
            // pulls the current state so the menu is correct before any event fires.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                this.ActiveTrace.GraphTypeEvent += this.ActiveTrace_GraphTypeEvent;
                this.ActiveChannel.PolarSetup.ChartTypeChangeEvent += this.PolarSetup_ChartTypeChangeEvent;
                this.ActiveChannel.PolarSetup.StartAngleChangeEvent += this.PolarSetup_StartAngleChangeEvent;

                this.ActiveChannel.PolarSetup.StopAngleChangeEvent += this.PolarSetup_StopAngleChangeEvent;
                this.updateLocalVariables();
            }
            else
            {
                // Unhooks exactly the four handlers hooked above, from the same ActiveTrace and
                // ActiveChannel objects.
                this.ActiveTrace.GraphTypeEvent -= this.ActiveTrace_GraphTypeEvent;
                this.ActiveChannel.PolarSetup.ChartTypeChangeEvent -= this.PolarSetup_ChartTypeChangeEvent;
                this.ActiveChannel.PolarSetup.StartAngleChangeEvent -= this.PolarSetup_StartAngleChangeEvent;
                this.ActiveChannel.PolarSetup.StopAngleChangeEvent -= this.PolarSetup_StopAngleChangeEvent;
            }
        }

        #endregion

        #region Event handlers

        private void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // Routes through the setter so polarType and the radio items follow the trace.
            this.GraphType = e.ParamValue;
        }

        private void PolarSetup_StopAngleChangeEvent(object sender, EventArgs e)
        {
            // The cast assumes the channel raises ThreeParamEventArgs<Double>; other argument
            // types throw InvalidCastException, which is not caught here.
            AC_MiddleTierPublic.ThreeParamEventArgs<Double> eArgs = (AC_MiddleTierPublic.ThreeParamEventArgs<Double>)e;
            this.StopAngle = eArgs.ParamValue;
        }

        private void PolarSetup_StartAngleChangeEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<Double> eArgs = (AC_MiddleTierPublic.ThreeParamEventArgs<Double>)e;
            this.StartAngle = eArgs.ParamValue;
        }

        private void PolarSetup_ChartTypeChangeEvent(object sender, EventArgs e)
        {
            // Going through ChartMode updates the toggle and enables or disables the angle
            // editors.
            AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.PolarChartMode> eArgs = (AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.PolarChartMode>)e;
            this.ChartMode = eArgs.ParamValue;
        }
        #endregion

        #region Local Event Handlers

        private void chartModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel temp;

                // The sender's toggle value is read directly. Selection1 maps to MagPhase, and
                // anything else maps to MagPos.
                temp = ((ToggleRMenuItem)sender).ToggleValue;

                if (temp == GUIEnum.ToggleSel.Selection1)
                    this.ActiveChannel.PolarSetup.ChartType = MTEnum.PolarChartMode.MagPhase;
                else
                    this.ActiveChannel.PolarSetup.ChartType = MTEnum.PolarChartMode.MagPos;
            }
            catch (Exception ex)
            {
                // Unlike HandleSubClick, the exception is only logged and not rethrown.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void startAnglePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent NIEvent = (NumericItemEvent)e;
                // The editor's decimal value is converted to double. The designer limits it to
                // -360 through 360 with three decimals, in steps of 1 or 5.
                this.ActiveChannel.PolarSetup.StartAngle = Convert.ToDouble(NIEvent.NumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void stopAnglePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent NIEvent = (NumericItemEvent)e;
                // Mirrors the start angle handler; the menu display refreshes when PolarSetup
                // raises StopAngleChangeEvent.
                this.ActiveChannel.PolarSetup.StopAngle = Convert.ToDouble(NIEvent.NumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        #endregion
    }
}
