/*
 * Keeps the status area of one display channel in step with a middle-tier measurement channel and
 * its traces. That area holds the start and stop text, IFBW, averaging, calibration state,
 * operation mode, title and sweep time. Once MTChannel and DisplayChannel are assigned, Initialize
 * seeds local fields from the display, reads each setting from the middle tier through property
 * setters that push it on to the display, builds one TraceControl per display trace, and finally
 * calls SubscribeEvents to attach handlers to the application, transmission/reflection, channel
 * and troubleshooting objects. Each handler writes one value through those same setters, so
 * initial and event-driven updates share one path. UpdateChannelStatusForActiveTrace picks
 * time-domain, DAC, power-sweep or frequency text for the start and stop fields from the active
 * trace and sweep type. The blanking flag, the label flag, the system reference and the init flag
 * are static and shared by every instance.
 */
using System;
using AC_DisplayControl;
using System.Drawing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Utilities;
using SolriFen.Events;
using AC_MiddleTier;

namespace SolriFen.DisplayComponents
{
    /// <summary>
    /// Most setters below write straight to displayChannel, and many read mtChannel, CurrentApp or
    /// TraceController. Those references therefore have to be in place before any setter or event
    /// handler runs. Apart from a few explicit null tests on TraceController and mtSystem, nothing
    /// here checks them.
    /// </summary>
    class DisplayControl : IDisplayControl
    {
        /// <summary>
        /// Static, so one flag is shared by every DisplayControl. InitializeTraceControl raises it
        /// each time any instance rebuilds its trace controls. The LargestTraceId setter lowers it
        /// the first time a growing trace count starts from Trace1.
        /// </summary>
        static bool needInit = true;

        #region Private variables
        ////////////////////////////////////////////////////
        // Private variables
        ////////////////////////////////////////////////////
        private static bool frequencyBlanking = false;
        /// <summary>
        /// This flag and frequencyBlanking above are both static, so changing them through one
        /// instance changes the labels of every channel on their next rebuild. When this flag is
        /// false, the IFBW, frequency, power, time and DAC formatters return a single space. When
        /// blanking is on, they keep the units but replace the digits with X characters. The
        /// averaging label ignores both flags.
        /// </summary>
        private static bool displayFrequencyLabel = true;

        /// <summary>
        /// Mirrors the middle tier's CW on/off state. It decides whether the start line shows the
        /// CW frequency and whether the CW or the swept point count drives NumPoint.
        /// </summary>
        private bool cwMode = false;
        /// <summary>
        /// Cached by UpdateChannelStatusForActiveTrace from the active trace's time-axis flag. The
        /// DielectricType setter reads this cached value instead of asking the middle tier, so it
        /// is only as fresh as the last status refresh.
        /// </summary>
        private bool activeTraceTimeDomainMode = false;

        /// <summary>
        /// Center and span are stored from the frequency sweep event, but nothing in this class
        /// writes them to the display. Only the start and stop setters refresh labels.
        /// </summary>
        private double centerFrequency;
        private double startFrequency;
        private double stopFrequency;
        private double spanFrequency;
        /// <summary>
        /// Null until DisplayChannel is assigned. Almost every setter dereferences it, including
        /// the ones Initialize runs and the ones middle-tier events reach.
        /// </summary>
        private AC_DisplayControl.IChannel displayChannel = null;
        /// <summary>
        /// Source of the current application, the trace data and the channel-level events.
        /// Assigning it through MTChannel also refreshes trApp.
        /// </summary>
        private AC_MiddleTierPublic.IChannel mtChannel;
        private MTEnum.ChannelSubChannelLayoutEnum subchannellayout;
        private MTEnum.ApplicationEnum applicationType;
        /// <summary>
        /// Pushed to the display through NumPoint. Its source is either the CW or the swept point
        /// count, depending on CwMode, or the application's display data points.
        /// </summary>
        private int numPoint;
        private int numberOfTrace;
        /// <summary>
        /// Holds the trace count minus one. For example, NumberOfTrace set to 3 stores (TraceEnum)2
        /// here, and the display receives it as its largest trace number.
        /// </summary>
        private MTEnum.TraceEnum largestTraceId;
        /// <summary>
        /// InitializeLocalToDisplayControl forces this to Channel1 before the real channel number
        /// is applied. Only an instance whose id is Channel1 listens for troubleshooting being
        /// switched on or off.
        /// </summary>
        private MTEnum.ChannelEnum channelId;
        private MTEnum.SweepTypeEnum sweepType;
        /// <summary>
        /// Starts at NORMAL and is changed only through troubleshooting mode events. The operation
        /// mode text looks its label up by this value's integer.
        /// </summary>
        private MTEnum.TroubleShootingMode troubleshootingMode = 
                                              MTEnum.TroubleShootingMode.NORMAL;
        /// <summary>
        /// Turned on and off only by the troubleshooting DAC-sweep event. While true, the status
        /// area shows DAC numbers unless the active trace is on a time axis.
        /// </summary>
        private bool isDacSweep = false;
        /// <summary>
        /// Start and stop DAC numbers are kept for the getters. The status text itself is always
        /// rebuilt from the DacListControl values read at update time.
        /// </summary>
        private uint startDacNumber = default(uint);
        private uint stopDacNum = 6536u;
        /// <summary>
        /// Troubleshooting on/off flag. GetChannelState checks it to override every channel state
        /// with troubleshooting text.
        /// </summary>
        private bool inTroubleshooting = false;
        /// <summary>
        /// Set from mtChannel.TransmisionReflection in the MTChannel setter. SubscribeTREvents
        /// attaches to this object, so it must be set before SubscribeEvents runs.
        /// </summary>
        private ITransmissionReflection trApp;
        /// <summary>
        /// Starts as MEASURING. GetChannelState turns it into operation mode text, and
        /// troubleshooting overrides that text without changing this field.
        /// </summary>
        private MTEnum.ChannelStateEnum channelState = MTEnum.ChannelStateEnum.MEASURING;
        private IApplication currentApp;
        /// <summary>
        /// These starting values for IFBW, horizontal type and dielectric are replaced from the
        /// middle tier by SubscribeEvents, Initialize and UpdateAppParams respectively.
        /// </summary>
        private MTEnum.IFBWEnum ifbw = MTEnum.IFBWEnum.IFBW_7700;
        private MTEnum.SegSweepType horizontalType = MTEnum.SegSweepType.FREQBASED;
        private MTEnum.DielectricEnum dielectricType = MTEnum.DielectricEnum.AIR_DIELECTRIC;

        /// <summary>
        /// Holds the TraceControl list for this channel and stays null until InitializeTraceControl
        /// runs. Several members test it for null, or compare ActiveTraceNum with its Count, before
        /// touching ActiveTrace.
        /// </summary>
        private ITraceController traceController;
        private IDisplayController controller = null;
        private bool calStatus = false;
        /// <summary>
        /// The calibration text and background shown come from whichever of this value and the
        /// calStatus flag above was written last. Both feed the same CalOnOff and CalOnOffBkgColor
        /// fields.
        /// </summary>
        private MTEnum.RFCalApplyStatusEnum correctedCalStatus = MTEnum.RFCalApplyStatusEnum.NoCorrection;
        /// <summary>
        /// The title area is on when either the title mode or sweep-time display is on. These four
        /// fields feed SetDisplayChannelTitleMode and SetDisplayChannelTitleString.
        /// </summary>
        private bool channelTitleDisplayMode = false;
        private string channelTitleString = "";
        private bool displaySweepTime = false;
        private string sweepTimeString = "";
        private double sweepTimeVal = 0.0;
        /// <summary>
        /// Static, so assigning MTSystem on any instance replaces the reference for all of them.
        /// GetIFBWLabel and GetAveragingLabel dereference it only for segmented sweeps.
        /// SubscribeEvents hooks troubleshooting only when it is non-null.
        /// </summary>
        private static ISystemControl mtSystem = null;
        /// <summary>
        /// Copied to the display by the NumberOfDivision setter on every write, with no change
        /// check.
        /// </summary>
        private ushort numberOfDivision = default(ushort);
        /// <summary>
        /// Passed to every TraceControl created by AddTraceControl. Initialize also uses it once to
        /// supply the display's ValleNor object.
        /// </summary>
        private IObjectFactory m_objectFactory;
        #endregion

        /// <summary>
        /// Creates the DisplayControl with the object factory to use
        /// </summary>
        public DisplayControl(IObjectFactory a_objectFactory)
        {
            // Only stores the factory. The display channel, middle-tier channel and system are
            // attached through properties afterwards, and Initialize must come after them.
            m_objectFactory = a_objectFactory;
        }

        ////////////////////////////////////////////////////
        // Private properties
        ////////////////////////////////////////////////////

        private double SweepTimeVal
        {
            // Storing the number also rebuilds the text. Through SweepTimeString it is pushed to
            // the display at once, so displayChannel must already exist.
            set
            {
                sweepTimeVal = value;
                SweepTimeString = GetAppropSwpTimeString(sweepTimeVal);
            }
            get
            {
                return sweepTimeVal;
            }
        }


        //
        /// <summary>
        /// Gets Appropriate sweep time string to be displayed.
        /// </summary>
        /// <param name="val">sweep time in seconds</param>
        /// <returns>Sweep Time text</returns>
        private string GetAppropSwpTimeString(double val)
        {
            // tpx receives the prefix chosen by the unit conversion below. The prefix text
            // appended at the end depends on it, so the number and the prefix always come from the
            // same call.
            Terminator.TerminatorPrefix tpx;
            string timeStr = " ";
            string numVal = " ";
            // Time is the only terminator type used here, both for the conversion and for the
            // decimal count and unit text.
            Terminator.TerminatorType timeType = Terminator.TerminatorType.TIME;            
            // Converts seconds into the currently selected time unit and returns the scaled
            // number, so the value shown matches the prefix written into tpx.
            double value = UnitConversion.ConvertToCurrentUnit(val, timeType,
                                                               out tpx);
            // Plain ToString is used first as a cheap test. A whole number such as 3 prints
            // without a dot and skips the decimal formatting entirely.
            numVal = value.ToString();
            // Only numbers that print with a fractional part are reformatted and trimmed. For
            // example, if the conversion gives 1.99996 and the time type allows four decimals, "N"
            // yields "2.0000", TrimEnd leaves "2." and the dot is then removed, giving "2".
            if (numVal.Contains("."))
            {
                // A freshly built NumberFormatInfo uses its own culture-independent separators, so
                // values of 1000 or more also gain a group separator, as in "1,234.5".
                System.Globalization.NumberFormatInfo nfi =
                            new System.Globalization.NumberFormatInfo();
                nfi.NumberDecimalDigits =
                        UnitConversion.GetMaxDecimalPerTerminatorType(timeType);
                numVal = value.ToString("N", nfi);
                // Trailing zeros are trimmed only inside this branch, where "N" formatting has
                // guaranteed a decimal part, so a whole-number string such as "100" is never cut
                // down.
                numVal = numVal.TrimEnd(new char[] { '0' });
                if (numVal.EndsWith("."))
                {
                    // If trimming removed every decimal, the lone dot left at the end goes as
                    // well, so "5." becomes "5".
                    numVal = numVal.Trim(new char[] { '.' });
                }
            }
            // Number, a space, then prefix and unit text looked up by the enums' integer values.
            // The prefix and type string arrays must therefore stay in enum order.
            timeStr = numVal + " "
                  + Terminator.TerminatorPrefixString[(int)tpx] +
                  Terminator.TerminatorTypeString[(int)timeType];
            return timeStr;
        }


        /// <summary>
        /// Gets sweeptime display
        /// </summary>
        string SweepTimeString
        {
            get
            {
                return sweepTimeString;
            }
            // Each write re-pushes both the title and the sweep-time text. Changing the time while
            // sweep-time display is off still rewrites the title, with a blank sweep time.
            set
            {
                sweepTimeString = value;
                SetDisplayChannelTitleString();
            }
        }


        /// <summary>
        /// Sets how attached channel displays channel title
        /// </summary>
        private void SetDisplayChannelTitleMode()
        {
            // Turns the title area on if either source wants it and then fills it. When both are
            // off it only hides the area and leaves the last text in place.
            if (displaySweepTime || channelTitleDisplayMode)
            {
                // Visibility is set before the content, so the text written next lands in an area
                // that is already shown.
                displayChannel.IsChannelTitleOn = true;
                SetDisplayChannelTitleString();
            }
            else
            {
                displayChannel.IsChannelTitleOn = false;
            }
           
        }

        /// <summary>
        /// Sets how attached channel displays channel title
        /// </summary>
        private void SetDisplayChannelTitleString()
        {
            // Both flags on gives title and time. Only sweep time on gives the time and an empty
            // title. In every other case the title is written and the time cleared, which also
            // covers both being off while the area is hidden.
            if (displaySweepTime && channelTitleDisplayMode)
            {
                displayChannel.ChannelTitle = channelTitleString;
                displayChannel.SwpTime = sweepTimeString;
            }
            else
            {
                // Clearing the unused half keeps old text from lingering when one source is
                // switched off.
                if (displaySweepTime)
                {
                    displayChannel.SwpTime = sweepTimeString;
                    displayChannel.ChannelTitle = "";
                }
                else
                {
                    displayChannel.ChannelTitle = channelTitleString;
                    displayChannel.SwpTime = "";
                }
            }
        }

        /// <summary>
        /// Gets channel title 
        /// </summary>
        string ChannelTitleString
        {
            get
            {
                return channelTitleString;
            }
            set
            {
                // The text refreshes even while the title area is hidden, so it is ready if the
                // area is turned on later.
                channelTitleString = value;
                SetDisplayChannelTitleString();
            }
        }

        /// <summary>
        /// Gets sweeptime display mode
        /// </summary>
        bool DisplaySweepTime
        {
            get
            {
                return displaySweepTime;
            }
            set
            {
                // Toggling either flag recomputes visibility and then content, so DisplaySweepTime
                // and ChannelTitleDisplayMode can change in any order.
                displaySweepTime = value;
                SetDisplayChannelTitleMode();
            }
        }

        /// <summary>
        /// Gets channel title is display mode
        /// </summary>
        bool ChannelTitleDisplayMode
        {
            get
            {
                return channelTitleDisplayMode;
            }
            set
            {
                // Same rule as DisplaySweepTime: visibility and content are recomputed from both
                // flags together.
                channelTitleDisplayMode = value;
                SetDisplayChannelTitleMode();
            }
        }


        /// <summary>
        /// Gets controller 
        /// </summary>
        internal IDisplayController Controller
        {
            get
            {
                return controller;
            }
            set
            {
                controller = value;
            }
        }

        /// <summary>
        /// Gets or sets Dieletric type
        /// Always in LINEAR polarity for this release
        /// Later version may add option for log polarity
        /// </summary>
        private MTEnum.DielectricEnum DielectricType
        {
            set
            {
                // Stores the dielectric first. Then, only when the active trace number lies inside
                // the created controls, it asks the active TraceControl to convert its time-domain
                // range. The status text is refreshed only when the cached time-domain flag says
                // the active trace is on a time axis, because only that mode shows time or
                // distance values in the start and stop fields.
                dielectricType = value;
                if(TraceController != null && 
                   TraceController.ActiveTraceNum < (MTEnum.TraceEnum)TraceController.Count)
                {
                    ((TraceControl)TraceController.ActiveTrace).
                                          ConvertTDRangeToAppropUnit();
                    if (ActiveTraceTimeDomainMode)
                    {
                        UpdateChannelStatusForActiveTrace();
                    }
                }
               
            }
            get
            {
                return dielectricType;
            }
        }


