/*
 * Binds the time-domain gate settings (start, stop, center, span, function, notch and shape) to a
 * set of menu items. SubscribeEvents attaches handlers to the gate's change events and then pulls
 * the current values through updateLocalVariables. Gate events push new values into the menu items
 * through the private properties. User edits to the range numerics or the notch toggle are written
 * back to the gate and set SendCommit. The gate is looked up through TimeDomainSetup on every
 * access, and the shape item is disabled at construction, so this menu only displays the shape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Events;

namespace SolriFen.MenuComponents.Menus
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing;

    public class TDGateSetupMenu : TDBaseRangeSetupMenu
    {   
        #region Menu Components

        /// <summary>
        /// Shows the current gate shape; the constructor disables it, so here it only mirrors
        /// Gate.Shape.
        /// </summary>
        private SelectionRMenuItem gateShapeLO;
        private ToolStripSeparator gateShapeLOSeparator;
        /// <summary>
        /// Shows the gate function name; its designer settings point it at the TDGateFunctionMenu
        /// submenu.
        /// </summary>
        private SelectionRMenuItem gateFunctionSub;
        private ToolStripSeparator gateFunctionSubSeparator;
        /// <summary>
        /// OFF/ON toggle for the notch, where Selection1 is off and Selection2 is on.
        /// </summary>
        private ToggleRMenuItem notchTO;
        private ToolStripSeparator notchTOSeparator;

        #endregion

        #region Local Variables

        /// <summary>
        /// These defaults match the designer's initial item states ("Off", "Nominal" and
        /// Selection1), so the display is consistent before the first sync.
        /// </summary>
        private TDGateFunctionEnum gateFunction = TDGateFunctionEnum.Off;
        private TDGateShapeEnum gateShape = TDGateShapeEnum.Nominal;
        private bool notch = false;

        /// <summary>
        /// The setter updates both the field and the item label, and the label shows the enum
        /// member name produced by ToString.
        /// </summary>
        private TDGateShapeEnum GateShape
        {
            get { return gateShape; }
            set 
            { 
                gateShape = value;
                gateShapeLO.Selection = gateShape.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the notch
        /// </summary>
        private bool Notch
        {
            get { return notch; }
            set
            {
                notch = value;
                // Maps true to Selection2 ("ON") and false to Selection1 ("OFF"), mirroring
                // notchTO_Click in reverse.
                if(notch)
                    notchTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    notchTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private TDGateFunctionEnum GateFunction
        {
            get { return gateFunction; }
            set
            {
                gateFunction = value;
                gateFunctionSub.Selection = gateFunction.ToString();
            }
        }

        /// <summary>
        /// Read afresh from TimeDomainSetup on every access rather than cached, so it follows
        /// whatever setup object is current.
        /// </summary>
        private ITimeDomainGate Gate
        {
            get { return TimeDomainSetup.GateSetup; }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Updates the text of the start, stop, center and span numerics
        /// Uses standard distances
        /// </summary>
        protected override void UpdateDistanceRange()
        {
            // Copies the gate's stored values directly into the numerics without rounding.
            startRangePE.DNumericVal = Gate.Start;
            stopRangePE.DNumericVal = Gate.Stop;
            centerRangePE.DNumericVal = Gate.Center;
            spanRangePE.DNumericVal = Gate.Span;
        }

        /// <summary>
        /// Updates the numerics to the given start, stop, center and span
        /// </summary>
        /// <param name="start">Start value</param>
        /// <param name="stop">Stop value</param>
        /// <param name="center">Center value</param>
        /// <param name="span">Span value</param>
        protected override void UpdateDistanceRange(double start, double stop, double center, double span)
        {
            startRangePE.DNumericVal = start;
            stopRangePE.DNumericVal = stop;
            centerRangePE.DNumericVal = center;
            spanRangePE.DNumericVal = span;
        }

        /// <summary>
        /// Updates the text of the start, stop, center and span numerics
        /// Uses standard times
        /// </summary>
        protected override void UpdateTimeRange()
        {
            // Identical to the distance version; neither overload without arguments rounds.
            startRangePE.DNumericVal = Gate.Start;
            stopRangePE.DNumericVal = Gate.Stop;
            centerRangePE.DNumericVal = Gate.Center;
            spanRangePE.DNumericVal = Gate.Span;
        }

        /// <summary>
        /// Rounds a time value to a precision appropriate for its size
        /// </summary>
        /// <param name="val">The value to round</param>
        /// <returns>The rounded value</returns>
        private double DetermineRoundingVal(double val)
        {
            // Tiered rounding: values up to 1e-9 (including zero and negatives) and values above
            // 1.0 are returned unchanged. Otherwise the value is rounded to 12, 9 or 6 decimals
            // depending on its size. For example, 0.0050000000001 falls in the ≤0.01 tier and
            // rounds to 9 places, giving 0.005.
            double retVal = val; 

            if (val <= 1.0e-9) 
            {
                retVal = val;
            } 
            else if (val <= 1.0e-5) 
            {
                retVal = Math.Round(val, 12);
            } 
            else if (val <= 0.01) 
            {
                retVal = Math.Round(val, 9);
            } 
            else if (val <= 1.0) 
            {
                retVal = Math.Round(val, 6);
            } 

            return retVal;            
        }

        /// <summary>
        /// Updates the numerics to the given start, stop, center and span; in time
        /// units the values are rounded to hide floating point errors
        /// </summary>
        /// <param name="start">Start value</param>
        /// <param name="stop">Stop value</param>
        /// <param name="center">Center value</param>
        /// <param name="span">Span value</param>
        protected override void UpdateTimeRange(double start, double stop, double center, double span)
        {
            // Rounding applies only in time units, so distance values passed here reach the
            // numerics unchanged.
            if (UnitType == TDDisplayUnitEnum.Time)
            {
                start = DetermineRoundingVal(start); 
                stop  = DetermineRoundingVal(stop);
                center = DetermineRoundingVal(center);
                span = DetermineRoundingVal(span);   
            } 

            startRangePE.DNumericVal = start;
            stopRangePE.DNumericVal = stop;
            centerRangePE.DNumericVal = center;
            spanRangePE.DNumericVal = span;
        }

        /// <summary>
        /// Creates a new TDGateSetupMenu
        /// </summary>
        public TDGateSetupMenu()
        {
            // Must run first, because every item field is null until InitializeComponent creates
            // it, and the property setters dereference those items.
            InitializeComponent();

            gateShapeLO.Enabled = false;
        }

        /// <summary>
        /// Updates local variables to be in sync with MT Setup
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Local items are synced before the base class sync runs.
            Notch = Gate.Notch;
            GateFunction = Gate.Function;
            GateShape = Gate.Shape;           
            base.updateLocalVariables();
        }

        /// <summary>
        /// Calls base first, then attaches the gate handlers and immediately syncs, so the menu
        /// shows current values even if no event fires. Removing a freshly created delegate works
        /// because delegate equality compares the target and the method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                Gate.RangeChangedEvent += new EventHandler<SweepRangeEventArgs<double>>(Gate_RangeChangedEvent);
                Gate.GateFunctionChangedEvent += new EventHandler<ThreeParamEventArgs<TDGateFunctionEnum>>(Gate_GateFunctionChangedEvent);
                Gate.GateShapeChangedEvent += new EventHandler<ThreeParamEventArgs<TDGateShapeEnum>>(Gate_GateShapeChangedEvent);
                Gate.NotchChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(Gate_NotchChangedEvent);
                updateLocalVariables();
            }
            else
            {
                Gate.RangeChangedEvent -= new EventHandler<SweepRangeEventArgs<double>>(Gate_RangeChangedEvent);
                Gate.GateFunctionChangedEvent -= new EventHandler<ThreeParamEventArgs<TDGateFunctionEnum>>(Gate_GateFunctionChangedEvent);
                Gate.GateShapeChangedEvent -= new EventHandler<ThreeParamEventArgs<TDGateShapeEnum>>(Gate_GateShapeChangedEvent);
                Gate.NotchChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(Gate_NotchChangedEvent);
            }
        }

        private void Gate_GateShapeChangedEvent(object sender, ThreeParamEventArgs<TDGateShapeEnum> e)
        {
            this.GateShape = e.ParamValue;
        }

        private void Gate_GateFunctionChangedEvent(object sender, ThreeParamEventArgs<TDGateFunctionEnum> e)
        {
            GateFunction = e.ParamValue;
        }

        /// <summary>
        /// Routes the gate's new range through the overload matching the current display unit, so
        /// time values get rounded and distance values do not.
        /// </summary>
        private void Gate_RangeChangedEvent(object sender, SweepRangeEventArgs<double> e)
        {
            //This event must be able to support distance and time modes
            if (UnitType == TDDisplayUnitEnum.Distance)
                UpdateDistanceRange(e.Start, e.Stop, e.Center, e.Span);
            else
                UpdateTimeRange(e.Start, e.Stop, e.Center, e.Span);

            // Runs after the numerics are set, so the text boxes reflect the new values.
            UpdateTextBox();
        }

        private void Gate_NotchChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            Notch = e.ParamValue;
        }       

        protected override void startRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A failed cast, or an exception from the Gate setter, is caught and only written
                // to the console. The finally block still sets SendCommit, even when nothing was
                // stored.
                NumericItemEvent item = (NumericItemEvent)e;

                // The displayed number is passed through GetAppropMTUnit before it is stored on
                // the gate.
                Gate.Start = GetAppropMTUnit(item.DNumericVal);
            }
            catch (Exception ee)
            {
                System.Console.WriteLine(ee.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected override void stopRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {

                NumericItemEvent item = (NumericItemEvent)e;

                // Same pattern as the start handler, applied to Gate.Stop.
                Gate.Stop = GetAppropMTUnit(item.DNumericVal);
            }
            catch (Exception ee)
            {
                System.Console.WriteLine(ee.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }


        protected override void centerRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {

                NumericItemEvent item = (NumericItemEvent)e;

                // Same pattern as the start handler, applied to Gate.Center.
                Gate.Center = GetAppropMTUnit(item.DNumericVal);
            }
            catch (Exception ee)
            {
                System.Console.WriteLine(ee.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected override void spanRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {

                NumericItemEvent item = (NumericItemEvent)e;

                // Same pattern as the start handler, applied to Gate.Span.
                Gate.Span = GetAppropMTUnit(item.DNumericVal);
            }
            catch (Exception ee)
            {
                System.Console.WriteLine(ee.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void notchTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the toggle state from the clicked item: Selection1 turns the notch off,
                // and any other value turns it on.
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;

                if (sel == GUIEnum.ToggleSel.Selection1)
                    Gate.Notch = false;
                else
                    Gate.Notch = true;
            }
            catch (Exception ee)
            {
                System.Console.WriteLine(ee.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }   

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is never assigned in this class, so only base.Dispose does
            // real work unless it is set elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The order passed to AddRange sets the on-screen order: function, notch, then shape, each
        /// followed by its separator.
        /// </summary>
        private void InitializeComponent()
        {
            this.gateShapeLO = new SelectionRMenuItem();
            this.gateShapeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gateFunctionSub = new SelectionRMenuItem();
            this.gateFunctionSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.notchTO = new ToggleRMenuItem();
            this.notchTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gateFunctionSub,
            this.gateFunctionSubSeparator,
            this.notchTO,
            this.notchTOSeparator,
            this.gateShapeLO,
            this.gateShapeLOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(194, 550);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 582);
            // 
            // gateShapeLO
            // 
            this.gateShapeLO.ActiveItem = false;
            this.gateShapeLO.AutoSize = false;
            this.gateShapeLO.HasAssociatedTable = false;
            this.gateShapeLO.Name = "gateShapeLO";
            this.gateShapeLO.NeedRedraw = true;
            this.gateShapeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gateShapeLO.ParamLabel = "Gate Shape";
            this.gateShapeLO.RadioGroupName = null;
            this.gateShapeLO.RadioSelected = false;
            this.gateShapeLO.Selection = "Nominal";
            this.gateShapeLO.ShowChecked = false;
            this.gateShapeLO.ShowHasSubMenu = false;
            this.gateShapeLO.Size = new System.Drawing.Size(198, 58);
            this.gateShapeLO.SubMenuName = "TDGateShapeMenu";
            this.gateShapeLO.TableName = null;
            this.gateShapeLO.Text = "Gate Shape";
            this.gateShapeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gateShapeLOSeparator
            // 
            this.gateShapeLOSeparator.Name = "gateShapeLOSeparator";
            this.gateShapeLOSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // gateFunctionSub
            // 
            this.gateFunctionSub.ActiveItem = false;
            this.gateFunctionSub.AutoSize = false;
            this.gateFunctionSub.HasAssociatedTable = false;
            this.gateFunctionSub.Name = "gateFunctionSub";
            this.gateFunctionSub.NeedRedraw = true;
            this.gateFunctionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gateFunctionSub.ParamLabel = "Gate Function";
            this.gateFunctionSub.RadioGroupName = null;
            this.gateFunctionSub.RadioSelected = false;
            this.gateFunctionSub.Selection = "Off";
            this.gateFunctionSub.ShowChecked = false;
            this.gateFunctionSub.ShowHasSubMenu = true;
            this.gateFunctionSub.Size = new System.Drawing.Size(198, 58);
            this.gateFunctionSub.SubMenuName = "TDGateFunctionMenu";
            this.gateFunctionSub.TableName = null;
            this.gateFunctionSub.Text = "Gate Function";
            this.gateFunctionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gateFunctionSubSeparator
            // 
            this.gateFunctionSubSeparator.Name = "gateFunctionSubSeparator";
            this.gateFunctionSubSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // notchTO
            // 
            this.notchTO.ActiveItem = false;
            this.notchTO.AutoSize = false;
            this.notchTO.HasAssociatedTable = false;
            this.notchTO.Name = "notchTO";
            this.notchTO.NeedRedraw = true;
            this.notchTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.notchTO.ParamLabel = "Notch";
            this.notchTO.RadioGroupName = null;
            this.notchTO.RadioSelected = false;
            this.notchTO.ShowChecked = false;
            this.notchTO.ShowHasSubMenu = false;
            this.notchTO.Size = new System.Drawing.Size(198, 58);
            this.notchTO.SubMenuName = null;
            this.notchTO.TableName = null;
            this.notchTO.Text = "Notch";
            this.notchTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.notchTO.ToggleSel1 = "OFF";
            this.notchTO.ToggleSel2 = "ON";
            this.notchTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.notchTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.notchTO.Click += new System.EventHandler(this.notchTO_Click);
            // 
            // notchTOSeparator
            // 
            this.notchTOSeparator.Name = "notchTOSeparator";
            this.notchTOSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // TDGateSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDGateSetupMenu";
            this.Name = "TDGateSetupMenu";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
