/*
 * Keeps the trace-format menu's radio items in step with the active trace's graph type, and sends
 * the user's choices back to that trace. A click goes to HandleSubClick, which marks the clicked
 * item active, maps its name to a GraphTypeEnum and writes that value to ActiveTrace.GraphType.
 * For the polar, Smith and impedance items, the value comes from stored sub-type fields through
 * the Get...Type helpers. In the other direction, graph-type events and updateLocalVariables set
 * the GraphType property, and SetGraphType then marks the matching item and updates the sub-type
 * fields and their Selection text. Sweep type and time-axis state decide whether the group delay
 * item is shown and whether it is enabled.
 */
using SolriFen.MenuComponents;
using AC_MiddleTierPublic.VNAException;
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
	public partial class TraceFormatMenu : BaseMenuControl
	{
		/// <summary>
		/// Builds the designer items, then overrides some labels and sub-type defaults. It hides a
		/// fixed set of items and all four group separators. The log mag, linear mag, phase, real,
		/// imaginary, VSWR, Smith impedance and group delay items stay visible.
		/// </summary>
		public TraceFormatMenu()
		{
			InitializeComponent();

			// Replaces the one-line ParamLabel values set by the designer with two-line labels,
			// split with Environment.NewLine.
			logMagAndPhaseSel.ParamLabel = "Log Mag" + Environment.NewLine + "And Phase";
			linearMagAndPhaseSel.ParamLabel = "Linear Mag" + Environment.NewLine + "And Phase";
			realAndImagSel.ParamLabel = "Real And" + Environment.NewLine + "Imaginary";

			// The designer left "Real/Imag" or "Lin/Phase" in the Selection properties. This sets
			// each sub-type field and the matching Selection text together, so the text shown
			// agrees with what a click will send. The preset handler restores the same pairs, so
			// keep both places in step.
			smithTypeImpedance = GUIEnum.SmithType.Impedance;
			smithTypeAdmittance = GUIEnum.SmithType.Admittance;
			smithImpedSel.Selection = "Impedance";
			smithAdmittanceSel.Selection = "Admittance";

			linearPolarType = GUIEnum.LinearPolarType.LinPhase;
			linearPolarSel.Selection = "Lin/Phase";
			logPolarType = GUIEnum.LogPolarType.LogPhase;
			logPolarSel.Selection = "Log/Phase";
			impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
			impedanceSel.Selection = "Magnitude";

			// Hidden items remain in rMenuStrip. HandleSubClick can still match them by name, and
			// SetGraphType can still mark them active. Each item's separator is hidden along with
			// it.
			amAmSel.Visible = false;
			amAmSelSeparator.Visible = false;
			amPmSel.Visible = false;
			amPmSelSeparator.Visible = false;
			impedanceSel.Visible = false;
			impedanceSelSeparator.Visible = false;
			linearMagAndPhaseSel.Visible = false;
			linearMagAndPhaseSelSeparator.Visible = false;
			linearPolarSel.Visible = false;
			linearPolarSelSeparator.Visible = false;
			logMagAndPhaseSel.Visible = false;
			logMagAndPhaseSelSeparator.Visible = false;
			logPolarSel.Visible = false;
			logPolarSelSeparator.Visible = false;
			smithAdmittanceSel.Visible = false;
			smithAdmittanceSelSeparator.Visible = false;
			realAndImagSel.Visible = false;
			realAndImagSelSeparator.Visible = false;
			powerInSel.Visible = false;
			powerInSelSeparator.Visible = false;
			powerOutSel.Visible = false;
			powerOutSelSeparator.Visible = false;
			singleRectangularGroupSeparator.Visible = false;
			circularGraphtypeGroupSeparator.Visible = false;
			dualRectangularGraphtypeGroupSeparator.Visible = false;
			otherGraphtypeGroupSeparator.Visible = false;
		}

		/// <summary>
		/// Attaches the preset handler to SystemControl. Calling this twice would attach it twice,
		/// because += adds another copy of the same delegate.
		/// </summary>
		internal void ListenToPresetEvent()
		{
			SystemControl.PresetStateChangeEvent += SystemControl_PresetStateChangeEvent;
		}

		/// <summary>
		/// Runs on any preset state change; the event argument is not examined. It resets all five
		/// sub-type fields and their Selection texts to the constructor defaults, and leaves
		/// graphType and every ActiveItem flag as they are.
		/// </summary>
		void SystemControl_PresetStateChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PresetStateEnum> e)
		{
			smithTypeImpedance = GUIEnum.SmithType.Impedance;
			smithTypeAdmittance = GUIEnum.SmithType.Admittance;
			smithImpedSel.Selection = "Impedance";
			smithAdmittanceSel.Selection = "Admittance";

			linearPolarType = GUIEnum.LinearPolarType.LinPhase;
			linearPolarSel.Selection = "Lin/Phase";
			logPolarType = GUIEnum.LogPolarType.LogPhase;
			logPolarSel.Selection = "Log/Phase";
			impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
			impedanceSel.Selection = "Magnitude";
		}
		#region private variables
		/// <summary>
		/// Holds the last value passed through the GraphType property. HandleSubClick starts from
		/// this value, so an item name that matches no case sends the current graph type again.
		/// </summary>
		AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType;
		/// <summary>
		/// The sub-type fields remember the last sub-choice for each item that has a sub-menu. This
		/// lets a click on the parent item rebuild the full graph type, and they should always
		/// agree with the Selection strings.
		/// </summary>
		GUIEnum.SmithType smithTypeImpedance = GUIEnum.SmithType.Impedance;
		GUIEnum.SmithType smithTypeAdmittance = GUIEnum.SmithType.Admittance;
		GUIEnum.LinearPolarType linearPolarType = GUIEnum.LinearPolarType.LinPhase;
		GUIEnum.LogPolarType logPolarType = GUIEnum.LogPolarType.LogPhase;
		GUIEnum.ImpedanceGraphType impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
		/// <summary>
		/// Starts as Linear. Group delay visibility changes only when the SweepType setter runs.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear;
		private bool inTimeAxis = false;
		#endregion
		#region private properties
		/// <summary>
		/// The setter calls SetGraphType on every assignment, even when the value is unchanged, so
		/// ActiveItem is applied again each time.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GraphType
		{
			get
			{
				return graphType;
			}
			set
			{
				graphType = value;
				SetGraphType(graphType);
			}
		}

		/// <summary>
		/// LinPhase maps to LinearPolar and RealImag maps to LinearPolarRealImag. Any other value
		/// keeps the initial LinearPolarRealImag.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetLinearPolarType()
		{
			MTEnum.GraphTypeEnum type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag;
			switch (linearPolarType)
			{
				case GUIEnum.LinearPolarType.LinPhase:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar;
					break;
				case GUIEnum.LinearPolarType.RealImag:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag;
					break;
			}
			return type;
		}
		/// <summary>
		/// Changes only the text shown, not linearPolarType. A value outside the two cases leaves
		/// Selection unchanged.
		/// </summary>
		private void SetLinearPolarSelection(GUIEnum.LinearPolarType type)
		{
			switch (type)
			{
				case GUIEnum.LinearPolarType.LinPhase:
					linearPolarSel.Selection = "Lin/Phase";
					break;
				case GUIEnum.LinearPolarType.RealImag:
					linearPolarSel.Selection = "Real/Imag";
					break;
			}
		}
		/// <summary>
		/// LogPhase maps to LogPolar and RealImag maps to LogPolarRealImag, the same pattern as the
		/// linear polar helper.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetLogPolarType()
		{
			MTEnum.GraphTypeEnum type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag;
			switch (logPolarType)
			{
				case GUIEnum.LogPolarType.LogPhase:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar;
					break;
				case GUIEnum.LogPolarType.RealImag:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag;
					break;
			}
			return type;
		}
		/// <summary>
		/// Changes only logPolarSel's text; the caller updates logPolarType first.
		/// </summary>
		private void SetLogPolarSelection(GUIEnum.LogPolarType type)
		{
			switch (type)
			{
				case GUIEnum.LogPolarType.LogPhase:
					logPolarSel.Selection = "Log/Phase";
					break;
				case GUIEnum.LogPolarType.RealImag:
					logPolarSel.Selection = "Real/Imag";
					break;
			}
		}
		/// <summary>
		/// RealImag gives SmithImpedanceRealImag, and Impedance gives SmithImpedance. Any other SmithType, such as
		/// Admittance, falls back to SmithImpedanceRealImag.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetSmithImpedType()
		{
			MTEnum.GraphTypeEnum type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag;
			switch (smithTypeImpedance)
			{
				case GUIEnum.SmithType.RealImag:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag;
					break;
				case GUIEnum.SmithType.LinPhase:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase;
					break;
				case GUIEnum.SmithType.LogPhase:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase;
					break;
                case GUIEnum.SmithType.Impedance:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance;
                    break;
			}
			return type;
		}
		/// <summary>
		/// RealImag gives SmithAdmittanceRealImag, and Admittance gives SmithAdmittance. Any other SmithType, such as
		/// Impedance, falls back to SmithAdmittanceRealImag.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetSmithAdmittanceType()
		{
			MTEnum.GraphTypeEnum type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag;
			switch (smithTypeAdmittance)
			{
				case GUIEnum.SmithType.RealImag:
					type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag;
					break;
				case GUIEnum.SmithType.LinPhase:
					type = MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase;
					break;
				case GUIEnum.SmithType.LogPhase:
					type = MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase;
					break;
                case GUIEnum.SmithType.Admittance:
                    type = MTEnum.GraphTypeEnum.SmithAdmittance;
                    break;
			}
			return type;
		}
		/// <summary>
		/// Has no case for Admittance, so that value leaves smithImpedSel's text unchanged.
		/// </summary>
		private void SetSmithImpedSelection(GUIEnum.SmithType type)
		{
			switch (type)
			{
				case GUIEnum.SmithType.LinPhase:
					smithImpedSel.Selection = "Lin/Phase";
					break;
				case GUIEnum.SmithType.LogPhase:
					smithImpedSel.Selection = "Log/Phase";
					break;
				case GUIEnum.SmithType.RealImag:
					smithImpedSel.Selection = "Real/Imag";
					break;
                case GUIEnum.SmithType.Impedance:
                    smithImpedSel.Selection = "Impedance";
                    break;
			}
		}
		/// <summary>
		/// Has no case for Impedance, so that value leaves smithAdmittanceSel's text unchanged.
		/// </summary>
		private void SetSmithAdmittanceSelection(GUIEnum.SmithType type)
		{
			switch (type)
			{
				case GUIEnum.SmithType.LinPhase:
					smithAdmittanceSel.Selection = "Lin/Phase";
					break;
				case GUIEnum.SmithType.LogPhase:
					smithAdmittanceSel.Selection = "Log/Phase";
					break;
				case GUIEnum.SmithType.RealImag:
					smithAdmittanceSel.Selection = "Real/Imag";
					break;
                case GUIEnum.SmithType.Admittance:
                    smithAdmittanceSel.Selection = "Admittance";
                    break;
			}
		}
		/// <summary>
		/// The six ImpedanceGraphType values map one to one onto GraphTypeEnum values. Any other
		/// value keeps ImpedanceMagnitude.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GetImpedanceType()
		{
			MTEnum.GraphTypeEnum type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceMagnitude;
			switch (impedanceType)
			{
				case GUIEnum.ImpedanceGraphType.Imaginary:
					type = MTEnum.GraphTypeEnum.ImpedanceImaginary;
					break;
				case GUIEnum.ImpedanceGraphType.Magnitude:
					type = MTEnum.GraphTypeEnum.ImpedanceMagnitude;
					break;
				case GUIEnum.ImpedanceGraphType.Real:
					type = MTEnum.GraphTypeEnum.ImpedanceReal;
					break;
				case GUIEnum.ImpedanceGraphType.RealImaginary:
					type = MTEnum.GraphTypeEnum.ImpedanceRealImag;
					break;
				case GUIEnum.ImpedanceGraphType.Inductance:
					type = MTEnum.GraphTypeEnum.Inductance;
					break;
				case GUIEnum.ImpedanceGraphType.Capacitance:
					type = MTEnum.GraphTypeEnum.Capacitance;
					break;
			}
			return type;
		}
		/// <summary>
		/// Text values for the impedance item's sub-choice; impedanceType is set by the caller, not
		/// here.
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
		/// Marks the item that matches type as active and works out new sub-type values in local
		/// copies. Each field, and its Selection text, is written only when the copy differs. For
		/// example, SmithImpedanceLinPhase with smithTypeImpedance at Impedance activates
		/// smithImpedSel, sets tmpImp to LinPhase, then stores LinPhase and shows "Lin/Phase"; the
		/// other four fields stay untouched. A type with no case activates nothing and changes no
		/// field.
		/// </summary>
		private void SetGraphType(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
		{
			// Copying the fields first means that sub-types the switch does not touch compare
			// equal below, so their Selection setters are not called.
			GUIEnum.SmithType tmpImp = smithTypeImpedance;
			GUIEnum.SmithType tmpAdm = smithTypeAdmittance;
			GUIEnum.LinearPolarType linear = linearPolarType;
			GUIEnum.ImpedanceGraphType impedance = impedanceType;
			GUIEnum.LogPolarType log = logPolarType;

			switch (type)
			{
				case MTEnum.GraphTypeEnum.AmAm:
					amAmSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.AmPm:
					amPmSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.GroupDelay:
					groupDelaySel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.Imag:
					imaginarySel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.LinMag:
					linearMagSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.LinMagAndPhase:
					linearMagAndPhaseSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.LogMag:
					logMagSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.LogMagAndPhase:
					logMagAndPhaseSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.Phase:
					phaseSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.LinearPolar:
					linearPolarSel.ActiveItem = true;
					linear = GUIEnum.LinearPolarType.LinPhase;
					break;
				case MTEnum.GraphTypeEnum.LogPolar:
					logPolarSel.ActiveItem = true;
					log = GUIEnum.LogPolarType.LogPhase;
					break;
				case MTEnum.GraphTypeEnum.LinearPolarRealImag:
					linearPolarSel.ActiveItem = true;
					linear = GUIEnum.LinearPolarType.RealImag;
					break;
				case MTEnum.GraphTypeEnum.LogPolarRealImag:
					logPolarSel.ActiveItem = true;
					log = GUIEnum.LogPolarType.RealImag;
					break;
				case MTEnum.GraphTypeEnum.PowerIn:
					powerInSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.PowerOut:
					powerOutSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.Real:
					realSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.RealAndImag:
					realAndImagSel.ActiveItem = true;
					break;
                case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
					smithAdmittanceSel.ActiveItem = true;
					tmpAdm = GUIEnum.SmithType.RealImag;
					break;
				case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
					smithAdmittanceSel.ActiveItem = true;
					tmpAdm = GUIEnum.SmithType.LinPhase;
					break;
				case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
					smithAdmittanceSel.ActiveItem = true;
					tmpAdm = GUIEnum.SmithType.LogPhase;
					break;
				case MTEnum.GraphTypeEnum.SmithAdmittance:
					smithAdmittanceSel.ActiveItem = true;
					tmpAdm = GUIEnum.SmithType.Admittance;
					break;
				case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
					smithImpedSel.ActiveItem = true;
					tmpImp = GUIEnum.SmithType.LinPhase;
					break;
                case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
					smithImpedSel.ActiveItem = true;
					tmpImp = GUIEnum.SmithType.LogPhase;
					break;
                case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
					smithImpedSel.ActiveItem = true;
					tmpImp = GUIEnum.SmithType.RealImag;
					break;
                case MTEnum.GraphTypeEnum.SmithImpedance:
					smithImpedSel.ActiveItem = true;
					tmpImp = GUIEnum.SmithType.Impedance;
					break;
				case MTEnum.GraphTypeEnum.Swr:
					swrSel.ActiveItem = true;
					break;
				case MTEnum.GraphTypeEnum.ImpedanceImaginary:
					impedanceSel.ActiveItem = true;
					impedance = GUIEnum.ImpedanceGraphType.Imaginary;
					break;
				case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
					impedanceSel.ActiveItem = true;
					impedance = GUIEnum.ImpedanceGraphType.Magnitude;
					break;
				case MTEnum.GraphTypeEnum.ImpedanceReal:
					impedanceSel.ActiveItem = true;
					impedance = GUIEnum.ImpedanceGraphType.Real;
					break;
				case MTEnum.GraphTypeEnum.ImpedanceRealImag:
					impedanceSel.ActiveItem = true;
					impedance = GUIEnum.ImpedanceGraphType.RealImaginary;
					break;
				case MTEnum.GraphTypeEnum.Inductance:
					impedanceSel.ActiveItem = true;
					impedance = GUIEnum.ImpedanceGraphType.Inductance;
					break;
				case MTEnum.GraphTypeEnum.Capacitance:
					impedanceSel.ActiveItem = true;
					impedance = GUIEnum.ImpedanceGraphType.Capacitance;
					break;
			}

			// Each field is assigned before its Set...Selection call. The call receives the new
			// value, and the field and text stay paired.
			if (smithTypeImpedance != tmpImp)
			{
				smithTypeImpedance = tmpImp;
				SetSmithImpedSelection(smithTypeImpedance);
			}
			if (smithTypeAdmittance != tmpAdm)
			{
				smithTypeAdmittance = tmpAdm;
				SetSmithAdmittanceSelection(smithTypeAdmittance);
			}
			if (linearPolarType != linear)
			{
				linearPolarType = linear;
				SetLinearPolarSelection(linearPolarType);
			}
			if (logPolarType != log)
			{
				logPolarType = log;
				SetLogPolarSelection(logPolarType);
			}
			if (impedanceType != impedance)
			{
				impedanceType = impedance;
				SetImpedanceSelection(impedanceType);
			}
		}
		/// <summary>
		/// CW and Stimulus sweeps hide group delay and its separator; every other sweep type shows
		/// both. Visibility here is separate from the Enabled flag set by TimeDomainAxisApplied.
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
				if (sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CW ||
					sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Stimulus)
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
		/// While the trace is in time axis, group delay stays visible but is disabled. It is
		/// enabled again when the value turns false.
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
					groupDelaySel.Enabled = false;
				}
				else
				{
					groupDelaySel.Enabled = true;
				}
			}
		}
		#endregion

		#region overridden functions
		/// <summary>
		/// Turns a menu click into a graph type and assigns it to ActiveTrace.GraphType. That
		/// assignment is the single place where this menu changes the trace. A VNAArgumentException
		/// is shown to the user; any other exception is only written to the console. The finally
		/// block sets SendCommit to true whether the assignment succeeded or not.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				// Starting from the current graph type means an item name with no case resends
				// that same type.
				AC_MiddleTierPublic.MTEnum.GraphTypeEnum menuSelection = graphType;
				switch (item.Name)
				{
					case "logMagSel":
						logMagSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag;
						break;
					case "linearMagSel":
						linearMagSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag;
						break;
					case "phaseSel":
						phaseSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase;
						break;
					case "realSel":
						realSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real;
						break;
					case "imaginarySel":
						imaginarySel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag;
						break;
					case "swrSel":
						swrSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Swr;
						break;
					case "logMagAndPhaseSel":
						logMagAndPhaseSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase;
						break;
					case "linearMagAndPhaseSel":
						linearMagAndPhaseSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase;
						break;
					case "realAndImagSel":
						realAndImagSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag;
						break;
					case "groupDelaySel":
						groupDelaySel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay;
						break;
					case "powerOutSel":
						powerOutSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerOut;
						break;
					case "powerInSel":
						powerInSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerIn;
						break;
					case "amAmSel":
						amAmSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmAm;
						break;
					case "amPmSel":
						amPmSel.ActiveItem = true;
						menuSelection = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmPm;
						break;
					// These five items rebuild the graph type from the stored sub-type field, so a
					// click reapplies the last sub-choice. For example, with impedanceType at
					// Capacitance, clicking impedanceSel sends Capacitance.
					case "linearPolarSel":
						linearPolarSel.ActiveItem = true;
						menuSelection = GetLinearPolarType();
						break;
					case "logPolarSel":
						logPolarSel.ActiveItem = true;
						menuSelection = GetLogPolarType();
						break;
					case "smithImpedSel":
						smithImpedSel.ActiveItem = true;
						menuSelection = GetSmithImpedType();
						break;
					case "smithAdmittanceSel":
						smithAdmittanceSel.ActiveItem = true;
						menuSelection = GetSmithAdmittanceType();
						break;
					case "impedanceSel":
						impedanceSel.ActiveItem = true;
						menuSelection = GetImpedanceType();
						break;
				}
				// The trace can reject the value with a VNAArgumentException, which is handled by
				// the first catch.
				ActiveTrace.GraphType = menuSelection;
			}
			catch (VNAArgumentException eax)
			{
				// The exception's message is shown in an information box titled "Not Allowed",
				// owned by this control.
				MessageBox.Show(this, eax.Message, "Not Allowed",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
            catch(Exception ex)
            {
                // Any other failure is printed to the console only, and the user sees no message.
                Console.WriteLine(ex.Message);
            }
			finally
			{SendCommit = true;
			}
		}
		/// <summary>
		/// Pulls the graph type, sweep type and time-axis state through their properties, so their
		/// setters refresh the items. The base update runs last.
		/// </summary>
		protected override void updateLocalVariables()
		{
			this.GraphType = ActiveTrace.GraphType;
			this.SweepType = CurrentApp.SweepType;
			this.TimeDomainAxisApplied = ActiveTrace.IsInTimeAxis;
			base.updateLocalVariables();
		}
		/// <summary>
		/// The base subscription runs first. On subscribe, the handlers are attached and
		/// updateLocalVariables then syncs the menu with the current state. The time-axis event is
		/// hooked only when TimeDomain_002 is available or ValleNor is M9373A. Unsubscribe checks
		/// the same condition, so += and -= pair up only if that condition stays the same between
		/// the two calls.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				ActiveTrace.GraphTypeEvent += ActiveTrace_GraphTypeEvent;
				CurrentApp.SweepTypeChangeEvent += CurrentApp_SweepTypeChangeEvent;
				if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002
                    || (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.M9373A))
				{
					ActiveTrace.TimeDomain.CheckForIsTimeAxisChangedEvent += TimeDomain_CheckForIsTimeAxisChangedEvent;
				}
				updateLocalVariables();
			}
			else
			{
				ActiveTrace.GraphTypeEvent -= ActiveTrace_GraphTypeEvent;
				CurrentApp.SweepTypeChangeEvent -= CurrentApp_SweepTypeChangeEvent;
				if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002
                    || (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.M9373A))
				{
					ActiveTrace.TimeDomain.CheckForIsTimeAxisChangedEvent -= TimeDomain_CheckForIsTimeAxisChangedEvent;
				}
			}
		}
		#endregion

		/// <summary>
		/// Ignores the event arguments and reads IsInTimeAxis from the active trace again.
		/// </summary>
		void TimeDomain_CheckForIsTimeAxisChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
		{
			TimeDomainAxisApplied = ActiveTrace.IsInTimeAxis;
		}
		/// <summary>
		/// Goes through the GraphType property, so SetGraphType updates the items and sub-type
		/// texts.
		/// </summary>
		private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
		{
			GraphType = e.ParamValue;
		}
		/// <summary>
		/// Goes through the SweepType property, so group delay visibility is recomputed.
		/// </summary>
		private void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
		{
			SweepType = e.ParamValue;
		}
	}
}
