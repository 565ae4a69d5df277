/*
 * VNA main front panel display - 
 * This file contains the object software attached to the ScaleMenu of the 
 * VNA main front panel display.
 * 
 */

using System;
using System.Windows.Forms;

using SolriFen.MenuComponents.Menus;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Scale pop up menu
    /// </summary>
    public class ScaleMenu : BaseMenuControl
    {
        LockTimeoutException ee = null;

        /// <summary>
        /// Group-delay point count shown in aperturePointsLO; it stays 1 until updateLocalVariables
        /// or GroupDelayPointsChangedEvent supplies the trace's value.
        /// </summary>
        private int aperturePoints = 1;
        /// <summary>
        /// Aperture as a percentage of the sweep; the AperturePercentage setter mirrors it into
        /// aperturePE.
        /// </summary>
        private float aperturePercentage = 0;
        /// <summary>
        /// Cached upper-scale values, filled by updateLocalVariables and by the Scaling_* handlers;
        /// the menu items are written from these caches, not read live from the trace.
        /// </summary>
        private int refLine;
        private float refValue;
        private float resolution;
        private float phaseOffset;
        /// <summary>
        /// Lower-scale caches, used by the dual graph types (MagPhase, LogMagPhase, RealImag,
        /// ImpedanceRealImag) for which AssignGraphType shows the lower group.
        /// </summary>
        private int lowerRefLine;
        private float lowerRefValue;
        private float lowerResolution;
        /// <summary>
        /// Vertical division count from the active channel; the Division property also writes
        /// divisionPE and refreshes the text box.
        /// </summary>
        private int division;

        /// <summary>
        /// Starts as Phase so the constructor's AssignGraphType call has a defined type before any
        /// trace is attached; it also selects the rounding precision used for the displayed
        /// resolution.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase;

        private SubRMenuItem autoscaleActiveTraceFunc;
        private System.Windows.Forms.ToolStripSeparator autoscaleActiveTraceFuncSeparator;
        private SubRMenuItem autoscaleActiveChanFunc;
        private System.Windows.Forms.ToolStripSeparator autoscaleActiveChanFuncSeparator;
        private SubRMenuItem autoscaleAllChans;
        private System.Windows.Forms.ToolStripSeparator autoscaleAllChansSeparator;
        /// <summary>
        /// Upper-group numeric items: their NumericValueChanged handlers write to
        /// ActiveTrace.Scaling, and incoming Scaling events write back through DNumericVal.
        /// </summary>
        private NumericRMenuItem resolutionPE;
        private System.Windows.Forms.ToolStripSeparator resolutionPESeparator;
        private NumericRMenuItem referenceValuePE;
        private System.Windows.Forms.ToolStripSeparator referenceValuePESeparator;
        private NumericRMenuItem referenceLinePE;
        private System.Windows.Forms.ToolStripSeparator referenceLinePESeparator;
        private NumericRMenuItem phaseOffsetPE;
        private System.Windows.Forms.ToolStripSeparator phaseOffsetPESeparator;
        private GroupSeparator traceScaleUpperGroupSeparator;
        private SubRMenuItem referencePlaneSub;
        private System.Windows.Forms.ToolStripSeparator referencePlaneSeparator;
        private NumericRMenuItem divisionPE;
        private System.Windows.Forms.ToolStripSeparator divisionPESeparator;
        private GroupSeparator autoScaleGrpSeparator;
        private System.Windows.Forms.ToolStripSeparator upperLabelSeparator;
        private System.Windows.Forms.ToolStripLabel upperLabel;
        private System.Windows.Forms.ToolStripLabel lowerLabel;
        private System.Windows.Forms.ToolStripSeparator lowerLabelSeparator;
        /// <summary>
        /// Lower-group items, hidden by clearLowerRect(true) for every single-rectangle graph type.
        /// </summary>
        private NumericRMenuItem lowerResolutionPE;
        private System.Windows.Forms.ToolStripSeparator lowerResolutionPESeparator;
        private NumericRMenuItem lowerReferenceValuePE;
        private System.Windows.Forms.ToolStripSeparator lowerReferenceValuePESeparator;
        private NumericRMenuItem lowerReferenceLinePE;
        private System.Windows.Forms.ToolStripSeparator lowerReferenceLinePESeparator;
        private GroupSeparator lowerScaleGrpSeparator;
        private NumericRMenuItem lowerPhaseOffsetPE;
        private System.Windows.Forms.ToolStripSeparator lowerPhaseOffsetPESeparator;
        private SubRMenuItem numberOfDivisionFunc;
        private System.Windows.Forms.ToolStripSeparator numberOfDivisionFuncSeparator;
        /// <summary>
        /// Aperture entry and its points label; setVisibleAperture shows them only for GroupDelay.
        /// </summary>
        private NumericRMenuItem aperturePE;
        private MenuLabel aperturePointsLO;
        private System.Windows.Forms.ToolStripSeparator apertureSeparator;
        /// <summary>
        /// Wrap setup submenus; the constructor hides the upper one, and every case of
        /// AssignGraphType's switch hides both through clearPhaseOffset.
        /// </summary>
        private SubRMenuItem wrapSetupSub;
        private SubRMenuItem lowerWrapSetupSub;

        /// <summary>
        /// Default until updateLocalVariables copies SystemControl.SystemState; the setter reruns
        /// UpdateRealGraphType on every assignment.
        /// </summary>
        private MTEnum.SystemStateEnum systemStateEnum = MTEnum.SystemStateEnum.IdleSweeping;
        /// <summary>
        /// Default that the ResponseName setter compares against, so a first response event
        /// carrying Uncalibrated causes no refresh.
        /// </summary>
        private MTEnum.ResponseEnum responseName = MTEnum.ResponseEnum.Uncalibrated;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Base constructor.
        /// </summary>
        public ScaleMenu() : base()
        {
            // Every item touched below is created inside InitializeComponent, so this call must
            // come first.
            InitializeComponent();

            #region SubToggle and Func labels
            // Environment.NewLine splits each label over two lines on its item, replacing the
            // single-line labels set in InitializeComponent.
            autoscaleActiveTraceFunc.ParamLabel = "Auto Scale" + Environment.NewLine + "Active Trace";
            autoscaleActiveChanFunc.ParamLabel = "Auto Scale" + Environment.NewLine + "Active Channel";
            autoscaleAllChans.ParamLabel = "Auto Scale" + Environment.NewLine + "All Channels";
            referencePlaneSub.ParamLabel = "Reference" + Environment.NewLine + "Plane";
            numberOfDivisionFunc.ParamLabel = "Apply # of Div." + Environment.NewLine + "to All Channels";

            #region Autoscale context menu
            // The three autoscale items are enabled unconditionally; their visibility is decided
            // separately below.
            autoscaleActiveChanFunc.Enabled = true;
            autoscaleActiveTraceFunc.Enabled = true;
            autoscaleAllChans.Enabled = true;


            // Runs with the default Phase type, so the menu starts in the single-rectangle phase
            // layout until SubscribeEvents sets GraphType from the active trace and reruns it.
            AssignGraphType();

            // This item's click handler autoscales every displayed trace of the active channel, so
            // the two-line label set above is replaced with the all-traces wording.
            autoscaleActiveChanFunc.ParamLabel = "Auto Scale" + Environment.NewLine + "All Traces";
            // These items are hidden after AssignGraphType has run, so they start hidden whatever
            // that call chose for them.
            autoscaleAllChans.Visible = false;
            autoscaleAllChansSeparator.Visible = false;
            numberOfDivisionFunc.Visible = false;
            numberOfDivisionFuncSeparator.Visible = false;
            phaseOffsetPE.Visible = false;
            phaseOffsetPESeparator.Visible = false;
            wrapSetupSub.Visible = false;
            #endregion
            #endregion
        }

        #region Autoscale context menu
        /// <summary>
        /// The setter stores the value, pushes it to aperturePE as a double and refreshes the text
        /// box; there is no equality check, so assigning the same value still refreshes.
        /// </summary>
        private float AperturePercentage
        {
            get
            {
                return aperturePercentage;
            }
            set
            {
                aperturePercentage = value;
                aperturePE.DNumericVal = Convert.ToDouble(aperturePercentage);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// The setter rewrites the label, e.g. 11 becomes "11 Point(s)"; unlike the percentage, no
        /// UpdateTextBox call follows.
        /// </summary>
        private int AperturePoints
        {
            get
            {
                return aperturePoints;
            }
            set
            {
                aperturePoints = value; ;
                aperturePointsLO.ParamLabel = aperturePoints.ToString() + " Point(s)";
            }
        }
        #endregion

        /// <summary>
        /// The division.
        /// </summary>
        private int Division
        {
            get
            {
                return division;
            }
            set
            {
                // Field, menu item and text box are updated together here; updateLocalVariables
                // writes the field and item directly instead and skips the text refresh.
                division = value;
                divisionPE.DNumericVal = division;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// The setter has no equality check, so every system-state event reruns UpdateRealGraphType
        /// even when the state is unchanged.
        /// </summary>
        private MTEnum.SystemStateEnum SystemStateEnum
        {
            get
            {
                return systemStateEnum;
            }
            set
            {

                systemStateEnum = value;
                UpdateRealGraphType();
            }
        }

        private MTEnum.ResponseEnum ResponseName
        {
            get
            {
                return responseName;
            }
            set
            {
                // Only a real change of response reruns UpdateRealGraphType, because the
                // Real-graph terminator depends on the response parameter and driving port.
                if (this.responseName != value)
                {
                    this.responseName = value;
                    UpdateRealGraphType();
                }
            }
        }

        /// <summary>
        /// Update the local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Assigning through the property sets graphType at once and runs or queues
            // AssignGraphType, so the rounding branch below already sees the new type even when
            // the layout update is posted with BeginInvoke.
            GraphType = ActiveTrace.GraphType;
            // Field and item are written directly, bypassing the Division setter, so no text
            // refresh happens for this value here.
            division = ActiveChannel.NumberOfDivision;
            divisionPE.DNumericVal = division;

            // Reference line and value are shown exactly as received, with no rounding.
            refLine = ActiveTrace.Scaling.ReferenceLine;
            referenceLinePE.DNumericVal = refLine;
            refValue = ActiveTrace.Scaling.ReferenceValue;
            referenceValuePE.DNumericVal = refValue;
            resolution = ActiveTrace.Scaling.Resolution;
            // otherwise a resolution of 1.000000E-006 shows as .990000/Div in menu
            // Cast to double to get rid of the large decimal, then round to the 
            // appropriate number of decimal places.
            double shrunkResolution = 0;  // otherwise a resolution of 1.000000E-006 shows as 1.06M/Div in menu
            // Precision depends on graph type: 9 places for linear polar, 13 for group delay, 6
            // otherwise. A float 1E-6 widened to double is about 9.99999997E-7, and rounding to 6
            // places gives exactly 0.000001. With only 6 places a group-delay resolution of 1E-9
            // seconds would round to 0, which the finer branch avoids.
            if (graphType == MTEnum.GraphTypeEnum.LinearPolar || graphType == MTEnum.GraphTypeEnum.LinearPolarPhase)
            {
                shrunkResolution = Math.Round((double)resolution, 9);
            }
            else if (graphType == MTEnum.GraphTypeEnum.GroupDelay)
            {
                shrunkResolution = Math.Round((double)resolution, 13);  // 5.31V - always round to the 13th place
            }
            else
            {
                shrunkResolution = Math.Round((double)resolution, 6);
            }
            // Only the displayed value is rounded; the resolution field keeps the float as
            // received.
            resolutionPE.DNumericVal = shrunkResolution;
            phaseOffset = ActiveTrace.Scaling.PhaseOffset;
            // Upper and lower wrap-offset items both show the single PhaseOffset value; the
            // chained assignment gives both the same converted value.
            phaseOffsetPE.DNumericVal = lowerPhaseOffsetPE.DNumericVal = phaseOffset;

            #region Aperture setting
            // Assigned through the properties so aperturePE, the points label and the text box
            // refresh as well.
            AperturePercentage = ActiveTrace.GroupDelay.SmoothingAperturePercentage;
            AperturePoints = ActiveTrace.GroupDelay.GroupDelayPoints;
            #endregion

            // Lower values are shown unrounded here, while Scaling_LowerResolutionEvent rounds the
            // lower resolution to 6 places, so the two paths can display slightly different text.
            lowerRefLine = ActiveTrace.Scaling.LowerReferenceLine;
            lowerReferenceLinePE.DNumericVal = lowerRefLine;
            lowerRefValue = ActiveTrace.Scaling.LowerReferenceValue;
            lowerReferenceValuePE.DNumericVal = lowerRefValue;
            lowerResolution = ActiveTrace.Scaling.LowerResolution;
            lowerResolutionPE.DNumericVal = lowerResolution;
            // Through the property so UpdateRealGraphType recomputes the Real-graph terminator for
            // the current state.
            SystemStateEnum = SystemControl.SystemState;

            // The base update runs last, after every item holds the new values.
            base.updateLocalVariables();
        }

        /// <summary>
        /// The event subscription handler.
        /// </summary>
        /// <param name="subscribe">True if the form is to subscribe to the events; False to unsubscribe.</param>        
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions first, in both directions.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The division event carries UInt16, and its handler goes through the Division
                // property so the text box refreshes.
                ActiveChannel.NumberOfDivisionChangeEvent += new EventHandler<ThreeParamEventArgs<UInt16>>(ActiveChannel_NumberOfDivisionChangeEvent);

                // The scaling events are typed as plain EventHandler, so each handler casts the
                // EventArgs to the typed arguments itself.
                ActiveTrace.Scaling.PhaseOffsetEvent += new EventHandler(Scaling_PhaseOffsetEvent);
                ActiveTrace.Scaling.ReferenceLineEvent += new EventHandler(Scaling_ReferenceLineEvent);
                ActiveTrace.Scaling.ReferenceValueEvent += new EventHandler(Scaling_ReferenceValueEvent);
                ActiveTrace.Scaling.ResolutionEvent += new EventHandler(Scaling_ResolutionEvent);
                ActiveTrace.Scaling.LowerReferenceLineEvent += new EventHandler(Scaling_LowerReferenceLineEvent);
                ActiveTrace.Scaling.LowerReferenceValueEvent += new EventHandler(Scaling_LowerReferenceValueEvent);
                ActiveTrace.Scaling.LowerResolutionEvent += new EventHandler(Scaling_LowerResolutionEvent);
                // Graph-type changes reach the GraphType property, which re-lays out the menu and
                // its terminators.
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                // Response and system-state events feed the terminator choice made in
                // GetAppropRealGraphtypeTerminator.
                ActiveTrace.ResponseEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);

                #region Aperture setting
                // Both aperture events keep the aperture entry and its points label current even
                // while they are hidden.
                ActiveTrace.GroupDelay.SmoothingAperturePercentageEvent += new EventHandler<ThreeParamEventArgs<float>>(GroupDelay_SmoothingAperturePercentageEvent);
                ActiveTrace.GroupDelay.GroupDelayPointsChangedEvent += new EventHandler<ThreeParamEventArgs<Int32>>(GroupDelay_GroupDelayPointsChangedEvent);
                #endregion

                SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);

                // Called after subscribing so the menu starts from current model values; a change
                // arriving between the two steps still reaches a handler.
                updateLocalVariables();

            }
            else
            {
                // Delegate removal matches method and target, so a new delegate detaches the
                // earlier one, but only from the objects ActiveChannel, ActiveTrace and
                // SystemControl return at this moment.
                ActiveChannel.NumberOfDivisionChangeEvent -= new EventHandler<ThreeParamEventArgs<UInt16>>(ActiveChannel_NumberOfDivisionChangeEvent);

                ActiveTrace.Scaling.PhaseOffsetEvent -= new EventHandler(Scaling_PhaseOffsetEvent);
                ActiveTrace.Scaling.ReferenceLineEvent -= new EventHandler(Scaling_ReferenceLineEvent);
                ActiveTrace.Scaling.ReferenceValueEvent -= new EventHandler(Scaling_ReferenceValueEvent);
                ActiveTrace.Scaling.ResolutionEvent -= new EventHandler(Scaling_ResolutionEvent);
                ActiveTrace.Scaling.LowerReferenceLineEvent -= new EventHandler(Scaling_LowerReferenceLineEvent);
                ActiveTrace.Scaling.LowerReferenceValueEvent -= new EventHandler(Scaling_LowerReferenceValueEvent);
                ActiveTrace.Scaling.LowerResolutionEvent -= new EventHandler(Scaling_LowerResolutionEvent);
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                ActiveTrace.ResponseEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);

                #region Aperture setting
                ActiveTrace.GroupDelay.SmoothingAperturePercentageEvent -= new EventHandler<ThreeParamEventArgs<float>>(GroupDelay_SmoothingAperturePercentageEvent);
                ActiveTrace.GroupDelay.GroupDelayPointsChangedEvent -= new EventHandler<ThreeParamEventArgs<Int32>>(GroupDelay_GroupDelayPointsChangedEvent);
                #endregion
                // Unsubscribing leaves the cached fields as they are; the next subscribe refreshes
                // them through updateLocalVariables.
                SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
            }
        }

        /// <summary>
        /// Sets the aperture points
        /// </summary>
        private void GroupDelay_GroupDelayPointsChangedEvent(Object sender, ThreeParamEventArgs<Int32> e)
        {
            // The point count arrives as Int32 and goes through the property to relabel
            // aperturePointsLO.
            AperturePoints = e.ParamValue;
        }

        /// <summary>
        /// Sets the aperture percentage
        /// </summary>
        private void GroupDelay_SmoothingAperturePercentageEvent(Object sender, ThreeParamEventArgs<float> e)
        {
            // Through the property, so aperturePE and the text box refresh too.
            AperturePercentage = e.ParamValue;
        }

        /// <summary>
        /// Trace graph type event handler.
        /// Call to change the trace type
        /// </summary>
        private void ActiveTrace_GraphTypeEvent(Object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // Sets graphType and runs AssignGraphType, relayed to the UI thread when the event
            // arrives on another thread.
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Response name change handler
        /// </summary>
        private void ActiveTrace_ResponseEvent(Object sender, ThreeParamEventArgs<MTEnum.ResponseEnum> e)
        {
            // Only a value different from the cached one causes a terminator refresh.
            ResponseName = e.ParamValue;
        }

        /// <summary>
        /// Called when the system state change, 
        /// used to notify child form
        /// </summary>
        private void SystemControl_SystemStateChangeEvent(Object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            // Every state change reruns UpdateRealGraphType, which acts only for Real and RealImag
            // graphs.
            SystemStateEnum = e.Arg1;
        }

        /// <summary>
        /// Event handler for number of divisions from the active channel.
        /// </summary>
        private void ActiveChannel_NumberOfDivisionChangeEvent(Object sender, ThreeParamEventArgs<UInt16> e)
        {
            // The UInt16 value widens implicitly to int for the Division property.
            Division = e.ParamValue;
        }

        /// <summary>
        /// Handler for when the resolution has been changed in the CDA.
        /// </summary>
        private void Scaling_ResolutionEvent(Object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the event carries any other argument type,
            // so it must match what the scaling object raises.
            ThreeParamEventArgs<float> t = (ThreeParamEventArgs<float>)e;
            resolution = t.ParamValue;
            // otherwise a resolution of 1.000000E-006 shows as .990000/Div in menu
            // Cast to double to get rid of the large decimal, then round to the 
            // appropriate number of decimal places.
            double shrunkResolution = 0;  // otherwise a resolution of 1.000000E-006 shows as 1.06M/Div in menu
            // Same three-way rounding as updateLocalVariables; both copies need the same
            // precisions so event updates and full refreshes display identical text.
            if (graphType == MTEnum.GraphTypeEnum.LinearPolar || graphType == MTEnum.GraphTypeEnum.LinearPolarPhase)
            {
                shrunkResolution = Math.Round((double)resolution, 9);
            }
            else if (graphType == MTEnum.GraphTypeEnum.GroupDelay)
            {
                shrunkResolution = Math.Round((double)resolution, 13);  // 5.31V - always round to the 13th place
            }
            else
            {
                shrunkResolution = Math.Round((double)resolution, 6);
            }
            resolutionPE.DNumericVal = shrunkResolution;
            // Refreshes the text box after the item changes, as the other scaling handlers do.
            UpdateTextBox();
        }

        /// <summary>
        /// Handler for when the resolution has been changed in the CDA.
        /// </summary>
        private void Scaling_LowerResolutionEvent(Object sender, EventArgs e)
        {
            // Same cast rule as the upper resolution handler.
            ThreeParamEventArgs<float> t = (ThreeParamEventArgs<float>)e;
            lowerResolution = t.ParamValue;
            // otherwise a resolution of 1.000000E-006 shows as .990000/Div in menu
            // Cast to double to get rid of the large decimal, then round to the 
            // appropriate number of decimal places.
            double shrunkResolution = Math.Round((double)lowerResolution, 6);
            // The lower resolution always rounds to 6 places, whatever the graph type, while the
            // lower resolution field keeps the unrounded value.
            lowerResolutionPE.DNumericVal = shrunkResolution;
            UpdateTextBox();
        }

        /// <summary>
        /// Handler for when the reference value has been changed.
        /// </summary>
        private void Scaling_ReferenceValueEvent(Object sender, EventArgs e)
        {
            // Reference values are cached and shown without rounding.
            ThreeParamEventArgs<float> t = (ThreeParamEventArgs<float>)e;
            refValue = t.ParamValue;
            referenceValuePE.DNumericVal = refValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Handler for when the reference value has been changed.
        /// </summary>
        private void Scaling_LowerReferenceValueEvent(Object sender, EventArgs e)
        {
            // Updates only the lower cache and item; the upper reference value is untouched.
            ThreeParamEventArgs<float> t = (ThreeParamEventArgs<float>)e;
            lowerRefValue = t.ParamValue;
            lowerReferenceValuePE.DNumericVal = lowerRefValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Handler for when the reference line has been changed.
        /// </summary>
        private void Scaling_ReferenceLineEvent(Object sender, EventArgs e)
        {
            // Reference-line events carry int rather than float, so this cast differs from the
            // value handlers.
            ThreeParamEventArgs<int> t = (ThreeParamEventArgs<int>)e;
            refLine = t.ParamValue;
            referenceLinePE.DNumericVal = refLine;
            UpdateTextBox();
        }

        /// <summary>
        /// Handler for when the reference line has been changed.
        /// </summary>
        private void Scaling_LowerReferenceLineEvent(Object sender, EventArgs e)
        {
            // Same int cast as the upper reference-line handler.
            ThreeParamEventArgs<int> t = (ThreeParamEventArgs<int>)e;
            lowerRefLine = t.ParamValue;
            lowerReferenceLinePE.DNumericVal = lowerRefLine;
            UpdateTextBox();
        }

        /// <summary>
        /// Handler for when the phase offset has been changed in the CDA.
        /// </summary>
        private void Scaling_PhaseOffsetEvent(Object sender, EventArgs e)
        {
            ThreeParamEventArgs<float> t = (ThreeParamEventArgs<float>)e;
            phaseOffset = t.ParamValue;
            // One offset is shared by both groups, so both items receive the same value.
            phaseOffsetPE.DNumericVal = lowerPhaseOffsetPE.DNumericVal=phaseOffset;
            UpdateTextBox();
        }

        /// <summary>
        /// No local field is written here; refLine changes only when Scaling_ReferenceLineEvent
        /// arrives.
        /// </summary>
        private void referenceLinePE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Convert.ToInt16 rounds to the nearest whole number with halves to even, so 50.5
                // becomes 50, and throws OverflowException outside -32768 to 32767; the catch then
                // leaves the model unchanged.
                ActiveTrace.Scaling.ReferenceLine = (Int32)Convert.ToInt16(numEvent.NumericVal);
            }
            catch (Exception ex)
            {
                // Failures go only to the console, not to the event log used elsewhere in this
                // menu.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs whether or not the model accepted the value.
                SendCommit = true;
            }
        }

        private void lowerReferenceLinePE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Same rounding and overflow behaviour as the upper reference position.
                ActiveTrace.Scaling.LowerReferenceLine = (Int32)Convert.ToInt16(numEvent.NumericVal);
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

        private void resolutionPE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Narrowing to float can drop digits from entries with many significant figures.
                ActiveTrace.Scaling.Resolution = (float)numEvent.NumericVal;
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

        private void lowerResolutionPE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Writes LowerResolution; the displayed lower value changes only through
                // Scaling_LowerResolutionEvent.
                ActiveTrace.Scaling.LowerResolution = (float)numEvent.NumericVal;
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

        private void referenceValuePE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Same float narrowing as the resolution entry; refValue is updated only by the
                // incoming event.
                ActiveTrace.Scaling.ReferenceValue = (float)numEvent.NumericVal;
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

        private void lowerReferenceValuePE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Lower reference value is written to its own model property, separate from the
                // upper one.
                ActiveTrace.Scaling.LowerReferenceValue = (float)numEvent.NumericVal;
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
        /// Event handler for the number of divisions
        /// </summary>
        private void divisionPE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {

                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Convert.ToUInt16 rounds the same way and throws OverflowException for negatives
                // or values above 65535; the item itself is configured for 4 to 30 in
                // InitializeComponent.
                ActiveChannel.NumberOfDivision = Convert.ToUInt16(numEvent.NumericVal);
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

        private void phaseOffsetPE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // lowerPhaseOffsetPE writes this same property.
                ActiveTrace.Scaling.PhaseOffset = (float)numEvent.NumericVal;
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
        #region Autoscale context menu
        /// <summary>
        /// Sets the proper terminator for the active trace response for resolution and reference value
        /// </summary>
        private void SetAppropriateTerminator(MTEnum.GraphTypeEnum type)
        {
            // Computed before the switch, although only the Real and RealImag cases use it.
            Terminator.TerminatorType realTermType = GetAppropRealGraphtypeTerminator();
            // Graph types without a case leave the terminators as they were, and the lower items
            // are set only in the RealImag, LogMagPhase, MagPhase and impedance cases, so for
            // other types they keep earlier terminators.
            switch (type)
            {
                case MTEnum.GraphTypeEnum.LogMag:
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarPhase:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Decibels;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.DecibelsPerDiv;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Degrees;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Degrees;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.LinearMag:
                case MTEnum.GraphTypeEnum.Imaginary:
                case MTEnum.GraphTypeEnum.RLGC_G:
                case MTEnum.GraphTypeEnum.RLGC_L:
                case MTEnum.GraphTypeEnum.RLGC_R:
                case MTEnum.GraphTypeEnum.RLGC_C:
                case MTEnum.GraphTypeEnum.ReferenceIm:
                case MTEnum.GraphTypeEnum.ReferenceVp:
                case MTEnum.GraphTypeEnum.ReferenceVSWR:
                case MTEnum.GraphTypeEnum.ConstantGamma:
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarPhase:
                    // Smith chart and linear polar types share a unitless linear scale for value
                    // and resolution.
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Linear;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Linear;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                // Real takes the computed terminator, EffectiveZ0Ohm or Linear, and
                // UpdateRealGraphType keeps it current when the response or state changes.
                case MTEnum.GraphTypeEnum.Real:
                    referenceValuePE.TerminatorType = realTermType;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = realTermType;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.VSWR:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Linear;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Linear;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.PowerOut:
                case MTEnum.GraphTypeEnum.PowerIn:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.DecibelMilliwatts;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.DecibelsPerDiv;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.AssistedTune:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Decibels;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.DecibelsPerDiv;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.AssistedTune1:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Degrees;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Degrees;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.GroupDelaySeconds;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.GroupDelaySeconds;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                // Upper Real part follows the computed terminator; the lower imaginary part is
                // always linear.
                case MTEnum.GraphTypeEnum.RealImag:
                    referenceValuePE.TerminatorType = realTermType;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = realTermType;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.Linear;
                    lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerResolutionPE.TerminatorType = Terminator.TerminatorType.Linear;
                    lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.LogMagPhase:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Decibels;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.DecibelsPerDiv;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.Degrees;
                    lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerResolutionPE.TerminatorType = Terminator.TerminatorType.Degrees;
                    lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.MagPhase:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Linear;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Linear;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.Degrees;
                    lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerResolutionPE.TerminatorType = Terminator.TerminatorType.Degrees;
                    lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                // All four impedance views use ohms for both groups, including the three that show
                // only the upper group.
                case MTEnum.GraphTypeEnum.ImpedanceReal:
                case MTEnum.GraphTypeEnum.ImpedanceImag:
                case MTEnum.GraphTypeEnum.ImpedanceMag:
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Ohm;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Ohm;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.Ohm;
                    lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    lowerResolutionPE.TerminatorType = Terminator.TerminatorType.Ohm;
                    lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                // Inductance and Capacitance set only the upper items.
                case MTEnum.GraphTypeEnum.Inductance:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Henry;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Henry;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
                case MTEnum.GraphTypeEnum.Capacitance:
                    referenceValuePE.TerminatorType = Terminator.TerminatorType.Farad;
                    referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    resolutionPE.TerminatorType = Terminator.TerminatorType.Farad;
                    resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NoPrefix;
                    break;
            }
        }
        #endregion


        #region GMBH EFFECTIVE Z0 CHANGES. V5.30. Effective Z0 Changes  with Support for UCP feature.
        /// <summary>
        /// Updates the real graph type terminators according the response, the drive port, 
        /// and whether effective z0 should be displayed or not
        /// </summary>
        private void UpdateRealGraphType()
        {
            // Other graph types ignore response and state changes; their terminators come only
            // from SetAppropriateTerminator.
            if (GraphType == MTEnum.GraphTypeEnum.Real ||
                GraphType == MTEnum.GraphTypeEnum.RealImag
                )
            {
                // Only the upper type changes here; the prefix set by SetAppropriateTerminator and
                // the lower items stay as they are.
                Terminator.TerminatorType realTermType = GetAppropRealGraphtypeTerminator();
                referenceValuePE.TerminatorType = realTermType;
                resolutionPE.TerminatorType = realTermType;
            }
        }

        /// <summary>
        /// Gets the propriate terminator for the ref value and resolution
        /// </summary>
        /// <returns>the terminator type</returns>
        private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            // Linear is returned whenever no trace is active or any condition below fails.
            Terminator.TerminatorType realTermType = Terminator.TerminatorType.Linear;
            if (ActiveTrace != null)
            {
                IResponse response = ActiveTrace.Response;
                // The response is cast to IResponseSetting to read its parameter and driving port.
                if (((IResponseSetting)response).ParamName == MTEnum.ResponseEnum.Reflection &&
                    ((IResponseSetting)response).DrivingPort == MTEnum.PortNumberEnum.Port1)
                {
                    // Reads the live SystemControl.SystemState rather than the cached
                    // systemStateEnum field. For example, reflection driven from Port1 on the
                    // local interface with troubleshooting not Yes gives EffectiveZ0Ohm, while the
                    // same with any other driving port gives Linear.
                    if (SystemControl.SystemState == MTEnum.SystemStateEnum.LocalInterface &&
                        SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.Yes)
                    {
                        realTermType = Terminator.TerminatorType.EffectiveZ0Ohm;
                    }
                }
            }
            return realTermType;
        }

        /// <summary>
        /// Enable the reference line and disable the reference
        /// value and resolution if circular is chosen. 
        /// Except if Lin Polar or Log Polar is chosen
        /// </summary>
        /// <param name="disable">True to disable false other wise</param>
        /// <param name="isPolar">True if Lin or Log Polar is chosen otherwise false</param>
        private void disableForCircular(bool disable, bool isPolar)
        {
            // Outcomes: disable false enables all three; disable with isPolar disables only the
            // reference position; disable without isPolar disables position, value and resolution.
            if (disable)
            {
                if (isPolar)
                {
                    this.referenceLinePE.Enabled = false;
                    this.referenceValuePE.Enabled = true;
                    this.resolutionPE.Enabled = true;
                }
                else
                {
                    referenceLinePE.Enabled = false;
                    referenceValuePE.Enabled = false;
                    resolutionPE.Enabled = false;
                }
            }
            else
            {
                this.referenceLinePE.Enabled = true;
                this.referenceValuePE.Enabled = true;
                this.resolutionPE.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the phase offset and wrap setup items
        /// </summary>
        /// <param name="clear">Not used</param>
        private void clearPhaseOffset(bool clear)
        {
            // Hides both the upper and lower wrap-offset and wrap-setup items whatever the
            // argument, so callers passing false still hide them.
            this.phaseOffsetPE.Visible = false;
            this.phaseOffsetPESeparator.Visible = false;
            this.lowerPhaseOffsetPE.Visible = false;
            this.lowerPhaseOffsetPESeparator.Visible = false;
            this.wrapSetupSub.Visible = false;//added 6.03
            this.lowerWrapSetupSub.Visible = false;//added 6.03
        }

        /// <summary>
        /// Sets the visible aperture depending on the graph type
        /// </summary>
        /// <param name="graphtype">the graph type</param>
        private void setVisibleAperture(MTEnum.GraphTypeEnum graphtype)
        {
            // Only group delay shows the aperture entry, its points label and its separator.
            if (graphtype == MTEnum.GraphTypeEnum.GroupDelay)
            {
                aperturePointsLO.Visible = true;
                apertureSeparator.Visible = true;
                aperturePE.Visible = true;
            }
            else
            {
                aperturePointsLO.Visible = false;
                apertureSeparator.Visible = false;
                aperturePE.Visible = false;
            }
        }

        /// <summary>
        /// Clears the lower rectangular items from view
        /// </summary>
        /// <param name="clear">True to hide the lower scale items, false to show them</param>
        private void clearLowerRect(bool clear)
        {
            // True hides the lower label, reference items and group separator; false shows them.
            this.lowerLabel.Visible = !clear;
            this.lowerLabelSeparator.Visible = !clear;
            this.lowerReferenceLinePE.Visible = !clear;
            this.lowerReferenceLinePESeparator.Visible = !clear;
            this.lowerReferenceValuePE.Visible = !clear;
            this.lowerReferenceValuePESeparator.Visible = !clear;
            this.lowerResolutionPE.Visible = !clear;
            this.lowerResolutionPESeparator.Visible = !clear;
            this.lowerScaleGrpSeparator.Visible = !clear;
            // Lower wrap items are hidden in both cases.
            this.lowerPhaseOffsetPE.Visible = false;
            this.lowerPhaseOffsetPESeparator.Visible = false;
            this.lowerWrapSetupSub.Visible = false;//added 6.03
        }

        /// <summary>
        /// Assigns the proper graph type and does all assocaited setting associated with it
        /// </summary>
        private void AssignGraphType()
        {
            // Both flags start false, so any type that does not set them ends with the reference
            // items enabled.
            bool disable = false;
            bool isPolar = false;
            // Types with no case keep the previous labels and visibility but still go through the
            // three calls after the switch.
            switch (GraphType)
            {
                case MTEnum.GraphTypeEnum.AssistedTune:
                    upperLabel.Text = "----AM AM----";
                    clearPhaseOffset(true);
                    clearLowerRect(true);
                    break;
                case MTEnum.GraphTypeEnum.AssistedTune1:
                    upperLabel.Text = "----AM PM----";
                    clearPhaseOffset(true);
                    clearLowerRect(true);
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    upperLabel.Text = "----Group Delay----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Imaginary:
                    upperLabel.Text = "----Imaginary----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.LinearMag:
                    upperLabel.Text = "----Lin Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                // Both labels are written before clearLowerRect(false) shows the lower group, so
                // it appears already titled Phase.
                case MTEnum.GraphTypeEnum.MagPhase:
                    upperLabel.Text = "----Lin Mag----";
                    lowerLabel.Text = "----Phase----";
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    //still clear phase offset hide the ui
                    lowerPhaseOffsetPE.Visible = false;
                    lowerPhaseOffsetPESeparator.Visible = false;
                    lowerWrapSetupSub.Visible = false;//added 6.03
                    break;
                case MTEnum.GraphTypeEnum.LogMag:
                    upperLabel.Text = "----Log Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.LogMagPhase:
                    upperLabel.Text = "----Log Mag----";
                    lowerLabel.Text = "----Phase----";
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    //still clear phase offset hide the ui
                    lowerPhaseOffsetPE.Visible = false;
                    lowerPhaseOffsetPESeparator.Visible = false;
                    lowerWrapSetupSub.Visible = false;//added 6.03
                    break;
                // Passes false, but clearPhaseOffset hides the wrap items regardless of its
                // argument.
                case MTEnum.GraphTypeEnum.Phase:
                    upperLabel.Text = "----Phase----";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    break;
                // Polar views disable only the reference position; value and resolution stay
                // editable.
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarPhase:
                    upperLabel.Text = "---Linear Polar---";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    disable = true;
                    isPolar = true;
                    break;
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarPhase:
                    upperLabel.Text = "---Log Polar---";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    disable = true;
                    isPolar = true;
                    break;
                case MTEnum.GraphTypeEnum.PowerIn:
                    upperLabel.Text = "----Power In----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.PowerOut:
                    upperLabel.Text = "----Power Out----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Real:
                    upperLabel.Text = "----Real----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.RealImag:
                    upperLabel.Text = "----Real----";
                    lowerLabel.Text = "----Imaginary----";
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    break;
                // Smith views set disable without isPolar, so reference position, value and
                // resolution are all disabled.
                case MTEnum.GraphTypeEnum.RLGC_G:
                case MTEnum.GraphTypeEnum.RLGC_L:
                case MTEnum.GraphTypeEnum.RLGC_R:
                case MTEnum.GraphTypeEnum.RLGC_C:
                    upperLabel.Text = "--Smith Admitt.--";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    disable = true;
                    break;
                case MTEnum.GraphTypeEnum.ReferenceIm:
                case MTEnum.GraphTypeEnum.ReferenceVp:
                case MTEnum.GraphTypeEnum.ReferenceVSWR:
                case MTEnum.GraphTypeEnum.ConstantGamma:
                    upperLabel.Text = "--Smith Imped.--";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    disable = true;
                    break;
                case MTEnum.GraphTypeEnum.VSWR:
                    upperLabel.Text = "----SWR----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceImag:
                    upperLabel.Text = "----Impedance Imag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceMag:
                    upperLabel.Text = "----Impedance Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceReal:
                    upperLabel.Text = "----Impedance Real----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    upperLabel.Text = "----Impedance Real----";
                    lowerLabel.Text = "----Impedance Imag----";
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Inductance:
                    upperLabel.Text = "----Inductance----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Capacitance:
                    upperLabel.Text = "----Capacitance----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
            }
            // Applied after every case, including unmatched types, so the enabled state always
            // matches the two flags.
            disableForCircular(disable, isPolar);
            // Reads the field, which the GraphType property has already set before this method
            // runs.
            setVisibleAperture(graphType);
            // Terminators are set after visibility, so the items shown carry the units of the new
            // type.
            SetAppropriateTerminator(GraphType);
        }

        /// <summary>
        /// Gets or sets the graph tyupe
        /// </summary>
        internal MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return graphType;
            }
            set
            {
                // The field is written before the thread check, so reads on any thread see the new
                // type straight away.
                graphType = value;
                // InvokeRequired is true off the UI thread; BeginInvoke queues AssignGraphType
                // there and returns without waiting, so the layout can briefly lag behind
                // graphType.
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(AssignGraphType));
                else
                    AssignGraphType();
            }
        }
        #endregion
        /// <summary>
        /// Event handler for number of divisions function
        /// </summary>
        private void numberOfDivisionFunc_Click(Object sender, EventArgs e)
        {
            try
            {
                // Copies the active channel's division count to all channels; a failure is written
                // to the event log with a fixed message and not shown to the user.
                Channels.SetActiveChannelDivToAllChan();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("error in trying to SetActiveChannelDivToAllChan", ex);
            }
            finally
            {
                // Runs whether or not the copy succeeded.
                SendCommit = true;
            }
        }

        #region Aperture setting
        /// <summary>
        /// Event handler for the aperture
        /// </summary>
        private void aperturePE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Only the percentage is written; the points label changes only through
                // GroupDelayPointsChangedEvent.
                ActiveTrace.GroupDelay.SmoothingAperturePercentage = (float)numEvent.NumericVal;
            }
            #region Event log entry instead of a message box
            catch (VNAException.VNAArgumentException vnaex)
            {
                // Argument errors from the model are logged as information; this specific catch
                // must stay before the general one, which the compiler enforces.
                WriteInfoToEventLog(vnaex);
            }
            catch (Exception ex)
            {
                // Any other failure goes to the event log as an error with only its message.
                WriteErrorToEventLog(ex.Message);
            }
            #endregion
            finally
            {
                SendCommit = true;
            }
        }
        #endregion
        private void lowerPhaseOffsetPE_NumericValueChanged(Object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Writes the same PhaseOffset as the upper item; there is no separate lower offset
                // in the model.
                ActiveTrace.Scaling.PhaseOffset = (float)numEvent.NumericVal;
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
        #region Problem Reports
        /// <summary>
        /// Autoscales every displayed channel while holding the system lock.
        /// </summary>
        private void autoscaleAllChans_Click(Object sender, EventArgs e)
        {
            try
            {
                // Waits at most one second for SystemControl.SystemLock; the using block releases
                // it on exit, including when an exception leaves the loop.
                using (TimedLock.Lock(SystemControl.SystemLock, TimeSpan.FromSeconds(1)))
                {
                    foreach (IChannel chn in SystemControl.ChannelCollection)
                    {
                        // A pending preset stops the loop; channels already autoscaled stay
                        // autoscaled.
                        if (SystemControl.IsPresetPending)
                            break;
                        // Hidden channels are skipped entirely.
                        if (chn.IsDisplay)
                            AutoScaleSingleChannel(chn);
                    }
                }
            }
            catch (LockTimeoutException ex)
            {
                // Only LockTimeoutException is caught and stored in ee; other exceptions propagate
                // to the caller.
                ee = ex;
                #region Direct X busy message
                // The box is shown only when the lock could not be taken within the timeout.
                MessageBox.Show("System Busy -- Retry later", "Information");
                #endregion
            }
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed during explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs in both cases.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleMenu));
            this.autoscaleActiveTraceFunc = new SubRMenuItem();
            this.autoscaleActiveTraceFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoscaleActiveChanFunc = new SubRMenuItem();
            this.autoscaleActiveChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoscaleAllChans = new SubRMenuItem();
            this.autoscaleAllChansSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resolutionPE = new NumericRMenuItem();
            this.resolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceValuePE = new NumericRMenuItem();
            this.referenceValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceLinePE = new NumericRMenuItem();
            this.referenceLinePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceScaleUpperGroupSeparator = new GroupSeparator();
            this.referencePlaneSub = new SubRMenuItem();
            this.referencePlaneSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.divisionPE = new NumericRMenuItem();
            this.divisionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoScaleGrpSeparator = new GroupSeparator();
            this.upperLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upperLabel = new System.Windows.Forms.ToolStripLabel();
            this.lowerLabel = new System.Windows.Forms.ToolStripLabel();
            this.lowerLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerResolutionPE = new NumericRMenuItem();
            this.lowerResolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerReferenceValuePE = new NumericRMenuItem();
            this.lowerReferenceValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerReferenceLinePE = new NumericRMenuItem();
            this.lowerReferenceLinePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerScaleGrpSeparator = new GroupSeparator();
            this.lowerPhaseOffsetPE = new NumericRMenuItem();
            this.lowerPhaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numberOfDivisionFunc = new SubRMenuItem();
            this.numberOfDivisionFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aperturePE = new NumericRMenuItem();
            this.aperturePointsLO = new MenuLabel();
            this.apertureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wrapSetupSub = new SubRMenuItem();
            this.lowerWrapSetupSub = new SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Scale";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperLabel,
            this.upperLabelSeparator,
            this.resolutionPE,
            this.resolutionPESeparator,
            this.referenceValuePE,
            this.referenceValuePESeparator,
            this.referenceLinePE,
            this.referenceLinePESeparator,
            this.wrapSetupSub,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator,
            this.aperturePE,
            this.aperturePointsLO,
            this.apertureSeparator,
            this.traceScaleUpperGroupSeparator,
            this.lowerLabel,
            this.lowerLabelSeparator,
            this.lowerResolutionPE,
            this.lowerResolutionPESeparator,
            this.lowerReferenceValuePE,
            this.lowerReferenceValuePESeparator,
            this.lowerReferenceLinePE,
            this.lowerReferenceLinePESeparator,
            this.lowerWrapSetupSub,
            this.lowerPhaseOffsetPE,
            this.lowerPhaseOffsetPESeparator,
            this.lowerScaleGrpSeparator,
            this.autoscaleActiveTraceFunc,
            this.autoscaleActiveTraceFuncSeparator,
            this.autoscaleActiveChanFunc,
            this.autoscaleActiveChanFuncSeparator,
            this.autoscaleAllChans,
            this.autoscaleAllChansSeparator,
            this.autoScaleGrpSeparator,
            this.referencePlaneSub,
            this.referencePlaneSeparator,
            this.divisionPE,
            this.divisionPESeparator,
            this.numberOfDivisionFunc,
            this.numberOfDivisionFuncSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // autoscaleActiveTraceFunc
            // 
            this.autoscaleActiveTraceFunc.ActiveItem = true;
            resources.ApplyResources(this.autoscaleActiveTraceFunc, "autoscaleActiveTraceFunc");
            this.autoscaleActiveTraceFunc.HasAssociatedTable = false;
            this.autoscaleActiveTraceFunc.Name = "autoscaleActiveTraceFunc";
            this.autoscaleActiveTraceFunc.NeedRedraw = true;
            this.autoscaleActiveTraceFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoscaleActiveTraceFunc.ParamLabel = "Auto Scale Active Trace";
            this.autoscaleActiveTraceFunc.RadioGroupName = null;
            this.autoscaleActiveTraceFunc.RadioSelected = false;
            this.autoscaleActiveTraceFunc.Rollover = false;
            this.autoscaleActiveTraceFunc.ShowChecked = false;
            this.autoscaleActiveTraceFunc.ShowHasSubMenu = false;
            this.autoscaleActiveTraceFunc.ShowRadio = true;
            this.autoscaleActiveTraceFunc.SubMenuName = null;
            this.autoscaleActiveTraceFunc.TableName = null;
            this.autoscaleActiveTraceFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoscaleActiveTraceFunc.Click += new System.EventHandler(this.autoscaleActiveTraceFunc_Click);
            // 
            // autoscaleActiveTraceFuncSeparator
            // 
            this.autoscaleActiveTraceFuncSeparator.Name = "autoscaleActiveTraceFuncSeparator";
            resources.ApplyResources(this.autoscaleActiveTraceFuncSeparator, "autoscaleActiveTraceFuncSeparator");
            // 
            // autoscaleActiveChanFunc
            // 
            this.autoscaleActiveChanFunc.ActiveItem = false;
            resources.ApplyResources(this.autoscaleActiveChanFunc, "autoscaleActiveChanFunc");
            this.autoscaleActiveChanFunc.HasAssociatedTable = false;
            this.autoscaleActiveChanFunc.Name = "autoscaleActiveChanFunc";
            this.autoscaleActiveChanFunc.NeedRedraw = true;
            this.autoscaleActiveChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoscaleActiveChanFunc.ParamLabel = "Auto Scale Active Channel";
            this.autoscaleActiveChanFunc.RadioGroupName = null;
            this.autoscaleActiveChanFunc.RadioSelected = false;
            this.autoscaleActiveChanFunc.Rollover = false;
            this.autoscaleActiveChanFunc.ShowChecked = false;
            this.autoscaleActiveChanFunc.ShowHasSubMenu = false;
            this.autoscaleActiveChanFunc.ShowRadio = true;
            this.autoscaleActiveChanFunc.SubMenuName = null;
            this.autoscaleActiveChanFunc.TableName = null;
            this.autoscaleActiveChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoscaleActiveChanFunc.Click += new System.EventHandler(this.autoscaleActiveChanFunc_Click);
            // 
            // autoscaleActiveChanFuncSeparator
            // 
            this.autoscaleActiveChanFuncSeparator.Name = "autoscaleActiveChanFuncSeparator";
            resources.ApplyResources(this.autoscaleActiveChanFuncSeparator, "autoscaleActiveChanFuncSeparator");
            // 
            // autoscaleAllChans
            // 
            this.autoscaleAllChans.ActiveItem = false;
            resources.ApplyResources(this.autoscaleAllChans, "autoscaleAllChans");
            this.autoscaleAllChans.HasAssociatedTable = false;
            this.autoscaleAllChans.Name = "autoscaleAllChans";
            this.autoscaleAllChans.NeedRedraw = true;
            this.autoscaleAllChans.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoscaleAllChans.ParamLabel = "Auto Scale All Channels";
            this.autoscaleAllChans.RadioGroupName = null;
            this.autoscaleAllChans.RadioSelected = false;
            this.autoscaleAllChans.Rollover = false;
            this.autoscaleAllChans.ShowChecked = false;
            this.autoscaleAllChans.ShowHasSubMenu = false;
            this.autoscaleAllChans.ShowRadio = true;
            this.autoscaleAllChans.SubMenuName = null;
            this.autoscaleAllChans.TableName = null;
            this.autoscaleAllChans.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoscaleAllChans.Click += new System.EventHandler(this.autoscaleAllChans_Click);
            // 
            // autoscaleAllChansSeparator
            // 
            this.autoscaleAllChansSeparator.Name = "autoscaleAllChansSeparator";
            resources.ApplyResources(this.autoscaleAllChansSeparator, "autoscaleAllChansSeparator");
            // 
            // resolutionPE
            // 
            this.resolutionPE.ActiveItem = false;
            resources.ApplyResources(this.resolutionPE, "resolutionPE");
            this.resolutionPE.DecimalPlaces = 2;
            this.resolutionPE.DecimalPlacesStr = "N2";
            this.resolutionPE.DielectricVal = 1.000649D;
            this.resolutionPE.DNumericVal = 0;
            this.resolutionPE.HasAssociatedTable = false;
            this.resolutionPE.LabelTrailingString = "";
            this.resolutionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.resolutionPE.MaximumVal = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.resolutionPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.resolutionPE.Name = "resolutionPE";
            this.resolutionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.resolutionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resolutionPE.ParamLabel = "Resolution";
            this.resolutionPE.ParamLabelVal = "";
            this.resolutionPE.PreceedingString = "";
            this.resolutionPE.RadioGroupName = null;
            this.resolutionPE.RadioSelected = false;
            this.resolutionPE.Rollover = false;
            this.resolutionPE.ShowChecked = false;
            this.resolutionPE.ShowHasSubMenu = false;
            this.resolutionPE.ShowRadio = true;
            this.resolutionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.resolutionPE.SubMenuName = null;
            this.resolutionPE.TableName = null;
            this.resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DecibelsPerDiv;
            this.resolutionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resolutionPE.TrailingString = "/Div";
            this.resolutionPE.NumericValueChanged += new System.EventHandler(this.resolutionPE_NumericValueChanged);
            // 
            // resolutionPESeparator
            // 
            this.resolutionPESeparator.Name = "resolutionPESeparator";
            resources.ApplyResources(this.resolutionPESeparator, "resolutionPESeparator");
            // 
            // referenceValuePE
            // 
            this.referenceValuePE.ActiveItem = false;
            resources.ApplyResources(this.referenceValuePE, "referenceValuePE");
            this.referenceValuePE.DecimalPlaces = 2;
            this.referenceValuePE.DecimalPlacesStr = "N2";
            this.referenceValuePE.DielectricVal = 1.000649D;
            this.referenceValuePE.DNumericVal = 0;
            this.referenceValuePE.HasAssociatedTable = false;
            this.referenceValuePE.LabelTrailingString = "";
            this.referenceValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.referenceValuePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.referenceValuePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.referenceValuePE.Name = "referenceValuePE";
            this.referenceValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.referenceValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referenceValuePE.ParamLabel = "Reference Value";
            this.referenceValuePE.ParamLabelVal = "";
            this.referenceValuePE.PreceedingString = "";
            this.referenceValuePE.RadioGroupName = null;
            this.referenceValuePE.RadioSelected = false;
            this.referenceValuePE.Rollover = false;
            this.referenceValuePE.ShowChecked = false;
            this.referenceValuePE.ShowHasSubMenu = false;
            this.referenceValuePE.ShowRadio = true;
            this.referenceValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.referenceValuePE.SubMenuName = null;
            this.referenceValuePE.TableName = null;
            this.referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Decibels;
            this.referenceValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.referenceValuePE.TrailingString = "";
            this.referenceValuePE.NumericValueChanged += new System.EventHandler(this.referenceValuePE_NumericValueChanged);
            // 
            // referenceValuePESeparator
            // 
            this.referenceValuePESeparator.Name = "referenceValuePESeparator";
            resources.ApplyResources(this.referenceValuePESeparator, "referenceValuePESeparator");
            // 
            // referenceLinePE
            // 
            this.referenceLinePE.ActiveItem = false;
            resources.ApplyResources(this.referenceLinePE, "referenceLinePE");
            this.referenceLinePE.DecimalPlaces = 0;
            this.referenceLinePE.DecimalPlacesStr = "N0";
            this.referenceLinePE.DielectricVal = 1.000649D;
            this.referenceLinePE.DNumericVal = 1D;
            this.referenceLinePE.HasAssociatedTable = false;
            this.referenceLinePE.LabelTrailingString = "";
            this.referenceLinePE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.referenceLinePE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.referenceLinePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.referenceLinePE.Name = "referenceLinePE";
            this.referenceLinePE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.referenceLinePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referenceLinePE.ParamLabel = "Reference Position";
            this.referenceLinePE.ParamLabelVal = "";
            this.referenceLinePE.PreceedingString = "";
            this.referenceLinePE.RadioGroupName = null;
            this.referenceLinePE.RadioSelected = false;
            this.referenceLinePE.Rollover = false;
            this.referenceLinePE.ShowChecked = false;
            this.referenceLinePE.ShowHasSubMenu = false;
            this.referenceLinePE.ShowRadio = true;
            this.referenceLinePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.referenceLinePE.SubMenuName = null;
            this.referenceLinePE.TableName = null;
            this.referenceLinePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.referenceLinePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.referenceLinePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.referenceLinePE.TrailingString = "";
            this.referenceLinePE.NumericValueChanged += new System.EventHandler(this.referenceLinePE_NumericValueChanged);
            // 
            // referenceLinePESeparator
            // 
            this.referenceLinePESeparator.Name = "referenceLinePESeparator";
            resources.ApplyResources(this.referenceLinePESeparator, "referenceLinePESeparator");
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            resources.ApplyResources(this.phaseOffsetPE, "phaseOffsetPE");
            this.phaseOffsetPE.DecimalPlaces = 2;
            this.phaseOffsetPE.DecimalPlacesStr = "N2";
            this.phaseOffsetPE.DielectricVal = 1.000649D;
            this.phaseOffsetPE.DNumericVal = 0;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.phaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "Wrap Offset";
            this.phaseOffsetPE.ParamLabelVal = "";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees;
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            resources.ApplyResources(this.phaseOffsetPESeparator, "phaseOffsetPESeparator");
            // 
            // traceScaleUpperGroupSeparator
            // 
            this.traceScaleUpperGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.traceScaleUpperGroupSeparator.Name = "traceScaleUpperGroupSeparator";
            resources.ApplyResources(this.traceScaleUpperGroupSeparator, "traceScaleUpperGroupSeparator");
            // 
            // referencePlaneSub
            // 
            this.referencePlaneSub.ActiveItem = false;
            resources.ApplyResources(this.referencePlaneSub, "referencePlaneSub");
            this.referencePlaneSub.HasAssociatedTable = false;
            this.referencePlaneSub.Name = "referencePlaneSub";
            this.referencePlaneSub.NeedRedraw = true;
            this.referencePlaneSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referencePlaneSub.ParamLabel = "Reference Plane";
            this.referencePlaneSub.RadioGroupName = null;
            this.referencePlaneSub.RadioSelected = false;
            this.referencePlaneSub.Rollover = false;
            this.referencePlaneSub.ShowChecked = false;
            this.referencePlaneSub.ShowHasSubMenu = true;
            this.referencePlaneSub.ShowRadio = true;
            this.referencePlaneSub.SubMenuName = "ReferencePlaneMenu";
            this.referencePlaneSub.TableName = null;
            this.referencePlaneSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // referencePlaneSeparator
            // 
            this.referencePlaneSeparator.Name = "referencePlaneSeparator";
            resources.ApplyResources(this.referencePlaneSeparator, "referencePlaneSeparator");
            // 
            // divisionPE
            // 
            this.divisionPE.ActiveItem = false;
            resources.ApplyResources(this.divisionPE, "divisionPE");
            this.divisionPE.DecimalPlaces = 0;
            this.divisionPE.DecimalPlacesStr = "N0";
            this.divisionPE.DielectricVal = 1.000649D;
            this.divisionPE.DNumericVal = 0;
            this.divisionPE.HasAssociatedTable = false;
            this.divisionPE.LabelTrailingString = "";
            this.divisionPE.LargeIncrement = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.divisionPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.divisionPE.MinimumVal = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.divisionPE.Name = "divisionPE";
            this.divisionPE.NeedRedraw = true;
            this.divisionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.divisionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.divisionPE.ParamLabel = "# of Vert. Divisions";
            this.divisionPE.ParamLabelVal = "";
            this.divisionPE.PreceedingString = "";
            this.divisionPE.RadioGroupName = null;
            this.divisionPE.RadioSelected = false;
            this.divisionPE.Rollover = false;
            this.divisionPE.ShowChecked = false;
            this.divisionPE.ShowHasSubMenu = false;
            this.divisionPE.ShowRadio = true;
            this.divisionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.divisionPE.SubMenuName = null;
            this.divisionPE.TableName = null;
            this.divisionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.divisionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.divisionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.divisionPE.TrailingString = "";
            this.divisionPE.NumericValueChanged += new System.EventHandler(this.divisionPE_NumericValueChanged);
            // 
            // divisionPESeparator
            // 
            this.divisionPESeparator.Name = "divisionPESeparator";
            resources.ApplyResources(this.divisionPESeparator, "divisionPESeparator");
            // 
            // autoScaleGrpSeparator
            // 
            this.autoScaleGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.autoScaleGrpSeparator.Name = "autoScaleGrpSeparator";
            resources.ApplyResources(this.autoScaleGrpSeparator, "autoScaleGrpSeparator");
            // 
            // upperLabelSeparator
            // 
            this.upperLabelSeparator.Name = "upperLabelSeparator";
            resources.ApplyResources(this.upperLabelSeparator, "upperLabelSeparator");
            // 
            // upperLabel
            // 
            this.upperLabel.BackColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.upperLabel, "upperLabel");
            this.upperLabel.ForeColor = System.Drawing.Color.Blue;
            this.upperLabel.Name = "upperLabel";
            // 
            // lowerLabel
            // 
            resources.ApplyResources(this.lowerLabel, "lowerLabel");
            this.lowerLabel.ForeColor = System.Drawing.Color.Blue;
            this.lowerLabel.Name = "lowerLabel";
            // 
            // lowerLabelSeparator
            // 
            this.lowerLabelSeparator.Name = "lowerLabelSeparator";
            resources.ApplyResources(this.lowerLabelSeparator, "lowerLabelSeparator");
            // 
            // lowerResolutionPE
            // 
            this.lowerResolutionPE.ActiveItem = false;
            resources.ApplyResources(this.lowerResolutionPE, "lowerResolutionPE");
            this.lowerResolutionPE.DecimalPlaces = 2;
            this.lowerResolutionPE.DecimalPlacesStr = "N2";
            this.lowerResolutionPE.DielectricVal = 1.000649D;
            this.lowerResolutionPE.DNumericVal = 0;
            this.lowerResolutionPE.HasAssociatedTable = false;
            this.lowerResolutionPE.LabelTrailingString = "";
            this.lowerResolutionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerResolutionPE.MaximumVal = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.lowerResolutionPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.lowerResolutionPE.Name = "lowerResolutionPE";
            this.lowerResolutionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowerResolutionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerResolutionPE.ParamLabel = "Resolution";
            this.lowerResolutionPE.ParamLabelVal = "";
            this.lowerResolutionPE.PreceedingString = "";
            this.lowerResolutionPE.RadioGroupName = null;
            this.lowerResolutionPE.RadioSelected = false;
            this.lowerResolutionPE.Rollover = false;
            this.lowerResolutionPE.ShowChecked = false;
            this.lowerResolutionPE.ShowHasSubMenu = false;
            this.lowerResolutionPE.ShowRadio = true;
            this.lowerResolutionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerResolutionPE.SubMenuName = null;
            this.lowerResolutionPE.TableName = null;
            this.lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Decibels;
            this.lowerResolutionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerResolutionPE.TrailingString = "/Div";
            this.lowerResolutionPE.NumericValueChanged += new System.EventHandler(this.lowerResolutionPE_NumericValueChanged);
            // 
            // lowerResolutionPESeparator
            // 
            this.lowerResolutionPESeparator.Name = "lowerResolutionPESeparator";
            resources.ApplyResources(this.lowerResolutionPESeparator, "lowerResolutionPESeparator");
            // 
            // lowerReferenceValuePE
            // 
            this.lowerReferenceValuePE.ActiveItem = false;
            resources.ApplyResources(this.lowerReferenceValuePE, "lowerReferenceValuePE");
            this.lowerReferenceValuePE.DecimalPlaces = 2;
            this.lowerReferenceValuePE.DecimalPlacesStr = "N2";
            this.lowerReferenceValuePE.DielectricVal = 1.000649D;
            this.lowerReferenceValuePE.DNumericVal = 0;
            this.lowerReferenceValuePE.HasAssociatedTable = false;
            this.lowerReferenceValuePE.LabelTrailingString = "";
            this.lowerReferenceValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerReferenceValuePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.lowerReferenceValuePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.lowerReferenceValuePE.Name = "lowerReferenceValuePE";
            this.lowerReferenceValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowerReferenceValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerReferenceValuePE.ParamLabel = "Reference Value";
            this.lowerReferenceValuePE.ParamLabelVal = "";
            this.lowerReferenceValuePE.PreceedingString = "";
            this.lowerReferenceValuePE.RadioGroupName = null;
            this.lowerReferenceValuePE.RadioSelected = false;
            this.lowerReferenceValuePE.Rollover = false;
            this.lowerReferenceValuePE.ShowChecked = false;
            this.lowerReferenceValuePE.ShowHasSubMenu = false;
            this.lowerReferenceValuePE.ShowRadio = true;
            this.lowerReferenceValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerReferenceValuePE.SubMenuName = null;
            this.lowerReferenceValuePE.TableName = null;
            this.lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Decibels;
            this.lowerReferenceValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerReferenceValuePE.TrailingString = "";
            this.lowerReferenceValuePE.NumericValueChanged += new System.EventHandler(this.lowerReferenceValuePE_NumericValueChanged);
            // 
            // lowerReferenceValuePESeparator
            // 
            this.lowerReferenceValuePESeparator.Name = "lowerReferenceValuePESeparator";
            resources.ApplyResources(this.lowerReferenceValuePESeparator, "lowerReferenceValuePESeparator");
            // 
            // lowerReferenceLinePE
            // 
            this.lowerReferenceLinePE.ActiveItem = false;
            resources.ApplyResources(this.lowerReferenceLinePE, "lowerReferenceLinePE");
            this.lowerReferenceLinePE.DecimalPlaces = 0;
            this.lowerReferenceLinePE.DecimalPlacesStr = "N0";
            this.lowerReferenceLinePE.DielectricVal = 1.000649D;
            this.lowerReferenceLinePE.DNumericVal = 1D;
            this.lowerReferenceLinePE.HasAssociatedTable = false;
            this.lowerReferenceLinePE.LabelTrailingString = "";
            this.lowerReferenceLinePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerReferenceLinePE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lowerReferenceLinePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.lowerReferenceLinePE.Name = "lowerReferenceLinePE";
            this.lowerReferenceLinePE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.lowerReferenceLinePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerReferenceLinePE.ParamLabel = "Reference Position";
            this.lowerReferenceLinePE.ParamLabelVal = "";
            this.lowerReferenceLinePE.PreceedingString = "";
            this.lowerReferenceLinePE.RadioGroupName = null;
            this.lowerReferenceLinePE.RadioSelected = false;
            this.lowerReferenceLinePE.Rollover = false;
            this.lowerReferenceLinePE.ShowChecked = false;
            this.lowerReferenceLinePE.ShowHasSubMenu = false;
            this.lowerReferenceLinePE.ShowRadio = true;
            this.lowerReferenceLinePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerReferenceLinePE.SubMenuName = null;
            this.lowerReferenceLinePE.TableName = null;
            this.lowerReferenceLinePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.lowerReferenceLinePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.lowerReferenceLinePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerReferenceLinePE.TrailingString = "";
            this.lowerReferenceLinePE.NumericValueChanged += new System.EventHandler(this.lowerReferenceLinePE_NumericValueChanged);
            // 
            // lowerReferenceLinePESeparator
            // 
            this.lowerReferenceLinePESeparator.Name = "lowerReferenceLinePESeparator";
            resources.ApplyResources(this.lowerReferenceLinePESeparator, "lowerReferenceLinePESeparator");
            // 
            // lowerScaleGrpSeparator
            // 
            this.lowerScaleGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.lowerScaleGrpSeparator.Name = "lowerScaleGrpSeparator";
            resources.ApplyResources(this.lowerScaleGrpSeparator, "lowerScaleGrpSeparator");
            // 
            // lowerPhaseOffsetPE
            // 
            this.lowerPhaseOffsetPE.ActiveItem = false;
            resources.ApplyResources(this.lowerPhaseOffsetPE, "lowerPhaseOffsetPE");
            this.lowerPhaseOffsetPE.DecimalPlaces = 2;
            this.lowerPhaseOffsetPE.DecimalPlacesStr = "N2";
            this.lowerPhaseOffsetPE.DielectricVal = 1.000649D;
            this.lowerPhaseOffsetPE.DNumericVal = 0;
            this.lowerPhaseOffsetPE.HasAssociatedTable = false;
            this.lowerPhaseOffsetPE.LabelTrailingString = "";
            this.lowerPhaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.lowerPhaseOffsetPE.Name = "lowerPhaseOffsetPE";
            this.lowerPhaseOffsetPE.NeedRedraw = true;
            this.lowerPhaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerPhaseOffsetPE.ParamLabel = "Wrap Offset";
            this.lowerPhaseOffsetPE.ParamLabelVal = "";
            this.lowerPhaseOffsetPE.PreceedingString = "";
            this.lowerPhaseOffsetPE.RadioGroupName = null;
            this.lowerPhaseOffsetPE.RadioSelected = false;
            this.lowerPhaseOffsetPE.Rollover = false;
            this.lowerPhaseOffsetPE.ShowChecked = false;
            this.lowerPhaseOffsetPE.ShowHasSubMenu = false;
            this.lowerPhaseOffsetPE.ShowRadio = true;
            this.lowerPhaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.SubMenuName = null;
            this.lowerPhaseOffsetPE.TableName = null;
            this.lowerPhaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.lowerPhaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees;
            this.lowerPhaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerPhaseOffsetPE.TrailingString = "";
            this.lowerPhaseOffsetPE.NumericValueChanged += new System.EventHandler(this.lowerPhaseOffsetPE_NumericValueChanged);
            // 
            // lowerPhaseOffsetPESeparator
            // 
            this.lowerPhaseOffsetPESeparator.Name = "lowerPhaseOffsetPESeparator";
            resources.ApplyResources(this.lowerPhaseOffsetPESeparator, "lowerPhaseOffsetPESeparator");
            // 
            // numberOfDivisionFunc
            // 
            this.numberOfDivisionFunc.ActiveItem = false;
            resources.ApplyResources(this.numberOfDivisionFunc, "numberOfDivisionFunc");
            this.numberOfDivisionFunc.HasAssociatedTable = false;
            this.numberOfDivisionFunc.Name = "numberOfDivisionFunc";
            this.numberOfDivisionFunc.NeedRedraw = true;
            this.numberOfDivisionFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numberOfDivisionFunc.ParamLabel = "Apply Div. To All Chans.";
            this.numberOfDivisionFunc.RadioGroupName = null;
            this.numberOfDivisionFunc.RadioSelected = false;
            this.numberOfDivisionFunc.Rollover = false;
            this.numberOfDivisionFunc.ShowChecked = false;
            this.numberOfDivisionFunc.ShowHasSubMenu = false;
            this.numberOfDivisionFunc.ShowRadio = true;
            this.numberOfDivisionFunc.SubMenuName = null;
            this.numberOfDivisionFunc.TableName = null;
            this.numberOfDivisionFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numberOfDivisionFunc.Click += new System.EventHandler(this.numberOfDivisionFunc_Click);
            // 
            // numberOfDivisionFuncSeparator
            // 
            this.numberOfDivisionFuncSeparator.Name = "numberOfDivisionFuncSeparator";
            resources.ApplyResources(this.numberOfDivisionFuncSeparator, "numberOfDivisionFuncSeparator");
            // 
            // aperturePE
            // 
            this.aperturePE.ActiveItem = false;
            resources.ApplyResources(this.aperturePE, "aperturePE");
            this.aperturePE.DecimalPlaces = 2;
            this.aperturePE.DecimalPlacesStr = "N2";
            this.aperturePE.DielectricVal = 1.000649D;
            this.aperturePE.DNumericVal = 5;
            this.aperturePE.HasAssociatedTable = false;
            this.aperturePE.LabelTrailingString = "%";
            this.aperturePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.aperturePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.aperturePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.aperturePE.Name = "aperturePE";
            this.aperturePE.NumericVal = new decimal(new int[] {
            5000,
            0,
            0,
            196608});
            this.aperturePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.aperturePE.ParamLabel = "Aperture";
            this.aperturePE.ParamLabelVal = "Aperture";
            this.aperturePE.PreceedingString = "";
            this.aperturePE.RadioGroupName = null;
            this.aperturePE.RadioSelected = false;
            this.aperturePE.Rollover = false;
            this.aperturePE.ShowChecked = false;
            this.aperturePE.ShowHasSubMenu = false;
            this.aperturePE.ShowRadio = true;
            this.aperturePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aperturePE.SubMenuName = null;
            this.aperturePE.TableName = null;
            this.aperturePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.aperturePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.aperturePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.aperturePE.TrailingString = "% of sweep";
            this.aperturePE.NumericValueChanged += new System.EventHandler(this.aperturePE_NumericValueChanged);
            // 
            // aperturePointsLO
            // 
            resources.ApplyResources(this.aperturePointsLO, "aperturePointsLO");
            this.aperturePointsLO.ForeColor = System.Drawing.Color.Blue;
            this.aperturePointsLO.Name = "aperturePointsLO";
            this.aperturePointsLO.ParamLabel = " Points(s)";
            // 
            // apertureSeparator
            // 
            this.apertureSeparator.Name = "apertureSeparator";
            resources.ApplyResources(this.apertureSeparator, "apertureSeparator");
            // 
            // wrapSetupSub
            // 
            this.wrapSetupSub.ActiveItem = false;
            resources.ApplyResources(this.wrapSetupSub, "wrapSetupSub");
            this.wrapSetupSub.HasAssociatedTable = false;
            this.wrapSetupSub.Name = "wrapSetupSub";
            this.wrapSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.wrapSetupSub.ParamLabel = "Wrap Setup";
            this.wrapSetupSub.RadioGroupName = null;
            this.wrapSetupSub.RadioSelected = false;
            this.wrapSetupSub.Rollover = false;
            this.wrapSetupSub.ShowChecked = false;
            this.wrapSetupSub.ShowHasSubMenu = true;
            this.wrapSetupSub.ShowRadio = true;
            this.wrapSetupSub.SubMenuName = "WrapSetupMenu";
            this.wrapSetupSub.TableName = null;
            this.wrapSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lowerWrapSetupSub
            // 
            this.lowerWrapSetupSub.ActiveItem = false;
            resources.ApplyResources(this.lowerWrapSetupSub, "lowerWrapSetupSub");
            this.lowerWrapSetupSub.HasAssociatedTable = false;
            this.lowerWrapSetupSub.Name = "lowerWrapSetupSub";
            this.lowerWrapSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerWrapSetupSub.ParamLabel = "Wrap Setup";
            this.lowerWrapSetupSub.RadioGroupName = null;
            this.lowerWrapSetupSub.RadioSelected = false;
            this.lowerWrapSetupSub.Rollover = false;
            this.lowerWrapSetupSub.ShowChecked = false;
            this.lowerWrapSetupSub.ShowHasSubMenu = true;
            this.lowerWrapSetupSub.ShowRadio = true;
            this.lowerWrapSetupSub.SubMenuName = "WrapSetupMenu";
            this.lowerWrapSetupSub.TableName = null;
            this.lowerWrapSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ScaleMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Scale;
            this.MenuName = "ScaleMenu";
            this.Name = "ScaleMenu";
            this.Title = "Scale";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Autoscale context menu
        private void autoscaleActiveChanFunc_Click(Object sender, EventArgs e)
        {
            // The channel is looked up in Channels by activeChanNum, not taken from ActiveChannel,
            // and no lock is taken, unlike the all-channels path.
            IChannel activeChannel = this.Channels[activeChanNum];

            // Autoscales every displayed trace of this channel, matching the all-traces label set
            // in the constructor.
            AutoScaleSingleChannel(activeChannel);
        }

        /// <summary>
        /// Autoscales the whole channel
        /// </summary>
        /// <param name="activeChannel"></param>
        private static void AutoScaleSingleChannel(IChannel activeChannel)
        {
            // Static, so it touches no menu state; only displayed traces of the channel's current
            // application are autoscaled.
            foreach (ITrace trc in activeChannel.CurrentApplication.TraceCollection)
            {
                if (trc.IsDisplay)
                    trc.Autoscale();
            }
        }

        private void autoscaleActiveTraceFunc_Click(Object sender, EventArgs e)
        {
            // Autoscales the active trace alone, with no display check and no lock.
            ActiveTrace.Autoscale();
        }
        #endregion
    }
}