        /// <summary>
        /// Gets or sets the active Segmented Sweep, false if the Considered sweep is freq based
        /// and true if the consiedered sweep is power based
        /// </summary>
        public MTEnum.SegSweepType HorizontalType
        {
            set
            {   
                // Applies the value when it differs from the stored one, or when the display has
                // drifted from the stored one. For example, with FREQBASED stored, the display
                // showing another type and FREQBASED written again, the second test passes, so the
                // display is reset and the status text rebuilt.
                if (horizontalType != value || 
                    displayChannel.SegSweepType != horizontalType)
                {
                    horizontalType = value;
                    // The display gets the type before the status refresh, because the
                    // frequency-based segmented start text reads horizontalType to choose its base
                    // suffix.
                    displayChannel.SegSweepType = value;
                    UpdateChannelStatusForActiveTrace();
                }
            }
            get
            {
                return horizontalType;
            }
        }

        // Gets or sets number of divisions for reference level
        private ushort NumberOfDivision
        {
            set
            {
                // The division count goes straight to the display with no change check, so every
                // event rewrites it.
                numberOfDivision = value;  
                displayChannel.NumberOfDivisions  = value;
            }
            get
            {
                return numberOfDivision;
            }
        }

        ///<Summary>
        /// gets whether channel is CAL or UNCAL
        ///</Summary>
        private bool CalStatus
        {
            set
            {
                // The CORR or UNCORR text comes from GetCalStatusString, which reads the CalStatus
                // getter. The background colour follows the stored field: green when true, white
                // otherwise.
                calStatus = value;
                displayChannel.ChannelInfo.CalOnOff = GetCalStatusString();
                if (calStatus)
                    displayChannel.ChannelInfo.CalOnOffBkgColor =
                                                     Color.SpringGreen;
                else
                    displayChannel.ChannelInfo.CalOnOffBkgColor = Color.White;
            }
            get
            {
                // Outside the TR application the getter reports false, whatever was stored.
                if (applicationType != MTEnum.ApplicationEnum.TR)
                {
                    return false;
                }
                else
                {
                    return calStatus;
                }
            }
        }

        /// <summary>
        /// Gets Cal status string
        /// </summary>
        /// <returns>corrected or uncorrected
        ///</returns>
        ///
        private string GetCalStatusString()
        {
            // Reads the getter, so a non-TR application always gets "UNCORR".
            string str = "";
            if (CalStatus)
            {
                //  CalStatus is true. Either Global cal is on or
                //  Single Port cal was performed on the
                //  excited port.
                str = "CORR";
            }
            else
            {
                str = "UNCORR";
            }
            return str;
        }

