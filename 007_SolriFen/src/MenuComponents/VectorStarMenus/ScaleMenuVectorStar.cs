/*
 * Presents the scale settings of the active trace as a menu panel and keeps that panel and the
 * measurement model in step in both directions. When the user edits a numeric item, its handler
 * writes the value into the active trace's Scaling or GroupDelay object, or into the active
 * channel, and then sets SendCommit. When the model raises a change event, the matching handler
 * updates a cached field and the on-screen item, then calls UpdateTextBox. Setting GraphType runs
 * AssignGraphType, which picks the group labels, which items are shown or enabled, and the unit
 * terminators for the value entries. SubscribeEvents attaches these listeners to the current trace
 * and channel and then calls updateLocalVariables to pull every current value, so the panel starts
 * out in step with the model.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;


using SolriFen.Events;
using SolriFen.MenuComponents;

using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

using System.Drawing;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Each value field below caches the last value seen from the model or pushed to the screen.
    /// The matching NumericRMenuItem shows that value, and the events in SubscribeEvents keep both
    /// of them current.
    /// </summary>
    public class ScaleMenuVectorStar : BaseMenuControl
    {
        #region Fields
        /// <summary>
        /// Holds the most recent lock timeout caught by the all-channels auto scale click. Nothing
        /// shown here reads it again.
        /// </summary>
        private LockTimeoutException ee;
        /// <summary>
        /// Upper-group reference line, written from the model in updateLocalVariables and
        /// Scaling_ReferenceLineEvent.
        /// </summary>
        private int refLine;
        private float refValue;
        /// <summary>
        /// Upper-group resolution as the model reports it, before any rounding is applied for
        /// display.
        /// </summary>
        private float resolution;
        private float phaseOffset;
        /// <summary>
        /// Starts at one point; AperturePoints replaces it once a trace is bound.
        /// </summary>
        private int aperturePoints = 1;
        private float aperturePercentage = 0.0F;
        /// <summary>
        /// These three lower-group fields mirror the upper ones for the second scale of dual graph
        /// types (mag and phase, real and imaginary, impedance real and imaginary).
        /// </summary>
        private int lowerRefLine;
        private float lowerRefValue;
        private float lowerResolution;
        /// <summary>
        /// Vertical division count of the active channel, not of the trace.
        /// </summary>
        private int division;
        private SubRMenuItem autoscaleActiveTraceFunc;
        private ToolStripSeparator autoscaleActiveTraceFuncSeparator;
        private SubRMenuItem autoscaleActiveChanFunc;
        private ToolStripSeparator autoscaleActiveChanFuncSeparator;
        private SubRMenuItem autoscaleAllChans;
        private ToolStripSeparator autoscaleAllChansSeparator;
        private NumericRMenuItem resolutionPE;
        private ToolStripSeparator resolutionPESeparator;
        private NumericRMenuItem referenceValuePE;
        private ToolStripSeparator referenceValuePESeparator;
        private NumericRMenuItem referenceLinePE;
        private ToolStripSeparator referenceLinePESeparator;
        private NumericRMenuItem phaseOffsetPE;
        private ToolStripSeparator phaseOffsetPESeparator;
        private GroupSeparator traceScaleUpperGroupSeparator;
        private SubRMenuItem referencePlaneSub;
        private ToolStripSeparator referencePlaneSeparator;
        private NumericRMenuItem divisionPE;
        private ToolStripSeparator divisionPESeparator;
        private GroupSeparator autoScaleGrpSeparator;
        private ToolStripSeparator upperLabelSeparator;
        private ToolStripLabel upperLabel;
		private ToolStripLabel lowerLabel;
        private ToolStripSeparator lowerLabelSeparator;
        private NumericRMenuItem lowerResolutionPE;
        private ToolStripSeparator lowerResolutionPESeparator;
        private NumericRMenuItem lowerReferenceValuePE;
        private ToolStripSeparator lowerReferenceValuePESeparator;
        private NumericRMenuItem lowerReferenceLinePE;
        private ToolStripSeparator lowerReferenceLinePESeparator;
        private GroupSeparator lowerScaleGrpSeparator;
        private NumericRMenuItem lowerPhaseOffsetPE;
        private ToolStripSeparator lowerPhaseOffsetPESeparator;
        private SubRMenuItem numberOfDivisionFunc;
        private ToolStripSeparator numberOfDivisionFuncSeparator;
        /// <summary>
        /// Starts as Phase, so the constructor's call to AssignGraphType lays the panel out for a
        /// single Phase graph before any trace is known.
        /// </summary>
        private MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.Phase;
        /// <summary>
        /// Cached system state. Setting it through the property recomputes the Real-graph
        /// terminators, because those depend on the state.
        /// </summary>
        private MTEnum.SystemStateEnum systemStateEnum = MTEnum.SystemStateEnum.Uninitialized;
        /// <summary>
        /// Only compared inside the ResponseName setter, so that repeated response events with the
        /// same value do not redo the terminator work.
        /// </summary>
        private MTEnum.ResponseEnum responseName = MTEnum.ResponseEnum.PortOneForward;
        private NumericRMenuItem aperturePE;
        private MenuLabel aperturePointsLO;
        private ToolStripSeparator apertureSeparator;
        private SubRMenuItem wrapSetupSub;
        private SubRMenuItem lowerWrapSetupSub;
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Builds the items, replaces designer labels with two-line labels, and applies the default
        /// Phase layout. The IsVesuvius branch then runs last, so its visibility settings override
        /// whatever AssignGraphType chose.
        /// </summary>
        public ScaleMenuVectorStar()
        {
            // Must run first, because every item field is null until the designer code creates it.
            InitializeComponent();

            // Replaces the designer's one-line ParamLabel text with a two-line version split by
            // Environment.NewLine.
            autoscaleActiveTraceFunc.ParamLabel = "Auto Scale" + Environment.NewLine + "Active Trace";
            autoscaleActiveChanFunc.ParamLabel = "Auto Scale" + Environment.NewLine + "Active Channel";
            autoscaleAllChans.ParamLabel = "Auto Scale" + Environment.NewLine + "All Channels";
            referencePlaneSub.ParamLabel = "Reference" + Environment.NewLine + "Plane";
            numberOfDivisionFunc.ParamLabel = "Apply # of Div." + Environment.NewLine + "to All Channels";

            autoscaleActiveChanFunc.Enabled = true;
            autoscaleActiveTraceFunc.Enabled = true;
            autoscaleAllChans.Enabled = true;
            // At this point graphType is still Phase, so this call shows the upper group only,
            // keeps the wrap setup entry, and hides the aperture items.
            AssignGraphType();
            // For IsVesuvius the all-channels and apply-divisions actions are hidden, and the
            // active-channel action is relabelled as acting on all traces.
            if (this.IsVesuvius)
            {
                autoscaleActiveChanFunc.ParamLabel = "Auto Scale" + Environment.NewLine + "All Traces";
                autoscaleAllChans.Visible = false;
                autoscaleAllChansSeparator.Visible = false;
                numberOfDivisionFunc.Visible = false;
                numberOfDivisionFuncSeparator.Visible = false;
                phaseOffsetPE.Visible = false;
                phaseOffsetPESeparator.Visible = false;
                wrapSetupSub.Visible = false;
            }
            else
            {
                // In both branches the numeric wrap offset entry stays hidden; only the Wrap Setup
                // submenus (upper and lower) and their separators are made visible here.
                phaseOffsetPE.Visible = false;
                phaseOffsetPESeparator.Visible = true;
                wrapSetupSub.Visible = true;
                lowerPhaseOffsetPE.Visible = false;
                lowerPhaseOffsetPESeparator.Visible = true;
                lowerWrapSetupSub.Visible = true;
            }
        }

        #region Properties

        /// <summary>
        /// Group delay smoothing aperture in percent of the sweep.
        /// </summary>
        private float AperturePercentage
        {
            // Returns the cached value only; it does not read the model.
            get
            {
                return this.aperturePercentage;
            }
            set
            {
                // Writes the field, the numeric item and the text box together, so the three
                // cannot drift apart when a model event arrives.
                this.aperturePercentage = value;
                this.aperturePE.DNumericVal = Convert.ToDouble(this.aperturePercentage);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Group delay aperture in points.
        /// </summary>
        private int AperturePoints
        {
            get
            {
                return this.aperturePoints;
            }
            set
            {
                // Only the label is updated; for example, 25 gives "25 Point(s)". This setter has
                // no numeric item to feed and does not call UpdateTextBox.
                this.aperturePoints = value;
                this.aperturePointsLO.ParamLabel = this.aperturePoints.ToString() + " Point(s)";
            }
        }

        /// <summary>
        /// Current Division.
        /// </summary>
        private int Division
        {
            get { return this.division; }
            set
            {
                // Used by the channel's division event. updateLocalVariables writes the field
                // directly instead and skips the UpdateTextBox call.
                this.division = value;
                this.divisionPE.DNumericVal = this.division;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Setter has no equality check, so each assignment, including an unchanged state,
        /// refreshes the Real terminators.
        /// </summary>
        private MTEnum.SystemStateEnum SystemStateEnum
        {
            get { return this.systemStateEnum; }
            set
            {
                // The state is stored before UpdateRealGraphType runs, because the refresh reads
                // SystemControl.SystemState again rather than this field.
                this.systemStateEnum = value;
                UpdateRealGraphType();
            }
        }
        private MTEnum.ResponseEnum ResponseName
        {
            get { return this.responseName; }
            set
            {
                // The guard stops identical response events from re-running the terminator
                // refresh.
                if (this.responseName != value)
                {
                    this.responseName = value;
                    UpdateRealGraphType();
                }
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Get the latest parameters for current trace.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Assigning GraphType first re-runs AssignGraphType, so visibility and terminators fit
            // the new trace before values are loaded into the items.
            this.GraphType = this.ActiveTrace.GraphType;
            // The division and line fields are written directly instead of through properties, so
            // these steps do not trigger UpdateTextBox one by one.
            this.division = this.ActiveChannel.NumberOfDivision;
            this.divisionPE.DNumericVal = this.division;

            this.refLine = this.ActiveTrace.Scaling.ReferenceLine;
            this.referenceLinePE.DNumericVal = this.refLine;
            this.refValue = this.ActiveTrace.Scaling.ReferenceValue;
            this.referenceValuePE.DNumericVal = this.refValue;

            // The float is rounded as a double so that float-to-double noise does not show. For
            // example, 0.1f widens to about 0.100000001490116, and rounding to 6 places gives 0.1.
            this.resolution = this.ActiveTrace.Scaling.Resolution;

            double temp = 0.0;
            // Linear polar kinds keep 9 decimal places and group delay keeps 13, for its very
            // small time values. Every other kind keeps 6, the same choice Scaling_ResolutionEvent
            // makes.
            if (this.graphType == MTEnum.GraphTypeEnum.LinearPolar ||
                this.graphType == MTEnum.GraphTypeEnum.LinearPolarPhase)
            {
                temp = Math.Round((double)this.resolution, 9);
            }
            else
            {
                if (this.graphType == MTEnum.GraphTypeEnum.GroupDelay)
                    temp = Math.Round((double)this.resolution, 13);
                else
                    temp = Math.Round((double)this.resolution, 6);
            }
            this.resolutionPE.DNumericVal = temp;

            this.phaseOffset = this.ActiveTrace.Scaling.PhaseOffset;
            // The model holds a single PhaseOffset, so the upper and lower wrap offset items
            // always show the same number.
            this.phaseOffsetPE.DNumericVal = this.lowerPhaseOffsetPE.DNumericVal = this.phaseOffset;
            // Going through the properties here also refreshes the aperture entry and the points
            // label.
            this.AperturePercentage = this.ActiveTrace.GroupDelay.SmoothingAperturePercentage;
            this.AperturePoints = this.ActiveTrace.GroupDelay.GroupDelayPoints;

            this.lowerRefLine = this.ActiveTrace.Scaling.LowerReferenceLine;
            this.lowerReferenceLinePE.DNumericVal = this.lowerRefLine;
            this.lowerRefValue = this.ActiveTrace.Scaling.LowerReferenceValue;
            this.lowerReferenceValuePE.DNumericVal = this.lowerRefValue;
            this.lowerResolution = this.ActiveTrace.Scaling.LowerResolution;
            // Unlike the upper resolution, the lower resolution is copied here without rounding.
            this.lowerResolutionPE.DNumericVal = this.lowerResolution;

            // Done after GraphType is set, so the Real-graph terminator refresh sees the new graph
            // type.
            this.SystemStateEnum = this.SystemControl.SystemState;

            // Base work runs last, after every item of this menu holds the new trace's values.
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes or unsubscribes its own listeners first; this menu then
            // handles its own.
            base.SubscribeEvents(subscribe);

            // Attaching goes through whatever ActiveTrace, ActiveChannel and SystemControl return
            // at call time. Detaching also uses the current objects, so it must run while they
            // still refer to the ones that were subscribed.
            if (subscribe)
            {
                this.ActiveChannel.NumberOfDivisionChangeEvent += this.ActiveChannel_NumberOfDivisionChangeEvent;
                // Removal with a fresh EventHandler still works, because delegates are equal when
                // they share the same target and method.
                this.ActiveTrace.Scaling.PhaseOffsetEvent += new System.EventHandler(this.Scaling_PhaseOffsetEvent);
                this.ActiveTrace.Scaling.ReferenceLineEvent += new System.EventHandler(this.Scaling_ReferenceLineEvent);
                this.ActiveTrace.Scaling.ReferenceValueEvent += new System.EventHandler(this.Scaling_ReferenceValueEvent);
                this.ActiveTrace.Scaling.ResolutionEvent += new System.EventHandler(this.Scaling_ResolutionEvent);
                this.ActiveTrace.Scaling.LowerReferenceLineEvent += new System.EventHandler(this.Scaling_LowerReferenceLineEvent);
                this.ActiveTrace.Scaling.LowerReferenceValueEvent += new System.EventHandler(this.Scaling_LowerReferenceValueEvent);
                this.ActiveTrace.Scaling.LowerResolutionEvent += new System.EventHandler(this.Scaling_LowerResolutionEvent);

                this.ActiveTrace.GraphTypeEvent += this.ActiveTrace_GraphTypeEvent;
                this.ActiveTrace.ResponseEvent += ActiveTrace_ResponseEvent;
                this.ActiveTrace.GroupDelay.SmoothingAperturePercentageEvent += GroupDelay_SmoothingAperturePercentageEvent;
                this.ActiveTrace.GroupDelay.GroupDelayPointsChangedEvent += GroupDelay_GroupDelayPointsChangedEvent;
                this.SystemControl.SystemStateChangeEvent += this.SystemControl_SystemStateChangeEvent;
                // The values are pulled only after every listener is attached, so a change that
                // arrives right after the pull is still delivered by its event.
                this.updateLocalVariables();
            }
            else
            {
                // Mirror of the attach list. Any event added above needs a matching removal here,
                // or the handler keeps the old trace or channel object reachable after the panel
                // moves on.
                this.ActiveChannel.NumberOfDivisionChangeEvent -= this.ActiveChannel_NumberOfDivisionChangeEvent;
                this.ActiveTrace.Scaling.PhaseOffsetEvent -= new System.EventHandler(this.Scaling_PhaseOffsetEvent);
                this.ActiveTrace.Scaling.ReferenceLineEvent -= new System.EventHandler(this.Scaling_ReferenceLineEvent);
                this.ActiveTrace.Scaling.ReferenceValueEvent -= new System.EventHandler(this.Scaling_ReferenceValueEvent);
                this.ActiveTrace.Scaling.ResolutionEvent -= new System.EventHandler(this.Scaling_ResolutionEvent);
                this.ActiveTrace.Scaling.LowerReferenceLineEvent -= new System.EventHandler(this.Scaling_LowerReferenceLineEvent);
                this.ActiveTrace.Scaling.LowerReferenceValueEvent -= new System.EventHandler(this.Scaling_LowerReferenceValueEvent);
                this.ActiveTrace.Scaling.LowerResolutionEvent -= new System.EventHandler(this.Scaling_LowerResolutionEvent);

                this.ActiveTrace.GraphTypeEvent -= this.ActiveTrace_GraphTypeEvent;
                this.ActiveTrace.ResponseEvent -= ActiveTrace_ResponseEvent;
                this.ActiveTrace.GroupDelay.SmoothingAperturePercentageEvent -= GroupDelay_SmoothingAperturePercentageEvent;
                this.ActiveTrace.GroupDelay.GroupDelayPointsChangedEvent -= GroupDelay_GroupDelayPointsChangedEvent;
                this.SystemControl.SystemStateChangeEvent -= this.SystemControl_SystemStateChangeEvent;
            }
        }


        #region Event Handlers
        /// <summary>
        /// Model-to-panel handlers: each one copies the event value through a property or field,
        /// and that also updates the visible item.
        /// </summary>
        private void GroupDelay_GroupDelayPointsChangedEvent(object sender, ThreeParamEventArgs<int> e)
        {
            this.AperturePoints = e.ParamValue;
        }
        private void GroupDelay_SmoothingAperturePercentageEvent(object sender, ThreeParamEventArgs<float> e)
        {
            this.AperturePercentage = e.ParamValue;
        }

        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // Goes through the GraphType property, which marshals AssignGraphType onto the UI
            // thread if needed.
            this.GraphType = e.ParamValue;
        }

        private void ActiveTrace_ResponseEvent(object sender, ThreeParamEventArgs<MTEnum.ResponseEnum> e)
        {
            // ResponseName ignores repeated values, so only a real response change reaches the
            // terminator refresh.
            this.ResponseName = e.ParamValue;
        }

        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            this.SystemStateEnum = e.Arg1;
        }

        private void ActiveChannel_NumberOfDivisionChangeEvent(object sender, ThreeParamEventArgs<ushort> e)
        {
            // The event carries a ushort, which widens to int with no loss.
            this.Division = e.ParamValue;
        }

        private void Scaling_ResolutionEvent(object sender, System.EventArgs e)
        {
            // The direct cast throws InvalidCastException if the event ever carries another
            // EventArgs type. The exception is not caught here.
            ThreeParamEventArgs<float> resolutionArg = (ThreeParamEventArgs<float>)e;
            this.resolution = resolutionArg.ParamValue;
            double temp = 0.0;
            // Same rounding rule as updateLocalVariables, decided from the graph type cached when
            // the event arrives.
            if (this.graphType == MTEnum.GraphTypeEnum.LinearPolar ||
                this.graphType == MTEnum.GraphTypeEnum.LinearPolarPhase)
            {
                temp = Math.Round((double)this.resolution, 9);
            }
            else
            {
                if (this.graphType == MTEnum.GraphTypeEnum.GroupDelay)
                    temp = Math.Round((double)this.resolution, 13);
                else
                    temp = Math.Round((double)this.resolution, 6);
            }
            this.resolutionPE.DNumericVal = temp;
            UpdateTextBox();
        }
        private void Scaling_LowerResolutionEvent(object sender, System.EventArgs e)
        {
            ThreeParamEventArgs<float> resolutionArg = (ThreeParamEventArgs<float>)e;
            this.lowerResolution = resolutionArg.ParamValue;
            // The lower resolution always keeps 6 decimal places, whatever the graph type.
            double temp = Math.Round((double)this.lowerResolution, 6);
            this.lowerResolutionPE.DNumericVal = temp;
            UpdateTextBox();
        }

        private void Scaling_ReferenceValueEvent(object sender, System.EventArgs e)
        {
            ThreeParamEventArgs<float> refValueArg = (ThreeParamEventArgs<float>)e;
            this.refValue = refValueArg.ParamValue;
            this.referenceValuePE.DNumericVal = this.refValue;
            UpdateTextBox();
        }
        private void Scaling_LowerReferenceValueEvent(object sender, System.EventArgs e)
        {
            ThreeParamEventArgs<float> refValueArg = (ThreeParamEventArgs<float>)e;
            this.lowerRefValue = refValueArg.ParamValue;
            this.lowerReferenceValuePE.DNumericVal = this.lowerRefValue;
            UpdateTextBox();
        }
        private void Scaling_ReferenceLineEvent(object sender, System.EventArgs e)
        {
            ThreeParamEventArgs<int> refLineArg = (ThreeParamEventArgs<int>)e;
            this.refLine = refLineArg.ParamValue;
            this.referenceLinePE.DNumericVal = this.refLine;
            UpdateTextBox();
        }
        private void Scaling_LowerReferenceLineEvent(object sender, System.EventArgs e)
        {
            ThreeParamEventArgs<int> refLineArg = (ThreeParamEventArgs<int>)e;
            this.lowerRefLine = refLineArg.ParamValue;
            this.lowerReferenceLinePE.DNumericVal = this.lowerRefLine;
            UpdateTextBox();
        }

        private void Scaling_PhaseOffsetEvent(object sender, System.EventArgs e)
        {
            ThreeParamEventArgs<float> phaseOffsetArg = (ThreeParamEventArgs<float>)e;
            this.phaseOffset = phaseOffsetArg.ParamValue;
            // One PhaseOffset value feeds both wrap offset entries, as in updateLocalVariables.
            this.phaseOffsetPE.DNumericVal = this.lowerPhaseOffsetPE.DNumericVal = this.phaseOffset;
            UpdateTextBox();
        }


        #endregion

        #region Handlers

        /// <summary>
        /// Panel-to-model handlers share one pattern: cast the event through object, write the
        /// model, print any exception to the console, and always set SendCommit in finally, even
        /// when the write failed.
        /// </summary>
        private void referenceLinePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                // Convert.ToInt16 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. A value
                // outside -32768..32767 throws OverflowException, which the catch below swallows.
                this.ActiveTrace.Scaling.ReferenceLine = (int)Convert.ToInt16(arg.NumericVal);
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // The finally block makes SendCommit true on both success and failure.
                this.SendCommit = true;
            }
        }

        private void lowerReferenceLinePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                this.ActiveTrace.Scaling.LowerReferenceLine = (int)Convert.ToInt16(arg.NumericVal);
               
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

        private void resolutionPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                // Narrowing to float can drop precision for values with many significant digits
                // before the model sees them.
                this.ActiveTrace.Scaling.Resolution = (float)arg.NumericVal;
                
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
        private void lowerResolutionPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                this.ActiveTrace.Scaling.LowerResolution = (float)arg.NumericVal;
                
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
        private void referenceValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                this.ActiveTrace.Scaling.ReferenceValue = (float)arg.NumericVal;
                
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
        private void lowerReferenceValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                this.ActiveTrace.Scaling.LowerReferenceValue = (float)arg.NumericVal;
               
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
        private void divisionPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                // Convert.ToUInt16 rounds half to even, so 10.5 becomes 10. A negative value
                // throws OverflowException, the channel keeps its old count, and the catch prints
                // the message.
                ushort temp = Convert.ToUInt16(arg.NumericVal);
                this.ActiveChannel.NumberOfDivision = temp;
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

        private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                // Writes the shared PhaseOffset. The lower wrap offset handler writes the same
                // property.
                this.ActiveTrace.Scaling.PhaseOffset = (float)arg.NumericVal;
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

        /// <summary>
        /// Sets the unit terminators of the reference value and resolution entries for the given
        /// graph type. The lower entries are set only for the dual types; single types leave the
        /// lower terminators as they were, since clearLowerRect hides those items. A type with no
        /// case keeps all its previous terminators.
        /// </summary>
        private void SetAppropriateTerminator(MTEnum.GraphTypeEnum type)
        {

            // Computed every time but used only by the Real and RealAndImaginary cases.
            Terminator.TerminatorType termType = this.GetAppropRealGraphtypeTerminator();

            switch (type)
            {
                // Log magnitude shows units on the reference value but a plain decimal for the
                // resolution.
                case MTEnum.GraphTypeEnum.LogMagnitude:
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarPhase:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITHOUT_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.LinearMagnitude:
                case MTEnum.GraphTypeEnum.Imaginary:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceAbSusceptance:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceConductance:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceG_jB:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceTheta_AdmittanceAngle:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceReactance:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceResistance:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceR_jX:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceTheta_ImpedanceAngle:
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarPhase:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // The Real terminator depends on response and system state. UpdateRealGraphType
                // repeats this choice when either of those changes.
                case MTEnum.GraphTypeEnum.Real:
                    this.referenceValuePE.TerminatorType = termType;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = termType;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.SWR:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.Power_Abs_Out:
                case MTEnum.GraphTypeEnum.Power_Abs_In:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_DBM;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITHOUT_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.AM_AM:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITHOUT_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.AM_PM:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.GROUPDELAY_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.GROUPDELAY_WITH_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // The upper real scale uses the state-dependent terminator, and the lower
                // imaginary scale always uses plain unitless decimals.
                case MTEnum.GraphTypeEnum.RealAndImaginary:
                    this.referenceValuePE.TerminatorType = termType;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = termType;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerResolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // The lower group shows phase, so its entries use the angle terminator.
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITHOUT_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerResolutionPE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.LinearMagAndPhase:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerResolutionPE.TerminatorType = Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
                    this.lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // All four impedance kinds use the impedance terminator on the upper and lower
                // entries alike, even when the lower group is hidden.
                case MTEnum.GraphTypeEnum.ImpedanceReal:
                case MTEnum.GraphTypeEnum.ImpedanceImag:
                case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.IMPEDANCE_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.IMPEDANCE_WITH_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerReferenceValuePE.TerminatorType = Terminator.TerminatorType.IMPEDANCE_WITH_UNITS;
                    this.lowerReferenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.lowerResolutionPE.TerminatorType = Terminator.TerminatorType.IMPEDANCE_WITH_UNITS;
                    this.lowerResolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.Inductance:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.INDUCTANCE_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.INDUCTANCE_WITH_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.Capacitance:
                    this.referenceValuePE.TerminatorType = Terminator.TerminatorType.CAPACITANCE_WITH_UNITS;
                    this.referenceValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.resolutionPE.TerminatorType = Terminator.TerminatorType.CAPACITANCE_WITH_UNITS;
                    this.resolutionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                    
            }
        }

        /// <summary>
        /// Refreshes only the terminator types of the upper entries, and leaves prefixes and the
        /// lower group alone. It has no effect for any other graph type.
        /// </summary>
        private void UpdateRealGraphType()
        {
            if (this.GraphType == MTEnum.GraphTypeEnum.Real || this.GraphType == MTEnum.GraphTypeEnum.RealAndImaginary)
            {
                Terminator.TerminatorType termType = this.GetAppropRealGraphtypeTerminator();
                this.referenceValuePE.TerminatorType = termType;
                this.resolutionPE.TerminatorType = termType;
            }
        }

        

        /// <summary>
        /// Returns DECIMAL_WITH_UNITS_U by default. It returns DECIMAL_WITH_UNITS_NOFUNITS only
        /// when a trace is active, its response is TRL driven from Port1, the system is in
        /// Measurement, and the troubleshooting mode is not TERMINATE.
        /// </summary>
        private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            Terminator.TerminatorType terminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_U;
            if (ActiveTrace != null)
            {
                // Only ActiveTrace is null-checked. Response and SystemControl are used as they
                // come.
                IResponse res = ActiveTrace.Response;
                if (res.ParamName == MTEnum.ResponseEnum.TRL &&
                    res.DrivingPort == MTEnum.PortNumberEnum.Port1)
                {
                    if (SystemControl.SystemState == MTEnum.SystemStateEnum.Measurement &&
                        SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.TERMINATE)
                    {
                        terminatorType = Terminator.TerminatorType.DECIMAL_WITH_UNITS_NOFUNITS;
                    }
                }
            }
            return terminatorType;
        }

        /// <summary>
        /// Truth table: polar (disable and isPolar) turns off only the reference line. Smith chart
        /// (disable without isPolar) turns off line, value and resolution. When disable is false,
        /// all three are enabled again.
        /// </summary>
        private void disableForCircular(bool disable, bool isPolar)
        {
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
                    this.referenceLinePE.Enabled = false;
                    this.referenceValuePE.Enabled = false;
                    this.resolutionPE.Enabled = false;
                }
            }
            else
            {
               
                    // This branch re-enables everything, so leaving a circular graph type restores
                    // the entries without any extra step.
                    this.referenceLinePE.Enabled = true;
                    this.referenceValuePE.Enabled = true;
                    this.resolutionPE.Enabled = true;
            }

        }

        /// <summary>
        /// IsVesuvius forces the hiding path whatever clear says. The showing path touches only the
        /// upper wrap items and leaves the numeric offset entry hidden, with Wrap Setup as the
        /// visible control.
        /// </summary>
        private void clearPhaseOffset(bool clear)
        {
            // The hiding path also hides the lower wrap items. AssignGraphType relies on this and
            // re-shows the lower ones afterwards for mag-and-phase types.
            if (clear || this.IsVesuvius)
            {
                this.phaseOffsetPE.Visible = false;
				this.phaseOffsetPESeparator.Visible = false;	
                this.lowerPhaseOffsetPE.Visible = false;
                this.lowerPhaseOffsetPESeparator.Visible = false;
                this.wrapSetupSub.Visible = false;
                this.lowerWrapSetupSub.Visible = false;                                    
            }
            else
            {
                this.phaseOffsetPE.Visible = false;
                this.wrapSetupSub.Visible = true;
                this.phaseOffsetPESeparator.Visible = true;
            }
        }

        private void setVisibleAperture(MTEnum.GraphTypeEnum graphtype)
        {
            // The aperture entry, its points label and separator appear only for group delay.
            if (graphtype == MTEnum.GraphTypeEnum.GroupDelay)
            {
                this.aperturePointsLO.Visible = true;
                this.apertureSeparator.Visible = true;
                this.aperturePE.Visible = true;
            }
            else
            {
                this.aperturePointsLO.Visible = false;
                this.apertureSeparator.Visible = false;
                this.aperturePE.Visible = false;
            }
        }

        /// <summary>
        /// Hides or shows the whole lower scale group. When showing, lowerPhaseOffsetPE and its
        /// separator are left as they are, so the caller decides about them.
        /// </summary>
        private void clearLowerRect(bool clear)
        {
            if (clear || this.IsVesuvius)
            {
                this.lowerLabel.Visible = false;
                this.lowerLabelSeparator.Visible = false;

                this.lowerReferenceLinePE.Visible = false;
                this.lowerReferenceLinePESeparator.Visible = false;
                this.lowerReferenceValuePE.Visible = false;
                this.lowerReferenceValuePESeparator.Visible = false;
                this.lowerResolutionPE.Visible = false;
                this.lowerResolutionPESeparator.Visible = false;
                this.lowerScaleGrpSeparator.Visible = false;
                this.lowerPhaseOffsetPE.Visible = false;
                this.lowerPhaseOffsetPESeparator.Visible = false;
                this.lowerWrapSetupSub.Visible = false;      
            }
            else
            {
                // The lower label text is set by AssignGraphType before this runs, so the group
                // appears already titled.
                this.lowerLabel.Visible = true;
                this.lowerLabelSeparator.Visible = true;

                this.lowerReferenceLinePE.Visible = true;
                this.lowerReferenceLinePESeparator.Visible = true;
                this.lowerReferenceValuePE.Visible = true;
                this.lowerReferenceValuePESeparator.Visible = true;
                this.lowerResolutionPE.Visible = true;
                this.lowerResolutionPESeparator.Visible = true;
                this.lowerScaleGrpSeparator.Visible = true;
                this.lowerWrapSetupSub.Visible = true;          
            }
        }

        #region Private/Overide methods
        /// <summary>
        /// Each case sets the labels and the lower-group and phase-offset visibility. The three
        /// calls after the switch then set enabling, aperture visibility and terminators. A type
        /// with no case keeps its old labels and visibility but still passes through those three
        /// calls with both flags false.
        /// </summary>
        private void AssignGraphType()
        {
            // These flags stay false unless a polar or Smith case sets them. disableForCircular
            // then sees false and enables every entry.
            bool disableCircularGraphs = false;
            bool polar = false;
            switch (this.GraphType)
            {
                case MTEnum.GraphTypeEnum.AM_AM:
                    this.upperLabel.Text = "----AM AM----";
                    clearPhaseOffset(true);
                    clearLowerRect(true);
                    break;
                case MTEnum.GraphTypeEnum.AM_PM:
                    this.upperLabel.Text = "----AM PM----";
                    clearPhaseOffset(true);
                    clearLowerRect(true);
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    this.upperLabel.Text = "----Group Delay----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Imaginary:
                    this.upperLabel.Text = "----Imaginary----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.LinearMagnitude:
                    this.upperLabel.Text = "----Lin Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                     break;
                case MTEnum.GraphTypeEnum.LinearMagAndPhase:
                    this.upperLabel.Text = "----Lin Mag----";
                    this.lowerLabel.Text = "----Phase----";
                    // Order matters here. clearLowerRect(false) shows the lower wrap item,
                    // clearPhaseOffset(true) hides it again, and the block after restores it
                    // unless IsVesuvius applies.
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    if (this.IsVesuvius)
                    {
                        this.lowerPhaseOffsetPE.Visible = false;
                        this.lowerPhaseOffsetPESeparator.Visible = false;
                        this.lowerWrapSetupSub.Visible = false;
                    }
                    else
                    {
                        // The numeric lower offset entry stays hidden; the lower Wrap Setup
                        // submenu and its separator take its place.
                        this.lowerPhaseOffsetPE.Visible = false;
                        this.lowerWrapSetupSub.Visible = true;
                        this.lowerPhaseOffsetPESeparator.Visible = true;
                    }
                    break;
                case MTEnum.GraphTypeEnum.LogMagnitude:
                    this.upperLabel.Text = "----Log Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                    this.upperLabel.Text = "----Log Mag----";
                    this.lowerLabel.Text = "----Phase----";
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    if (this.IsVesuvius)
                    {
                        this.lowerPhaseOffsetPE.Visible = false;
                        this.lowerPhaseOffsetPESeparator.Visible = false;
                        this.lowerWrapSetupSub.Visible = false;
                    }
                    else
                    {
                        this.lowerPhaseOffsetPE.Visible = false;
                        this.lowerWrapSetupSub.Visible = true;
                        this.lowerPhaseOffsetPESeparator.Visible = true;
                    }
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    this.upperLabel.Text = "----Phase----";
                    clearLowerRect(true);
                    // Phase keeps the upper wrap setup visible unless IsVesuvius applies, since
                    // clearPhaseOffset(false) takes its showing path.
                    clearPhaseOffset(false);
                    break;
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarPhase:
                    this.upperLabel.Text = "---Linear Polar---";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    // Polar types set both flags, so the reference line is disabled while value
                    // and resolution stay editable.
                    disableCircularGraphs = true;
                    polar = true;
                    break;
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarPhase:
                    this.upperLabel.Text = "---Log Polar---";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    disableCircularGraphs = true;
                    polar = true;
                    break;
                case MTEnum.GraphTypeEnum.Power_Abs_In:
                    this.upperLabel.Text = "----Power In----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Power_Abs_Out:
                    this.upperLabel.Text = "----Power Out----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Real:
                    this.upperLabel.Text = "----Real----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.RealAndImaginary:
                    this.upperLabel.Text = "----Real----";
                    this.lowerLabel.Text = "----Imaginary----";
                    // Here clearPhaseOffset(true) runs after the lower group is shown, so the
                    // imaginary scale appears without any wrap controls.
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceAbSusceptance:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceConductance:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceG_jB:
                case MTEnum.GraphTypeEnum.SmithChartAdmittanceTheta_AdmittanceAngle:
                    this.upperLabel.Text = "--Smith Admitt.--";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    // Smith types set only the circular flag, which disables the reference line,
                    // value and resolution together.
                    disableCircularGraphs = true;
                    break;
                case MTEnum.GraphTypeEnum.SmithChartImpedanceReactance:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceResistance:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceR_jX:
                case MTEnum.GraphTypeEnum.SmithChartImpedanceTheta_ImpedanceAngle:
                    this.upperLabel.Text = "--Smith Imped.--";
                    clearLowerRect(true);
                    clearPhaseOffset(false);
                    disableCircularGraphs = true;
                    break;
                case MTEnum.GraphTypeEnum.SWR:
                    this.upperLabel.Text = "----SWR----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceImag:
                    this.upperLabel.Text = "----Impedance Imag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                    this.upperLabel.Text = "----Impedance Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceReal:
                    this.upperLabel.Text = "----Impedance Real----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    this.upperLabel.Text = "----Impedance Real----";
                    this.lowerLabel.Text = "----Impedance Imag----";
                    // Same order as real and imaginary: the lower impedance group is shown, then
                    // its wrap controls are hidden.
                    clearLowerRect(false);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Inductance:
                    this.upperLabel.Text = "----Inductance----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;
                case MTEnum.GraphTypeEnum.Capacitance:
                    this.upperLabel.Text = "----Capacitance----";
                    clearLowerRect(true);
                    clearPhaseOffset(true);
                    break;


            }
            // Runs for every graph type, so the enable state always matches the current type even
            // when the switch had no case for it.
            disableForCircular(disableCircularGraphs, polar);
            // Reads the field directly; the GraphType getter returns the same field, so the result
            // is the same.
            setVisibleAperture(this.graphType);
            SetAppropriateTerminator(this.GraphType);
        }

        #endregion



        #endregion

        /// <summary>
        /// Option from the menu
        /// </summary>
        internal MTEnum.GraphTypeEnum GraphType
        {
            // The getter returns the cached value and does not ask the trace.
            get { return this.graphType; }
            set
            {
                // Stored before the layout runs, because AssignGraphType reads the field. There is
                // no equality check, so setting the same type rebuilds the layout again.
                this.graphType = value;
                // Model events can arrive off the UI thread. Invoke runs the layout on the thread
                // that owns the control and blocks until it finishes.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(AssignGraphType));
                else
                    AssignGraphType();
            }
        }

        /// <summary>
        /// Copies the active channel's division count to every channel. A failure goes to the event
        /// log instead of the console, and SendCommit is still set.
        /// </summary>
        private void numberOfDivisionFunc_Click(object sender, EventArgs e)
        {
            try
            {
                this.Channels.SetActiveChannelDivToAllChan();               
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("error in trying to SetActiveChannelDivToAllChan", ex);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the smoothing aperture in percent of the sweep. The model reports the resulting
        /// point count through GroupDelayPointsChangedEvent, which updates the points label.
        /// </summary>
        private void aperturePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                this.ActiveTrace.GroupDelay.SmoothingAperturePercentage = (float)arg.NumericVal;
            }
            catch (VNAArgumentException vaae)
            {                
                WriteInfoToEventLog(vaae);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// The lower wrap offset entry writes the same single PhaseOffset as the upper entry, so
        /// both scales share one offset.
        /// </summary>
        private void lowerPhaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                this.ActiveTrace.Scaling.PhaseOffset = (float)arg.NumericVal;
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

        /// <summary>
        /// Holds the system lock for the whole loop with a one-second wait. If the lock is busy, a
        /// message box appears and no channel is scaled. Exceptions other than the timeout are not
        /// caught here.
        /// </summary>
        private void autoscaleAllChans_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the lock object on every exit, including the early
                // break and any exception from the loop.
                using (TimedLock objLock = TimedLock.Lock(this.SystemControl.SystemLock, TimeSpan.FromSeconds(1.0)))
                {

                    foreach (IChannel objChannel in this.SystemControl.ChannelCollection)
                    {
                        // The pending-preset check runs before each channel, so a preset can stop
                        // the loop part way. Channels already scaled stay scaled.
                        if (this.SystemControl.IsPresetPending)
                        {

                            break;
                        }
                        // iterate through the channel collection only for the display channels.

                        if (objChannel.IsDisplay)
                        {
                            AutoScaleSingleChannel(objChannel);

                        }

                    }
                }

            }
            catch (LockTimeoutException ex)
            {
                // The caught exception is kept in a field and the user sees a message box; the
                // method then returns without retrying.
                ee = ex;
                MessageBox.Show("System Busy -- Retry later", "Information");
                return;

            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during explicit disposal, and always lets the
            // base class finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleMenuVectorStar));
            this.autoscaleActiveTraceFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoscaleActiveTraceFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoscaleActiveChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoscaleActiveChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoscaleAllChans = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoscaleAllChansSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resolutionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.resolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.referenceValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceLinePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.referenceLinePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceScaleUpperGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.referencePlaneSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.referencePlaneSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.divisionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.divisionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoScaleGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.upperLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upperLabel = new System.Windows.Forms.ToolStripLabel();
            this.lowerLabel = new System.Windows.Forms.ToolStripLabel();
            this.lowerLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerResolutionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerResolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerReferenceValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerReferenceValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerReferenceLinePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerReferenceLinePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerScaleGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.lowerPhaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerPhaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numberOfDivisionFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.numberOfDivisionFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aperturePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.aperturePointsLO = new SolriFen.MenuComponents.MenuLabel();
            this.apertureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wrapSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.lowerWrapSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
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
            this.resolutionPE.DielectricVal = 1.000649;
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
            this.resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DECIMAL_WITHOUT_UNITS;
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
            this.referenceValuePE.DielectricVal = 1.000649;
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
            this.referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DECIMAL_WITH_UNITS;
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
            this.referenceLinePE.DielectricVal = 1.000649;
            this.referenceLinePE.DNumericVal = 1;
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
            this.referenceLinePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.referenceLinePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.INTEGER_GRID_DIVISIONS;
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
            this.phaseOffsetPE.DielectricVal = 1.000649;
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
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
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
            this.divisionPE.DielectricVal = 1.000649;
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
            this.divisionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.divisionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.INTEGER_GRID_DIVISIONS;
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
            this.lowerResolutionPE.DielectricVal = 1.000649;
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
            this.lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DECIMAL_WITH_UNITS;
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
            this.lowerReferenceValuePE.DielectricVal = 1.000649;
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
            this.lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DECIMAL_WITH_UNITS;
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
            this.lowerReferenceLinePE.DielectricVal = 1.000649;
            this.lowerReferenceLinePE.DNumericVal = 1;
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
            this.lowerReferenceLinePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.lowerReferenceLinePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.INTEGER_GRID_DIVISIONS;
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
            this.lowerPhaseOffsetPE.DielectricVal = 1.000649;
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
            this.lowerPhaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.lowerPhaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ANGLE_WITH_UNITS_SECONDS;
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
            this.aperturePE.DielectricVal = 1.000649;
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
            this.aperturePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.aperturePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.INTEGER_GRID_DIVISIONS;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Scale;
            this.MenuName = "ScaleMenuVectorStar";
            this.Name = "ScaleMenuVectorStar";
            this.Title = "Scale";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        /// <summary>
        /// Scales every displayed trace of the channel at activeChanNum. Unlike the all-channels
        /// action, it takes no system lock and does not check for a pending preset.
        /// </summary>
        private void autoscaleActiveChanFunc_Click(object sender, EventArgs e)
        {
            // The index comes from the base class's activeChanNum, not from ActiveChannel, so the
            // two must refer to the same channel.
            IChannel objChannel = this.Channels[activeChanNum];
            AutoScaleSingleChannel(objChannel);
        }

        /// <summary>
        /// Walks the traces of the channel's current application and auto scales only the displayed
        /// ones. A channel with no displayed traces is left unchanged.
        /// </summary>
        private static void AutoScaleSingleChannel(IChannel activeChannel)
        {
            foreach (ITrace objTrace in activeChannel.CurrentApplication.TraceCollection)
            {
                if (objTrace.IsDisplay)
                    objTrace.Autoscale();
            }
        }

        /// <summary>
        /// Auto scales the active trace directly, with no display check, no lock and no exception
        /// handling.
        /// </summary>
        private void autoscaleActiveTraceFunc_Click(object sender, EventArgs e)
        {
            this.ActiveTrace.Autoscale();
        }





    }
}
