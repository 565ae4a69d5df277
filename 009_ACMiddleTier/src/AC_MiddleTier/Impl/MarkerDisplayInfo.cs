/*
 * Builds the text shown for one marker of a trace: a channel/trace prefix and marker label fixed
 * at construction, a position readout chosen by marker type, upper and lower value readouts chosen
 * by graph type, and an optional inductance or capacitance readout. The constructor caches the
 * label strings. UpdateReadoutString recomputes and stores the value strings, while
 * PositionReadout is recomputed on every read from the parent marker's current state.
 * MarkerReadoutString and TableReadoutString combine these pieces, so the table line shows stored
 * values only as of the last UpdateReadoutString call. In delta-reference mode, each marker other
 * than the delta reference marker reads its delta properties instead of its absolute ones.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds one marker's display strings and reaches all live data through ParentMrkr and its
    /// Parent chain, so that chain must be populated before the constructor runs.
    /// </summary>
    internal class MarkerDisplayInfo : AC_MiddleTierPublic.IMarkerDisplayInfo
    {
        /// <summary>
        /// Starts as the eight-marker model, but the constructor always replaces it with its
        /// argument.
        /// </summary>
        MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.NIVNAEightMarkerModel;
        /// <summary>
        /// Reads the trace and channel numbers from parent.Parent immediately, so parent and its
        /// Parent must be non-null here. The channel/trace label is computed once, and later trace
        /// or channel changes show up only if ChanTraceString is assigned.
        /// </summary>
        public MarkerDisplayInfo(IIMarker parent, MTEnum.ValleNor enumValleNor)
        {
            ParentMrkr = parent;
            m_ValleNor = enumValleNor;
            // Eight- and four-marker models show only the trace number; every other model prefixes
            // the channel number as well. The trace is Tr1..Tr16 by number: the trace enum's other
            // spellings share its values, so its name is not one of them for sure.
            if (m_ValleNor == MTEnum.ValleNor.NIVNAEightMarkerModel)
                chanTraceString = "Tr" + ((int)ParentMrkr.Parent.TraceNum + 1) + " ";
            else if (m_ValleNor == MTEnum.ValleNor.NIVNAFourMarkerModel)
                chanTraceString = "Tr" + ((int)ParentMrkr.Parent.TraceNum + 1) + " ";
            else
                chanTraceString = ParentMrkr.Parent.ChanNum.ToString() + " " + "Tr" + ((int)ParentMrkr.Parent.TraceNum + 1) + " ";
            // Both labels share the same marker-number text. The reference form adds "-R" and is
            // used by MarkerReadoutString while a delta reference marker is on.
            string mrkrNum = HelperFunctions.GetMarkerNumString(ParentMrkr.MarkerNum);
            mrkrNumString = mrkrNum + " :   ";
            refMrkrNumString = mrkrNum + "-R :  ";
        }
        private string chanTraceString = "";
        private string mrkrNumString = "";
        /// <summary>
        /// Upper and lower readouts stay empty until UpdateReadoutString fills them. In the
        /// rectangular case only one of them is rewritten per call, so the other keeps its earlier
        /// text.
        /// </summary>
        private string upperMrkReadout = "";
        private string lowerMrkReadout = "";
        private string refMrkrNumString = "";
        private string lcMrkReadout = string.Empty;
        private IIMarker parentMarker;
        internal IIMarker ParentMrkr
        {
            get { return parentMarker; }
            set { parentMarker = value; }
        }
        #region Props
        /// <summary>
        /// Reports whether CW mode is on for the marker's channel, read live through the trace's
        /// channel components.
        /// </summary>
        private bool CwMode
        {
            get { return ParentMrkr.Parent.ParentTrace.ActionClass.ChannelComponents.CwMode.IsCwOn; }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Maps the marker type to the unit terminator used for formatting, and unlisted types keep
        /// the HzTerm default. If walking the parent chain throws, the error is logged and HzTerm
        /// is returned.
        /// </summary>
        private Terminator.TerminatorType GetAppropriateTerminatorType()
        {
            Terminator.TerminatorType retTtypeValue = Terminator.TerminatorType.HzTerm;
            try
            {
                switch (ParentMrkr.Parent.MarkerType)
                {
                    case MTEnum.MarkerTypeEnum.ImpMarker:
                    case MTEnum.MarkerTypeEnum.DacMarker:
                    case MTEnum.MarkerTypeEnum.PowerMarker:
                    case MTEnum.MarkerTypeEnum.VSWRMarker:
                        retTtypeValue = Terminator.TerminatorType.IndexTerm;
                        break;

                    case MTEnum.MarkerTypeEnum.TimeMarker:
                        retTtypeValue = Terminator.TerminatorType.STerm;
                        break;

                    case MTEnum.MarkerTypeEnum.SwrMarker:
                        retTtypeValue = Terminator.TerminatorType.SwrTerm;
                        break;

                    case MTEnum.MarkerTypeEnum.AdmMarker:
                        retTtypeValue = Terminator.TerminatorType.SiemensTerm;
                        break;

                    case MTEnum.MarkerTypeEnum.FreqMarker:
                        retTtypeValue = Terminator.TerminatorType.HzTerm;
                        break;
                }

                return retTtypeValue;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateTerminatorType of MarkerDisplayInfo", ex);
                return retTtypeValue;
            }
        }
        /// <summary>
        /// Returns the reference plane's dielectric when one is set and the fixed constant
        /// otherwise. The result feeds the time-to-distance conversion for time markers.
        /// </summary>
        private double GetDielectric()
        {
            if (ParentMrkr.Parent.ParentTrace.ActionClass.ChannelComponents.ReferencePlane != null)
                return ParentMrkr.Parent.ParentTrace.ActionClass.ChannelComponents.ReferencePlane.DielectricVal;
            return 1.000649;
        }
        /// <summary>
        /// Converts a time-marker position to distance in MKS units, so the shown distance depends
        /// on the reference plane's dielectric at read time.
        /// </summary>
        private double GetAppropriateTimePosition(double position)
        {
            return UnitConversion.ConvertTimeToDistanceMKS(position, GetDielectric());
        }
        #endregion

        #region IMarkerDisplayInfo Members
        /// <summary>
        /// Recomputed on each read, with the marker type selecting both the source value and the
        /// format. The absolute position from GetMarkerPosition is the starting value, and
        /// delta-mode markers other than the delta reference marker switch to their delta
        /// counterparts.
        /// </summary>
        public string PositionReadout
        {
            get
            {
                string position = "";
                double dValue = ParentMrkr.GetMarkerPosition;
                switch (ParentMrkr.Parent.MarkerType)
                {
                    case MTEnum.MarkerTypeEnum.ImpMarker:
                    case MTEnum.MarkerTypeEnum.VSWRMarker:
                        // Impedance and VSWR markers show a data point number instead of the
                        // position, formatted without units to two decimals after "Point ".
                        dValue = ParentMrkr.MarkerDataPointValue;
                        if (ParentMrkr.Parent.DeltaRefMode && (ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker))
                            dValue = ParentMrkr.DeltaMarkerDataPointValue;
                        position = "Point " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(dValue, Terminator.TerminatorType.NoTerminator, 2);
                        break;
                    case MTEnum.MarkerTypeEnum.PowerMarker:
                        // Power markers show a display index plus a frequency, as "Index
                        // <index>@<frequency>". In delta mode both parts switch to delta values.
                        dValue = ParentMrkr.MarkerDisplayIndexValue;
                        double pos = ParentMrkr.MarkerPosition;
                        if (ParentMrkr.Parent.DeltaRefMode && (ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker))
                        {
                            dValue = ParentMrkr.DeltaMarkerDisplayIndexValue;
                            pos = ParentMrkr.DeltaMarkerPosition;
                        }
                        // When the system blanks frequency, the frequency part becomes XXXX but
                        // the index is still shown.
                        if (ParentMrkr.SysCtrl.IsBlankFrequency)
                            position = "Index " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(dValue, Terminator.TerminatorType.NoTerminator, 2) + "@" + "XXXX";
                        else
                            position = "Index " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(dValue, Terminator.TerminatorType.NoTerminator, 2) + "@" + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(pos, Terminator.TerminatorType.HzTerm);
                        break;
                    // Dac markers keep the raw position, or the delta position, formatted without
                    // units after "Dac ".
                    case MTEnum.MarkerTypeEnum.DacMarker:
                        if (ParentMrkr.Parent.DeltaRefMode && (ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker))
                            dValue = ParentMrkr.DeltaMarkerPosition;
                        position = "Dac " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(dValue, Terminator.TerminatorType.NoTerminator, 2);
                        break;
                    case MTEnum.MarkerTypeEnum.TimeMarker:
                        if (ParentMrkr.Parent.DeltaRefMode && (ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker))
                            dValue = ParentMrkr.DeltaMarkerPosition;
                        // The time, or delta time, is converted to distance before formatting, and
                        // GetAppropriateTerminatorType yields STerm for this marker type.
                        dValue = GetAppropriateTimePosition(dValue);
                        position = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(dValue, GetAppropriateTerminatorType());
                        break;
                    default:
                        // Covers SWR, admittance, frequency and any unlisted marker type. Only
                        // Hz-terminated positions are masked with XXXX when frequency is blanked,
                        // so SWR and admittance positions are still shown.
                        Terminator.TerminatorType appTerminatorType = GetAppropriateTerminatorType();
                        if (ParentMrkr.SysCtrl.IsBlankFrequency && (appTerminatorType == Terminator.TerminatorType.HzTerm))
                            position = "XXXX";
                        else
                        {
                            if (ParentMrkr.Parent.DeltaRefMode && (ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker))
                                dValue = ParentMrkr.DeltaMarkerPosition;
                            position = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(dValue, appTerminatorType);
                        }
                        break;
                }
                return position;
            }
        }
        /// <summary>
        /// Set at construction unless assigned here. TableReadoutString uses it as its first field,
        /// and it already ends with a space.
        /// </summary>
        public string ChanTraceString { get { return this.chanTraceString; } set { this.chanTraceString = value; } }
        // This method finds the str to update by checking the graph type
        public void UpdateReadoutString()
        {
            // The upper terminator defaults to RLTerm and the lower to DBTerm, and the helper
            // lookups may overwrite them by ref. An exception is logged and leaves whatever
            // strings were already written.
            try
            {
                Terminator.TerminatorType upperTmType = Terminator.TerminatorType.RLTerm;
                Terminator.TerminatorType lowerTmType = Terminator.TerminatorType.DBTerm;
                MTEnum.GraphTypeEnum graphType = ParentMrkr.Parent.ParentTrace.GraphType;
                bool deltaRefMode = ParentMrkr.Parent.DeltaRefMode;
                float upperValue = ParentMrkr.UpperMarkerValue;
                float lowerValue = ParentMrkr.LowerMarkerValue;
                // Delta-mode markers other than the delta reference marker read the
                // delta-reference upper and lower values, and the LC readout below then also uses
                // the delta lower value.
                if (deltaRefMode && ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker)
                {
                    upperValue = ParentMrkr.DeltaRefUpperMarkerValue;
                    lowerValue = ParentMrkr.DeltaRefLowerMarkerValue;
                }
                // Graph groups other than these three leave both readouts unchanged.
                switch (HelperFunctions.GetGraphTypeGroup(graphType))
                {
                    case MTEnum.GraphTypeGroup.RectangularGraph:
                        // The helper reports through isUpper whether this rectangular graph type
                        // plots the upper or the lower value. Only that one readout is rewritten,
                        // using the single unit the helper returned.
                        bool isUpper = true;
                        upperTmType = HelperFunctions.GetYAxisUnitPerRectGraphType(graphType, ref isUpper);
                        upperTmType = CheckIfVoltsTerminatorNeeded(upperTmType, graphType);
                        if (isUpper)
                            UpperReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(upperValue, upperTmType);
                        else
                            LowerReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(lowerValue, upperTmType);
                        break;
                    case MTEnum.GraphTypeGroup.DoubleRectGraph:
                        // Double rectangular graphs fill both readouts, and only the upper unit
                        // goes through the volts check.
                        HelperFunctions.GetYAxisUnitPerDoubleRectGraphType(graphType, ref upperTmType, ref lowerTmType);
                        upperTmType = CheckIfVoltsTerminatorNeeded(upperTmType, graphType);
                        UpperReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(upperValue, upperTmType);
                        LowerReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(lowerValue, lowerTmType);
                        break;
                    case MTEnum.GraphTypeGroup.CircularGraph:
                        // Circular graphs fill both readouts with the helper's units and skip the
                        // volts check.
                        HelperFunctions.GetYAxisUnitPerCircularGraphType(graphType, ref upperTmType, ref lowerTmType);
                        UpperReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(upperValue, upperTmType);
                        LowerReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(lowerValue, lowerTmType);
                        break;
                }
                // Cleared on every update so that an earlier inductance or capacitance value does
                // not persist. It is refilled only when LC display is on, the lower value is a
                // nonzero number and the graph is a reactance graph.
                LCReadoutString = string.Empty;
                if (ParentMrkr.Parent.DisplayLCValue == true)
                {
                    // NaN and values with magnitude below float.Epsilon are skipped, which also
                    // keeps zero reactance out of GetLCValue.
                    if (!float.IsNaN(lowerValue) && (Math.Abs(lowerValue) >= float.Epsilon))
                    {
                        if (graphType == MTEnum.GraphTypeEnum.RealReactanceGraph || graphType == MTEnum.GraphTypeEnum.ImagReactanceGraph)
                        {
                            // The frequency comes from MarkerPosition, the absolute position, even
                            // when the reactance is a delta value.
                            float lcValue = GetLCValue(lowerValue, ParentMrkr.MarkerPosition, graphType);
                            // The sign of the reactance picks inductance or capacitance; both
                            // reactance graphs use the same sign convention as GetLCValue.
                            Terminator.TerminatorType lcTm = (lowerValue > 0) ? Terminator.TerminatorType.NHTerm : Terminator.TerminatorType.PHTerm;
                            LCReadoutString = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(lcValue, lcTm);
                        }
                    }
                }
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in UpdateReadoutString of MarkerDisplayInfo", ex); }
        }
        /// <summary>
        /// Turns a reactance and a frequency in Hz into an inductance (positive reactance, L = X /
        /// 2πf) or a capacitance (negative reactance, C = 1 / 2πf|X|), returned as a positive value
        /// in henries or farads. Zero reactance returns 0. Only the real-reactance branch also
        /// stores the result on the parent marker, with capacitance stored negated.
        /// </summary>
        private float GetLCValue(float Reactance, double frequency, MTEnum.GraphTypeEnum graphType)
        {
            float LCValue = 0f;
            // The frequency is scaled to GHz and the result is rescaled afterwards. A zero
            // frequency gives an infinite result rather than an exception.
            double frequencyGhz = frequency / (1e9);
            try
            {
                // Both branches reach the same numbers by different scaling. For example, X = 50
                // at 1e9 Hz gives 50 / (2π · 1e-3 · 1) ≈ 7957.7, which divided by 1e12 is ≈
                // 7.96e-9 H. X = -50 gives 1 / (2π · 1 · 50) ≈ 0.003183, which divided by 1e9 is ≈
                // 3.18e-12 F.
                if (graphType == MTEnum.GraphTypeEnum.ImagReactanceGraph)
                {
                    float localReactance = Reactance;
                    if (localReactance < 0.0f)
                    {
                        LCValue = (float)(1 / ((2 * Math.PI) * frequencyGhz * Math.Abs(localReactance)));
                        LCValue = LCValue / (1e9f);
                    }
                    if (localReactance > 0.0f)
                    {
                        LCValue = (float)(localReactance / ((2 * Math.PI * 1e-3) * frequencyGhz));
                        LCValue = LCValue / (1e12f);
                    }
                }
                else
                {
                    // For example, X = 50 at 1e9 Hz gives 50 / (2π · 1) ≈ 7.958, which divided by
                    // 1e9 is ≈ 7.96e-9 H. X = -50 gives 1 / (2π · 1e-3 · 50) ≈ 3.183, which
                    // divided by 1e12 is ≈ 3.18e-12 F and is stored on the marker as -3.18e-12.
                    if (Reactance > 0.0f)
                    {
                        LCValue = (float)(Reactance / ((2.0 * Math.PI) * frequencyGhz));
                        LCValue = LCValue / (1e9f);
                        this.parentMarker.MarkerLCValue = LCValue;
                    }
                    if (Reactance < 0.0f)
                    {
                        LCValue = (float)(1 / ((2 * Math.PI * 1e-3) * frequencyGhz * Math.Abs(Reactance)));
                        LCValue = LCValue / (1e12f);
                        this.parentMarker.MarkerLCValue = -LCValue;
                    }
                }
            }
            catch { }
            // Any exception above is swallowed, and the value computed so far is returned, or 0 if
            // none was computed.
            return LCValue;
        }
        /// <summary>
        /// Only source-match and isolation graphs are affected. With response S21 driven from port
        /// A while the system is in sweep mode, the upper unit becomes ManualLeveling, and every
        /// other case returns the unit unchanged.
        /// </summary>
        private Terminator.TerminatorType CheckIfVoltsTerminatorNeeded(Terminator.TerminatorType upperTmType, MTEnum.GraphTypeEnum graphType)
        {
            if (graphType == MTEnum.GraphTypeEnum.SourceMatchGraph || graphType == MTEnum.GraphTypeEnum.IsolationGraph)
            {
                IResponse response = ParentMrkr.Parent.ParentTrace.Response;
                if ((response.ParamName == MTEnum.ResponseEnum.S21) && (response.DrivingPort == MTEnum.PortNumberEnum.PortA) && (ParentMrkr.SysCtrl.SystemState == MTEnum.SystemStateEnum.SweepMode))
                    upperTmType = Terminator.TerminatorType.ManualLeveling;
            }
            return upperTmType;
        }
        public string MarkerReadoutString
        {
            get
            {
                // The prefix is ">" for the active marker and two spaces otherwise.
                string ActiveStr = "  ";
                if (ParentMrkr.IsActive)
                    ActiveStr = ">";
                // During initialization only the marker label is returned, and PositionReadout is
                // not evaluated.
                if (ParentMrkr.SysCtrl.InitializationPhase)
                    return ActiveStr + mrkrNumString;
                // The "-R" label is chosen when the delta reference marker is on. This checks
                // DeltaRefMarker.IsOn, which differs from the DeltaRefMode flag that
                // PositionReadout uses.
                if (ParentMrkr.Parent.DeltaRefMarker.IsOn && (ParentMrkr.MarkerNum != MTEnum.MarkerEnum.DeltaRefMarker))
                    return ActiveStr + refMrkrNumString + PositionReadout;
                else
                    return ActiveStr + mrkrNumString + PositionReadout;
            }
        }
        /// <summary>
        /// Rebuilt on each read from the stored upper, lower and LC strings plus a fresh
        /// MarkerReadoutString, so UpdateReadoutString must run first for current values.
        /// </summary>
        public string TableReadoutString
        {
            get
            {
                string retStr = string.Empty;

                string parameter = ParentMrkr.Parent.ParentTrace.Response.ParamName.ToString();
                // Pins the label to "S44" instead of relying on the name that ToString yields for
                // that enum value.
                if (ParentMrkr.Parent.ParentTrace.Response.ParamName == MTEnum.ResponseEnum.S44)
                    parameter = "S44";
                MTEnum.GraphTypeEnum graphType = ParentMrkr.Parent.ParentTrace.GraphType;

                // Rectangular graphs show one value, picked by CheckIfUseUpperPerRectGraphType.
                // Other groups show "upper,lower" with no space after the comma.
                if (HelperFunctions.GetGraphTypeGroup(graphType) == MTEnum.GraphTypeGroup.RectangularGraph)
                {
                    if (HelperFunctions.CheckIfUseUpperPerRectGraphType(graphType))
                    {
                        retStr = string.Format("{0} {1} {2} {3}", ChanTraceString, parameter, MarkerReadoutString, UpperReadoutString);
                    }
                    else
                    {
                        retStr = string.Format("{0} {1} {2} {3}", ChanTraceString, parameter, MarkerReadoutString, LowerReadoutString);
                    }
                }
                else
                {
                    retStr = string.Format("{0} {1} {2} {3},{4}", ChanTraceString, parameter, MarkerReadoutString, UpperReadoutString, LowerReadoutString);
                }
                // The LC text is appended after two spaces, but only while LC display is on and an
                // LC value was produced.
                if ((ParentMrkr.Parent.DisplayLCValue) && (string.IsNullOrEmpty(lcMrkReadout) == false))
                    retStr = string.Format("{0}  {1}", retStr, lcMrkReadout);
                return retStr;
            }
        }
        /// <summary>
        /// The setters are internal, so only code in this assembly can overwrite the readouts.
        /// </summary>
        public string LowerReadoutString { get { return this.lowerMrkReadout; } internal set { this.lowerMrkReadout = value; } }
        public string UpperReadoutString { get { return this.upperMrkReadout; } internal set { this.upperMrkReadout = value; } }
        public string LCReadoutString { get { return this.lcMrkReadout; } internal set { this.lcMrkReadout = value; } }
        #endregion
    }
}