        ///<summary>
        /// gets whether channel is CORRECTED or UNCORRECTED
        ///</summary>
        ///
        private MTEnum.RFCalApplyStatusEnum CorrectedCalStatus
        {
            set
            {
                // Writes the text first from the stored value, then picks the background. Both
                // applied states give green and NoCorrection gives white. Any other enum value
                // leaves the previous colour.
                correctedCalStatus = value;
                displayChannel.ChannelInfo.CalOnOff = GetCorrectedCalStatusString();
                switch (correctedCalStatus)
                {
                    case MTEnum.RFCalApplyStatusEnum.CorrectionApplied:
                        displayChannel.ChannelInfo.CalOnOffBkgColor =
                                                          Color.SpringGreen;
                        break;
                    case MTEnum.RFCalApplyStatusEnum.ErrorCorrectionApplied:
                        displayChannel.ChannelInfo.CalOnOffBkgColor =
                                                               Color.SpringGreen;
                        break;
                    case MTEnum.RFCalApplyStatusEnum.NoCorrection:
                        displayChannel.ChannelInfo.CalOnOffBkgColor =
                                                                  Color.White;
                        break;
                }
            }
            get
            {
                // As with CalStatus, non-TR applications read back NoCorrection, although the
                // display was set from the stored value.
                if (applicationType != MTEnum.ApplicationEnum.TR)
                {
                    return MTEnum.RFCalApplyStatusEnum.NoCorrection;
                }
                else
                {
                    return correctedCalStatus;
                }
            }
        }
        /// <summary>
        /// Gets Corrected Cal status string
        /// </summary>
        /// <returns>corrected or uncorrected
        ///</returns>
        ///
        private string GetCorrectedCalStatusString()
        {
            string str = "";
            // Reads the field directly rather than the getter. An enum value outside the three
            // cases yields an empty string.
            switch (correctedCalStatus)
            {
                case MTEnum.RFCalApplyStatusEnum.CorrectionApplied:
                        str = "CORR";
                    break;
                case MTEnum.RFCalApplyStatusEnum.ErrorCorrectionApplied:
                        str = "CORR(???)"; 
                    break;
                case MTEnum.RFCalApplyStatusEnum.NoCorrection:
                        str = "UNCORR";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Gets or sets IF bandwidth label
        /// Gets label is channel identifies the proper
        /// IFBW to get.  NOTE:  This will get the averaging
        /// IFBW, not the user requested IFBW
        /// </summary>
        public MTEnum.IFBWEnum Ifbw
        {
            set
            {
                // Only the enum is stored. The label itself is rebuilt from the application's
                // numeric IFBWVal, so the middle tier must already hold the new bandwidth when
                // this runs.
                ifbw = value;
                displayChannel.ChannelInfo.IfBw = GetIFBWLabel();
            }
            get
            {
                return ifbw;
            }
        }

        /// <summary>
        /// Gets IF band width label
        /// </summary>
        /// <returns>IF bandwidth string</returns>
        private string GetIFBWLabel()
        {
            // Starts from a single space, so a hidden label still writes some text. Otherwise it
            // builds "IFBW " plus a value: "N/A" for index- or frequency-based segmented sweeps on
            // systems with expanded segmented sweep, or a fixed string per bandwidth in hertz. For
            // example, IFBWVal 300000 gives "IFBW 300 kHz", or "IFBW XXX kHz" with blanking on. An
            // unlisted bandwidth such as 150 leaves just "IFBW ".
            string str = " ";
            // Blank if displayFrequencyLabel is false
            if (displayFrequencyLabel)
            {
                str = "IFBW ";
                // The system test runs only for the two segmented sweep types because of
                // short-circuit evaluation, so mtSystem is needed only then.
                if ((sweepType == MTEnum.SweepTypeEnum.SegSweep_Index ||
                     sweepType == MTEnum.SweepTypeEnum.SegSweep_FreqB) && 
                     mtSystem.IsExpandedSegSweepSupported)
                {
                    // if index based or freq based ESS
                    // Averaging IFBW and user selected IFBW
                    // is not implemented;
                    return str + "N/A";
                }
                IAveraging objAve = mtChannel.CurrentApplication.Averaging;

                // The cast to int drops any fractional part before matching, so only exact
                // whole-hertz values listed below produce a number.
                switch ((int)mtChannel.CurrentApplication.IFBWVal)
                {
                    case 100:
                        // Blanking keeps the unit, so the scale stays visible while the digits are
                        // hidden. The same pattern repeats in every case below.
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                        {
                            str = str + "100 Hz";
                        }
                        break;
                    case 100000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "100 kHz";
                        }
                        break;
                    case 10:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "10 Hz";
                        break;
                    case 10000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                            str = str + "10 kHz";
                        break;
                    case 1:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "1 Hz";
                        break;
                    case 1000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                            str = str + "1 kHz";
                        break;
                    // 1000000 is the only case shown in MHz. Cases from 1000 to 700000 use kHz,
                    // and smaller ones use Hz.
                    case 1000000:
                        if (frequencyBlanking)
                            str = str + "XXX MHz";
                        else
                            str = str + "1 MHz";
                        break;
                    case 200000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "200 kHz";
                        }
                        break;
                    case 20000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "20 kHz";
                        }
                        break;
                    case 2000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "2 kHz";
                        }
                        break;
                    case 200:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "200 Hz";
                        break;
                    case 20:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "20 Hz";
                        break;
                    case 2:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "2 Hz";
                        break;
                    case 300:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "300 Hz";
                        break;
                    case 300000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "300 kHz";
                        }
                        break;
                    case 30:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "30 Hz";
                        break;
                    case 30000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "30 kHz";
                        }
                        break;
                    case 3:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "3 Hz";
                        break;
                    case 3000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                            str = str + "3 kHz";
                        break;
                    case 500:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "500 Hz";
                        break;
                    case 500000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "500 kHz";
                        }
                        break;
                    case 50:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "50 Hz";
                        break;
                    case 50000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "50 kHz";
                       }
                        break;
                    case 5:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "5 Hz";
                        break;
                    case 5000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                            str = str + "5 kHz";
                        break;
                    case 700:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "700 Hz";
                        break;
                    case 700000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "700 kHz";
                        }
                        break;
                    case 70:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "70 Hz";
                        break;
                    case 70000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                        {
                            str = str + "70 kHz";
                        }
                        break;
                    case 7:
                        if (frequencyBlanking)
                            str = str + "XXX Hz";
                        else
                            str = str + "7 Hz";
                        break;
                    case 7000:
                        if (frequencyBlanking)
                            str = str + "XXX kHz";
                        else
                            str = str + "7 kHz";
                        break;
                    // Bandwidths outside the table leave the text as "IFBW " with no value or
                    // unit.
                    default:
                        break;
                }
            }
            return str;

        }

        /// <summary>
        /// Gets Averaging Label
        /// </summary>
        /// <returns>Averaging String</returns>
        private string GetAveragingLabel()
        {
            // Returns "Avg N/A" under the same segmented-sweep condition as the IFBW label.
            // Otherwise it returns "Avg OFF" unless averaging is on.
            string str = "";
            if ((sweepType == MTEnum.SweepTypeEnum.SegSweep_Index ||
                 sweepType == MTEnum.SweepTypeEnum.SegSweep_FreqB) &&
                 mtSystem.IsExpandedSegSweepSupported)
            {
                // if index based or freq based ESS
                // Averaging IFBW and user selected IFBW
                // is not implemented;
                str = "Avg N/A";
            }
            else
            {
                str = "Avg OFF";
                IAveraging objAve = mtChannel.CurrentApplication.Averaging;
                // Point averaging shows only the factor, for example "Avg 16". The other averaging
                // type shows the sweep count against the factor, for example "Avg 3/16" when the
                // count is 3 and the factor 16.
                if (objAve.AveragingIsOn)
                {
                    if (objAve.Type == MTEnum.AveragingTypeEnum.Point)
                        str = "Avg " + objAve.AveragingFactor;
                    else
                        str = "Avg " + objAve.AveragingSweepCount.ToString()+"/"+objAve.AveragingFactor;
                }
            }
            return str;
        }

        // Update label for IF bandwidth
        ////
        public void UpdateIFBWLabel()
        {
            // Goes through the Ifbw setter, so the label is rebuilt as well as the field stored.
            Ifbw = mtChannel.CurrentApplication.IFBW;
        }

        // Update label for averaging
        ////
        private void UpdateAveragingLabel()
        {
            // Writes the display's AdditionalProcessing field, the same field CreateChannelInfo
            // fills.
            displayChannel.ChannelInfo.AdditionalProcessing = GetAveragingLabel();
        }

        /// <summary>
        /// Gets string that represents the channel state
        /// </summary>
        /// <param name="state">Channel state</param>
        /// <returns>string that represents the channel state</returns>
        private string GetChannelState(MTEnum.ChannelStateEnum state)
        {
            // Builds the operation mode text. Troubleshooting replaces whatever state was passed
            // in. Measuring and in-cal states are prefixed with simultaneous or sequential sweep,
            // from the current application's configuration type. Any state not listed gives an
            // empty string.
            string str = "";
            if (InTroubleshooting)
            {
                //Overrides the display with troubleshooting 
                state = MTEnum.ChannelStateEnum.TROUBLESHOOTING;
            }
            switch (state)
            {
                   case MTEnum.ChannelStateEnum.MEASURING:
                       if (currentApp.AppConfigType == MTEnum.AppConfigType.SIMULTANEOUS)
                           str = "Simultaneous Sweep:Measuring State";
                       else
                           str = "Sequential Sweep:Measuring State";
                    break;
                   case MTEnum.ChannelStateEnum.CAL:
                       // Hybrid calibration is checked before the sweep configuration, so during
                       // hybrid cal the sweep kind is not shown.
                       if (mtChannel.TransmisionReflection.RFCalibrator.InHybridCal)
                           str = "Hybrid Cal State";
                       else 
                       if (currentApp.AppConfigType == MTEnum.AppConfigType.SIMULTANEOUS)
                           str = "Simultaneous Sweep:RFCal State";
                       else
                           str = "Sequential Sweep:RFCal State";
                    break;
                   case MTEnum.ChannelStateEnum.TROUBLESHOOTING:
                    // The troubleshooting text indexes a string table by the mode's integer value,
                    // so the table must follow the enum order.
                    str = "TS Mode: " +
                          DiagnosticConstants.
                          TroubleShootingModeString[(int)TroubleshootingMode];
                    break;
                   case MTEnum.ChannelStateEnum.IN_CAL:
                       if (currentApp.AppConfigType == MTEnum.AppConfigType.SIMULTANEOUS)
                           str = "Simultaneous Sweep:In Cal State";
                       else
                           str = "Sequential Sweep:In Cal State";
                    break;
                   default:
                    str = "";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Gets or sets state of the channel
        /// </summary>
        public MTEnum.ChannelStateEnum ChannelState
        {
            set
            {
                // The label reflects troubleshooting even though the stored state does not.
                channelState = value;
                displayChannel.ChannelInfo.OperationMode = GetChannelState(channelState);
            }
            get
            {
                return channelState;
            }
        }

        /// <summary>
        /// Gets or sets flag if in troubleshooting or not
        /// </summary>
        private bool InTroubleshooting
        {
            set
            {
                // Acts only on a real change, so repeated notifications do not add the same
                // handlers twice. Entering troubleshooting attaches the mode, DAC range and DAC
                // sweep handlers. Leaving first rebuilds the channel info, so the operation mode
                // drops the troubleshooting text, and then detaches them. The field is written
                // before the subscriptions; if one of them throws, the error is logged and the new
                // value stays.
                try
                {
                    if (value != inTroubleshooting)
                    {
                        inTroubleshooting = value;
                        if (value)
                        {
                            //Subscribe to the troubleshooting mode change
                            MTSystem.Diagnostics.TroubleShooting.
                                       TroubleShootingModeChange +=
                            new EventHandler<OneParamEventArg<MTEnum.TroubleShootingMode>>
                                   (TroubleShooting_TroubleShootingModeChange);
                            MTSystem.Diagnostics.TroubleShooting.
                                       DacListControl.DacSweepRangeChange +=
                            new EventHandler<SweepRangeEventArgs<uint>>
                                   (DacListControl_DacSweepRangeChange);
                            MTSystem.Diagnostics.TroubleShooting.
                                       IsDacSweepChange+=
                            new EventHandler<OneParamEventArg<bool>>
                                   (TroubleShooting_IsDacSweepChange);
                        }
                        else
                        {
                            // Runs after the flag is already false, so GetChannelState inside it
                            // reports the real channel state again.
                            CreateChannelInfo();
                            //UnSubscribe to the troubleshooting mode change
                            MTSystem.Diagnostics.TroubleShooting.
                                       TroubleShootingModeChange -=
                            new EventHandler<OneParamEventArg<MTEnum.TroubleShootingMode>>
                                    (TroubleShooting_TroubleShootingModeChange);
                            MTSystem.Diagnostics.TroubleShooting.
                                       DacListControl.DacSweepRangeChange -=
                            new EventHandler<SweepRangeEventArgs<uint>>
                                    (DacListControl_DacSweepRangeChange);
                            MTSystem.Diagnostics.TroubleShooting.
                                       IsDacSweepChange -=
                            new EventHandler<OneParamEventArg<bool>>
                                    (TroubleShooting_IsDacSweepChange);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting InTroubleshooting of DisplayControl.", ex);
                }
            }
            get
            {
                return inTroubleshooting;
            }
        }

        /// <summary>
        /// Gets or sets Dac sweep or not
        /// </summary>
        private bool IsDacSweep
        {
            set
            {
                // Switching DAC sweep on or off reruns the full status refresh. There, DAC text
                // ranks below time-domain text but above every sweep type.
                if (value != isDacSweep)
                {
                    isDacSweep = value;
                    UpdateChannelStatusForActiveTrace();
                }                
            }
            get
            {
                return isDacSweep;
            }
        }


        /// <summary>
        /// Gets or sets the troubleshooting mode
        /// </summary>
        /// 
        private MTEnum.TroubleShootingMode TroubleshootingMode
        {
            set
            {
                try
                {
                    // On a real change, walks trace ids Trace1 to Trace16 through the
                    // TraceController indexer. Each linear-magnitude or phase trace is asked to
                    // rebuild its scale. The operation mode is then relabeled, but only while
                    // troubleshooting is on. Any exception is caught and logged.
                    if (value != troubleshootingMode)
                    {
                        troubleshootingMode = value;
                        for (MTEnum.TraceEnum i = MTEnum.TraceEnum.Trace1;
                        i <= MTEnum.TraceEnum.Trace16; ++i)
                        {
                            if ((TraceController[i].GraphType ==
                                MTEnum.GraphTypeEnum.LINEAR_MAGNITUDE) ||
                                (TraceController[i].GraphType ==
                                MTEnum.GraphTypeEnum.PHASE))
                            {
                                //Need reinitialize scale information so
                                //Linear magnitude or phase could use proper scale.
                                TraceController[i].UpdateScaleInfo();
                            }
                        }
                        // Outside troubleshooting the mode is stored but not shown; it appears the
                        // next time troubleshooting turns on and the state text is rebuilt.
                        if (InTroubleshooting)
                            displayChannel.ChannelInfo.OperationMode =
                                           GetChannelState(MTEnum.ChannelStateEnum.
                                           TROUBLESHOOTING);
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting TroubleshootingMode of DisplayControl.", ex);
                }
            }
            get
            {
                return troubleshootingMode;
            }
        }

        /// <summary>
        /// Gets if in Single power mode
        /// </summary>
        public bool SinglePowerMode
        {
            get
            {
                // False for every sweep except the two power sweep types. For those it reads the
                // single-power switch of the entry selected by ActiveTraceDrivingPort.
                bool singlePower = false;
                //only in power swept sweep single power mode can be on/off
                if ((SweepType == MTEnum.SweepTypeEnum.PowerSweep_Cw ||
                     SweepType == MTEnum.SweepTypeEnum.PowerSweep_Freq))
                {
                    singlePower = MTPowerSweep.PowerSweepPortPowerCollection
                    [ActiveTraceDrivingPort].IsSinglePowerOn;
                }
                return singlePower;
            }

        }

        /// <summary>
        /// Gets if the DisplayControl is in freq log linear sweep mode
        /// </summary>
        /// <returns>true if DisplayControl is in freq linear log sweep mode </returns>
        private bool IsLogLinearFreqDisplay()
        {
           // True for linear and log frequency sweeps and for power-swept frequency. False for
           // both segmented sweeps and for CW power sweep, so those skip the point-count and
           // start/stop paths that depend on it.
           if ((SweepType == MTEnum.SweepTypeEnum.FreqSweep_Linear) ||
               (SweepType == MTEnum.SweepTypeEnum.FreqSweep_Log) ||
               (SweepType == MTEnum.SweepTypeEnum.PowerSweep_Freq))
                   return true;
            else return false;
        }

        /// <summary>
        /// Gets or sets cw sweep mode
        /// </summary>
        private bool CwMode
        {
            set
            {
                // Stores the flag. For the sweep types accepted by IsLogLinearFreqDisplay, it
                // takes the point count from the CW settings when CW is on and from the frequency
                // sweep otherwise. It always rebuilds the channel info, so the start line switches
                // between start frequency and CW frequency.
                cwMode = value;
                if(IsLogLinearFreqDisplay()) //not supported dor Power Sweeps or segmented sweeps
                {
                    if (value)
                    {
                        NumPoint = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
                    }
                    else
                    {

                        NumPoint = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                    }
                }
                CreateChannelInfo();
            }
            get
            {
                return cwMode;
            }
        }

        /// <summary>
        /// Gets or sets TraceController
        /// </summary>
        public ITraceController TraceController
        {
            get
            {
                return traceController;
            }
            set
            {
                traceController = value;
            }
        }

        /// <summary>
        /// Gets or sets MTCurrentApplication
        /// </summary>
        public IApplication CurrentApp
        {
            get
            {
                return currentApp;
            }
            set
            {
                currentApp = value;
            }
        }

        /// <summary>
        /// Gets CenterFrequency of the channel passed in
        /// </summary>
        ////
        public double CenterFrequency
        {
            get
            {
                return centerFrequency;
            }
            set
            {
                // Stored only. The change check just avoids a redundant write.
                if (centerFrequency != value)
                {
                    centerFrequency = value;
                }
            }
        }

        /// <summary>
        /// Gets SpanFrequency of the channel passed in
        /// </summary>
        ////
        public double SpanFrequency
        {
            get
            {
                return spanFrequency;
            }
            set
            {
                // Same as CenterFrequency: kept for the getter and not shown by this class.
                if (spanFrequency != value)
                {
                    spanFrequency = value;
                }
            }
        }

        /// <summary>
        /// Gets StartFrequency of the channel passed in
        /// </summary>
        public double StartFrequency
        {
            get
            {
                return startFrequency;
            }
            set
            {
                try
                {
                    // Only a changed value does anything. A time-axis active trace gets the full
                    // status refresh; otherwise the start field is chosen by sweep type.
                    // Frequency-based and index-based segmented sweeps format the application's
                    // StartRange instead of the value passed in. Linear and log sweeps format the
                    // value. Power-swept frequency shows the effective power range, or the single
                    // power, at StartRange. CW power sweep matches none of the branches, so only
                    // the field changes.
                    if (startFrequency != value)
                    {
                        startFrequency = value;
                        if (CurrentApp.TraceCollection.ActiveTrace.
                                                IsInTimeAxis)
                        {
                            UpdateChannelStatusForActiveTrace();
                        }
                        else
                        {
                            if (SweepType == MTEnum.SweepTypeEnum.SegSweep_FreqB)
                            {
                                displayChannel.ChannelInfo.StartCenter =
                                     GetStartString(CurrentApp.StartRange,
                                             Terminator.TerminatorType.FREQUENCY,
                                             CwMode);
                            }
                            else if (SweepType == MTEnum.SweepTypeEnum.SegSweep_Index)
                            {
                                displayChannel.ChannelInfo.StartCenter =
                                     GetStartString(CurrentApp.StartRange,
                                             Terminator.TerminatorType.INDEX,
                                             CwMode);
                            }
                            else if (IsLogLinearFreqDisplay())
                            {
                                // Power-swept frequency passes IsLogLinearFreqDisplay, so it is
                                // split off here to show power text rather than a frequency.
                                if (SweepType != MTEnum.SweepTypeEnum.PowerSweep_Freq)
                                {
                                    displayChannel.ChannelInfo.StartCenter =
                                    GetStartString(value, Terminator.TerminatorType.FREQUENCY, CwMode);
                                }
                                else
                                {
                                    if (SinglePowerMode)
                                    {
                                        // Single power mode shows one effective power for the
                                        // driving port. Otherwise the range from effective start
                                        // to effective stop is shown.
                                        displayChannel.ChannelInfo.StartCenter =
                                     GetPwrString(" Eff. Single Power Mode   ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffSinglePowerValue),
                                                  CurrentApp.StartRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    }
                                    else
                                    {

                                        displayChannel.ChannelInfo.StartCenter =
                                        GetPwrString(" Eff. Pwr ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStartPower),
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStopPower),
                                                  CurrentApp.StartRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting StartFrequency of DisplayControl.", ex);
                }
            }
        }

        /// <summary>
        /// Sets StopFrequency of the channel passed in
        /// </summary>
        public double StopFrequency
        {
            set
            {
                try
                {
                    // Mirrors StartFrequency for the stop field, using StopRange in the same
                    // branches. The stored value has already changed if the text update throws,
                    // because the exception is only logged.
                    if (stopFrequency != value)
                    {
                        stopFrequency = value;
                        if (CurrentApp.TraceCollection.ActiveTrace.
                                                IsInTimeAxis)
                        {
                            UpdateChannelStatusForActiveTrace();
                        }
                        else
                        {
                            if (SweepType == MTEnum.SweepTypeEnum.SegSweep_FreqB)
                            {
                                displayChannel.ChannelInfo.StopSpan =
                                     GetStopString(CurrentApp.StopRange,
                                             Terminator.TerminatorType.FREQUENCY,
                                             CwMode);
                            }
                            else if (SweepType == MTEnum.SweepTypeEnum.SegSweep_Index)
                            {
                                displayChannel.ChannelInfo.StopSpan =
                                     GetStopString(CurrentApp.StopRange,
                                             Terminator.TerminatorType.INDEX,
                                             CwMode);
                            }
                            else if(IsLogLinearFreqDisplay())
                            {
                                if (SweepType != MTEnum.SweepTypeEnum.PowerSweep_Freq)
                                {
                                    displayChannel.ChannelInfo.StopSpan =
                                    GetStopString(value, Terminator.TerminatorType.FREQUENCY, CwMode);
                                }
                                else
                                {
                                    if (SinglePowerMode)
                                    {
                                        displayChannel.ChannelInfo.StopSpan =
                                     GetPwrString(" Eff. Single Power Mode   ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffSinglePowerValue),
                                                  CurrentApp.StopRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    }
                                    else
                                    {

                                        displayChannel.ChannelInfo.StopSpan =
                                        GetPwrString(" Eff. Pwr ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStartPower),
                                                    (MTPowerSweep.PowerSweepPortPowerCollection
                                                     [ActiveTraceDrivingPort]
                                                     .EffStopPower),
                                                  CurrentApp.StopRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting StopFrequency of DisplayControl.", ex);
                }
            }
            get
            {
                return stopFrequency;
            }
        }

        /// <summary>
        /// Gets or sets StartDacNumber of the channel passed in
        /// </summary>
        public uint StartDacNumber
        {
            set
            {
                // The stored number is kept for the getter, but the text is read again from the
                // DAC list control. It appears only while a DAC sweep is active.
                startDacNumber = value;
                if (isDacSweep)
                {
                    displayChannel.ChannelInfo.StartCenter =
                        GetDacRangeString(MTSystem.Diagnostics.TroubleShooting.
                                          DacListControl.StartDacNumber);
                }
            }
            get
            {
                return startDacNumber;
            }
        }

        /// <summary>
        /// Sets StopDacNumber of the channel passed in
        /// </summary>
        public uint StopDacNumber
        {
            set
            {
                // Same as StartDacNumber, for the stop field.
                stopDacNum = value;
                if (isDacSweep)
                {
                    displayChannel.ChannelInfo.StopSpan =
                        GetDacRangeString(MTSystem.Diagnostics.TroubleShooting.
                                          DacListControl.StopDacNumber);
                }
            }
            get
            {
                return stopDacNum;
            }
        }

        /// <summary>
        /// Gets or set SweepType for MTChannel attached to this
        /// DisplayControl
        /// </summary>
        public MTEnum.SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                try
                {
                    // On a real change, first moves event subscriptions to match the new type,
                    // then updates the display. Index-based segmented sweep listens for index
                    // range updates and frequency-based for frequency range updates; each drops
                    // the other and the power collection handler. Both power sweeps drop the
                    // segmented handlers and listen for the collection's effective range. Any
                    // other type drops all of them. Exceptions are logged with the new type
                    // already stored.
                    if (sweepType != value)
                    {
                        sweepType = value;
                        switch (sweepType)
                        {
                            case MTEnum.SweepTypeEnum.SegSweep_Index:
                                MTChannel.TransmisionReflection.
                                          LinearSegmentedSweep.IndexBased.UpdateRangeEvent+=
                                          new EventHandler(IndexBased_UpdateRangeEvent);

                                MTChannel.TransmisionReflection.
                                          LinearSegmentedSweep.FreqBased.UpdateRangeEvent -=
                                          new EventHandler(FreqBased_UpdateRangeEvent);

                                //unsubscribe from PowerSweepPortPowerCollection Eff range changes.
                                MTPowerSweep.PowerSweepPortPowerCollection.
                                UpdateEffRangeIfNeededEvent -= new EventHandler(PowerSweepPortPowerCollection_UpdateEffRangeIfNeededEvent);
                                break;
                            case MTEnum.SweepTypeEnum.SegSweep_FreqB:
                                MTChannel.TransmisionReflection.
                                          LinearSegmentedSweep.FreqBased.UpdateRangeEvent+=
                                          new EventHandler(FreqBased_UpdateRangeEvent);

                                MTChannel.TransmisionReflection.
                                          LinearSegmentedSweep.IndexBased.UpdateRangeEvent -=
                                          new EventHandler(IndexBased_UpdateRangeEvent);

                                //unsubscribe from PowerSweepPortPowerCollection Eff range changes.
                                MTPowerSweep.PowerSweepPortPowerCollection.
                                UpdateEffRangeIfNeededEvent -= new EventHandler(PowerSweepPortPowerCollection_UpdateEffRangeIfNeededEvent);
                                break;

                            case MTEnum.SweepTypeEnum.PowerSweep_Cw:
                            case MTEnum.SweepTypeEnum.PowerSweep_Freq:
                                MTChannel.TransmisionReflection.LinearSegmentedSweep.
                                         FreqBased.UpdateRangeEvent -=
                                        new EventHandler(FreqBased_UpdateRangeEvent);

                                MTChannel.TransmisionReflection.
                                          LinearSegmentedSweep.IndexBased.UpdateRangeEvent-=
                                          new EventHandler(IndexBased_UpdateRangeEvent);

                                //subscribe to PowerSweepPortPowerCollection Eff range changes.
                                MTPowerSweep.PowerSweepPortPowerCollection.
                                UpdateEffRangeIfNeededEvent += new EventHandler(PowerSweepPortPowerCollection_UpdateEffRangeIfNeededEvent);
                                // The linear-cal handler is attached to the entry for the current
                                // driving port, and only when an active trace control exists to
                                // resolve that port.
                                if (TraceController != null && TraceController.ActiveTraceNum < (MTEnum.TraceEnum)TraceController.Count)
                                    MTPowerSweep.PowerSweepPortPowerCollection
                                    [ActiveTraceDrivingPort].LinearPowerCal.
                                    UpdateEffRangeIfNeededEvent +=
                                    new EventHandler(LinearCal_UpdateEffRangeIfNeededEvent);
                                break;
                            default:
                                MTChannel.TransmisionReflection.LinearSegmentedSweep.
                                         FreqBased.UpdateRangeEvent -=
                                        new EventHandler(FreqBased_UpdateRangeEvent);

                                MTChannel.TransmisionReflection.
                                          LinearSegmentedSweep.IndexBased.UpdateRangeEvent -=
                                          new EventHandler(IndexBased_UpdateRangeEvent);
                                //unsubscribe from PowerSweepPortPowerCollection Eff range changes.
                                MTPowerSweep.PowerSweepPortPowerCollection.
                                UpdateEffRangeIfNeededEvent -= new EventHandler(PowerSweepPortPowerCollection_UpdateEffRangeIfNeededEvent);
                                // The default branch detaches from whichever driving port is
                                // current at this moment.
                                if (TraceController != null && TraceController.ActiveTraceNum < (MTEnum.TraceEnum)TraceController.Count)
                                    MTPowerSweep.PowerSweepPortPowerCollection
                                    [ActiveTraceDrivingPort].LinearPowerCal.
                                    UpdateEffRangeIfNeededEvent -=
                                    new EventHandler(LinearCal_UpdateEffRangeIfNeededEvent);
                                break;
                        }

                        // Subscriptions are settled before the display gets the new type. The
                        // rebuilt channel info, IFBW and averaging labels then see it; the last
                        // two show N/A for segmented sweeps on expanded systems. Detached trace
                        // menus then receive the type together with the horizontal type.
                        displayChannel.SweepType = value;
                        UpdateFrequencyItems();
                        UpdateIFBWLabel();
                        UpdateAveragingLabel();
                        //Update the detached menu forms' sweep type.
                        //So that the detached menu will decide what menu items will be disabled;
                        MenuComponents.Menus.TraceMenu.DetachedFormsSetSweepType(ChannelId, displayChannel.SweepType,
                                                                                  HorizontalType);
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting SweepType of DisplayControl.", ex);
                }
            }
        }
        
        /// <summary>
        /// Both segmented range handlers rebuild the whole channel info rather than a single field.
        /// </summary>
        private void FreqBased_UpdateRangeEvent(object sender, EventArgs e)
        {
            UpdateFrequencyItems();
        }
        
        private void IndexBased_UpdateRangeEvent(object sender, EventArgs e)
        {
            UpdateFrequencyItems();
        }

        /// <summary>
        /// Gets or sets Channel number that this DisplayControl is attached to
        /// </summary>
        public MTEnum.ChannelEnum ChannelId
        {
            get
            {
                return channelId;
            }
            set
            {
                // Same pattern as HorizontalType. It writes when the value changes or when the
                // display's id no longer matches the stored one.
                if (channelId != value ||
                    displayChannel.ChannelId != channelId)
                {
                    channelId = value;
                    displayChannel.ChannelId = value;
                }
            }
        }


        /// <summary>
        /// Gets or sets number of traces that the attached MTChannel is displaying
        /// </summary>
        public int NumberOfTrace
        {
            get
            {
                return numberOfTrace;
            }
            set
            {
                // The largest id is the count minus one; for example, a count of 4 gives
                // (TraceEnum)3. It is set through LargestTraceId so that missing trace controls
                // get created.
                if (numberOfTrace != value)
                {
                    numberOfTrace = value;
                    LargestTraceId = (MTEnum.TraceEnum)(value - 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets TraceID with the largetst numbers
        /// </summary>
        private MTEnum.TraceEnum LargestTraceId
        {
            get
            {
                return largestTraceId;
            }
            set
            {
                try
                {
                    // On a change, stores the id, tells the display, then creates controls for
                    // display traces that lack one. The loop starts at the number of existing
                    // controls and stops at the display trace count. For example, two controls and
                    // four display traces create controls 2 and 3. With no TraceController the
                    // start is int.MaxValue, so nothing is created. Shrinking creates and removes
                    // nothing.
                    if (largestTraceId != value)
                    {
                        if (largestTraceId < value)
                        {
                            MTEnum.TraceEnum TraceIdToAdd = largestTraceId + 1;
                            // Only the static init flag is affected here. This happens the first
                            // time a growing count starts from Trace1 after InitializeTraceControl
                            // raised the flag.
                            if (needInit &&  largestTraceId == MTEnum.TraceEnum.Trace1)
                            {
                                //Turn off init flag
                                needInit = false;
                                //One subscribe to dc.  But only add trace1
                                TraceIdToAdd = MTEnum.TraceEnum.Trace1;
                            }
                        }
                        largestTraceId = value;
                        // The display learns the new largest trace before controls are added, so
                        // the display traces the loop reads are already in place.
                        displayChannel.LargestTraceNumber = largestTraceId;
                        // Traces shown for the first time get their trace controls, as the first
                        // ones got theirs in InitializeTraceControl.
                        for (int i = TraceController == null ? int.MaxValue : TraceController.Count; i < TraceCollection.Count; i++)
                            AddTraceControl((MTEnum.TraceEnum)i);
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting LargestTraceId of DisplayControl.", ex);
                }
            }
        }

        /// <summary>
        /// Gets or sets the numPoint of the MTChannel
        /// returns numPoint of the displayChannel
        /// </summary>
        public int NumPoint
        {
            get
            {
                return numPoint;
            }
            set
            {
                // Pushes on change. It also re-pushes when the display's count differs from the
                // stored one, so a display reset between events is corrected by the next write.
                if (numPoint != value)
                {
                    numPoint = value;
                    displayChannel.NumPoint = value;
                }
                if (displayChannel.NumPoint != numPoint)
                {
                    displayChannel.NumPoint = numPoint;
                }
            }
        }

        /// <summary>
        /// Gets Trace Collection
        /// </summary>
        public AC_DisplayControl.ITraceCollection TraceCollection
        {
            get
            {
                // Read from the display channel on each access, so it follows whatever
                // DisplayChannel is current.
                return DisplayChannel.TraceCollection;
            }
        }

        /// <summary>
        /// Gets ApplicationType: TR or STIMULUS
        /// </summary>
        public MTEnum.ApplicationEnum ApplicationType
        {
            get
            {
                return applicationType;
            }
            set
            {
                // Unsubscribes before the type changes, so every handler is removed from the same
                // objects it was added to. Resubscribing then refreshes CurrentApp from the
                // channel and reruns UpdateAppParams for the new application.
                if (applicationType != value)
                {
                    //Ungister events
                    SubscribeEvents(false);
                    applicationType = value;
                    displayChannel.ApplicationType = value;
                    //register events again
                    SubscribeEvents(true);
                }
            }
        }

        /// <summary>
        /// Gets or Sets SubchannelLayout of the MTChannel
        /// </summary>
        public MTEnum.ChannelSubChannelLayoutEnum SubchannelLayout
        {
            get
            {
                return subchannellayout;
            }
            set
            {
                // Same write-on-change plus re-push-on-mismatch rule as NumPoint.
                if (subchannellayout != value)
                {
                    subchannellayout = value;
                    displayChannel.ChannelLayout = value;
                }
                if (displayChannel.ChannelLayout != subchannellayout)
                {
                    displayChannel.ChannelLayout = subchannellayout;
                }
            }
        }

        /// <summary>
        /// Gets or sets MTChannelwith channel number as determined
        /// before.
        /// Also if channel is set, it cahnges related values in the
        /// DisplayControl também
        /// </summary>
        public AC_MiddleTierPublic.IChannel MTChannel
        {
            get
            {
                return mtChannel;
            }
            set
            {
                // trApp follows only non-null channels. Assigning null keeps the previous
                // transmission/reflection reference.
                mtChannel = value;

                // Because the newly set mtChannel will not raise any events for DisplayControl
                // to sync up, so set trApp to be mtChannel.TransmisionReflection here.
                if (mtChannel != null)
                    trApp = mtChannel.TransmisionReflection;
            }
        }

        /// <summary>
        /// Gets or Sets DisplayChannel that this DisplayControl is attached to
        /// </summary>
        public AC_DisplayControl.IChannel DisplayChannel
        {
            get
            {
                return displayChannel;
            }
            set
            {
                displayChannel = value;
            }
        }
        #region private method: initialzieions
        ////////////////////////////////////////////////
        // Private method
        ///////////////////////////////////////////////

        /// <summary>
        /// Initializes the local variables to the values in the DisplayControl.
        /// Called before DisplayControl is attached to a channel
        /// </summary>
        private void InitializeLocalToDisplayControl()
        {
            try
            {
                // Writes fields directly, bypassing the setters. The later setters in Initialize
                // then compare against what the display already shows and push only the
                // differences. The channel id is forced to Channel1, so the real channel number is
                // always compared against a known start.
                channelId = MTEnum.ChannelEnum.Channel1;
                subchannellayout = DisplayChannel.ChannelLayout;
                numPoint = DisplayChannel.NumPoint;
                applicationType = DisplayChannel.ApplicationType;
                largestTraceId = DisplayChannel.LargestTraceNumber;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting InitializeLocalToDisplayControl of DisplayControl.", ex);
            }
        }


        public void ReConnectDcLimitControllers()
        {
            // Pairs controls in list order with middle-tier traces by index, starting at Trace1.
            // This relies on AddTraceControl appending controls in trace order. With three
            // controls, they take the limit controllers of the first, second and third middle-tier
            // traces.
            MTEnum.TraceEnum traceNum = MTEnum.TraceEnum.Trace1;
            foreach (TraceControl tc in TraceController)
            {
                tc.DisplayTrace.LimitController = MTChannel.CurrentApplication.
                                        TraceCollection[(int)traceNum].LimitController;
                ++traceNum;
            }
        }
        /// <summary>
        /// Initializes this DisplayControl object.
        /// Called after DisplayChannel and subscription to events are set
        /// Initializes the values obtained from the DisplayAsic to
        /// MiddleTier.
        /// First, it initialize frontpanel by setting values from the
        /// DisplayChannel to the MTChannel.
        /// Then, it initialize TraceControls attaches to MTChannel and
        /// DispalyChannel
        /// </summary>
        public void Initialize(IDisplayController ctrl)
        {
            // Order: seed fields from the display; take the application, id and layout; set sweep
            // type and CW mode; build trace controls; apply trace count and divisions; then
            // horizontal type, frequency lists, sync object, title and sweep time; subscribe last.
            // A VNASystemException with code InitializeRetryFailed is rethrown to the caller.
            // Other VNASystemException codes are dropped without a log entry, and every other
            // exception is logged.
            VNASystemException vnaEx;
            Exception ex;
           
            try
            {
                controller = ctrl;

                InitializeLocalToDisplayControl();

                // CurrentApp has to be set here because SweepType, CwMode and
                // InitializeTraceControl below all read it before SubscribeEvents refreshes it.
                CurrentApp = mtChannel.CurrentApplication;
                ChannelId = mtChannel.ChannelNumber;
                try
                {
                    SubchannelLayout = CurrentApp.SubChannelLayout;
                }
                catch (VNASystemException smEx)
                {
                    // A VNASystemException with any other code leaves the layout as it was, and
                    // setup goes on.
                    vnaEx = smEx;
                    if (vnaEx.ErrorCode == ExceptionEnum.InitializeRetryFailed)
                        throw;

                }
                catch (Exception smEx)
                {
                    ex = smEx;
                    SubchannelLayout = MTEnum.
                                   ChannelSubChannelLayoutEnum.
                                   NoLayout;
                    ELWrapper.WriteErrorToEventLog("Exception caught while reading the SubchannelLayout from the MiddleTier;",
                                                   ex);
                }

                try
                {
                    // The sweep type is applied before trace controls exist. On a first Initialize
                    // the status refresh it triggers returns early, and SubscribeEvents fills the
                    // start and stop text later.
                    SweepType = CurrentApp.SweepType;
                }
                catch (Exception smEx)
                {
                    ex = smEx;
                    SweepType = MTEnum.SweepTypeEnum.FreqSweep_Linear;
                    ELWrapper.WriteErrorToEventLog("Exception caught while reading the SweepType from the MiddleTier;",
                                                   ex);
                }
                try
                {
                    // CW mode is read after the sweep type, because the CwMode setter uses the
                    // sweep type to decide whether to take a point count.
                    CwMode = CurrentApp.LinearFrequencySweep.CwMode.IsCwOn;
                }
                catch (Exception smEx)
                {
                    ex = smEx;
                    CwMode = false;
                    ELWrapper.WriteErrorToEventLog(
                        "Exception caught while reading the CwMode from the MiddleTier;", ex);
                }

                // Controls are built before the trace count is applied. LargestTraceId then finds
                // the existing controls and adds only traces beyond them.
                InitializeTraceControl();
                NumberOfTrace = CurrentApp.NumberOfDisplayTrace;

                NumberOfDivision = mtChannel.NumberOfDivision;

                //set horizontal sweep type
                try
                {
                    // Written to the field and then straight to the display below. This bypasses
                    // the HorizontalType setter and its status refresh.
                    horizontalType = mtChannel.HorizontalSweepType;
                }
                catch (Exception smEx)
                {
                    ex = smEx;
                    horizontalType = MTEnum.SegSweepType.FREQBASED;
                    ELWrapper.WriteErrorToEventLog("Exception caught while reading the HorizontalSweepType from the MiddleTier;",
                                                   ex);
                }

                DisplayChannel.SegSweepType = horizontalType;

                // Both lists come from the transmission/reflection application's linear frequency
                // sweep, viewed through IApplication.
                DisplayChannel.FrequencyIndexes = ((IApplication)mtChannel.TransmisionReflection).LinearFrequencySweep.Frequency.FreqIndex;
                DisplayChannel.FrequencyList = ((IApplication)mtChannel.TransmisionReflection).LinearFrequencySweep.Frequency.FreqList;
                DisplayChannel.ChannelSynObject = mtChannel.ChannelSynchObject;
                // The factory supplies this object, the same factory every TraceControl receives.
                DisplayChannel.ValleNor = m_objectFactory.GetValleNor();
                // Title mode and text go first, then sweep-time visibility, then the value. Each
                // setter rewrites the title area, so the last one leaves it consistent.
                ChannelTitleDisplayMode = mtChannel.ChannelTitleMode;
                ChannelTitleString = mtChannel.ChannelTitle;
                if(mtChannel.SweepTime.DisplaySweepTime && 
                   mtChannel.SweepTime.EnableSweepTime)
                {
                    DisplaySweepTime = true;
                }
                else
                {
                    DisplaySweepTime = false;
                }
                try
                {
                    // Read separately so that a failed read only zeroes the sweep time and logs
                    // it, instead of aborting Initialize.
                    SweepTimeVal = mtChannel.SweepTime.SweepTimeValue;
                }
                catch (Exception smEx)
                {
                    ex = smEx;
                    SweepTimeVal = 0.0;
                    ELWrapper.WriteErrorToEventLog(
                        "Exception caught while reading the SweepTime from the MiddleTier;", ex);
                }
                
                // Subscribing last means handlers start firing only once every value above is in
                // place. It also reads channel state, start, stop, IFBW, divisions and calibration
                // state.
                SubscribeEvents(true);
            }
            catch (VNASystemException smEx)
            {
                vnaEx = smEx;
                if (vnaEx.ErrorCode == ExceptionEnum.InitializeRetryFailed)
                    throw;
            }
            catch (Exception smEx)
            {
                ex = smEx;
                ELWrapper.WriteErrorToEventLog("Exception caught in setting Initialize() of DisplayControl.", ex);
            }
        }

        private void AddTraceControl(MTEnum.TraceEnum i)
        {
            // Pairs display trace i with middle-tier trace i of the current application.
            TraceControl tc = new TraceControl(i, this, m_objectFactory);
            tc.DisplayTrace = TraceCollection[i];
            tc.MTTrace = MTChannel.CurrentApplication.TraceCollection[i];
            // With the UseFinalData setting on, the display trace is pointed at the middle tier's
            // final data and limit controller instead of keeping its own.
            if (SolriFen.Properties.Settings.Default.UseFinalData)
            {
                tc.DisplayTrace.TraceData = tc.MTTrace.FinalData;
                tc.DisplayTrace.LimitController = tc.MTTrace.LimitController;
            }

            // Trace info and the display trace are initialised before the control joins the list,
            // so list order equals trace order.
            tc.CreateTraceInfo();
            tc.InitDisplayTrace();
            TraceController.TraceControls.Add(tc);
        }

        /// <summary>
        /// Initialized TraceControl
        /// Make sure DisplayChannel is attahced to MTChannel before calling this method
        /// </summary>

        public void InitializeTraceControl()
        {
            try
            {
                // Replaces any earlier controller and re-raises the static init flag. After
                // building one control per display trace, it copies the middle tier's active trace
                // number. Only when that number lies inside the created controls does it attach
                // the status handler, mark the display trace active, refresh the time-domain label
                // if time domain is applied, and refresh the status when the trace is on a time
                // axis.
                TraceController = new TraceController();
                needInit = true;
                for (MTEnum.TraceEnum i = MTEnum.TraceEnum.Trace1;
                                      i < (MTEnum.TraceEnum)TraceCollection.Count; ++i)
                {
                    AddTraceControl(i);
                }

                // The controller gets the display collection only after every control is added, so
                // the list and the collection cover the same traces.
                TraceController.DisplayTraceCollection = TraceCollection;
                TraceController.ActiveTraceNum = MTChannel.CurrentApplication.TraceCollection.ActiveTraceNum;
                if (TraceController.ActiveTraceNum < (MTEnum.TraceEnum)TraceController.Count)
                {
                    TraceController.ActiveTrace.
                        UpdateChannelStatusEventForActiveTrace +=
                        new EventHandler(ActiveTrace_UpdateChannelStatusEventForActiveTrace);
                    TraceCollection.SetActiveTrace(TraceController.ActiveTraceNum);
                    if (currentApp.TraceCollection.ActiveTrace.TimeDomainIsApply)
                    {
                        ((TraceControl)TraceController.ActiveTrace).
                                            UpdateTimeDomainString();
                    }
                    if(currentApp.TraceCollection.ActiveTrace.IsInTimeAxis)
                    {
                        UpdateChannelStatusForActiveTrace();
                    }
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting InitializeTraceControl of DisplayControl.", ex);
            }
        }
        #endregion
        /// <summary>
        /// Update Channel status based on active trace
        /// </summary>
        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            // Assumes the middle tier sends ThreeParamEventArgs carrying the new trace id; any
            // other argument type makes the cast throw.
            ThreeParamEventArgs<MTEnum.TraceEnum> tmp = (ThreeParamEventArgs<MTEnum.TraceEnum>)e;
            // The handler is detached from the old active trace before the number changes, and
            // attached to the new one afterwards. Reversing the order would leave the old trace
            // still driving the status.
            // As in InitializeTraceControl, the status handler is moved only when the active
            // trace number falls inside the created controls.
            if (TraceController.ActiveTraceNum < (MTEnum.TraceEnum)TraceController.Count)
                TraceController.ActiveTrace.
                           UpdateChannelStatusEventForActiveTrace -=
                           new EventHandler(
                           ActiveTrace_UpdateChannelStatusEventForActiveTrace);
            TraceController.ActiveTraceNum = tmp.ParamValue;
            if (TraceController.ActiveTraceNum < (MTEnum.TraceEnum)TraceController.Count)
                TraceController.ActiveTrace.
                            UpdateChannelStatusEventForActiveTrace +=
                            new EventHandler(
                            ActiveTrace_UpdateChannelStatusEventForActiveTrace);

             //Verify IFBW and Averaging once.  Initial time there was a missed setting.
            UpdateChannelStatusForActiveTrace();
        }
        /// <summary>
        /// Determine if we are in Troubleshooting and in DAC Sweep
        /// Make sure the bias are only to be in DAC sweep for 
        /// corrections on Bias 1 for IF DC1
        /// </summary>
        /// <returns>true if in drc1 sweep</returns>
        private bool CheckIFDC1ForTroubleshooting()
        {
            // True only when a DAC sweep is on and the active trace's response is C1IF driven from
            // port 1. Every other combination returns false.
            bool rc = false;
            if (IsDacSweep)
            {
                //Check to see if you are in the DC1 Ifbias
                IResponse response = TraceController.ActiveTrace.MTTrace.Response;
                if (response.ParamName == MTEnum.ResponseEnum.C1IF &&
                    response.DrivingPort == MTEnum.PortNumberEnum.PORT1)
                {
                    rc = true;
                }
            }
            return rc;
        }
        /// <summary>
        /// Update the channel status region based on value of the attached trace
        /// </summary>
        internal void UpdateChannelStatusForActiveTrace()
        {
            // Returns without changes when no control exists for the active trace. The branches
            // are tried in priority order: time-axis trace, DAC sweep, CW power sweep, power-swept
            // frequency, then every other sweep type as plain start and stop text. Any exception
            // is logged, and the fields keep whatever was written before it.
            try
            {
                if(TraceController == null ||
                   TraceController.ActiveTraceNum >= (MTEnum.TraceEnum)TraceController.Count)
                    return;
                // The time-axis flag is cached here for DielectricType.
                ActiveTraceTimeDomainMode = mtChannel.CurrentApplication.
                                                   TraceCollection.ActiveTrace.
                                                        IsInTimeAxis;
                if(ActiveTraceTimeDomainMode&&TraceController!=null)
                {
                    // Time-domain text is built from the active TraceControl's own range and unit
                    // type, not from the sweep.
                    displayChannel.ChannelInfo.StartCenter=
                        GetTimeRangeString(TraceController.ActiveTrace.TDStartRange,
                        TraceController.ActiveTrace.TDRangeType);
                    displayChannel.ChannelInfo.StopSpan =
                        GetTimeRangeString(TraceController.ActiveTrace.TDStopRange,
                        TraceController.ActiveTrace.TDRangeType);
                }
                else if (IsDacSweep)
                {
                    //In Troubleshooting Mode as well and the IFDC1 is being swept.
                    //Setting Dac Sweep if activeTrace
                    displayChannel.ChannelInfo.StartCenter =
                        GetDacRangeString(MTSystem.Diagnostics.TroubleShooting.
                                          DacListControl.StartDacNumber);
                    displayChannel.ChannelInfo.StopSpan =
                        GetDacRangeString(MTSystem.Diagnostics.TroubleShooting.
                                          DacListControl.StopDacNumber);
                }
                else
                {
                    // For CW power sweep, mixed-mode C3A2_C1A1 responses get a fixed description
                    // with a blank stop field.
                    if (SweepType == MTEnum.SweepTypeEnum.PowerSweep_Cw)
                    {
                        if (TraceController.
                          ActiveTrace.MTTrace.Response.ParamName == MTEnum.ResponseEnum.C3A2_C1A1)
                        {
                            displayChannel.ChannelInfo.StartCenter = "Power Sweep(CW Mode), Mixed-Mode";
                            displayChannel.ChannelInfo.StopSpan = " ";
                        }
                        else
                        {
                            // Single power mode shows one effective power. Normal mode shows the
                            // linear power calibration's target start and stop. Both are shown at
                            // the power sweep's FrequencyUsed.
                            if (SinglePowerMode)
                            {
                                displayChannel.ChannelInfo.StartCenter =
                                     GetPwrString(" Eff. Single Power Mode   ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffSinglePowerValue),
                                                  MTPowerSweep.FrequencyUsed, Terminator.TerminatorType.POWER,
                                                  ActiveTraceDrivingPort, true);
                                displayChannel.ChannelInfo.StopSpan = " ";
                            }
                            else
                            {

                                displayChannel.ChannelInfo.StartCenter =
                                     GetPwrString(" Eff. Pwr ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .LinearPowerCal.TargetStartPower),
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .LinearPowerCal.TargetStopPower),
                                                  MTPowerSweep.FrequencyUsed, Terminator.TerminatorType.POWER,
                                                  ActiveTraceDrivingPort, true);
                                displayChannel.ChannelInfo.StopSpan = " ";
                            }
                        }
                    }
                    else if (SweepType == MTEnum.SweepTypeEnum.PowerSweep_Freq)
                    {
                        if (TraceController.
                          ActiveTrace.MTTrace.Response.ParamName == MTEnum.ResponseEnum.C3A2_C1A1)
                        {
                            displayChannel.ChannelInfo.StartCenter = "Power Swept Freq, Mixed-Mode";
                            displayChannel.ChannelInfo.StopSpan = " ";
                        }
                        else
                        {
                            // For power-swept frequency, CW mode puts everything on the start line
                            // at the CW frequency and empties the stop line. Otherwise the start
                            // and stop lines repeat the same power text, at StartRange and at
                            // StopRange.
                            if (SinglePowerMode)
                            {

                                if (cwMode)
                                {
                                    displayChannel.ChannelInfo.StartCenter =
                                         GetPwrString(" Eff. Single Power Mode   ",
                                         (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                         .EffSinglePowerValue),
                                         CurrentApp.LinearFrequencySweep.CwMode.CwFrequency,
                                         Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    displayChannel.ChannelInfo.StopSpan = "";
                                }
                                else
                                {
                                    displayChannel.ChannelInfo.StartCenter =
                                         GetPwrString(" Eff. Single Power Mode   ",
                                                        (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                         .EffSinglePowerValue),
                                                      CurrentApp.StartRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    displayChannel.ChannelInfo.StopSpan =
                                         GetPwrString(" Eff. Single Power Mode   ",
                                                        (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                         .EffSinglePowerValue),
                                                      CurrentApp.StopRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                }
                            }
                            else
                            {
                                if (cwMode)
                                {
                                    displayChannel.ChannelInfo.StartCenter =
                                          GetPwrString(" Eff. Pwr ",
                                                        (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                         .EffStartPower),
                                                        (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                         .EffStopPower),
                                                      CurrentApp.LinearFrequencySweep.CwMode.CwFrequency,
                                                      Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                    displayChannel.ChannelInfo.StopSpan = "";
                                }
                                else
                                {

                                    displayChannel.ChannelInfo.StartCenter =
                                     GetPwrString(" Eff. Pwr ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStartPower),
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStopPower),
                                                  CurrentApp.StartRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);

                                    displayChannel.ChannelInfo.StopSpan =
                                     GetPwrString(" Eff. Pwr ",
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStartPower),
                                                    (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                     .EffStopPower),
                                                  CurrentApp.StopRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                                }
                            }
                        
                        }
                    }
                    else
                    {
                        // Segmented, linear and log sweeps use the application's ranges.
                        // GetStartString and GetStopString pick the exact format, including index
                        // text, from the sweep type.
                        displayChannel.ChannelInfo.StartCenter =
                            GetStartString(CurrentApp.StartRange, Terminator.TerminatorType.FREQUENCY, CwMode);
                        displayChannel.ChannelInfo.StopSpan =
                            GetStopString(CurrentApp.StopRange, Terminator.TerminatorType.FREQUENCY, CwMode);
                    }
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting UpdateChannelStatusForActiveTrace of DisplayControl.", ex);
            }
        }

        /// <summary>
        /// Gets or sets if active trace is a time domain or not
        /// </summary>
        private bool ActiveTraceTimeDomainMode
        {
            get
            {
                return activeTraceTimeDomainMode;
            }
            set
            {
                activeTraceTimeDomainMode = value;
            }
        }
        /// <summary>
        /// Update the channel status region of from TraceControl if passed in trace is active.
        /// Update channel status if attached trace is active
        /// </summary>
        private void ActiveTrace_UpdateChannelStatusEventForActiveTrace(object sender, EventArgs e)
        {
            // Handles the status event raised by the active TraceControl, whose argument carries
            // the time-domain range. Otherwise it follows UpdateChannelStatusForActiveTrace, with
            // three differences. There is no mixed-mode check. CW power sweep shows effective
            // start and stop rather than the calibration targets. Other sweeps format the stored
            // StartFrequency and StopFrequency instead of the application's ranges.
            TDRangeInChannelStatusEventArg tmp = 
                        (TDRangeInChannelStatusEventArg)e;
            if(tmp.TimeDomainApply)
            {
                displayChannel.ChannelInfo.StartCenter = 
                    GetTimeRangeString(tmp.StartRange, tmp.TerminatorType);
                displayChannel.ChannelInfo.StopSpan =
                    GetTimeRangeString(tmp.StopRange, tmp.TerminatorType);
            }
            else if (IsDacSweep)
            {
                //In Troubleshooting Mode as well and the IFDC1 is being swept.
                //Setting Dac Sweep if activeTrace
                displayChannel.ChannelInfo.StartCenter = 
                    GetDacRangeString(MTSystem.Diagnostics.TroubleShooting.
                                      DacListControl.StartDacNumber);
                displayChannel.ChannelInfo.StopSpan =
                    GetDacRangeString(MTSystem.Diagnostics.TroubleShooting.
                                      DacListControl.StopDacNumber);
            }
            else
            {
                // Same power-sweep layout as the status refresh: one line of power text, with the
                // stop field blanked for CW power sweep.
                if (SweepType == MTEnum.SweepTypeEnum.PowerSweep_Cw)
                {
                    if (SinglePowerMode)
                    {
                        displayChannel.ChannelInfo.StartCenter =
                             GetPwrString(" Eff. Single Power ",
                                            (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                             .EffSinglePowerValue),
                                          MTPowerSweep.FrequencyUsed, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                        displayChannel.ChannelInfo.StopSpan = " ";
                    }
                    else
                    {

                        displayChannel.ChannelInfo.StartCenter =
                             GetPwrString(" Eff. Pwr ",
                                (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort].EffStartPower),
                                (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort].EffStopPower),
                                MTPowerSweep.FrequencyUsed, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                        displayChannel.ChannelInfo.StopSpan = " ";
                    }
                }
                else if (SweepType == MTEnum.SweepTypeEnum.PowerSweep_Freq)
                {
                    if (SinglePowerMode)
                    {

                        if (cwMode)
                        {
                            displayChannel.ChannelInfo.StartCenter =
                                 GetPwrString(" Eff. Single Power Mode   ",
                                 (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort].EffSinglePowerValue),
                                 CurrentApp.LinearFrequencySweep.CwMode.CwFrequency,
                                 Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                            displayChannel.ChannelInfo.StopSpan = "";
                        }
                        else
                        {
                            displayChannel.ChannelInfo.StartCenter =
                                 GetPwrString(" Eff. Single Power Mode   ",
                                                (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                 .EffSinglePowerValue),
                                              CurrentApp.StartRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                            displayChannel.ChannelInfo.StopSpan =
                                 GetPwrString(" Eff. Single Power Mode   ",
                                                (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                 .EffSinglePowerValue),
                                              CurrentApp.StopRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                        }
                    }
                    else
                    {
                        if (cwMode)
                        {
                            displayChannel.ChannelInfo.StartCenter =
                                  GetPwrString(" Eff. Pwr ",
                                                (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                 .EffStartPower),
                                                (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                                 .EffStopPower),
                                              CurrentApp.LinearFrequencySweep.CwMode.CwFrequency, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                            displayChannel.ChannelInfo.StopSpan = "";
                        }
                        else
                        {

                            displayChannel.ChannelInfo.StartCenter =
                             GetPwrString(" Eff. Pwr ",
                                            (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                             .EffStartPower),
                                            (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                             .EffStopPower),
                                          CurrentApp.StartRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);

                            displayChannel.ChannelInfo.StopSpan =
                             GetPwrString(" Eff. Pwr ",
                                            (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                             .EffStartPower),
                                            (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort]
                                             .EffStopPower),
                                          CurrentApp.StopRange, Terminator.TerminatorType.POWER, ActiveTraceDrivingPort, true);
                        }
                    }
                }
                else
                {
                    // Uses the stored start and stop, which the frequency sweep event keeps
                    // current.
                    displayChannel.ChannelInfo.StartCenter =
                        GetStartString(StartFrequency, Terminator.TerminatorType.FREQUENCY, CwMode);
                    displayChannel.ChannelInfo.StopSpan =
                        GetStopString(StopFrequency, Terminator.TerminatorType.FREQUENCY, CwMode);
                }
            }
        }
        /// <summary>
        /// Passes values from Middle tier to the DisplayControl
        /// </summary>
        private void UpdateAppParams()
        {
            // Runs at the end of subscribing. The trace count comes first, so controls exist
            // before later steps touch them. The sweep type step moves the segmented and power
            // subscriptions. The sweep time value is applied before its visibility, so the title
            // area is rebuilt with the new text.
            NumberOfTrace = mtChannel.CurrentApplication.NumberOfDisplayTrace;
            SubchannelLayout = mtChannel.CurrentApplication.SubChannelLayout;
            DielectricType = mtChannel.CurrentApplication.ReferencePlane.DielectricType;
            NumPoint = mtChannel.CurrentApplication.DisplayDataPoints;
            SweepType = mtChannel.CurrentApplication.SweepType;
            // Only the number is copied here; the display's active trace and the status handler
            // are handled by the active-trace change event.
            TraceController.ActiveTraceNum = mtChannel.CurrentApplication.TraceCollection.ActiveTraceNum;
            SweepTimeVal = mtChannel.CurrentApplication.SweepTime.SweepTimeValue;
            if(mtChannel.CurrentApplication.SweepTime.EnableSweepTime && 
                mtChannel.CurrentApplication.SweepTime.DisplaySweepTime)
            {
                DisplaySweepTime = true;
            }
            else
            {
                DisplaySweepTime = false;
            }
        }

        /// <summary>
        /// Subscribes to current application or unsubscribes from current application.
        /// </summary>
        /// 
        private void SubscribeAppEvents(bool subscribe)
        {
            // Attaches or detaches the same set of application-level handlers on CurrentApp,
            // including the display collection's OnActive. Subscribing ends with UpdateAppParams,
            // so the display catches up with an application it has just started listening to.
            try
            {
                if (subscribe)
                {
                    CurrentApp.TraceCollection.NumberOfTraceEvent +=
                        new EventHandler(TraceCollection_NumberOfTraceEvent);
                    CurrentApp.SubChannelLayoutEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.
                        ChannelSubChannelLayoutEnum>>
                        (CurrentApp_SubChannelLayoutEvent);
                    CurrentApp.TraceCollection.ActiveTraceChangeEvent +=
                                          new EventHandler(
                                          TraceCollection_ActiveTraceChangeEvent);
                    CurrentApp.TraceCollection.TraceAnnotationsEvent +=
                        new EventHandler(TraceCollection_TraceAnnotationsEvent);
                    TraceCollection.OnActive +=
                        new EventHandler(DisplayTraceCollection_OnActive);
                    CurrentApp.SweepTypeChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.
                        SweepTypeEnum>>
                        (CurrentApp_SweepTypeChangeEvent);
                    CurrentApp.Averaging.UpdateAveragingParamsEvent +=
                        new EventHandler(Averaging_UpdateAveragingParamsEvent);
                    CurrentApp.IFBWEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.
                        IFBWEnum>>
                        (CurrentApp_IFBWEvent);
                    CurrentApp.UpdateXAxisEvent +=
                        new EventHandler(CurrentApp_UpdateXAxisEvent);
                    CurrentApp.ReferencePlane.
                        DielectricChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.
                        DielectricEnum>>(
                        ReferencePlane_DielectricChangeEvent);

                    //Subscribe to NumPoint event
                    CurrentApp.DisplayDataPointsChangedEvent +=
                        new EventHandler<ThreeParamEventArgs<int>>
                        (CurrentApp_DisplayDataPointsChangedEvent);

                    //Subscribe to Sweep Time and EnableSweepTime Event
                    CurrentApp.SweepTime.DisplaySweepTimeChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<bool>>
                        (SweepTime_DisplaySweepTimeChangeEvent);
                    CurrentApp.SweepTime.EnableSweepTimeChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<bool>>
                        (SweepTime_EnableSweepTimeChangeEvent);
                    CurrentApp.SweepTime.SweepTimeChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<double>>
                        (SweepTime_SweepTimeChangeEvent);
                    //ESS AppDevType change event
                    CurrentApp.AppDevTypeChangeEvent += 
                        new EventHandler(CurrentApp_AppDevTypeChangeEvent);
                    // Runs after every handler is attached, so a change raised while it reads
                    // values is not missed.
                    UpdateAppParams();
                }
                else
                {
                    // Detaches from CurrentApp as it stands. SubscribeEvents leaves CurrentApp
                    // unchanged when unsubscribing, so these are the objects subscribed to before.
                    CurrentApp.TraceCollection.NumberOfTraceEvent -=
                        new EventHandler(TraceCollection_NumberOfTraceEvent);
                    CurrentApp.SubChannelLayoutEvent -=
                       new EventHandler<ThreeParamEventArgs<MTEnum.
                       ChannelSubChannelLayoutEnum>>
                       (CurrentApp_SubChannelLayoutEvent);
                    CurrentApp.TraceCollection.ActiveTraceChangeEvent -=
                                          new EventHandler(
                                          TraceCollection_ActiveTraceChangeEvent);
                    CurrentApp.TraceCollection.TraceAnnotationsEvent -=
                        new EventHandler(TraceCollection_TraceAnnotationsEvent);
                    TraceCollection.OnActive -=
                        new EventHandler(DisplayTraceCollection_OnActive);
                    CurrentApp.SweepTypeChangeEvent -=
                       new EventHandler<ThreeParamEventArgs<MTEnum.
                       SweepTypeEnum>>
                       (CurrentApp_SweepTypeChangeEvent);
                    CurrentApp.Averaging.UpdateAveragingParamsEvent -=
                        new EventHandler(Averaging_UpdateAveragingParamsEvent); 
                    CurrentApp.IFBWEvent -=
                     new EventHandler<ThreeParamEventArgs<MTEnum.IFBWEnum>>(
                                                  CurrentApp_IFBWEvent);
                    CurrentApp.UpdateXAxisEvent -=
                        new EventHandler(CurrentApp_UpdateXAxisEvent);
                    CurrentApp.ReferencePlane.
                        DielectricChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<MTEnum.
                        DielectricEnum>>(
                        ReferencePlane_DielectricChangeEvent);
                    CurrentApp.DisplayDataPointsChangedEvent -=
                        new EventHandler<ThreeParamEventArgs<int>>
                        (CurrentApp_DisplayDataPointsChangedEvent);
                    CurrentApp.SweepTime.DisplaySweepTimeChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<bool>>
                        (SweepTime_DisplaySweepTimeChangeEvent);
                    CurrentApp.SweepTime.EnableSweepTimeChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<bool>>
                        (SweepTime_EnableSweepTimeChangeEvent);
                    CurrentApp.SweepTime.SweepTimeChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<double>>
                        (SweepTime_SweepTimeChangeEvent);
                    //ESS AppDevType change event
                    CurrentApp.AppDevTypeChangeEvent -= 
                        new EventHandler(CurrentApp_AppDevTypeChangeEvent);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting SubscribeAppEvents of DisplayControl.", ex);
            }
        }

        /// <summary>
        /// Handles update ESS Channel state caused by AppDev Type changes
        /// </summary>
        private void CurrentApp_AppDevTypeChangeEvent(object sender, EventArgs e)
        {
            // The operation mode text depends on the application's configuration type, so it is
            // rebuilt from the stored state.
            displayChannel.ChannelInfo.OperationMode = GetChannelState(channelState);
        }

        private void SweepTime_SweepTimeChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
                // Through the SweepTimeVal setter, which reformats the text and pushes it to the
                // title area.
                SweepTimeVal = e.ParamValue;
        }
        private void SetDisplaySwpTime()
        {
            // Sweep time shows only when both the enable and display flags are on. The two
            // handlers below both call this, so the order of their events does not matter.
            if(mtChannel.SweepTime.EnableSweepTime&&
                mtChannel.SweepTime.DisplaySweepTime)
                DisplaySweepTime = true;
            else
                DisplaySweepTime = false;
        }

        private void SweepTime_EnableSweepTimeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            SetDisplaySwpTime();
        }

        private void SweepTime_DisplaySweepTimeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            SetDisplaySwpTime();
        }
        private void CurrentApp_DisplayDataPointsChangedEvent(object sender, ThreeParamEventArgs<int> e)
        {
            // Point count changes go through NumPoint, which also re-syncs a display that has
            // drifted.
            NumPoint = e.ParamValue;
        }

        private void ReferencePlane_DielectricChangeEvent(
                object sender, ThreeParamEventArgs<MTEnum.DielectricEnum> e)
        {
            // Through DielectricType, which converts the active trace's time-domain range.
            DielectricType = e.ParamValue;
        }

        private void CurrentApp_UpdateXAxisEvent(object sender, EventArgs e)
        {
            // Copies the middle tier's time and distance lists for the active trace only. It then
            // flags the display to rebuild its X axis.
            this.TraceController.ActiveTrace.DisplayTrace.TimeList = 
                                    this.TraceController.ActiveTrace.MTTrace.TimeList;
            this.TraceController.ActiveTrace.DisplayTrace.DistanceList = 
                                this.TraceController.ActiveTrace.MTTrace.DistanceList;
            //force axis refarming
            DisplayChannel.IsXAxisChanged = true;
        }

        private void CurrentApp_SweepTypeChangeEvent(
            object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            // Through the SweepType setter, so subscriptions and labels follow the new type.
            SweepType = e.ParamValue;
        }

        /// <summary>
        /// Subscribes to TransmissionReflection measurement or
        /// unsubscribes to TransmissionReflection measurement.
        /// </summary>
        /// 
        private void SubscribeTREvents(bool subscribe)
        {
            // Uses trApp, which comes from MTChannel rather than CurrentApp, so these handlers
            // stay on the channel's transmission/reflection object.
            try
            {
                if (subscribe)
                {
                    trApp.LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent +=
                        new EventHandler<ThreeParamEventArgs<int>>
                        (Frequency_FrequencySweepNumPointsEvent);
                    trApp.LinearFrequencySweep.CwMode.CwNumPointsEvent +=
                        new EventHandler<ThreeParamEventArgs<int>>
                        (CwMode_CwNumPointsEvent);
                    trApp.LinearFrequencySweep.CwMode.CwModeEvent +=
                        new EventHandler<ThreeParamEventArgs<bool>>
                        (CwMode_CwModeEvent);
                    trApp.LinearFrequencySweep.CwMode.CwFrequencyEvent +=
                        new EventHandler<ThreeParamEventArgs<double>>
                        (CwMode_CwFrequencyEvent);
                    trApp.LinearFrequencySweep.Frequency.FrequencySweepEvent +=
                        new EventHandler<SweepRangeEventArgs<double>>
                        (Frequency_FrequencySweepEvent);
                }
                else
                {
                    trApp.LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent -=
                        new EventHandler<ThreeParamEventArgs<int>>
                        (Frequency_FrequencySweepNumPointsEvent);
                    trApp.LinearFrequencySweep.Frequency.FrequencySweepEvent -=
                        new EventHandler<SweepRangeEventArgs<double>>
                        (Frequency_FrequencySweepEvent);
                    trApp.LinearFrequencySweep.CwMode.CwNumPointsEvent -=
                        new EventHandler<ThreeParamEventArgs<int>>
                        (CwMode_CwNumPointsEvent);
                    trApp.LinearFrequencySweep.CwMode.CwModeEvent -=
                        new EventHandler<ThreeParamEventArgs<bool>>
                        (CwMode_CwModeEvent);
                    trApp.LinearFrequencySweep.CwMode.CwFrequencyEvent -=
                        new EventHandler<ThreeParamEventArgs<double>>
                        (CwMode_CwFrequencyEvent);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting SubscribeTREvents of DisplayControl.", ex);
            }
        }
        /// <summary>
        /// Subscribes event handlers to listen to events generated from
        /// MiddleTier
        /// </summary>
        /// <param name="subscribe">true if subscribing, false if
        /// unsubscribing</param>
        public void SubscribeEvents(bool subscribe)
        {
            try
            {
                // CurrentApp is refreshed from the channel only when subscribing. Unsubscribing
                // acts on the application that was subscribed to before.
                if (subscribe)
                    CurrentApp = mtChannel.CurrentApplication;
                // Application and TR handlers go first, so UpdateAppParams has already run before
                // the channel-level state below is read.
                SubscribeAppEvents(subscribe);
                SubscribeTREvents(subscribe);

                if (subscribe)
                {
                    // Pushes the channel's state text before the frequency labels are rebuilt.
                    ChannelState = MTChannel.ChannelState;
                    try
                    {
                        // If reading either value throws, the fallback reads them again and writes
                        // the fields directly, without touching the display.
                        StartFrequency = CurrentApp.LinearFrequencySweep.Start;
                        StopFrequency = CurrentApp.LinearFrequencySweep.Stop;
                    }
                    catch (Exception)
                    {
                        //Start Stop needs to be initialized,
                        //as it restort to current app's number when the MTChannel is
                        //initialzied
                        startFrequency = CurrentApp.LinearFrequencySweep.Start;
                        stopFrequency = CurrentApp.LinearFrequencySweep.Stop;
                    }

                    // Averaging, IFBW, divisions and calibration are refreshed on every subscribe,
                    // because their events fire only on later changes.
                    UpdateAveragingLabel();
                    Ifbw = CurrentApp.IFBW;
                    NumberOfDivision = MTChannel.NumberOfDivision;
                    CorrectedCalStatus = MTChannel.TransmisionReflection.RFCalibrator.CalCorrectedStatus;

                    // Channel-level handlers are attached after the values above have been pulled
                    // once.
                    MTChannel.TransmisionReflection.RFCalibrator.RFCalCorrectedEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.RFCalApplyStatusEnum>>
                        (RFCalibrator_RFCalCorrectedEvent);
                    MTChannel.ApplicationChangeEvent +=
                        new EventHandler(MTChannel_ApplicationChangeEvent);
                    MTChannel.ChannelStateChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.
                        ChannelStateEnum>>(MTChannel_ChannelStateChangeEvent);
                    MTChannel.NumberOfDivisionChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<ushort>>(
                                              MTChannel_NumberOfDivisionChangeEvent);
                    MTChannel.HorizontalSweepTypeChangeEvent +=
                        new EventHandler<ThreeParamEventArgs<MTEnum.SegSweepType>>
                        (MTChannel_HorizontalSweepTypeChangeEvent);
                    // Only the Channel1 instance hooks the system-wide troubleshooting on/off
                    // event, and only when the shared system reference is set. That instance's
                    // handler updates its own state and limit controllers.
                    if (ChannelId == AC_MiddleTierPublic.MTEnum.ChannelEnum.Channel1)
                    {
                        if (mtSystem != null)
                        {
                            mtSystem.Diagnostics.TroubleShooting.
                               InTroubleShootingModeChange+=
                      new EventHandler<OneParamEventArg<bool>>
                      (TroubleShooting_InTroubleShootingModeChange);
                        }
                    }

                    // Title mode and title text events feed the same setters Initialize used.
                    MTChannel.ChannelTitleModeChangeEvent +=
                     new EventHandler<ThreeParamEventArgs<bool>>
                     (MTChannel_ChannelTitleModeChangeEvent);
                    MTChannel.ChannelTitleChangeEvent +=
                     new EventHandler<ThreeParamEventArgs<string>>
                     (MTChannel_ChannelTitleChangeEvent);
                    // The display gets the TR application's log sweep object; unsubscribing sets
                    // it back to null.
                    DisplayChannel.LogSweep = MTChannel.
                        TransmisionReflection.LogFrequencySweep;

                    // Trace controls subscribe after the channel, so their handlers run against a
                    // fully synced channel.
                    if (TraceController.Count > 0)
                    {
                        foreach (ITraceControl tctrl in TraceController.TraceControls)
                        {
                            TraceControl tc = (TraceControl)tctrl;
                            tc.SubscribeEvents(true);
                        }
                    }
                }
                else
                {
                    // Unsubscribe path: detaches the channel-level handlers attached above from
                    // the same MTChannel.
                    MTChannel.TransmisionReflection.RFCalibrator.RFCalCorrectedEvent -=
                        new EventHandler<ThreeParamEventArgs<MTEnum.RFCalApplyStatusEnum>>
                        (RFCalibrator_RFCalCorrectedEvent);
                    MTChannel.ApplicationChangeEvent -=
                        new EventHandler(MTChannel_ApplicationChangeEvent);
                    MTChannel.ChannelStateChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<MTEnum.ChannelStateEnum>>(MTChannel_ChannelStateChangeEvent);
                    MTChannel.NumberOfDivisionChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<ushort>>(
                        MTChannel_NumberOfDivisionChangeEvent);
                    MTChannel.HorizontalSweepTypeChangeEvent -=
                        new EventHandler<ThreeParamEventArgs<MTEnum.SegSweepType>>
                        (MTChannel_HorizontalSweepTypeChangeEvent);
                    // Unsubscribing also checks Diagnostics for null before reaching
                    // troubleshooting.
                    if (ChannelId == AC_MiddleTierPublic.MTEnum.ChannelEnum.Channel1)
                    {
                        if (mtSystem != null &&
                            mtSystem.Diagnostics != null)
                        {
                            mtSystem.Diagnostics.TroubleShooting.
                               InTroubleShootingModeChange-=
                      new EventHandler<OneParamEventArg<bool>>
                      (TroubleShooting_InTroubleShootingModeChange);
                        }
                    }
                    MTChannel.ChannelTitleModeChangeEvent -=
                     new EventHandler<ThreeParamEventArgs<bool>>
                     (MTChannel_ChannelTitleModeChangeEvent);
                    MTChannel.ChannelTitleChangeEvent -=
                     new EventHandler<ThreeParamEventArgs<string>>
                     (MTChannel_ChannelTitleChangeEvent);
                    // For every channel, not only Channel1, the troubleshooting mode and DAC
                    // handlers are detached here in case InTroubleshooting attached them.
                    if (mtSystem != null &&
                        mtSystem.Diagnostics != null)
                    {
                        mtSystem.Diagnostics.TroubleShooting.
                                   TroubleShootingModeChange -=
                                     new EventHandler<OneParamEventArg<
                                     MTEnum.TroubleShootingMode>>
                                     (TroubleShooting_TroubleShootingModeChange);
                        mtSystem.Diagnostics.TroubleShooting.
                                   DacListControl.DacSweepRangeChange -=
                         new EventHandler<SweepRangeEventArgs<uint>>
                                (DacListControl_DacSweepRangeChange);
                        mtSystem.Diagnostics.TroubleShooting.
                                  IsDacSweepChange -=
                        new EventHandler<OneParamEventArg<bool>>
                               (TroubleShooting_IsDacSweepChange);

                    }

                    // Resetting to linear frequency sweep runs the SweepType setter. If the type
                    // was different, that detaches the segmented and power handlers and rebuilds
                    // the labels.
                    SweepType = MTEnum.SweepTypeEnum.FreqSweep_Linear;
                    DisplayChannel.LogSweep = null;

                    //make sure it doesn't crash randomly on DisplayControl initial
                    if (TraceController.Count > 0)
                    {
                        // Each control stops listening, and its display trace loses its data
                        // reference.
                        foreach (ITraceControl tctrl in TraceController.TraceControls)
                        {
                            TraceControl tc = (TraceControl)tctrl;
                            tc.SubscribeEvents(false);
                            tc.DisplayTrace.TraceData = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting SubscribeEvents of DisplayControl.", ex);
            }
        }

        private void MTChannel_ChannelTitleChangeEvent(
            object sender, ThreeParamEventArgs<string> e)
        {
            ChannelTitleString = e.ParamValue;
        }

        private void MTChannel_ChannelTitleModeChangeEvent(
            object sender, ThreeParamEventArgs<bool> e)
        {
            ChannelTitleDisplayMode = e.ParamValue;
        }

        private void RFCalibrator_RFCalCorrectedEvent(object sender,
                        ThreeParamEventArgs<MTEnum.RFCalApplyStatusEnum> e)
        {
            CorrectedCalStatus = e.ParamValue;
        }

        private void RFCalibrator_CalStatusEvent(object sender,
                        ThreeParamEventArgs<bool> e)
        {
            CalStatus = e.ParamValue;
        }

        private void MTChannel_HorizontalSweepTypeChangeEvent(object sender, 
                           ThreeParamEventArgs<MTEnum.SegSweepType> e)
        {
            HorizontalType = e.ParamValue;
        }

        private void MTChannel_NumberOfDivisionChangeEvent(object sender, 
                                                ThreeParamEventArgs<ushort> e)
        {
            NumberOfDivision = e.ParamValue;
        }
        private void CurrentApp_IFBWEvent(object sender, 
                                   ThreeParamEventArgs<MTEnum.IFBWEnum> e)
        {
            // Update ifbw whenever the middletier sends the Ifbw event.
            Ifbw = e.ParamValue;
            // Detached trace menus get the same enum, so their IFBW labels follow the channel.
            MenuComponents.Menus.TraceMenu.DetachedFormsUpdateIFBWLabel(
                                                 ChannelId, Ifbw);
        }

        private void Averaging_UpdateAveragingParamsEvent(object sender, EventArgs e)
        {
            UpdateAveragingLabel();
        }

        private void MTChannel_ChannelStateChangeEvent(object sender, 
                                ThreeParamEventArgs<MTEnum.ChannelStateEnum> e)
        {
            // ChannelState stores the state and relabels the operation mode; detached trace menus
            // then receive the new state.
            ChannelState = e.ParamValue;
            MenuComponents.Menus.TraceMenu.
                DetachedFormsChannelStateChangeEvent(ChannelId, ChannelState);
        }

        private void TroubleShooting_InTroubleShootingModeChange(object sender,
             OneParamEventArg<bool> e)
        {
            // Only the Channel1 instance receives this event, so only that instance's
            // troubleshooting flag and limit controllers change here.
            InTroubleshooting =  e.Arg1;
            //a channel is reconnected after troubleshooting mode has been changed
            //This will change out the DC for active trace.
            ReConnectDcLimitControllers();
        }
        private void TroubleShooting_IsDacSweepChange(object sender,
               OneParamEventArg<bool> e)
        {
            IsDacSweep=e.Arg1;
        }
        private void TroubleShooting_TroubleShootingModeChange(object sender,
                        OneParamEventArg<MTEnum.TroubleShootingMode> e)
        {
            TroubleshootingMode = e.Arg1;
        }
        /// <summary>
        /// Changes atributes of the TaceControl that is attached, based on the middletier event.
        /// </summary>
        private void DisplayTraceCollection_OnActive(
                      object sender, EventArgs e)
        {
            // Raised by the display when a trace is made active there. It is passed to the middle
            // tier only when it differs, which avoids echoing back. The middle tier's
            // ActiveTraceChangeEvent then moves the status handler.
            TraceEvent tmp = (TraceEvent) e;

            if (tmp.traceId != TraceController.ActiveTraceNum)
            {
                MTChannel.CurrentApplication.TraceCollection.ActiveTraceNum =
                   tmp.traceId;
            }
        }

        /// <summary>
        /// Passes middle tier event to TraceControl class.
        /// </summary>
        private void TraceCollection_TraceAnnotationsEvent(
                              object sender, EventArgs e)
        {
            // The annotation flag is handed to the controller, which applies it to its traces.
            ThreeParamEventArgs<bool> tmp = (ThreeParamEventArgs<bool>)e;
            TraceController.DisplayAnnotations = tmp.ParamValue;
        }


        private void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // CW frequency changes rebuild the whole channel info, because the start line shows
            // the CW frequency.
            CreateChannelInfo();
        }

        private void CwMode_CwModeEvent(object sender,
                                 ThreeParamEventArgs<bool> args)
        {
            // Through the CwMode setter, which also picks the matching point count and rebuilds
            // the labels.
            CwMode = args.ParamValue;
        }

        private void CwMode_CwNumPointsEvent(object sender,
                                 ThreeParamEventArgs<int> e)
        {
            // CW point counts matter only while CW is on and the sweep is linear, log or
            // power-swept frequency. The swept-count handler below handles the opposite CW case.
            if(IsLogLinearFreqDisplay())
            {
                if (CwMode)
                {
                    NumPoint = e.ParamValue;
                }
            }
        }

        private void DacListControl_DacSweepRangeChange(object sender,
                                  SweepRangeEventArgs<uint> e)
        {
            // Each setter re-reads the DAC list control for its text, so the event's own numbers
            // are only stored.
            StartDacNumber = e.Start;
            StopDacNumber = e.Stop;
        }


        private void Frequency_FrequencySweepEvent(object sender,
                         SweepRangeEventArgs<double> e)
        {
            // Start before stop; each setter updates only its own field. Center and span are just
            // stored.
            StartFrequency = e.Start;
            StopFrequency = e.Stop;
            CenterFrequency = e.Center;
            SpanFrequency = e.Span;
        }

        /// <summary>
        /// Update DisplayControl, TraceController and attached
        /// TraceControls because of frequency sweep change.
        /// </summary>
        private void UpdateFrequencyItems()
        {
            // Segmented range, sweep type and similar changes all end in a full channel info
            // rebuild.
            CreateChannelInfo();
        }

        private void MTChannel_ApplicationChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.ApplicationEnum> tmp =
                (ThreeParamEventArgs<MTEnum.ApplicationEnum>)e;
            // Through ApplicationType, which unsubscribes, switches and resubscribes.
            ApplicationType = tmp.ParamValue;
        }

        private void CurrentApp_SubChannelLayoutEvent(object sender,
            ThreeParamEventArgs<MTEnum.ChannelSubChannelLayoutEnum> e)
        {
            SubchannelLayout = e.ParamValue;
        }

        private void TraceCollection_NumberOfTraceEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<Int32> tmp =
                (ThreeParamEventArgs<Int32>)e;
            // The event argument carries the new trace count, which goes through NumberOfTrace and
            // may create controls.
            NumberOfTrace = tmp.ParamValue;
        }

        private void Frequency_FrequencySweepNumPointsEvent(object sender,
            ThreeParamEventArgs<int> e)
        {
            // Swept point counts are ignored while CW mode is on, because the CW count applies
            // then.
            if (IsLogLinearFreqDisplay())
            {
                if (!CwMode)
                {
                    NumPoint = e.ParamValue;
                }
            }
        }

        /// <summary>
        /// Both effective power range events rerun the full status refresh, so power text follows
        /// calibration and range changes.
        /// </summary>
        private void PowerSweepPortPowerCollection_UpdateEffRangeIfNeededEvent(object sender, EventArgs e)
        {
            UpdateChannelStatusForActiveTrace();
        }

        private void LinearCal_UpdateEffRangeIfNeededEvent(object sender, EventArgs e)
        {
            UpdateChannelStatusForActiveTrace();
        }

        /// <summary>
        /// Trace maximising calls pass straight through to the display channel.
        /// </summary>
        public bool isTraceMax()
        {
            return DisplayChannel.isTraceMax();
        }
        public void TraceMax()
        {
            DisplayChannel.TraceMax();
        }

        public void SetTraceMax()
        {
            DisplayChannel.SetTraceMax();
        }

        public void SetTraceNormal()
        {
            DisplayChannel.SetTraceNormal();
        }


        #region private method: string for channel status
        /// <summary>
        /// Get string for representing frequency value.
        /// Scales frequency value with nominal unit.
        /// </summary>
        /// <param name="val">frequency value</param>
        /// <returns>Represented string</returns>
        ///
        private string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            // Converts the value to the current unit. Unless the label is hidden or blanked, it
            // formats with the decimal count that suits the returned prefix and trims zeros. For
            // example, a converted 1.25 with three decimals gives "1.250" and then "1.25". The
            // prefix comes back through code even when the text is blank or blanked, so callers
            // can still append unit text.
            string freqStr;
            //convert according to unit

            double value = UnitConversion.ConvertToCurrentUnit(val,
                                  tmType, out code);
            //display formatting
            if (displayFrequencyLabel)
            {
                // Blanking replaces the whole number with "XXXXXX" while the caller still appends
                // the unit.
                if (!frequencyBlanking)
                {
                    freqStr = value.ToString();
                    if (freqStr.Contains("."))
                    {
                        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                        nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                        freqStr = value.ToString("N", nfi);
                        freqStr = freqStr.TrimEnd(new char[] { '0' });
                        if (freqStr.EndsWith("."))
                        {
                            freqStr = freqStr.Trim(new char[] { '.' });
                        }
                    }
                }
                else freqStr = "XXXXXX";
            }
            else
            {
                // make sure that displayFrequencyLabel is true for powerswept frequency
                {
                    freqStr = " "; //displayFrequencyLabel is false
                }
            }

            return freqStr;
        }

        /// <summary>
        /// Get string for representing power value.
        /// Scales power value with nominal unit.
        /// </summary>
        /// <param name="preceeding">string for representing the label</param>
        /// <param name="val">power value</param>
        /// <returns>Represented string</returns>
        ///
        private string GetPwrString(string preceeding, float val, double cwFreqVal,
            Terminator.TerminatorType tmType, MTEnum.PortNumberEnum port, bool displayPort)
        {
            // Builds a port tag, the label, the power, a space, prefix and unit text, then "  @ "
            // and the frequency with its own prefix and unit. When labels are hidden it returns a
            // single space. Ports other than 1 to 4, or displayPort false, add no tag. Blanking
            // hides the frequency digits but not the power.
            string tmpStr = " ";
           if (displayFrequencyLabel)
            {
                Terminator.TerminatorPrefix prefixCode;

                string value = " ";
                string portStr = "";
                string strCwFreq = "";
                
                Terminator.TerminatorType freqTmType = Terminator.TerminatorType.FREQUENCY;
                // The frequency text is finished before prefixCode is reused for the power value,
                // so each number keeps its own prefix.
                strCwFreq = GetFreqString(cwFreqVal, freqTmType, out prefixCode);
                strCwFreq = "  @ " + strCwFreq + " " + Terminator.TerminatorPrefixString[(int)prefixCode] + Terminator.TerminatorTypeString[(int)freqTmType];

                //convert according to unit
                float outValue = UnitConversion.ConvertToCurrentUnit(val, tmType, out prefixCode);
                value = outValue.ToString();
                if (value.Contains("."))
                {
                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    value = outValue.ToString("N", nfi);
                    value = value.TrimEnd(new char[] { '0' });
                    if (value.EndsWith("."))
                    {
                        value = value.Trim(new char[] { '.' });
                    }
                }

                if (displayPort)
                {
                    switch (port)
                    {
                        case MTEnum.PortNumberEnum.PORT1:
                            portStr = "[1]";
                            break;
                        case MTEnum.PortNumberEnum.PORT2:
                            portStr = "[2]";
                            break;
                        case MTEnum.PortNumberEnum.PORT3:
                            portStr = "[3]";
                            break;
                        case MTEnum.PortNumberEnum.PORT4:
                            portStr = "[4]";
                            break;
                    }
                }

                tmpStr = portStr + preceeding + value +
                    " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                    Terminator.TerminatorTypeString[(int)tmType]+strCwFreq;
            }
            return tmpStr;
        }

        /// <summary>
        /// Get string for representing a power range.
        /// Scales power values with nominal unit.
        /// </summary>
        /// <param name="preceeding">string for representing the label</param>
        /// <param name="strtVal">start power value</param>
        /// <param name="stpVal">stop power value</param>
        /// <returns>Represented string</returns>
        ///
        private string GetPwrString(string preceeding, float strtVal, float stpVal, double cwFreqVal,
            Terminator.TerminatorType tmType, MTEnum.PortNumberEnum port, bool displayPort)
        {
            // Range version, with the same layout but " start to stop" in place of the single
            // value. prefixCode is overwritten by the start and then the stop conversion, so the
            // unit text after the range uses the prefix returned for the stop value.
            string tmpStr = " ";
            if (displayFrequencyLabel)
            {

                Terminator.TerminatorPrefix prefixCode;

                string rangeStr = " ";
                string portStr = "";
                string strCwFreq = "";

                string strtStr = "";
                string stpStr = "";

                Terminator.TerminatorType freqTmType = Terminator.TerminatorType.FREQUENCY;
                strCwFreq = GetFreqString(cwFreqVal, freqTmType, out prefixCode);
                strCwFreq = "  @ " + strCwFreq + " " + Terminator.TerminatorPrefixString[(int)prefixCode] + Terminator.TerminatorTypeString[(int)freqTmType];

                //convert according to unit
                float outValue = UnitConversion.ConvertToCurrentUnit(strtVal, tmType, out prefixCode);
                strtStr = outValue.ToString();
                if (strtStr.Contains("."))
                {
                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    strtStr = outValue.ToString("N", nfi);
                    strtStr = strtStr.TrimEnd(new char[] { '0' });
                    if (strtStr.EndsWith("."))
                    {
                        strtStr = strtStr.Trim(new char[] { '.' });
                    }
                }

                outValue = UnitConversion.ConvertToCurrentUnit(stpVal, tmType, out prefixCode);
                stpStr = outValue.ToString();
                if (stpStr.Contains("."))
                {
                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    stpStr = outValue.ToString("N", nfi);
                    stpStr = stpStr.TrimEnd(new char[] { '0' });
                    if (stpStr.EndsWith("."))
                    {
                        stpStr = stpStr.Trim(new char[] { '.' });
                    }
                }


                if (displayPort)
                {
                    switch (port)
                    {
                        case MTEnum.PortNumberEnum.PORT1:
                            portStr = "[1]";
                            break;
                        case MTEnum.PortNumberEnum.PORT2:
                            portStr = "[2]";
                            break;
                        case MTEnum.PortNumberEnum.PORT3:
                            portStr = "[3]";
                            break;
                        case MTEnum.PortNumberEnum.PORT4:
                            portStr = "[4]";
                            break;
                    }
                }

                // For example, a start of -10 and a stop of 5 give " -10 to 5", followed by the
                // unit text.
                rangeStr = " " + strtStr + " to " + stpStr;

                tmpStr = portStr + preceeding + rangeStr +
                    " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                    Terminator.TerminatorTypeString[(int)tmType] + strCwFreq;
            }
            return tmpStr;
        }

        /// <summary>
        /// Gets Start String
        /// </summary>
        /// <param name="val">Start frequency</param>
        /// <returns>Start string</returns>
        private string GetStartString(double val, 
             Terminator.TerminatorType tmType, bool cwMode)
        {
            // Formats by sweep type. Frequency-based segmented sweeps add "  FreqBase " or "
            // IndexBase " from horizontalType. Index-based ones print the raw number; val 3 gives
            // "Start 3  IndexBase ". Other types show "Start" with the frequency, plus "  Log  "
            // for log sweeps. When the CwMode property is on, they show the CW frequency instead
            // of val.
            Terminator.TerminatorPrefix prefixCode;
            string str = " ";

            // Blank if displayFrequencyLabel is false
            if (displayFrequencyLabel)
            {
                string startStr = " ";
                switch (SweepType)
                {
                    case MTEnum.SweepTypeEnum.SegSweep_FreqB:
                        startStr = GetFreqString(val, tmType, out prefixCode);
                        str = "Start " + startStr +
                              " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                              Terminator.TerminatorTypeString[(int)tmType];
                        if (horizontalType == MTEnum.SegSweepType.FREQBASED)
                        {
                            str = str + "  FreqBase ";
                        }
                        else
                        {
                            str = str + "  IndexBase ";
                        }
                        break;
                    case MTEnum.SweepTypeEnum.SegSweep_Index:
                        // Index values are printed as they are, with no unit conversion or
                        // blanking.
                        startStr = val.ToString();
                        str = "Start " + startStr;
                        str = str + "  IndexBase ";
                        break;
                    default:
                        if (!CwMode)
                        {
                            startStr = GetFreqString(val, tmType, out prefixCode);
                            str = "Start " + startStr +
                                  " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                                  Terminator.TerminatorTypeString[(int)tmType];
                            if (SweepType == MTEnum.SweepTypeEnum.FreqSweep_Log)
                                str = str + "  Log  ";
                        }
                        else
                        {
                            // The CW branch reads the CW frequency from the current application,
                            // so the value passed in is not shown.
                            startStr = GetFreqString(CurrentApp.LinearFrequencySweep.CwMode.CwFrequency, tmType, out prefixCode);
                            str = "CW Frequency   " + startStr +
                                  " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                                  Terminator.TerminatorTypeString[(int)tmType];
                        }
                        break;
                }

            }
            return str;
        }
        /// <summary>
        /// Gets Time range string to be displayed in channel status region
        /// </summary>
        /// <param name="val">time or distance value</param>
        /// <param name="tmType">terminator type of the value</param>
        /// <returns>Range string</returns>
        private string GetTimeRangeString(double val,
             Terminator.TerminatorType tmType)
        {
            // Converts first, even when the label is hidden. It builds the number plus unit text
            // with no Start or Stop word. Blanking shows "XXXXXX" and keeps the unit.
            Terminator.TerminatorPrefix prefixCode;
            string str = " ";
            string valueStr = " ";

            //convert according to unit
            double value = UnitConversion.ConvertToCurrentUnit(val,
                                  tmType, out prefixCode);

            // Blank if displayFrequencyLabel is false
            if (displayFrequencyLabel)
            {
                if (!frequencyBlanking)
                {
                    valueStr = value.ToString();
                    if (valueStr.Contains("."))
                    {
                        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                        nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                        valueStr = value.ToString("N", nfi);
                        valueStr = valueStr.TrimEnd(new char[] { '0' });
                        if (valueStr.EndsWith("."))
                        {
                            valueStr = valueStr.Trim(new char[] { '.' });
                        }
                    }
                }
                else valueStr = "XXXXXX";
                str = valueStr + " " +
                              Terminator.TerminatorPrefixString[(int)prefixCode] +
                              Terminator.TerminatorTypeString[(int)tmType];
            }
            return str;
        }

        /// <summary>
        /// Gets Dac range string to be displayed in channel status region
        /// </summary>
        /// <param name="val">Dac number.</param>
        /// <returns>String of Dac.</returns>
        private string GetDacRangeString(uint val)
        {
            // For example, 1200 gives "1200 Dac" and blanking gives "XXXXXX Dac". Hidden labels
            // give a single space.
            string str = " ";
            string dacStr = " ";

            // Blank if displayFrequencyLabel is false
            if (displayFrequencyLabel)
            {
                if (!frequencyBlanking)
                {
                    dacStr = val.ToString();
                }
                else dacStr = "XXXXXX";
                str = dacStr + " Dac";
            }
            else
            {
                str = " ";
            }
            return str;
        }

        /// <summary>
        /// Gets Stop String
        /// </summary>
        /// <param name="val">Stop frequency</param>
        /// <returns>Stop string</returns>
        private string GetStopString(double val, 
             Terminator.TerminatorType tmType, bool cwMode)
        {
            // Mirrors GetStartString, with two differences. In CW mode the default case leaves a
            // single space, because the start line already shows the CW frequency. Segmented
            // sweeps add no base suffix.
            Terminator.TerminatorPrefix prefixCode;
            string str = " ";

            // Blank if displayFrequencyLabel is false
            if (displayFrequencyLabel)
            {
                string stopStr = " ";
                switch (SweepType)
                {
                    case MTEnum.SweepTypeEnum.SegSweep_FreqB:
                        stopStr = GetFreqString(val, tmType, out prefixCode);
                        str = "Stop " + stopStr +
                                  " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                                  Terminator.TerminatorTypeString[(int)tmType];
                        break;
                    case MTEnum.SweepTypeEnum.SegSweep_Index:
                        stopStr = val.ToString();
                        str = "Stop " + stopStr;
                        break;
                    default:
                        if (!CwMode)
                        {
                            stopStr = GetFreqString(val, tmType, out prefixCode);
                            str = "Stop " + stopStr +
                                  " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                                  Terminator.TerminatorTypeString[(int)tmType];
                        }
                        break;
                }

            }
            return str;
        }
        /// <summary>
        /// Gets Stop String
        /// </summary>
        /// <param name="val">Stop frequency</param>
        /// <returns>Stop string</returns>
        /// 
        private string GetStopString(double val, 
             Terminator.TerminatorType tmType)
        {
            // Formats any value with the frequency decimal rule for its prefix and "Stop" in
            // front, without checking sweep type or CW mode.
            Terminator.TerminatorPrefix prefixCode;
            string str = " ";
            string stopStr = " ";

            //convert according to unit
            double value = UnitConversion.ConvertToCurrentUnit(val,
                                  tmType, out prefixCode);

            // Blank if displayFrequencyLabel is false
            if (displayFrequencyLabel)
            {
                if (!frequencyBlanking)
                {
                    stopStr = value.ToString();
                    if (stopStr.Contains("."))
                    {
                        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                        nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(prefixCode);
                        stopStr = value.ToString("N", nfi);
                        stopStr = stopStr.TrimEnd(new char[] { '0' });
                        if (stopStr.EndsWith("."))
                        {
                            stopStr = stopStr.Trim(new char[] { '.' });
                        }
                    }
                }
                else stopStr = "XXXXXX";
                str = "Stop " + stopStr +
                              " " + Terminator.TerminatorPrefixString[(int)prefixCode] +
                              Terminator.TerminatorTypeString[(int)tmType];

            }
            return str;
        }
        #endregion

        #region power sweep related methods

        /// <summary>
        /// Resolved through MTChannel on every access, so it always follows the channel's current
        /// TR application.
        /// </summary>
        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep MTPowerSweep
        {
            get
            {
                return MTChannel.TransmisionReflection.LinearPowerSweep;
            }
        }


        /// <summary>
        /// Gets driving port related to attached trace.
        /// if single mode is on, and single port driving is on then driving port == incident power port
        ///    NOTE: This might not be the best way to do it since if a person selects a certification block
        ///    as their test set, the port numbers can be changed. This does seem to work given the way things 
        ///    are set up right now but may not be robust in the future.
        /// </summary>
        private MTEnum.PortNumberEnum ActiveTraceDrivingPort
        {
            get
            {
                // Falls back to port 1 when there is no trace controller. With the external ports
                // test set on, ports 1 and 2 map to port 1 and every other port maps to port 2;
                // for example, PORT3 becomes PORT2. SinglePowerMode and every power label use this
                // port to index the power collection.
                if (TraceController != null)
                {
                    MTEnum.PortNumberEnum drivingPort = TraceController.ActiveTrace.MTTrace.Response.DrivingPort;
                    // MT transmits the driving port (used in the final data path) as port 2 for test 
                    // sets using extension ports because of the way they are connected to the system.  
                    // That behavior causes the GUI to display the power sweep start and stop powers incorrectly.  
                    // Therefore, check if any of the 8530 won frequency blocks (400 or below) are used and 
                    // return port 1 if the corresponding port is 2.
                    if (MTSystem.Configuration.IsExternalPortsTestSetOn)
                    {
                        // Driving Port identifier has to be remapped when a test set
                        // containing 8530 won band is installed.
                        if (drivingPort == MTEnum.PortNumberEnum.PORT1 || drivingPort == MTEnum.PortNumberEnum.PORT2)
                            drivingPort = MTEnum.PortNumberEnum.PORT1;
                        else
                            drivingPort = MTEnum.PortNumberEnum.PORT2;
                    }
                    return drivingPort;
                }
                else
                {
                    // no traces, don't return a null, just return the value for port 1
                    return MTEnum.PortNumberEnum.PORT1;
                }
            }

        }


        /// <summary>
        /// Effective start and stop powers of the driving port's entry in the power collection.
        /// </summary>
        private float GetAppropPowerSweepStart()
        {
            return (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort].EffStartPower);
        }
        private float GetAppropPowerSweepStop()
        {
            return (MTPowerSweep.PowerSweepPortPowerCollection[ActiveTraceDrivingPort].
                                             EffStopPower);
        }
        #endregion

        /// <summary>
        /// Creates the whole left uppper infobox which contains
        /// calstatus, startvalue, resolutionbw, stopvalue, and
        /// all traceinfos.
        /// </summary>
        public void CreateChannelInfo()
        {
            // Creates the info object on first use, then refreshes the application type,
            // averaging, operation mode and start/stop fields. The application type is always
            // written as "TR". IFBW, calibration and division fields are not touched here; their
            // own setters handle them.
            try
            {
                if (DisplayChannel.ChannelInfo == null)
                    DisplayChannel.ChannelInfo = new ChannelInfoType();

                ChannelInfoType channelInfo = DisplayChannel.ChannelInfo;
                channelInfo.ApplicationType = "TR";


                channelInfo.AdditionalProcessing = GetAveragingLabel();

                channelInfo.OperationMode = GetChannelState(ChannelState);

                // Start and stop text come last, after the averaging and operation mode fields,
                // through the same refresh the events use.
                UpdateChannelStatusForActiveTrace();

            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in setting CreateChannelInfo of DisplayControl.", ex);
            }

        }
        // Gets/sets if requested frequencies are to be blanked
        public bool BlankFrequency
        {
            set
            {
                // Static, so it affects every instance. Nothing is redrawn here; the new setting
                // appears on each channel's next label rebuild.
                frequencyBlanking = value;
            }
            get
            {
                return frequencyBlanking;
            }
        }

        // Is Frequency Label displayed ?  if requested frequencies are to be blanked
        public bool DisplayFrequencyLabel
        {
            set
            {
                // Static like BlankFrequency, and likewise redrawn only on the next label rebuild
                // of each channel.
                displayFrequencyLabel = value;
            }
            get
            {
                return displayFrequencyLabel;
            }
        }
        /// <summary>
        /// Gets/sets DisplayControl's each instance's mtSystem variable
        /// </summary>
        public ISystemControl MTSystem
        {
            set
            {
                // Null assignments are ignored, so a reference once set stays. The static field is
                // replaced for all instances, but only this instance's Trace1 control receives the
                // new value.
                if (value != null)
                {
                    mtSystem = value;
                    if (TraceController != null)
                    {
                        TraceController[MTEnum.TraceEnum.Trace1].MTSystem = value;
                    }
                }
            }
            get
            {
                return mtSystem;
            }
        }
    }
}
