/*
 * Builds and drives a trace format menu: a scrollable strip of radio items, one for each graph
 * type, from which the user picks how the active trace is plotted. A click reaches HandleSubClick,
 * which marks the item and writes a graph type to ActiveTrace.GraphType. Graph types coming from
 * ActiveTrace, through GraphTypeEvent or updateLocalVariables, pass through the GraphType property
 * into SetGraphType, which marks the matching item. Five private fields remember the last
 * sub-format chosen for the Smith, polar and impedance items, so those items resubmit that variant
 * and show it as their Selection label. Sweep type and time-axis state hide or disable the group
 * delay item, and IsVesuvius trims the menu in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SolriFen;
using SolriFen.MenuComponents;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class TraceFormatMenuVectorStar : BaseMenuControl
    {
        #region local variables

        /// <summary>
        /// Cached graph type of the active trace. It is written only through the GraphType
        /// property, which also updates the menu marks, so the cache and the marked item stay
        /// together.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType;


        #endregion

        #region windows form generated data

        /// <summary>
        /// Items declared as SubRMenuItem are plain radio choices that each map to exactly one
        /// graph type in HandleSubClick. Each item is followed by its own ToolStripSeparator so the
        /// two can be shown or hidden as a pair.
        /// </summary>
        SubRMenuItem logMagSel;
        private ToolStripSeparator logMagSelSeparator;
        SubRMenuItem linearMagSel;
        private ToolStripSeparator linearMagSelSeparator;
        SubRMenuItem phaseSel;
        private ToolStripSeparator phaseSelSeparator;
        SubRMenuItem realSel;
        private ToolStripSeparator realSelSeparator;
        SubRMenuItem imaginarySel;
        private ToolStripSeparator imaginarySelSeparator;
        SubRMenuItem swrSel;
        private ToolStripSeparator swrSelSeparator;

        /// <summary>
        /// GroupSeparator lines divide the strip into groups. The constructor hides all four of
        /// them when IsVesuvius is true, because most of the grouped items are hidden then as well.
        /// </summary>
        private GroupSeparator singleRectangularGroupSeparator;
        /// <summary>
        /// Items declared as SelectionRMenuItem open a sub-menu (see SubMenuName in
        /// InitializeComponent) and show a Selection label. Their graph type depends on a
        /// remembered sub-format field, not on the item alone.
        /// </summary>
        SelectionRMenuItem smithImpedSel;
        private ToolStripSeparator smithImpedSelSeparator;
        SelectionRMenuItem linearPolarSel;
        private ToolStripSeparator linearPolarSelSeparator;
        private GroupSeparator circularGraphtypeGroupSeparator;

        SubRMenuItem logMagAndPhaseSel;
        private ToolStripSeparator logMagAndPhaseSelSeparator;
        SubRMenuItem linearMagAndPhaseSel;
        private ToolStripSeparator linearMagAndPhaseSelSeparator;
        SubRMenuItem realAndImagSel;
        private ToolStripSeparator realAndImagSelSeparator;
        private GroupSeparator dualRectangularGraphtypeGroupSeparator;

        SubRMenuItem groupDelaySel;
        private ToolStripSeparator groupDelaySelSeparator;
        SubRMenuItem powerOutSel;
        private ToolStripSeparator powerOutSelSeparator;
        SubRMenuItem amPmSel;
        private ToolStripSeparator amPmSelSeparator;
        private GroupSeparator otherGraphtypeGroupSeparator;

        SubRMenuItem powerInSel;
        private ToolStripSeparator powerInSelSeparator;
        SubRMenuItem amAmSel;
        private ToolStripSeparator amAmSelSeparator;

        SelectionRMenuItem smithAdmittanceSel;
        private ToolStripSeparator smithAdmittanceSelSeparator;
        SelectionRMenuItem impedanceSel;
        private ToolStripSeparator impedanceSelSeparator;
        SelectionRMenuItem logPolarSel;
        private ToolStripSeparator logPolarSelSeparator;

        #endregion

        #region constructor and destructor

        /// <summary>
        /// Sets up the items, replaces three labels with two-line versions, and sets the remembered
        /// sub-formats and their Selection labels to matching defaults. The designer code sets the
        /// Smith and log polar labels to "Real/Imag", which would not match the default field
        /// values Impedance, Admittance and LogPhase, so these labels are overwritten here.
        /// </summary>
        public TraceFormatMenuVectorStar()
        {
            InitializeComponent();
            // Environment.NewLine splits the label over two lines. These labels replace the
            // single-line "... & Phase" and "Real & Imag" labels set in InitializeComponent.
            logMagAndPhaseSel.ParamLabel = "Log Mag" + System.Environment.NewLine + "And Phase";
            linearMagAndPhaseSel.ParamLabel = "Linear Mag" + System.Environment.NewLine + "And Phase";
            realAndImagSel.ParamLabel = "Real And" + System.Environment.NewLine + "Imaginary";

            // These four assignments repeat the field initializers. Together with the Selection
            // strings, they are the same defaults that SystemControl_PresetStateChangeEvent
            // restores.
            smithTypeImpedance = GUIEnum.SmithType.Impedance;
            smithTypeAdmittance = GUIEnum.SmithType.Admittance;
            this.smithImpedSel.Selection = "Impedance";
            this.smithAdmittanceSel.Selection = "Admittance";

            linearPolarType = GUIEnum.LinearPolarType.LinPhase;
            this.linearPolarSel.Selection = "Lin/Phase";

            logPolarType = GUIEnum.LogPolarType.LogPhase;
            this.logPolarSel.Selection = "Log/Phase";

            impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
            this.impedanceSel.Selection = "Magnitude";

            //  for Vesuvius  ------------------------------------------
            this.amAmSel.Visible = false;
            // The AM-AM item is hidden on the line above. Its separator and the AM-PM pair are
            // hidden too, whatever IsVesuvius holds, so these two entries never show after
            // construction.
            this.amAmSelSeparator.Visible = false;
            this.amPmSel.Visible = false;
            this.amPmSelSeparator.Visible = false;

            //  changing layout for Vesuvius  -------------------------

            if (IsVesuvius)
            {
                // With IsVesuvius set, the visible items are Log Mag, Linear Mag, Phase, Real,
                // Imaginary, VSWR, Smith (R+jX) and Group Delay. Group Delay can still be hidden
                // later by the SweepType setter.
                this.impedanceSel.Visible = false;
                this.impedanceSelSeparator.Visible = false;
                this.linearMagAndPhaseSel.Visible = false;
                this.linearMagAndPhaseSelSeparator.Visible = false;
                this.linearPolarSel.Visible = false;
                this.linearPolarSelSeparator.Visible = false;
                this.logMagAndPhaseSel.Visible = false;
                this.logMagAndPhaseSelSeparator.Visible = false;
                this.logPolarSel.Visible = false;
                this.logPolarSelSeparator.Visible = false;
                this.smithAdmittanceSel.Visible = false;
                this.smithAdmittanceSelSeparator.Visible = false;
                this.realAndImagSel.Visible = false;
                this.realAndImagSelSeparator.Visible = false;

                this.powerInSel.Visible = false;
                this.powerInSelSeparator.Visible = false;
                this.powerOutSel.Visible = false;
                this.powerOutSelSeparator.Visible = false;

                this.singleRectangularGroupSeparator.Visible = false;
                this.circularGraphtypeGroupSeparator.Visible = false;
                this.dualRectangularGraphtypeGroupSeparator.Visible = false;
                this.otherGraphtypeGroupSeparator.Visible = false;

            }
            else
            {
                // Sets every item that the other branch hides back to visible, so the full layout
                // does not depend on the designer defaults.
                this.impedanceSel.Visible = true;
                this.impedanceSelSeparator.Visible = true;
                this.linearMagAndPhaseSel.Visible = true;
                this.linearMagAndPhaseSelSeparator.Visible = true;
                this.linearPolarSel.Visible = true;
                this.linearPolarSelSeparator.Visible = true;
                this.logMagAndPhaseSel.Visible = true;
                this.logMagAndPhaseSelSeparator.Visible = true;
                this.logPolarSel.Visible = true;
                this.logPolarSelSeparator.Visible = true;
                this.smithAdmittanceSel.Visible = true;
                this.smithAdmittanceSelSeparator.Visible = true;
                this.realAndImagSel.Visible = true;
                this.realAndImagSelSeparator.Visible = true;

                this.powerInSel.Visible = true;
                this.powerInSelSeparator.Visible = true;
                this.powerOutSel.Visible = true;
                this.powerOutSelSeparator.Visible = true;

                this.singleRectangularGroupSeparator.Visible = true;
                this.circularGraphtypeGroupSeparator.Visible = true;
                this.dualRectangularGraphtypeGroupSeparator.Visible = true;
                this.otherGraphtypeGroupSeparator.Visible = true;

            }
        }


        #endregion

        #region event overrides

        /// <summary>
        /// Each call adds another handler to SystemControl.PresetStateChangeEvent. Calling it twice
        /// would make the preset reset run twice for each event.
        /// </summary>
        internal void ListenToPresetEvent()
        {
            SystemControl.PresetStateChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
        }

        #endregion

        #region local functions
        /// <summary>
        /// Backing value for SweepType. It starts at Cw until updateLocalVariables or a sweep type
        /// event replaces it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cw;
        /// <summary>
        /// Tracks whether the active trace is on a time axis. The setter greys out Group Delay
        /// while the trace is on the time axis and enables it otherwise. This changes only Enabled;
        /// visibility is controlled separately by SweepType, so the item can be hidden, disabled or
        /// both.
        /// </summary>
        private bool TimeDomainAxisApplied
        {
            get
            {
                return inTimeAxis;
            }
            set
            {
                inTimeAxis = value;
                if (value)
                {
                    this.groupDelaySel.Enabled = false;
                }
                else
                {
                    this.groupDelaySel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stores the sweep type. For TimeDrivenCw or TimeDrivenSweep it hides Group Delay and its
        /// separator; for any other sweep type it shows them again.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                sweepType = value;

                if ((sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.TimeDrivenCw) ||
                    (sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.TimeDrivenSweep))
                {
                    groupDelaySel.Visible = false;
                    groupDelaySelSeparator.Visible = false;
                }
                else
                {
                    groupDelaySel.Visible = true;
                    groupDelaySelSeparator.Visible = true;
                }

            }
        }
        /// <summary>
        /// A preset puts the remembered sub-formats and their labels back to the constructor
        /// defaults. It does not touch GraphType or the marked item. The next click on a Smith,
        /// polar or impedance item therefore submits the default variant, for example
        /// Circular_Normalized_Impedance for Smith (R+jX).
        /// </summary>
        private void SystemControl_PresetStateChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PresetStateEnum> e)
        {
            smithTypeImpedance = GUIEnum.SmithType.Impedance;
            smithTypeAdmittance = GUIEnum.SmithType.Admittance;
            this.smithImpedSel.Selection = "Impedance";
            this.smithAdmittanceSel.Selection = "Admittance";

            linearPolarType = GUIEnum.LinearPolarType.LinPhase;
            this.linearPolarSel.Selection = "Lin/Phase";

            logPolarType = GUIEnum.LogPolarType.LogPhase;
            this.logPolarSel.Selection = "Log/Phase";

            impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
            this.impedanceSel.Selection = "Magnitude";
        }


        /// <summary>
        /// Setting this stores the value and then calls SetGraphType, which marks the matching item
        /// and, for sub-menu formats, records the variant. HandleSubClick reads the getter as its
        /// fallback value.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return this.graphType;
            }
            set
            {
                this.graphType = value;
                SetGraphType(graphType);

            }
        }
        /// <summary>
        /// Remembered sub-format for Linear Polar. SetGraphType updates it from the trace, and
        /// GetLinearPolarType reads it when the item is clicked.
        /// </summary>
        private GUIEnum.LinearPolarType linearPolarType = GUIEnum.LinearPolarType.LinPhase;
        /// <summary>
        /// Turns the remembered linear polar sub-format into a graph type: LinPhase gives
        /// LinearPolar and RealImag gives LinearPolarRealImag. Any other value returns the initial
        /// retVal.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetLinearPolarType()
        {
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag;
            switch (linearPolarType)
            {
                case GUIEnum.LinearPolarType.LinPhase:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar;
                    break;
                case GUIEnum.LinearPolarType.RealImag:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag;
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Writes the label for a linear polar sub-format. A value not listed in the switch leaves
        /// the current label unchanged.
        /// </summary>
        private void SetLinearPolarSelection(GUIEnum.LinearPolarType type)
        {
            switch (type)
            {
                case GUIEnum.LinearPolarType.LinPhase:
                    this.linearPolarSel.Selection = "Lin/Phase";
                    break;
                case GUIEnum.LinearPolarType.RealImag:
                    this.linearPolarSel.Selection = "Real/Imag";
                    break;
            }


        }
        /// <summary>
        /// Remembered sub-format for Log Polar, kept in the same way as linearPolarType.
        /// </summary>
        private GUIEnum.LogPolarType logPolarType = GUIEnum.LogPolarType.LogPhase;
        /// <summary>
        /// LogPhase gives LogPolar and RealImag gives LogPolarRealImag. Any other value falls back
        /// to the initial retVal.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetLogPolarType()
        {
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag;
            switch (logPolarType)
            {
                case GUIEnum.LogPolarType.LogPhase:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar;
                    break;
                case GUIEnum.LogPolarType.RealImag:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag;
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Label counterpart of GetLogPolarType. A value not listed in the switch leaves
        /// logPolarSel's label unchanged.
        /// </summary>
        private void SetLogPolarSelection(GUIEnum.LogPolarType type)
        {
            switch (type)
            {
                case GUIEnum.LogPolarType.LogPhase:
                    this.logPolarSel.Selection = "Log/Phase";
                    break;
                case GUIEnum.LogPolarType.RealImag:
                    this.logPolarSel.Selection = "Real/Imag";
                    break;
            }
        }

        /// <summary>
        /// Remembered sub-format for Smith (R+jX). Impedance, the default, stands for the
        /// normalized impedance chart.
        /// </summary>
        private GUIEnum.SmithType smithTypeImpedance = GUIEnum.SmithType.Impedance;
       
        /// <summary>
        /// RealImag gives Circular_Impedance, LinPhase gives Circular_ImpLin, LogPhase gives
        /// Circular_ImpLog and Impedance gives Circular_Normalized_Impedance. A value not listed,
        /// such as Admittance, returns the initial Circular_Impedance.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetSmithImpedType()
        {
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Impedance;
            switch (smithTypeImpedance)
            {
                case GUIEnum.SmithType.RealImag:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Impedance;
                    break;
                case GUIEnum.SmithType.LinPhase:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_ImpLin;
                    break;
                case GUIEnum.SmithType.LogPhase:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_ImpLog;
                    break;
                case GUIEnum.SmithType.Impedance:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Normalized_Impedance;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Remembered sub-format for Smith (G+jB), defaulting to Admittance, the normalized
        /// admittance chart.
        /// </summary>
        private GUIEnum.SmithType smithTypeAdmittance = GUIEnum.SmithType.Admittance;

        /// <summary>
        /// Admittance version of GetSmithImpedType, with the same layout. An unlisted value such as
        /// Impedance returns the initial Circular_Admittance.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetSmithAdmittanceType()
        {
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Admittance;
            switch (smithTypeAdmittance)
            {
                case GUIEnum.SmithType.RealImag:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Admittance;
                    break;
                case GUIEnum.SmithType.LinPhase:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_AdmLin;
                    break;
                case GUIEnum.SmithType.LogPhase:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_AdmLog;
                    break;
                case GUIEnum.SmithType.Admittance:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Normalized_Admittance;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// The label strings here must match those written in the constructor and the preset
        /// handler, so the same sub-format always shows the same text.
        /// </summary>
        private void SetSmithImpedSelection(GUIEnum.SmithType type)
        {
            switch (type)
            {
                case GUIEnum.SmithType.LinPhase:
                    this.smithImpedSel.Selection = "Lin/Phase";
                    break;
                case GUIEnum.SmithType.LogPhase:
                    this.smithImpedSel.Selection = "Log/Phase";
                    break;
                case GUIEnum.SmithType.RealImag:
                    this.smithImpedSel.Selection = "Real/Imag";
                    break;
                case GUIEnum.SmithType.Impedance:
                    this.smithImpedSel.Selection = "Impedance";
                    break;
            }
        }

        private void SetSmithAdmittanceSelection(GUIEnum.SmithType type)
        {
            switch (type)
            {
                case GUIEnum.SmithType.LinPhase:
                    this.smithAdmittanceSel.Selection = "Lin/Phase";
                    break;
                case GUIEnum.SmithType.LogPhase:
                    this.smithAdmittanceSel.Selection = "Log/Phase";
                    break;
                case GUIEnum.SmithType.RealImag:
                    this.smithAdmittanceSel.Selection = "Real/Imag";
                    break;
                case GUIEnum.SmithType.Admittance:
                    this.smithAdmittanceSel.Selection = "Admittance";
                    break;
            }
        }

        /// <summary>
        /// Remembered variant for the Impedance item, defaulting to Magnitude.
        /// </summary>
        private GUIEnum.ImpedanceGraphType impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
        /// <summary>
        /// Maps each of the six impedance variants to its graph type. Magnitude_Impedance is both
        /// the Magnitude case and the fallback.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetImpedanceType()
        {
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Magnitude_Impedance;
            switch (impedanceType)
            {
                case GUIEnum.ImpedanceGraphType.Imaginary:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imaginary_Impedance;
                    break;
                case GUIEnum.ImpedanceGraphType.Magnitude:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Magnitude_Impedance;
                    break;
                case GUIEnum.ImpedanceGraphType.Real:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real_Impedance;
                    break;
                case GUIEnum.ImpedanceGraphType.RealImaginary:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealImaginary_Impedance;
                    break;
                case GUIEnum.ImpedanceGraphType.Inductance:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance_Impedance;
                    break;
                case GUIEnum.ImpedanceGraphType.Capacitance:
                    retVal = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance_Impedance;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Writes the impedance item's label. An unlisted value leaves it unchanged.
        /// </summary>
        private void SetImpedanceSelection(GUIEnum.ImpedanceGraphType type)
        {
            switch (type)
            {
                case GUIEnum.ImpedanceGraphType.Imaginary:
                    impedanceSel.Selection = "Imaginary";
                    break;
                case GUIEnum.ImpedanceGraphType.Magnitude:
                    impedanceSel.Selection = "Magnitude";
                    break;
                case GUIEnum.ImpedanceGraphType.Real:
                    impedanceSel.Selection = "Real";
                    break;
                case GUIEnum.ImpedanceGraphType.RealImaginary:
                    impedanceSel.Selection = "Real&&Imaginary";
                    break;
                case GUIEnum.ImpedanceGraphType.Inductance:
                    impedanceSel.Selection = "Inductance";
                    break;
                case GUIEnum.ImpedanceGraphType.Capacitance:
                    impedanceSel.Selection = "Capacitance";
                    break;
            }

        }

        /// <summary>
        /// Marks the menu item for a graph type that came from the trace and records which
        /// sub-format it implies. For example, Circular_ImpLog while smithTypeImpedance is
        /// Impedance marks Smith (R+jX), changes the field to LogPhase and sets the label to
        /// "Log/Phase". A later click on that item then submits Circular_ImpLog again. A graph type
        /// not listed in the switch marks nothing and changes no field.
        /// </summary>
        private void SetGraphType(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
        {
            // Start from the current values, so cases that do not involve a sub-menu leave the
            // temps equal to the fields and the comparisons below change nothing.
            GUIEnum.SmithType tempSmithTypeImpedance = smithTypeImpedance;
            GUIEnum.SmithType tempSmithTypeAdmittance = smithTypeAdmittance;
            GUIEnum.LinearPolarType tempLinearType = linearPolarType;
            GUIEnum.ImpedanceGraphType tempImpedanceType = impedanceType;
            GUIEnum.LogPolarType tempLogType = logPolarType;
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmAm:
                    amAmSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmPm:
                    amPmSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                    groupDelaySel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imaginary:
                    imaginarySel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagnitude:
                    linearMagSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagAndPhase:
                    linearMagAndPhaseSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagnitude:
                    logMagSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                    logMagAndPhaseSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                    phaseSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                    linearPolarSel.ActiveItem = true;
                    tempLinearType = GUIEnum.LinearPolarType.LinPhase;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                    logPolarSel.ActiveItem = true;
                    tempLogType = GUIEnum.LogPolarType.LogPhase;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    linearPolarSel.ActiveItem = true;
                    tempLinearType = GUIEnum.LinearPolarType.RealImag;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Normalized_Impedance:
                    smithImpedSel.ActiveItem = true;
                    tempSmithTypeImpedance = GUIEnum.SmithType.Impedance;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                    logPolarSel.ActiveItem = true;
                    tempLogType = GUIEnum.LogPolarType.RealImag;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Normalized_Admittance:
                    smithAdmittanceSel.ActiveItem = true;
                    tempSmithTypeAdmittance = GUIEnum.SmithType.Admittance;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_ImpLin:
                    smithImpedSel.ActiveItem = true;
                    tempSmithTypeImpedance = GUIEnum.SmithType.LinPhase;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_AdmLin:
                    smithAdmittanceSel.ActiveItem = true;
                    tempSmithTypeAdmittance = GUIEnum.SmithType.LinPhase;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_ImpLog:
                    smithImpedSel.ActiveItem = true;
                    tempSmithTypeImpedance = GUIEnum.SmithType.LogPhase;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_AdmLog:
                    smithAdmittanceSel.ActiveItem = true;
                    tempSmithTypeAdmittance = GUIEnum.SmithType.LogPhase;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Impedance:
                    smithImpedSel.ActiveItem = true;
                    tempSmithTypeImpedance = GUIEnum.SmithType.RealImag;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Circular_Admittance:
                    smithAdmittanceSel.ActiveItem = true;
                    tempSmithTypeAdmittance = GUIEnum.SmithType.RealImag;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.VSWR:
                    swrSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imaginary_Impedance:
                    impedanceSel.ActiveItem = true;
                    tempImpedanceType = GUIEnum.ImpedanceGraphType.Imaginary;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Magnitude_Impedance:
                    impedanceSel.ActiveItem = true;
                    tempImpedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real_Impedance:
                    impedanceSel.ActiveItem = true;
                    tempImpedanceType = GUIEnum.ImpedanceGraphType.Real;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealImaginary_Impedance:
                    impedanceSel.ActiveItem = true;
                    tempImpedanceType = GUIEnum.ImpedanceGraphType.RealImaginary;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance_Impedance:
                    impedanceSel.ActiveItem = true;
                    tempImpedanceType = GUIEnum.ImpedanceGraphType.Inductance;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance_Impedance:
                    impedanceSel.ActiveItem = true;
                    tempImpedanceType = GUIEnum.ImpedanceGraphType.Capacitance;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealImaginary:
                    realAndImagSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    realSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerOut:
                    powerOutSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerIn:
                    powerInSel.ActiveItem = true;
                    break;


            }

            //if it is different then the previously selection then set it.

            if (tempSmithTypeImpedance != smithTypeImpedance)
            {

                smithTypeImpedance = tempSmithTypeImpedance;
                SetSmithImpedSelection(this.smithTypeImpedance);
            }

            if (tempSmithTypeAdmittance != smithTypeAdmittance)
            {
                smithTypeAdmittance = tempSmithTypeAdmittance;
                SetSmithAdmittanceSelection(this.smithTypeAdmittance);
            }

            if (tempLinearType != linearPolarType)
            {
                this.linearPolarType = tempLinearType;
                SetLinearPolarSelection(linearPolarType);
            }

            if (tempLogType != logPolarType)
            {
                this.logPolarType = tempLogType;
                SetLogPolarSelection(this.logPolarType);
            }

            if (tempImpedanceType != impedanceType)
            {
                impedanceType = tempImpedanceType;
                SetImpedanceSelection(impedanceType);
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Handles a click on a menu item. It matches the clicked item's Name string, marks that
        /// item, and works out the graph type to send to ActiveTrace. Plain items map directly to a
        /// graph type. Sub-menu items use their remembered sub-format through the Get...Type
        /// methods.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // This local hides the field of the same name, and this method never writes the
                // field. The cached value changes only through the GraphType property. A Name not
                // listed below leaves this value unchanged, so the current graph type is sent
                // again.
                AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType = GraphType;
               
                // These case strings must match the Name values set in InitializeComponent.
                // Renaming an item there without changing it here makes its click resubmit the
                // current graph type.
                switch (item.Name)
                {
                    case "logMagSel":
                        logMagSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagnitude;
                        break;
                    case "linearMagSel":
                        linearMagSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagnitude;
                        break;
                    case "phaseSel":
                        phaseSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase;
                        break;
                    case "realSel":
                        realSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real;
                        break;
                    case "imaginarySel":
                        imaginarySel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imaginary;
                        break;
                    case "swrSel":
                        swrSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.VSWR;
                        break;
                    case "logMagAndPhaseSel":
                        logMagAndPhaseSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase;
                        break;
                    case "linearMagAndPhaseSel":
                        linearMagAndPhaseSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagAndPhase;
                        break;
                    case "realAndImagSel":
                        realAndImagSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealImaginary;
                        break;
                    case "groupDelaySel":
                        groupDelaySel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay;
                        break;
                    case "powerOutSel":
                        powerOutSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerOut;
                        break;
                    case "powerInSel":
                        powerInSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerIn;
                        break;
                    case "amAmSel":
                        amAmSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmAm;
                        break;
                    case "amPmSel":
                        amPmSel.ActiveItem = true;
                        graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmPm;
                        break;
                    case "linearPolarSel":
                        linearPolarSel.ActiveItem = true;
                        // For sub-menu items the sub-format is not chosen here; it is the last one
                        // recorded by SetGraphType or reset by a preset. Example: after the trace
                        // reported Circular_AdmLin, a click on Smith (G+jB) submits
                        // Circular_AdmLin.
                        graphType = GetLinearPolarType();
                        break;
                    case "logPolarSel":
                        logPolarSel.ActiveItem = true;
                        graphType = GetLogPolarType();
                        break;
                    case "smithImpedSel":
                        smithImpedSel.ActiveItem = true;
                        graphType = GetSmithImpedType();
                        break;
                    case "smithAdmittanceSel":
                        smithAdmittanceSel.ActiveItem = true;
                        graphType = GetSmithAdmittanceType();
                        break;
                    case "impedanceSel":
                        impedanceSel.ActiveItem = true;
                        graphType = GetImpedanceType();
                        break;
                }
                // The only call inside the try that reaches ActiveTrace, so exceptions from
                // applying the new graph type are handled by the catch blocks below.
                ActiveTrace.GraphType = graphType;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
            {
                // A VNAArgumentException is shown to the user in a message box titled "Not
                // Allowed". Any other exception is only written to the console.
                System.Windows.Forms.MessageBox.Show(this, e.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs whether or not the assignment succeeded, so SendCommit is set after every
                // click.
                SendCommit = true;
            }

        }
        #endregion
        /// <summary>
        /// Pulls the current graph type, sweep type and time-axis state, in that order, through the
        /// properties. Their setters then mark the item, hide or show Group Delay, and enable or
        /// disable it, before the base class does its own update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.GraphType = ActiveTrace.GraphType;
            this.SweepType = CurrentApp.SweepType;
            this.TimeDomainAxisApplied = ActiveTrace.IsInTimeAxis;
            
            base.updateLocalVariables();

        }
        /// <summary>
        /// Attaches or detaches the three change handlers. The time-axis handler is attached only
        /// when the TimeDomain_002 option is available, and the same check guards detaching.
        /// Removing a new delegate built from the same target and method detaches the earlier one.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.GraphTypeEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                CurrentApp.SweepTypeChangeEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                {
                    ActiveTrace.TimeDomain.CheckForIsTimeAxisChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomain_CheckForIsTimeAxisChangedEvent);
                }
                // Sync right after subscribing, because changes made while unsubscribed raised no
                // events here.
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.GraphTypeEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                CurrentApp.SweepTypeChangeEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                {
                    ActiveTrace.TimeDomain.CheckForIsTimeAxisChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomain_CheckForIsTimeAxisChangedEvent);
                }

            }
        }

        /// <summary>
        /// Reads IsInTimeAxis from the trace instead of from the event arguments, then applies it
        /// through the property so Group Delay is enabled or disabled.
        /// </summary>
        private void TimeDomain_CheckForIsTimeAxisChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            TimeDomainAxisApplied = ActiveTrace.IsInTimeAxis;
        }

        /// <summary>
        /// Routes the trace's new graph type through the property, so the menu marks and remembered
        /// sub-formats follow changes made elsewhere.
        /// </summary>
        private void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Routes the new sweep type through the property, which shows or hides Group Delay.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }

        #region Windows Form Generated Code
        /// <summary>
        /// Backing field for TimeDomainAxisApplied, false until the first update.
        /// </summary>
        private bool inTimeAxis = false;

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then passes on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Creates every item and separator and adds them to rMenuStrip in display order, so the
        /// AddRange order is the order the user sees. All items share RadioGroupName
        /// "GraphTypeSelection", so they form one radio group. Layout is suspended while properties
        /// are set and resumed at the end. The Name values here are the keys that HandleSubClick
        /// switches on.
        /// </summary>
        private void InitializeComponent()
        {
            logMagSel = new SubRMenuItem();
            logMagSelSeparator = new ToolStripSeparator();
            linearMagSel = new SubRMenuItem();
            linearMagSelSeparator = new ToolStripSeparator();
            phaseSel = new SubRMenuItem();
            phaseSelSeparator = new ToolStripSeparator();
            realSel = new SubRMenuItem();
            realSelSeparator = new ToolStripSeparator();
            imaginarySel = new SubRMenuItem();
            imaginarySelSeparator = new ToolStripSeparator();
            swrSel = new SubRMenuItem();
            swrSelSeparator = new ToolStripSeparator();
            singleRectangularGroupSeparator = new GroupSeparator();
            smithImpedSel = new SelectionRMenuItem();
            smithImpedSelSeparator = new ToolStripSeparator();
            linearPolarSel = new SelectionRMenuItem();
            linearPolarSelSeparator = new ToolStripSeparator();
            circularGraphtypeGroupSeparator = new GroupSeparator();
            logMagAndPhaseSel = new SubRMenuItem();
            logMagAndPhaseSelSeparator = new ToolStripSeparator();
            linearMagAndPhaseSel = new SubRMenuItem();
            linearMagAndPhaseSelSeparator = new ToolStripSeparator();
            realAndImagSel = new SubRMenuItem();
            realAndImagSelSeparator = new ToolStripSeparator();
            dualRectangularGraphtypeGroupSeparator = new GroupSeparator();
            groupDelaySel = new SubRMenuItem();
            groupDelaySelSeparator = new ToolStripSeparator();
            powerOutSel = new SubRMenuItem();
            powerOutSelSeparator = new ToolStripSeparator();
            amPmSel = new SubRMenuItem();
            amPmSelSeparator = new ToolStripSeparator();
            otherGraphtypeGroupSeparator = new GroupSeparator();
            powerInSel = new SubRMenuItem();
            powerInSelSeparator = new ToolStripSeparator();
            amAmSel = new SubRMenuItem();
            amAmSelSeparator = new ToolStripSeparator();
            smithAdmittanceSel = new SelectionRMenuItem();
            smithAdmittanceSelSeparator = new ToolStripSeparator();
            impedanceSel = new SelectionRMenuItem();
            impedanceSelSeparator = new ToolStripSeparator();
            logPolarSel = new SelectionRMenuItem();
            logPolarSelSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trace Format";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.logMagSel,
                this.logMagSelSeparator,
                this.linearMagSel,
                this.linearMagSelSeparator,
                this.phaseSel,
                this.phaseSelSeparator,
                this.realSel,
                this.realSelSeparator,
                this.imaginarySel,
                this.imaginarySelSeparator,
                this.swrSel,
                this.swrSelSeparator,
                this.impedanceSel,
                this.impedanceSelSeparator,
                this.singleRectangularGroupSeparator,
                this.smithImpedSel,
                this.smithImpedSelSeparator,
                this.smithAdmittanceSel,
                this.smithAdmittanceSelSeparator,
                this.linearPolarSel,
                this.linearPolarSelSeparator,
                this.logPolarSel,
                this.logPolarSelSeparator,
                this.circularGraphtypeGroupSeparator,
                this.logMagAndPhaseSel,
                this.logMagAndPhaseSelSeparator,
                this.linearMagAndPhaseSel,
                this.linearMagAndPhaseSelSeparator,
                this.realAndImagSel,
                this.realAndImagSelSeparator,
                this.dualRectangularGraphtypeGroupSeparator,
                this.groupDelaySel,
                this.groupDelaySelSeparator,
                this.powerOutSel,
                this.powerOutSelSeparator,
                this.powerInSel,
                this.powerInSelSeparator,
                this.amAmSel,
                this.amAmSelSeparator,
                this.amPmSel,
                this.amPmSelSeparator,
                this.otherGraphtypeGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1299);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 724);
            // 
            // logMagSel
            // 
            this.logMagSel.ActiveItem = false;
            this.logMagSel.AutoSize = false;
            this.logMagSel.HasAssociatedTable = false;
            this.logMagSel.IsRadio = true;
            this.logMagSel.Name = "logMagSel";
            this.logMagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logMagSel.ParamLabel = "Log Mag";
            this.logMagSel.RadioGroupName = "GraphTypeSelection";
            this.logMagSel.RadioSelected = false;
            this.logMagSel.Rollover = false;
            this.logMagSel.ShowChecked = false;
            this.logMagSel.ShowHasSubMenu = false;
            this.logMagSel.ShowRadio = true;
            this.logMagSel.Size = new System.Drawing.Size(198, 58);
            this.logMagSel.SubMenuName = null;
            this.logMagSel.TableName = null;
            this.logMagSel.Text = "Log Mag";
            this.logMagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.logMagSel.ToolTipText = "Set active trace graphtype to log mag";
            // 
            // logMagSelSeparator
            // 
            this.logMagSelSeparator.Name = "logMagSelSeparator";
            this.logMagSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearMagSel
            // 
            this.linearMagSel.ActiveItem = false;
            this.linearMagSel.AutoSize = false;
            this.linearMagSel.HasAssociatedTable = false;
            this.linearMagSel.IsRadio = true;
            this.linearMagSel.Name = "linearMagSel";
            this.linearMagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearMagSel.ParamLabel = "Linear Mag";
            this.linearMagSel.RadioGroupName = "GraphTypeSelection";
            this.linearMagSel.RadioSelected = false;
            this.linearMagSel.Rollover = false;
            this.linearMagSel.ShowChecked = false;
            this.linearMagSel.ShowHasSubMenu = false;
            this.linearMagSel.ShowRadio = true;
            this.linearMagSel.Size = new System.Drawing.Size(198, 58);
            this.linearMagSel.SubMenuName = null;
            this.linearMagSel.TableName = null;
            this.linearMagSel.Text = "Linear Mag";
            this.linearMagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearMagSelSeparator
            // 
            this.linearMagSelSeparator.Name = "linearMagSelSeparator";
            this.linearMagSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // phaseSel
            // 
            this.phaseSel.ActiveItem = false;
            this.phaseSel.AutoSize = false;
            this.phaseSel.HasAssociatedTable = false;
            this.phaseSel.IsRadio = true;
            this.phaseSel.Name = "phaseSel";
            this.phaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseSel.ParamLabel = "Phase";
            this.phaseSel.RadioGroupName = "GraphTypeSelection";
            this.phaseSel.RadioSelected = false;
            this.phaseSel.Rollover = false;
            this.phaseSel.ShowChecked = false;
            this.phaseSel.ShowHasSubMenu = false;
            this.phaseSel.ShowRadio = true;
            this.phaseSel.Size = new System.Drawing.Size(198, 58);
            this.phaseSel.SubMenuName = null;
            this.phaseSel.TableName = null;
            this.phaseSel.Text = "Phase";
            this.phaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // phaseSelSeparator
            // 
            this.phaseSelSeparator.Name = "phaseSelSeparator";
            this.phaseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // realSel
            // 
            this.realSel.ActiveItem = false;
            this.realSel.AutoSize = false;
            this.realSel.HasAssociatedTable = false;
            this.realSel.IsRadio = true;
            this.realSel.Name = "realSel";
            this.realSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realSel.ParamLabel = "Real";
            this.realSel.RadioGroupName = "GraphTypeSelection";
            this.realSel.RadioSelected = false;
            this.realSel.Rollover = false;
            this.realSel.ShowChecked = false;
            this.realSel.ShowHasSubMenu = false;
            this.realSel.ShowRadio = true;
            this.realSel.Size = new System.Drawing.Size(198, 58);
            this.realSel.SubMenuName = null;
            this.realSel.TableName = null;
            this.realSel.Text = "Real";
            this.realSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // realSelSeparator
            // 
            this.realSelSeparator.Name = "realSelSeparator";
            this.realSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // imaginarySel
            // 
            this.imaginarySel.ActiveItem = false;
            this.imaginarySel.AutoSize = false;
            this.imaginarySel.HasAssociatedTable = false;
            this.imaginarySel.IsRadio = true;
            this.imaginarySel.Name = "imaginarySel";
            this.imaginarySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.imaginarySel.ParamLabel = "Imaginary";
            this.imaginarySel.RadioGroupName = "GraphTypeSelection";
            this.imaginarySel.RadioSelected = false;
            this.imaginarySel.Rollover = false;
            this.imaginarySel.ShowChecked = false;
            this.imaginarySel.ShowHasSubMenu = false;
            this.imaginarySel.ShowRadio = true;
            this.imaginarySel.Size = new System.Drawing.Size(198, 58);
            this.imaginarySel.SubMenuName = null;
            this.imaginarySel.TableName = null;
            this.imaginarySel.Text = "Imaginary";
            this.imaginarySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // imaginarySelSeparator
            // 
            this.imaginarySelSeparator.Name = "imaginarySelSeparator";
            this.imaginarySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // swrSel
            // 
            this.swrSel.ActiveItem = false;
            this.swrSel.AutoSize = false;
            this.swrSel.HasAssociatedTable = false;
            this.swrSel.IsRadio = true;
            this.swrSel.Name = "swrSel";
            this.swrSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.swrSel.ParamLabel = "VSWR";
            this.swrSel.RadioGroupName = "GraphTypeSelection";
            this.swrSel.RadioSelected = false;
            this.swrSel.Rollover = false;
            this.swrSel.ShowChecked = false;
            this.swrSel.ShowHasSubMenu = false;
            this.swrSel.ShowRadio = true;
            this.swrSel.Size = new System.Drawing.Size(198, 58);
            this.swrSel.SubMenuName = null;
            this.swrSel.TableName = null;
            this.swrSel.Text = "VSWR";
            this.swrSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // swrSelSeparator
            // 
            this.swrSelSeparator.Name = "swrSelSeparator";
            this.swrSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleRectangularGroupSeparator
            // 
            this.singleRectangularGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.singleRectangularGroupSeparator.Name = "singleRectangularGroupSeparator";
            this.singleRectangularGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // smithImpedSel
            // 
            this.smithImpedSel.ActiveItem = false;
            this.smithImpedSel.AutoSize = false;
            this.smithImpedSel.HasAssociatedTable = false;
            this.smithImpedSel.IsRadio = true;
            this.smithImpedSel.Name = "smithImpedSel";
            this.smithImpedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithImpedSel.ParamLabel = "Smith (R+jX)";
            this.smithImpedSel.RadioGroupName = "GraphTypeSelection";
            this.smithImpedSel.RadioSelected = false;
            this.smithImpedSel.Rollover = false;
            this.smithImpedSel.Selection = "Real/Imag";
            this.smithImpedSel.ShowChecked = false;
            this.smithImpedSel.ShowHasSubMenu = true;
            this.smithImpedSel.ShowRadio = true;
            this.smithImpedSel.Size = new System.Drawing.Size(198, 58);
            this.smithImpedSel.SubMenuName = "SmithImpedMenu";
            this.smithImpedSel.TableName = null;
            this.smithImpedSel.Text = "Smith (R+jX)";
            this.smithImpedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithImpedSelSeparator
            // 
            this.smithImpedSelSeparator.Name = "smithImpedSelSeparator";
            this.smithImpedSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearPolarSel
            // 
            this.linearPolarSel.ActiveItem = false;
            this.linearPolarSel.AutoSize = false;
            this.linearPolarSel.HasAssociatedTable = false;
            this.linearPolarSel.IsRadio = true;
            this.linearPolarSel.Name = "linearPolarSel";
            this.linearPolarSel.NeedRedraw = true;
            this.linearPolarSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearPolarSel.ParamLabel = "Linear Polar";
            this.linearPolarSel.RadioGroupName = "GraphTypeSelection";
            this.linearPolarSel.RadioSelected = false;
            this.linearPolarSel.Rollover = false;
            this.linearPolarSel.Selection = "Lin/Phase";
            this.linearPolarSel.ShowChecked = false;
            this.linearPolarSel.ShowHasSubMenu = true;
            this.linearPolarSel.ShowRadio = true;
            this.linearPolarSel.Size = new System.Drawing.Size(198, 58);
            this.linearPolarSel.SubMenuName = "LinearPolarMenu";
            this.linearPolarSel.TableName = null;
            this.linearPolarSel.Text = "Linear Polar";
            this.linearPolarSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearPolarSelSeparator
            // 
            this.linearPolarSelSeparator.Name = "linearPolarSelSeparator";
            this.linearPolarSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // circularGraphtypeGroupSeparator
            // 
            this.circularGraphtypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.circularGraphtypeGroupSeparator.Name = "circularGraphtypeGroupSeparator";
            this.circularGraphtypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // logMagAndPhaseSel
            // 
            this.logMagAndPhaseSel.ActiveItem = false;
            this.logMagAndPhaseSel.AutoSize = false;
            this.logMagAndPhaseSel.HasAssociatedTable = false;
            this.logMagAndPhaseSel.IsRadio = true;
            this.logMagAndPhaseSel.Name = "logMagAndPhaseSel";
            this.logMagAndPhaseSel.NeedRedraw = true;
            this.logMagAndPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logMagAndPhaseSel.ParamLabel = "Log Mag & Phase";
            this.logMagAndPhaseSel.RadioGroupName = "GraphTypeSelection";
            this.logMagAndPhaseSel.RadioSelected = false;
            this.logMagAndPhaseSel.Rollover = false;
            this.logMagAndPhaseSel.ShowChecked = false;
            this.logMagAndPhaseSel.ShowHasSubMenu = false;
            this.logMagAndPhaseSel.ShowRadio = true;
            this.logMagAndPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.logMagAndPhaseSel.SubMenuName = null;
            this.logMagAndPhaseSel.TableName = null;
            this.logMagAndPhaseSel.Text = "Log Mag & Phase";
            this.logMagAndPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logMagAndPhaseSelSeparator
            // 
            this.logMagAndPhaseSelSeparator.Name = "logMagAndPhaseSelSeparator";
            this.logMagAndPhaseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearMagAndPhaseSel
            // 
            this.linearMagAndPhaseSel.ActiveItem = false;
            this.linearMagAndPhaseSel.AutoSize = false;
            this.linearMagAndPhaseSel.HasAssociatedTable = false;
            this.linearMagAndPhaseSel.IsRadio = true;
            this.linearMagAndPhaseSel.Name = "linearMagAndPhaseSel";
            this.linearMagAndPhaseSel.NeedRedraw = true;
            this.linearMagAndPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearMagAndPhaseSel.ParamLabel = "Linear Mag & Phase";
            this.linearMagAndPhaseSel.RadioGroupName = "GraphTypeSelection";
            this.linearMagAndPhaseSel.RadioSelected = false;
            this.linearMagAndPhaseSel.Rollover = false;
            this.linearMagAndPhaseSel.ShowChecked = false;
            this.linearMagAndPhaseSel.ShowHasSubMenu = false;
            this.linearMagAndPhaseSel.ShowRadio = true;
            this.linearMagAndPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.linearMagAndPhaseSel.SubMenuName = null;
            this.linearMagAndPhaseSel.TableName = null;
            this.linearMagAndPhaseSel.Text = "Linear Mag & Phase";
            this.linearMagAndPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearMagAndPhaseSelSeparator
            // 
            this.linearMagAndPhaseSelSeparator.Name = "linearMagAndPhaseSelSeparator";
            this.linearMagAndPhaseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // realAndImagSel
            // 
            this.realAndImagSel.ActiveItem = false;
            this.realAndImagSel.AutoSize = false;
            this.realAndImagSel.HasAssociatedTable = false;
            this.realAndImagSel.IsRadio = true;
            this.realAndImagSel.Name = "realAndImagSel";
            this.realAndImagSel.NeedRedraw = true;
            this.realAndImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realAndImagSel.ParamLabel = "Real & Imag";
            this.realAndImagSel.RadioGroupName = "GraphTypeSelection";
            this.realAndImagSel.RadioSelected = false;
            this.realAndImagSel.Rollover = false;
            this.realAndImagSel.ShowChecked = false;
            this.realAndImagSel.ShowHasSubMenu = false;
            this.realAndImagSel.ShowRadio = true;
            this.realAndImagSel.Size = new System.Drawing.Size(198, 58);
            this.realAndImagSel.SubMenuName = null;
            this.realAndImagSel.TableName = null;
            this.realAndImagSel.Text = "Real & Imag";
            this.realAndImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // realAndImagSelSeparator
            // 
            this.realAndImagSelSeparator.Name = "realAndImagSelSeparator";
            this.realAndImagSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dualRectangularGraphtypeGroupSeparator
            // 
            this.dualRectangularGraphtypeGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.dualRectangularGraphtypeGroupSeparator.Name = "dualRectangularGraphtypeGroupSeparator";
            this.dualRectangularGraphtypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // groupDelaySel
            // 
            this.groupDelaySel.ActiveItem = false;
            this.groupDelaySel.AutoSize = false;
            this.groupDelaySel.HasAssociatedTable = false;
            this.groupDelaySel.IsRadio = true;
            this.groupDelaySel.Name = "groupDelaySel";
            this.groupDelaySel.NeedRedraw = true;
            this.groupDelaySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.groupDelaySel.ParamLabel = "Group Delay";
            this.groupDelaySel.RadioGroupName = "GraphTypeSelection";
            this.groupDelaySel.RadioSelected = false;
            this.groupDelaySel.Rollover = false;
            this.groupDelaySel.ShowChecked = false;
            this.groupDelaySel.ShowHasSubMenu = false;
            this.groupDelaySel.ShowRadio = true;
            this.groupDelaySel.Size = new System.Drawing.Size(198, 58);
            this.groupDelaySel.SubMenuName = null;
            this.groupDelaySel.TableName = null;
            this.groupDelaySel.Text = "Group Delay";
            this.groupDelaySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // groupDelaySelSeparator
            // 
            this.groupDelaySelSeparator.Name = "groupDelaySelSeparator";
            this.groupDelaySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerOutSel
            // 
            this.powerOutSel.ActiveItem = false;
            this.powerOutSel.AutoSize = false;
            this.powerOutSel.HasAssociatedTable = false;
            this.powerOutSel.IsRadio = true;
            this.powerOutSel.Name = "powerOutSel";
            this.powerOutSel.NeedRedraw = true;
            this.powerOutSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerOutSel.ParamLabel = "Power Out";
            this.powerOutSel.RadioGroupName = "GraphTypeSelection";
            this.powerOutSel.RadioSelected = false;
            this.powerOutSel.Rollover = false;
            this.powerOutSel.ShowChecked = false;
            this.powerOutSel.ShowHasSubMenu = false;
            this.powerOutSel.ShowRadio = true;
            this.powerOutSel.Size = new System.Drawing.Size(198, 58);
            this.powerOutSel.SubMenuName = null;
            this.powerOutSel.TableName = null;
            this.powerOutSel.Text = "Power Out";
            this.powerOutSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerOutSelSeparator
            // 
            this.powerOutSelSeparator.Name = "powerOutSelSeparator";
            this.powerOutSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // amPmSel
            // 
            this.amPmSel.ActiveItem = false;
            this.amPmSel.AutoSize = false;
            this.amPmSel.HasAssociatedTable = false;
            this.amPmSel.IsRadio = true;
            this.amPmSel.Name = "amPmSel";
            this.amPmSel.NeedRedraw = true;
            this.amPmSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.amPmSel.ParamLabel = "AM-PM";
            this.amPmSel.RadioGroupName = "GraphTypeSelection";
            this.amPmSel.RadioSelected = false;
            this.amPmSel.Rollover = false;
            this.amPmSel.ShowChecked = false;
            this.amPmSel.ShowHasSubMenu = false;
            this.amPmSel.ShowRadio = true;
            this.amPmSel.Size = new System.Drawing.Size(198, 58);
            this.amPmSel.SubMenuName = null;
            this.amPmSel.TableName = null;
            this.amPmSel.Text = "AM-PM";
            this.amPmSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // amPmSelSeparator
            // 
            this.amPmSelSeparator.Name = "amPmSelSeparator";
            this.amPmSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // otherGraphtypeGroupSeparator
            // 
            this.otherGraphtypeGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.otherGraphtypeGroupSeparator.Name = "otherGraphtypeGroupSeparator";
            this.otherGraphtypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerInSel
            // 
            this.powerInSel.ActiveItem = false;
            this.powerInSel.AutoSize = false;
            this.powerInSel.HasAssociatedTable = false;
            this.powerInSel.IsRadio = true;
            this.powerInSel.Name = "powerInSel";
            this.powerInSel.NeedRedraw = true;
            this.powerInSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerInSel.ParamLabel = "Power In";
            this.powerInSel.RadioGroupName = "GraphTypeSelection";
            this.powerInSel.RadioSelected = false;
            this.powerInSel.Rollover = false;
            this.powerInSel.ShowChecked = false;
            this.powerInSel.ShowHasSubMenu = false;
            this.powerInSel.ShowRadio = true;
            this.powerInSel.Size = new System.Drawing.Size(198, 58);
            this.powerInSel.SubMenuName = null;
            this.powerInSel.TableName = null;
            this.powerInSel.Text = "Power In";
            this.powerInSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerInSelSeparator
            // 
            this.powerInSelSeparator.Name = "powerInSelSeparator";
            this.powerInSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // amAmSel
            // 
            this.amAmSel.ActiveItem = false;
            this.amAmSel.AutoSize = false;
            this.amAmSel.HasAssociatedTable = false;
            this.amAmSel.IsRadio = true;
            this.amAmSel.Name = "amAmSel";
            this.amAmSel.NeedRedraw = true;
            this.amAmSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.amAmSel.ParamLabel = "AM-AM";
            this.amAmSel.RadioGroupName = "GraphTypeSelection";
            this.amAmSel.RadioSelected = false;
            this.amAmSel.Rollover = false;
            this.amAmSel.ShowChecked = false;
            this.amAmSel.ShowHasSubMenu = false;
            this.amAmSel.ShowRadio = true;
            this.amAmSel.Size = new System.Drawing.Size(198, 58);
            this.amAmSel.SubMenuName = null;
            this.amAmSel.TableName = null;
            this.amAmSel.Text = "AM-AM";
            this.amAmSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // amAmSelSeparator
            // 
            this.amAmSelSeparator.Name = "amAmSelSeparator";
            this.amAmSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // smithAdmittanceSel
            // 
            this.smithAdmittanceSel.ActiveItem = false;
            this.smithAdmittanceSel.AutoSize = false;
            this.smithAdmittanceSel.HasAssociatedTable = false;
            this.smithAdmittanceSel.IsRadio = true;
            this.smithAdmittanceSel.Name = "smithAdmittanceSel";
            this.smithAdmittanceSel.NeedRedraw = true;
            this.smithAdmittanceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithAdmittanceSel.ParamLabel = "Smith (G+jB)";
            this.smithAdmittanceSel.RadioGroupName = "GraphTypeSelection";
            this.smithAdmittanceSel.RadioSelected = false;
            this.smithAdmittanceSel.Rollover = false;
            this.smithAdmittanceSel.Selection = "Real/Imag";
            this.smithAdmittanceSel.ShowChecked = false;
            this.smithAdmittanceSel.ShowHasSubMenu = true;
            this.smithAdmittanceSel.ShowRadio = true;
            this.smithAdmittanceSel.Size = new System.Drawing.Size(198, 58);
            this.smithAdmittanceSel.SubMenuName = "SmithAdmittanceMenu";
            this.smithAdmittanceSel.TableName = null;
            this.smithAdmittanceSel.Text = "Smith (G+jB)";
            this.smithAdmittanceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithAdmittanceSelSeparator
            // 
            this.smithAdmittanceSelSeparator.Name = "smithAdmittanceSelSeparator";
            this.smithAdmittanceSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // impedanceSel
            // 
            this.impedanceSel.ActiveItem = false;
            this.impedanceSel.AutoSize = false;
            this.impedanceSel.HasAssociatedTable = false;
            this.impedanceSel.IsRadio = true;
            this.impedanceSel.Name = "impedanceSel";
            this.impedanceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impedanceSel.ParamLabel = "Impedance";
            this.impedanceSel.RadioGroupName = "GraphTypeSelection";
            this.impedanceSel.RadioSelected = false;
            this.impedanceSel.Rollover = false;
            this.impedanceSel.Selection = "Magnitude";
            this.impedanceSel.ShowChecked = false;
            this.impedanceSel.ShowHasSubMenu = true;
            this.impedanceSel.ShowRadio = true;
            this.impedanceSel.Size = new System.Drawing.Size(198, 58);
            this.impedanceSel.SubMenuName = "ImpedanceGrphMenu";
            this.impedanceSel.TableName = null;
            this.impedanceSel.Text = "Impedance";
            this.impedanceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // impedanceSelSeparator
            // 
            this.impedanceSelSeparator.Name = "impedanceSelSeparator";
            this.impedanceSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // logPolarSel
            // 
            this.logPolarSel.ActiveItem = false;
            this.logPolarSel.AutoSize = false;
            this.logPolarSel.HasAssociatedTable = false;
            this.logPolarSel.IsRadio = true;
            this.logPolarSel.Name = "logPolarSel";
            this.logPolarSel.NeedRedraw = true;
            this.logPolarSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logPolarSel.ParamLabel = "Log Polar";
            this.logPolarSel.RadioGroupName = "GraphTypeSelection";
            this.logPolarSel.RadioSelected = false;
            this.logPolarSel.Rollover = false;
            this.logPolarSel.Selection = "Real/Imag";
            this.logPolarSel.ShowChecked = false;
            this.logPolarSel.ShowHasSubMenu = true;
            this.logPolarSel.ShowRadio = true;
            this.logPolarSel.Size = new System.Drawing.Size(198, 58);
            this.logPolarSel.SubMenuName = "LogPolarMenu";
            this.logPolarSel.TableName = null;
            this.logPolarSel.Text = "Log Polar";
            this.logPolarSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logPolarSelSeparator
            // 
            this.logPolarSelSeparator.Name = "logPolarSelSeparator";
            this.logPolarSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // TraceFormatMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TraceFormatMenuVectorStar";
            this.Name = "TraceFormatMenuVectorStar";
            this.Title = "Trace Format";
            this.Size = new System.Drawing.Size(200, 800);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);


        }
        #endregion
    }
}
