/*
 * Holds the text readouts of one trace's eye statistics and builds the two one-line summaries
 * shown for them. The two Update methods read raw float values from the parent IEyeStatistic,
 * format them into unit-scaled strings and store them in the value fields. The WHeading properties
 * put a fixed label in front of a stored value. The two StatTableReadout properties join the
 * labelled values whose display flags are set on the parent, then put the trace number and
 * response name in front. Until an Update method runs, each readout holds its placeholder default.
 */
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.Utilities;


namespace AC_MiddleTier.Impl
{
    internal class EyeStatisticDisplayInfo : IEyeStatisticDisplayInfo
    {
        /// <summary>
        /// Set once in the constructor to the trace number plus a trailing space, and read only by
        /// the two StatTableReadout properties.
        /// </summary>
        private string ChanTraceString
        {
            get { return chanTraceString; }
            set { chanTraceString = value; }
        }
        internal IEyeStatistic Parent { get { return parent; } set { parent = value; } }
        /// <summary>
        /// Backing field for Parent; reading either one gives the same object.
        /// </summary>
        private IEyeStatistic parent = null;

        // diplay table values
        // blank - no values until a waveform is displayed
        private string chanTraceString = "";
        /// <summary>
        /// Placeholder values returned until UpdateAmplitudeRelatedReadoutString or
        /// UpdateTimeRelatedReadoutString overwrites them.
        /// </summary>
        private string zeroLevelVal = "0.00 mV";
        private string oneLevelVal = "0.00 mV";
        private string meanLevelVal = "0.00 mV";
        private string eyeAmplitudeVal = "0.00 mV";
        private string eyeHeightVal = "0.00 mV";
        private string eyeOpenFactorVal = "0.00 dB";
        private string eyeSNRatioVal = "0.00 ";
        private string eyeCrossPercentageVal = "0.00 %";
        /// <summary>
        /// Each label ends in spaces, so label plus value reads as "Level 0:  0.00 mV" with no
        /// extra separator.
        /// </summary>
        private string zeroLevelStr = "Level 0:  ";
        private string oneLevelStr = "Level 1:  ";
        private string meanLevelStr = "Level Mean:   ";
        private string eyeAmplitudeStr = "Amplitude:  ";
        private string eyeHeightStr = "Height:  ";
        private string eyeOpenFactorStr = "Opening Factor:  ";
        private string eyeSNRatioStr = "SN Ratio:  ";
        private string eyeCrossPercentageStr = "Crossing Percentage:  ";
        // value and string separated to simplify concatanation below
        private string eyeWidthVal = "0.00 ps";
        private string eyeRiseTimeVal = "0.00 ps";
        private string eyeFallTimeVal = "0.00 ps";
        private string eyePPJVal = "0.00 ps";
        private string eyeRMSJVal = "0.00 ps";
        private string eyeDCDVal = "0.00 %";
        private string eyeWidthStr = "Width:  ";
        private string eyeRiseTimeStr = "Rise Time:  ";
        private string eyeFallTimeStr = "Fall Time:   ";
        private string eyePPJStr = "PP Jitter:  ";
        private string eyeRMSJStr = "RMS Jitter:  ";
        private string eyeDCDStr = "Duty Cycle Dist:  ";

        /// <summary>
        /// The parent must be an EyeStatistic whose own Parent exposes TraceNum; any other
        /// IEyeStatistic makes the cast throw InvalidCastException, and null makes it throw
        /// NullReferenceException.
        /// </summary>
        public EyeStatisticDisplayInfo(IEyeStatistic parent)
        {
            Parent = parent;
            // With TraceNum 3 this stores "3 ".
            chanTraceString = ((EyeStatistic)Parent).Parent.TraceNum.ToString() + " ";
        }

        public string ZeroLevelReadout
        {
            get { return zeroLevelVal; }
            internal set { zeroLevelVal = value; }
        }
        /// <summary>
        /// Computed on each read, so it always shows the latest stored value, for example "Level 0:
        /// 0.00 mV" before any update.
        /// </summary>
        public string ZeroLevelWHeading { get { return zeroLevelStr + ZeroLevelReadout; } }
        public string OneLevelReadout { get { return oneLevelVal; } internal set { oneLevelVal = value; } }
        public string OneLevelWHeading { get { return oneLevelStr + OneLevelReadout; } }
        public string MeanLevelReadout { get { return meanLevelVal; } internal set { meanLevelVal = value; } }
        public string MeanLevelWHeading { get { return meanLevelStr + MeanLevelReadout; } }
        public string AmplitudeReadout { get { return eyeAmplitudeVal; } internal set { eyeAmplitudeVal = value; } }
        public string AmplitudeWHeading { get { return eyeAmplitudeStr + AmplitudeReadout; } }
        public string HeightReadout { get { return eyeHeightVal; } internal set { eyeHeightVal = value; } }
        public string HeightWHeading { get { return eyeHeightStr + HeightReadout; } }
        public string OpenFactorReadout { get { return eyeOpenFactorVal; } internal set { eyeOpenFactorVal = value; } }
        public string OpenFactorWHeading { get { return eyeOpenFactorStr + OpenFactorReadout; } }
        public string SNRReadout { get { return eyeSNRatioVal; } internal set { eyeSNRatioVal = value; } }
        public string SNRWHeading { get { return eyeSNRatioStr + SNRReadout; } }
        public string CrossPercentageReadout { get { return eyeCrossPercentageVal; } internal set { eyeCrossPercentageVal = value; } }
        public string CrossPercentageWHeading { get { return eyeCrossPercentageStr + CrossPercentageReadout; } }

        /// <summary>
        /// Time-axis counterparts of the amplitude pairs above, each combining a stored value with
        /// its label.
        /// </summary>
        public string WidthReadout { get { return eyeWidthVal; } internal set { eyeWidthVal = value; } }
        public string WidthWHeading { get { return eyeWidthStr + WidthReadout; } }
        public string RiseTimeReadout { get { return eyeRiseTimeVal; } internal set { eyeRiseTimeVal = value; } }
        public string RiseTimeWHeading { get { return eyeRiseTimeStr + RiseTimeReadout; } }
        public string FallTimeReadout { get { return eyeFallTimeVal; } internal set { eyeFallTimeVal = value; } }
        public string FallTimeWHeading { get { return eyeFallTimeStr + FallTimeReadout; } }
        public string PPJitterReadout { get { return eyePPJVal; } internal set { eyePPJVal = value; } }
        public string PPJitterWHeading { get { return eyePPJStr + PPJitterReadout; } }
        public string RMSJitterReadout { get { return eyeRMSJVal; } internal set { eyeRMSJVal = value; } }
        public string RMSJitterWHeading { get { return eyeRMSJStr + RMSJitterReadout; } }
        public string DCDReadout { get { return eyeDCDVal; } internal set { eyeDCDVal = value; } }
        public string DCDWHeading { get { return eyeDCDStr + DCDReadout; } }

        /// <summary>
        /// Looked up on every read from the trace collection entry at the parent trace's TraceNum
        /// index, so a renamed response shows up without any update call.
        /// </summary>
        internal string ResponseName
        {
            get
            {
                string responseName = "";
                IIParentTrace ptrace = ((EyeStatistic)Parent).Parent;
                responseName = ptrace.ActionClass.ChannelComponents.TraceCollection[ptrace.TraceNum].ResponseName;
                return responseName;
            }
        }

        /// <summary>
        /// Appends each enabled item followed by "; ", except Crossing Percentage, which has no
        /// separator after it. With only Level 0 and Height enabled, the result is "Level 0:  0.00
        /// mV; Height:  0.00 mV; ".
        /// </summary>
        private string GetStatTableReadoutForEyeAmplitude()
        {
            // Sample output:  	Level 0 Level 1  Level Mean  Amplitidue  Height  Opening Factor  SN Ratio  Crossing Percentage

            string statStr = string.Empty;

            // A null Parent gives an empty string, which makes EyeAmplitudeStatTableReadout empty
            // as well.
            if (Parent != null)
            {
                if (parent.IsZeroLevelDisplay) { statStr += ZeroLevelWHeading + "; "; }
                if (Parent.IsOneLevelDisplay) { statStr += OneLevelWHeading + "; "; }
                if (Parent.IsMeanLevelDisplay) { statStr += MeanLevelWHeading + "; "; }
                if (Parent.IsEyeAmplitudeDisplay) { statStr += AmplitudeWHeading + "; "; }
                if (Parent.IsEyeHeightDisplay) { statStr += HeightWHeading + "; "; }
                if (Parent.IsEyeOpenFactorDisplay) { statStr += OpenFactorWHeading + "; "; }
                if (Parent.IsEyeSNRatioDisplay) { statStr += SNRWHeading + "; "; }
                if (Parent.IsEyeCrossingPercentageDisplay) { statStr += CrossPercentageWHeading; }
            }
            return statStr;
        }
        public string EyeAmplitudeStatTableReadout
        {
            get
            {
                string str = GetStatTableReadoutForEyeAmplitude();

                // An empty string means no statistic is enabled, so the whole readout stays empty
                // instead of showing only a trace header.
                if (str != string.Empty)
                {
                    // ChanTraceString already ends in a space, so with TraceNum 2, response name
                    // "R1" and only Height enabled, the result is "2  R1 : Height:  0.00 mV; ".
                    return ChanTraceString + " " + ResponseName + " : " + str;

                }
                else return string.Empty;
            }
        }


        /// <summary>
        /// Works like the amplitude builder, but over the six time statistics; Duty Cycle Dist is
        /// last and has no "; " after it.
        /// </summary>
        private string GetStatTableReadoutForEyeTime()
        {
            // Sample output:  	Width  Fall Time  Rise Time  PP Jitter  RMS Jitter  Duty Cycle Distortion
            string statStr = string.Empty;
            if (Parent != null)
            {
                if (Parent.IsEyeWidthDisplay) { statStr += WidthWHeading + "; "; }
                if (Parent.IsEyeRiseTimeDisplay) { statStr += RiseTimeWHeading + "; "; }
                if (Parent.IsEyeFallTimeDisplay) { statStr += FallTimeWHeading + "; "; }
                if (Parent.IsEyePPJitterDisplay) { statStr += PPJitterWHeading + "; "; }
                if (Parent.IsEyeRMSJitterDisplay) { statStr += RMSJitterWHeading + "; "; }
                if (Parent.IsEyeDutyCycDistortionDisplay) { statStr += DCDWHeading; }
            }
            return statStr;
        }
        public string EyeTimeStatTableReadout
        {
            get
            {
                // As with the amplitude readout, an empty result means no time statistic is
                // enabled.
                string str = GetStatTableReadoutForEyeTime();

                if (str != string.Empty)
                {
                    return ChanTraceString + " " + ResponseName + " : " + str;
                }
                else return string.Empty;
            }
        }

        // These are interferences created to reduce the dependency of the Eyestat on the Test class
        // to assist later in Test class restructuring
        internal void UpdateAmplitudeRelatedReadoutString()
        {
            // Takes a snapshot of the parent's current measurements; these strings change only
            // when this method is called again.
            float zeroLevel = Parent.ZeroLevel;
            float oneLevel = Parent.OneLevel;
            float meanLevel = Parent.MeanLevel;
            float amplitudeLevel = Parent.EyeAmplitude;
            float eyeHeight = Parent.EyeHeight;
            float openFactor = Parent.EyeOpeningFactor;
            // SNR and crossing percentage are cast explicitly to float so that every local has the
            // same type.
            float snr = (float)Parent.EyeSNRatio;
            float crossPercentage = (float)Parent.EyeCrossingPercentage;

            // The owning trace's graph type decides which y-axis unit the level readouts use.
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum gtType
                = ((EyeStatistic)Parent).Parent.GraphType;

            // MICRO is only the starting value passed by ref; GetYAxisUnitPerGraphType may replace
            // it based on the graph type.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType yAxisType
                = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.MICRO;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType yAxisIsComplexType
                = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.MICRO;

            HelperFunctions.GetYAxisUnitPerGraphType(
                gtType, ref yAxisType, ref yAxisIsComplexType
                );
            // The five vertical values use the same unit type and the same arguments, so they
            // share one scale and precision.
            ZeroLevelReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
                zeroLevel, yAxisType, 5);
            OneLevelReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
                oneLevel, yAxisType, 5);
            MeanLevelReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               meanLevel, yAxisType, 5);
            AmplitudeReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               amplitudeLevel, yAxisType, 5);
            HeightReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               eyeHeight, yAxisType, 5);
            // Opening factor, SNR and crossing percentage are not unit-scaled; they use plain
            // float formatting plus a fixed suffix, so 3.5f becomes "3.5 dB", and SNR gets no
            // unit.
            OpenFactorReadout = string.Format("{0} dB", openFactor);
            SNRReadout = snr.ToString();
            CrossPercentageReadout = string.Format("{0} %", crossPercentage);
        }

        // These are interferences created to reduce the dependency of the Eyestat on the Test class
        // to assist later in Test class restructuring
        internal void UpdateTimeRelatedReadoutString()
        {
            // Snapshot of the time measurements, with RMS jitter and duty-cycle distortion cast to
            // float.
            float eyeWidth = Parent.EyeWidth;
            float riseTime = Parent.EyeRiseTime;
            float fallTime = Parent.EyeFallTime;
            float pkpkJitter = Parent.EyePPJitter;
            float rmsJitter = (float)Parent.EyeRMSJitter;
            float dcTimeInterval = (float)Parent.EyeDutyCycDistortion;

            // Unlike the y axis, the time unit is fixed at PICO and does not depend on the graph
            // type.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType xAxisType
                = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PICO;

            WidthReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               eyeWidth, xAxisType, 5);
            RiseTimeReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               riseTime, xAxisType, 5);
            FallTimeReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               fallTime, xAxisType, 5);
            PPJitterReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               pkpkJitter, xAxisType, 5);
            RMSJitterReadout = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(
               rmsJitter, xAxisType, 5);
            // Duty-cycle distortion is formatted as a percentage, the same way as crossing
            // percentage.
            DCDReadout = string.Format("{0} %", dcTimeInterval);
        }
    }
}
