/*
 * Builds a multi-line, human-readable summary of a stored RF calibration. The public entry call
 * stores the calibration and the ohm-symbol choice in fields, then picks a mixer, pulse or
 * standard layout. Each layout appends lines to one shared StringBuilder through small string
 * helpers, and system and timestamp info is added last. Frequencies are scaled to a display unit
 * and trimmed by one formatter. The system-control object decides whether values are shown or
 * blanked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Globalization;

namespace AC_MiddleTier.Impl
{
   /// <summary>
   /// Holds the calibration currently being described plus display flags. All private helpers read
   /// those fields, so they give correct results only after GetExistingCalInformation has set them.
   /// </summary>
   internal class ExistingCalInfoDisplay
   {
      #region Member Variable
      /// <summary>
      /// Calibration being described; replaced on every GetExistingCalInformation call and read by
      /// every helper through ExistingCal.
      /// </summary>
      private ICommonRFCalParams existingCal;
      private readonly AC_MiddleTierPublic.ISystemControl sysCtrl;
      /// <summary>
      /// Left false by the constructor and set only in GetExistingCalInformation, so impedance
      /// shows " Ohms" unless that call asks for the symbol.
      /// </summary>
      private bool useOhmSymbol;
      #endregion

      #region Public Interface
      public ICommonRFCalParams ExistingCal { get { return existingCal; } set { existingCal = value;} }

      /// <summary>
      /// The ohm-symbol flag is not set here; it is assigned per request in
      /// GetExistingCalInformation.
      /// </summary>
      public ExistingCalInfoDisplay(ICommonRFCalParams cal, AC_MiddleTierPublic.ISystemControl sysCtrl)
      {
         existingCal = cal;
         this.sysCtrl = sysCtrl;
      }

      /// <summary>
      /// These three flags are read live from system control on each use, so blanking and
      /// port-count changes apply to the next summary without rebuilding this object.
      /// </summary>
      private bool IsFrequencyBlanking { get { return sysCtrl.IsBlankFrequency; } }
      private bool IsDisplayFreq { get { return sysCtrl.IsDisplayFrequencyLabel; } }
      private bool IsFourPortSystem { get { return sysCtrl.Configuration.IsExternalPortsTestSetOn; } }

      private string GetPulseMode()
      {
          // Calibrations without pulse setup report "N/A" rather than failing on the missing
          // setup.
          if (ExistingCal.PulseCalSetup != null)
              return HelperFunctions.ConvertPulseModeToAppropriateString(ExistingCal.PulseCalSetup.PulseMode);
          return "N/A";
      }

      private string GetCalMethod()
      {
          return HelperFunctions.ConvertCalMethodToAppropriateString(ExistingCal.CalMethod);
      }

      private string GetAppropriateTwoPortCaltype(AC_MiddleTierPublic.MTEnum.TwoPortCalType type)
      {
          return HelperFunctions.ConvertTwoPortCaltypeToAppropriateString(type);
      }

      /// <summary>
      /// Passes the live display-label and blanking flags so time values follow the same visibility
      /// rules as frequencies.
      /// </summary>
      private string GetTimeRangeString(double val, Terminator.TerminatorType tmType)
      {
          return HelperClass.GetTimeRangeString(val, tmType, IsDisplayFreq, IsFrequencyBlanking);
      }

      private string GetPulseRcvrType(PulseReceiverType type)
      {
          // Any receiver not matched below, such as B1_AND_B2, keeps this short "A1: " label.
          string rcvrType = "A1: ";
          switch (type)
          {
              case PulseReceiverType.A1_ONLY: rcvrType = "A1 range:  "; break;
              case PulseReceiverType.A2_ONLY: rcvrType = "A2 range:  "; break;
              case PulseReceiverType.B1_ONLY: rcvrType = "B1 range: "; break;
              case PulseReceiverType.B2_ONLY: rcvrType = "B2 range: "; break;
              default: break;
          }
          return rcvrType;
      }

      private string GetPulseRange(PulseReceiverType type)
      {
          string rangeStr;
          // When receivers are coupled, one shared line is printed and its start and stop values
          // are taken from the B2 measurement.
          if (type == PulseReceiverType.B1_AND_B2)
          {
              rangeStr = "Rcvr range: " + GetPulseStart(PulseReceiverType.B2_ONLY) + " to " + GetPulseStop(PulseReceiverType.B2_ONLY);
          }
          else
          {
              // Produces text like "A1 range:  <start> to <stop>", with no line break, so the
              // caller can join several receivers on one line.
              rangeStr = GetPulseRcvrType(type) + GetPulseStart(type) + " to " + GetPulseStop(type);
          }
          return rangeStr;
      }

      private string GetPulseStop(PulseReceiverType type)
      {
          string rangeStr = "";
          // Pulse modes not listed return an empty string, leaving only the label and " to " in
          // the range text.
          switch(ExistingCal.PulseCalSetup.PulseMode)
          {
              case PulseMode.NORMAL:
              case PulseMode.DOUBLE_PULSE:
              case PulseMode.PIP:
                 {
                    // For point-based modes the stop is the last sample time: start delay plus
                    // (points − 1) pulse repetition intervals. For example, a start of 1 µs with
                    // 11 points and a 10 µs PRI gives 1 + 10·10 = 101 µs.
                    double time = ExistingCal.PulseCalSetup.PulseMeasurements[type].StartDelay + ((ExistingCal.PulseCalSetup.NumPoints - 1u) * ExistingCal.PulseCalSetup.PRI);
                    rangeStr = this.GetTimeRangeString(time, Terminator.TerminatorType.FORZ);
                 }
                 break;
              case PulseMode.RANGE_GATING:
              case PulseMode.WIDE_PULSE:
                  // Gated and wide-pulse modes store an explicit stop delay, so it is shown
                  // directly.
                  rangeStr = this.GetTimeRangeString(ExistingCal.PulseCalSetup.PulseMeasurements[type].StopDelay, Terminator.TerminatorType.FORZ);
                  break;
              default: break;
          }
          return rangeStr;
      }

      private string GetPulseStart(PulseReceiverType type)
      {
          string rangeStr = "";
          // Both groups of modes show the stored start delay. Only the stop computation differs
          // between them.
          switch (ExistingCal.PulseCalSetup.PulseMode)
          {
              case PulseMode.NORMAL:
              case PulseMode.DOUBLE_PULSE:
              case PulseMode.PIP:
                 rangeStr = GetTimeRangeString(ExistingCal.PulseCalSetup.PulseMeasurements[type].StartDelay, Terminator.TerminatorType.FORZ); 
                 break;
              case PulseMode.RANGE_GATING:
              case PulseMode.WIDE_PULSE:
                 rangeStr = GetTimeRangeString(ExistingCal.PulseCalSetup.PulseMeasurements[type].StartDelay, Terminator.TerminatorType.FORZ);
                 break;
              default: break;
          }
          return rangeStr;
      }

      private string GetCalProfilingPointsString()
      {
         // The non-profile result is a single space, which the caller ends with a newline. That
         // keeps the cal-points line terminated whether or not the profiling line appears.
         String profile_pts_str = " ";
         if (ExistingCal.PulseCalSetup.IsCProfile)
         {
            profile_pts_str = Environment.NewLine + "Profiling Points : " + ExistingCal.PulseCalSetup.NumPoints;
         }
         return profile_pts_str;
      }

      /// <summary>
      /// Pulse layout: pulse mode and PRF come first, then receiver ranges, then the same cal
      /// method, type, port, range, points, impedance and line-type lines as the standard layout.
      /// It adds a CW-frequency case and a profiling-points line.
      /// </summary>
      private void GetPulseCalInfo(ref StringBuilder msg)
      {
         msg.AppendLine("Pulse mode: " + GetPulseMode());

         msg.AppendLine("PRF : " + this.GetPRFString());

         #region CONSTRUCT_RCVRS_RANGE_INFO
         // Receiver ranges are skipped entirely when no per-receiver measurements exist.
         if (ExistingCal.PulseCalSetup.PulseMeasurements != null)
         {
             if (ExistingCal.PulseCalSetup.CoupleRcvrInfo)
             {
                 msg.AppendLine(GetPulseRange(PulseReceiverType.B1_AND_B2));
             }
             else
             {
                 // All four receiver ranges go on one line, with only each label's leading text
                 // separating them.
                 msg.AppendLine(
                     GetPulseRange(PulseReceiverType.A1_ONLY) +
                     GetPulseRange(PulseReceiverType.A2_ONLY) +
                     GetPulseRange(PulseReceiverType.B1_ONLY) +
                     GetPulseRange(PulseReceiverType.B2_ONLY)
                     );
             }
         }
         #endregion
         msg.AppendLine("Cal Method : " + GetCalMethod());
         string str;
         string ph;
         // The out arguments come back as (port selection, cal type), so ph holds the cal-type
         // line and is written before the port line.
         GetCalTypeAndPortSelection(out str, out ph);
         msg.AppendLine(ph);
         msg.AppendLine(str);
         Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.NONE;
         // Range text is built separately and appended in one piece. Each branch ends it with a
         // newline.
         StringBuilder sb = new StringBuilder("Cal Range  : ");

         // A power sweep has a single fixed frequency, so it is shown instead of a span.
         if (ExistingCal.CalSweepType == SweepTypeEnum.POWER_SWEEP)
         {
             string strFreqUsed = GetFreqString(ExistingCal.PowerSweepSetup.FrequencyUsed, Terminator.TerminatorType.HERTZ, out code);
             // The unit suffix is built by indexing the prefix and unit string tables with the
             // enum values cast to int, so those tables must match the enum order.
             strFreqUsed += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];

             sb.AppendLine("FrequencyUsed in PwrSweep: " + strFreqUsed);
         }
         else if (ExistingCal.PulseCalSetup.IsNotPIP && !ExistingCal.PulseCalSetup.IsCProfile)
         {
             string strCwFreq = GetFreqString(ExistingCal.PulseCalSetup.CwFreq, Terminator.TerminatorType.HERTZ, out code);
             strCwFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];

             sb.AppendLine("CW frequency: " + strCwFreq);

         }
         else
         {
             string sFreq = GetFreqString(ExistingCal.StartFrequency, Terminator.TerminatorType.HERTZ, out code);
             sFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];
             string eFreq = GetFreqString(ExistingCal.StopFrequency, Terminator.TerminatorType.HERTZ, out code);
             eFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];
             // Start and stop are each scaled on their own, so the two ends may carry different
             // prefixes.
             sb.AppendLine(sFreq + "-" + eFreq);
         }
         msg.Append(sb.ToString());
         // Appended without a newline; the profiling string that follows supplies the line ending.
         msg.Append(this.GetCalPointString());
         msg.AppendLine(GetCalProfilingPointsString());
         msg.AppendLine(this.GetImpedanceString());
         msg.AppendLine(this.GetLineTypeString());
      }

      private string GetAppropropriateLineType()
      {
         return HelperFunctions.ConvertLineTypeToAppropriateString(ExistingCal.LineType);
      }

      /// <summary>
      /// Formats the pulse repetition frequency with the same scaling and suffix rules as the other
      /// frequencies.
      /// </summary>
      private string GetPRFString()
      {
         Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.NONE;
         string prfFreq = GetFreqString(ExistingCal.PulseCalSetup.PRF, Terminator.TerminatorType.HERTZ, out prefix);
         prfFreq += " " + Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];

         return prfFreq;
      }

      private string GetLineTypeString()
      {
         string lineType = "Line Type  : " + GetAppropropriateLineType();
         return lineType;

      }

      private string GetImpedanceString()
      {
         string impedance = "Impedance  : " + ExistingCal.RefImpedance.ToString();
         // The omega symbol is added with no space, while the word form adds " Ohms" with a
         // leading space.
         if (useOhmSymbol)
         {
            impedance = impedance + Terminator.GreekOmega;
         }
         else
         {
            impedance = impedance + " Ohms";
         }
         return impedance;
      }

      private string GetCalPointString()
      {
         string pts = "Cal Points : " + ExistingCal.CalPoints.ToString();
         return pts;
      }

      private string GetPortSelection(MTEnum.TransmissionPort p)
      {
         return HelperFunctions.ConvertPortSelectionToAppropriateString(p);
      }

      private string GetPortSelection(MTEnum.CalPort p)
      {
         return HelperFunctions.ConvertPortSelectionToAppropriateString(p);
      }

      /// <summary>
      /// Returns the cal-type label and, through the ref argument, appends the port text to the
      /// prefix the caller passed in. Cal types not listed return an empty label and leave the port
      /// prefix unchanged.
      /// </summary>
      private string GetCalTypePortSelection(ref string port)
      {
         string caltype = "";
         switch (this.ExistingCal.CalType)
         {
            case MTEnum.CalType.FOURPORT_SOLT:
               caltype = "Four Port Cal";
               port = port + GetPortSelection(this.ExistingCal.PortSelection);
               break;
            case MTEnum.CalType.ONEPORT_FULL:
            case MTEnum.CalType.ONEPORT_SHORT:
            case MTEnum.CalType.THREEPORT_1_PORTCAL:
               caltype = "One Port Cal";
                port = port + GetPortSelection(this.ExistingCal.PortSelection);
                break;
            case MTEnum.CalType.THREEPORT_FULL:
               caltype = "Full Three Port Cal";
               port = port + GetPortSelection(this.ExistingCal.PortSelection);
               break;
            case MTEnum.CalType.TWOPORT_FULL:
            case MTEnum.CalType.TWOPORT_FULLPWR:
            case MTEnum.CalType.TWOPORT_SHORT:
            case MTEnum.CalType.TWOPORT_PWR_SHORT:
               // The "Full Two Port Cal" label is used only when the method is LRX-style or
               // 5CAL_TE21 and the old port selection flag is set. Without a four-port test set
               // the port is always "Port 1,2".
               if ((HelperFunctions.isLRXCalMethod(this.ExistingCal.CalMethod) || 
                   this.ExistingCal.CalMethod == CalMethod.CALMETHOD_5CAL_TE21) && 
                   this.ExistingCal.UseOldPortSelection)
               {
                   caltype = "Full Two Port Cal";
                   if (!IsFourPortSystem) port = port + ("Port 1,2");
                   else port = port + GetPortSelection(this.ExistingCal.PortSelection); 
                  break;
               }
               else if (IsFourPortSystem)
               {
                   // On four-port systems sub-cal A is always shown. Sub-cal B is added on the
                   // same line only when it is marked used.
                   caltype = "Cal A: " + this.GetAppropriateTwoPortCaltype(this.ExistingCal.TwoPortSubSets[CalNum.A].CalType);
                   port = port + "Cal A: " + this.GetPortSelection(ExistingCal.TwoPortSubSets[CalNum.A].PortSelection);
                   if (ExistingCal.TwoPortSubSets[CalNum.B].IsUsed)
                   {
                       caltype = caltype + "   Cal B: " + this.GetAppropriateTwoPortCaltype(this.ExistingCal.TwoPortSubSets[CalNum.B].CalType);
                       port = port + "  Cal B: " + this.GetPortSelection(ExistingCal.TwoPortSubSets[CalNum.B].PortSelection);
                   }
               }
               else
               {
                   // Two-port systems take the label from sub-cal A alone, with fixed ports 1 and
                   // 2.
                   caltype = this.GetAppropriateTwoPortCaltype(this.ExistingCal.TwoPortSubSets[CalNum.A].CalType);
                   port = port + ("Port 1,2");
               }
               break;
            case MTEnum.CalType.RESP_THRU:
            case MTEnum.CalType.BAND_FREQ:
            case MTEnum.CalType.BAND_5MATCH:
            case MTEnum.CalType.BANDTHRUMATCH:
               {
                   caltype = "Trans. Freq. Response";
                   port = port + GetPortSelection(this.ExistingCal.PortSelection);
                   break;
               }
            case MTEnum.CalType.ONEPORT_SMC:
            case MTEnum.CalType.ONEPORT_RESP:  
            case MTEnum.CalType.BAND_TE21:
               {
                   caltype = "Response";
                   port = port + GetPortSelection(this.ExistingCal.PortSelection);
                   break;
               }

            case MTEnum.CalType.MIXER_CONV_GAIN:
            {
                // Plain conversion-gain passes false to the mixer port helper, and the RT variant
                // below passes true. The helper adds the mixer port wording to the label.
                caltype = "Mixer RcvrCal/Normalization " + MixerHelperFunctions.GetPortSelectionStringForMixerCals(ExistingCal.PortSelection, false);
                if (HelperFunctions.IsMixerRealTimeAdjustment(ExistingCal))
                    caltype += " [RTPC]";
                port = port + GetPortSelection(this.ExistingCal.PortSelection);
                break;
            }
            case MTEnum.CalType.MIXER_CONV_GAIN_RT:
            {
                caltype = "Mixer RcvrCal/Normalization " + MixerHelperFunctions.GetPortSelectionStringForMixerCals(ExistingCal.PortSelection, true);
                // " [RTPC]" is added whenever the helper reports real-time adjustment, whichever
                // mixer case was chosen.
                if (HelperFunctions.IsMixerRealTimeAdjustment(ExistingCal))
                    caltype += " [RTPC]";
                port = port + GetPortSelection(this.ExistingCal.PortSelection);
                break;
            }
            case MTEnum.CalType.MIXER_ENH_MATCHED:
            case MTEnum.CalType.MIXER_ENH_MATCHED_RT:
            {
                // Both enhanced-matched variants share this label and pass false; only the
                // conversion-gain variant below passes true.
                caltype = "Mixer Enhanced-Matched " + MixerHelperFunctions.GetPortSelectionStringForMixerCals(ExistingCal.PortSelection, false);
                if (HelperFunctions.IsMixerRealTimeAdjustment(ExistingCal))
                    caltype += " [RTPC]";
                port = port + GetPortSelection(this.ExistingCal.PortSelection);
                break;
            }
            case MTEnum.CalType.MIXER_ENH_MATCHED_CONV_GAIN:
            {
                caltype = "Mixer Enhanced-Matched " + MixerHelperFunctions.GetPortSelectionStringForMixerCals(ExistingCal.PortSelection, true);
                if (HelperFunctions.IsMixerRealTimeAdjustment(ExistingCal))
                    caltype += " [RTPC]";
                port = port + GetPortSelection(this.ExistingCal.PortSelection);
                break;
            }
         }
         return caltype;
      }

      /// <summary>
      /// The prefixes are set here, so callers always get labelled lines, even when the cal type
      /// gives no text.
      /// </summary>
      private void GetCalTypeAndPortSelection(out string portSelection, out string calType)
      {
         portSelection = "Cal Port Selection: ";
         calType = "Cal Type   : " + GetCalTypePortSelection(ref portSelection);
      }

      /// <summary>
      /// Standard layout for calibrations that are neither mixer nor active pulse. It shows method,
      /// type, port, a single range line, points, impedance and line type.
      /// </summary>
      private void GetExistingCalInfo(ref StringBuilder msg)
      {
         msg.AppendLine("Cal Method : " + GetCalMethod());
         string str;
         string ph;
         GetCalTypeAndPortSelection(out str, out ph);
         msg.AppendLine(ph);
         msg.AppendLine(str);
         Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.NONE;
         // The label and the branch text below share one line, and AppendLine ends it.
         msg.Append("Cal Range  : ");

         if (ExistingCal.CalSweepType == SweepTypeEnum.POWER_SWEEP)
         {
             string strFreqUsed = GetFreqString(ExistingCal.PowerSweepSetup.FrequencyUsed, Terminator.TerminatorType.HERTZ, out code);
             strFreqUsed += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];

             msg.AppendLine("FrequencyUsed in PwrSweep: " + strFreqUsed);
         }
         else
         {
             string sFreq = GetFreqString(ExistingCal.StartFrequency, Terminator.TerminatorType.HERTZ, out code);
             sFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];
             string eFreq = GetFreqString(ExistingCal.StopFrequency, Terminator.TerminatorType.HERTZ, out code);
             eFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];
             msg.AppendLine(sFreq + "-" + eFreq);
         }

         // Unlike the pulse layout, cal points end their own line here because there is no
         // profiling line.
         msg.AppendLine(GetCalPointString());
         msg.AppendLine(this.GetImpedanceString());
         msg.AppendLine(this.GetLineTypeString());
      }

      /// <summary>
      /// Scales the value into the current display unit and returns the prefix used through code.
      /// Whole numbers print as they are. Fractions are formatted with the decimal count for that
      /// prefix, then trailing zeros and a bare point are removed.
      /// </summary>
      private string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
      {
         string freqStr;
         code = Terminator.TerminatorPrefix.NONE;
         double convertedVal = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);

         // When frequency blanking is on, a fixed mask replaces the number. Callers still add the
         // unit suffix after it.
         if (!IsFrequencyBlanking)
         {
            // Invariant culture makes the decimal-point test below independent of the machine's
            // locale.
            freqStr = convertedVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (freqStr.Contains("."))
            {
               // A newly built NumberFormatInfo uses culture-independent symbols ("." decimal, ","
               // group), so "N" output can be trimmed safely by looking for "."
               NumberFormatInfo nfi = new NumberFormatInfo();
               nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
               // "N" adds group separators. For example, 1234.5 with 3 decimals becomes
               // "1,234.500", and trimming gives "1,234.5".
               freqStr = convertedVal.ToString("N", nfi);
               if (freqStr.Contains(".")) freqStr = freqStr.TrimEnd('0');
               // If rounding leaves only zeros, as with 3.0001 at 2 decimals, "3.00" becomes "3."
               // and then "3".
               if (freqStr.EndsWith(".")) freqStr = freqStr.Trim('.');
            }
         }
         else
         {
            freqStr = "XXXXXX";
         }

         return freqStr;
      }

       /// <summary>
       /// Appends "start-stop" with units for one mixer signal to the label passed in, for example
       /// "RF Cal Range  : " followed by the span.
       /// </summary>
       private void GetFreqString(ref string freqRange, IMixerSignalSetup signal)
       {
           Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.NONE;
           string sFreq = GetFreqString(    signal.StartFreq, Terminator.TerminatorType.HERTZ, out code);
           sFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];
           string eFreq = GetFreqString(signal.StopFreq, Terminator.TerminatorType.HERTZ, out code);
           eFreq += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];
           freqRange += sFreq + "-" + eFreq;
       }
      /// <summary>
      /// Mixer layout: all text parts are built first, then written in a fixed order. Instead of
      /// one range, it lists up to three spans (RF, LO, IF), each from the first signal of that
      /// kind.
      /// </summary>
      private void GetMixerCalInfo(ref StringBuilder msg)
       {
           string calMethod = "Cal Method : " + GetCalMethod();
           string portSelection, calType;
           GetCalTypeAndPortSelection(out portSelection, out calType);
           string calPoints = this.GetCalPointString();
           string impedance = this.GetImpedanceString();
           string lineType = this.GetLineTypeString();
           string ifcalRange = "IF Cal Range  : ";
           string rfCalRange = "RF Cal Range  : ";
           string loCalRange = "LO Cal range  : ";

           Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.NONE;
           StringBuilder freqString = new StringBuilder();
           // A power sweep prints only the fixed frequency, with no range labels.
           if (ExistingCal.CalSweepType == SweepTypeEnum.POWER_SWEEP)
           {
               string strFreqUsed = GetFreqString(ExistingCal.PowerSweepSetup.FrequencyUsed, Terminator.TerminatorType.HERTZ, out code);
               strFreqUsed += " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HERTZ];

               freqString.AppendLine("FrequencyUsed in PwrSweep: " + strFreqUsed);
           }
           else
           {
               // Each signal kind is taken from the first match, checked in the order source,
               // receiver, external source. A kind with no match stays null.
               IMixerSignalSetup f = null, s = null, l = null;

               //* Grab the first RF signal *//
               if (    (ExistingCal.MixerCalSetup.SrcSignal.Type == MixerSignals.RF))
                   f = ExistingCal.MixerCalSetup.SrcSignal;
               else    if (ExistingCal.MixerCalSetup.RcvrSignal.Type == MixerSignals.RF)
                   f = ExistingCal.MixerCalSetup.RcvrSignal;
               else    if (ExistingCal.MixerCalSetup.ExtSrcSignal.Type == MixerSignals.RF)
                   f = ExistingCal.MixerCalSetup.ExtSrcSignal;

               //* Grab first available LO *// 
               if (ExistingCal.MixerCalSetup.SrcSignal.Type == MixerSignals.LO)
                   s = ExistingCal.MixerCalSetup.SrcSignal;
               else    if (ExistingCal.MixerCalSetup.RcvrSignal.Type == MixerSignals.LO)
                   s = ExistingCal.MixerCalSetup.RcvrSignal;
               else    if (ExistingCal.MixerCalSetup.ExtSrcSignal.Type == MixerSignals.LO)
                   s = ExistingCal.MixerCalSetup.ExtSrcSignal;

               //* Grab first available IF *// 
               if (    (ExistingCal.MixerCalSetup.SrcSignal.Type == MixerSignals.IFRF))
                   l = ExistingCal.MixerCalSetup.SrcSignal;
               else if (ExistingCal.MixerCalSetup.RcvrSignal.Type == MixerSignals.IFRF)
                   l = ExistingCal.MixerCalSetup.RcvrSignal;
               else if (ExistingCal.MixerCalSetup.ExtSrcSignal.Type == MixerSignals.IFRF)
                   l = ExistingCal.MixerCalSetup.ExtSrcSignal;

               // A span is written only when that signal exists and is routed to a port. Unrouted
               // signals are left out.
               if (   (null != f) && (f.Port != MixerPortSelection.None))
               {
                   GetFreqString(ref rfCalRange, f);
                   freqString.AppendLine(rfCalRange);
               }

               if (    (null != s) && (s.Port != MixerPortSelection.None))
               {
                   GetFreqString(ref loCalRange, s);
                   freqString.AppendLine(loCalRange);
               }
               
               if (    (null != l) && (l.Port != MixerPortSelection.None))
               {
                   GetFreqString(ref ifcalRange, l);
                   freqString.AppendLine(ifcalRange);
               }
           }

           // Method, type, port, frequency spans, points, impedance and line type are always
           // written in this order, whatever the sweep type.
           msg.AppendLine(calMethod);
           msg.AppendLine(calType);
           msg.AppendLine(portSelection);
           msg.Append(freqString.ToString());
           msg.AppendLine(calPoints);
           msg.AppendLine(impedance);
           msg.AppendLine(lineType);
       }
      #endregion
       /// <summary>
       /// Reports only the entry under key 1; other entries in the dictionary are ignored.
       /// </summary>
       private static string GetRFCalSystemInfo(System.Collections.Generic.IDictionary<uint, IRFCalSystemInfo> systemInfo)
      {
          StringBuilder sb = new StringBuilder(string.Empty);
          // The "System Info:" header appears only when key 1 exists. The model and options lines
          // need a model string that is neither empty nor null.
          uint key = 1;
          // Get system ModelStr and OptionStr
          if (systemInfo.ContainsKey(key))
          {
              sb.AppendLine("System Info:");
              if ((systemInfo[key].ModelStr != string.Empty) && (systemInfo[key].ModelStr != null))
              {
                  sb.AppendLine("     Model: " + systemInfo[key].ModelStr);
                  // Options are printed only together with a non-empty model, even if the option
                  // string itself is empty.
                  sb.AppendLine("     Options: " + systemInfo[key].OptionStr);
              }
              if ((systemInfo[key].ExternalSerialNum != string.Empty) && (systemInfo[key].ExternalSerialNum != null))
              {
                  sb.AppendLine("     SerialNum: " + systemInfo[key].ExternalSerialNum);
              }
          }
          
          return sb.ToString();
      }

      /// <summary>
      /// Appends system details, the software version and the calibration time. If the calibration
      /// has no system-info object, nothing is appended.
      /// </summary>
      private void GetExistingCalSystemInfo(ref StringBuilder msg)
      {

          if (ExistingCal.RFCalSystemsInfo != null)
          {
              System.Collections.Generic.IDictionary<uint, IRFCalSystemInfo> systemInfoDictionary = ExistingCal.RFCalSystemsInfo.SystemsInfo;
              // An empty or null dictionary skips the system block, but the version and timestamp
              // below are still written.
              if ((systemInfoDictionary != null) && (systemInfoDictionary.Count > 0))
              {
                  msg.Append(GetRFCalSystemInfo(systemInfoDictionary));
              }

              string softwareVersion = ExistingCal.RFCalSystemsInfo.SoftwareVersion;
              if (!string.IsNullOrEmpty(softwareVersion))
              {
                  // The version line is indented to sit under the "System Info:" block, even when
                  // that block was skipped.
                  msg.AppendLine("     Version: " + ExistingCal.RFCalSystemsInfo.SoftwareVersion);
              }

              // Appended without a newline, so the timestamp is always the last text of the
              // summary.
              msg.Append("Cal performed on : " + ExistingCal.RFCalSystemsInfo.TimeStamp.ToString());
          }
      }

      #region Public Interface
      /// <summary>
      /// Returns the existing cal information as a string for user view.
      /// </summary>
      public string GetExistingCalInformation(bool useOhmSymbol, ICommonRFCalParams cal)
      {
         // Both fields must be set first, because every helper below reads them.
         existingCal = cal;
         this.useOhmSymbol = useOhmSymbol;
         StringBuilder msg = new StringBuilder();
         // Mixer calibrations take priority. Pulse layout is used only for non-mixer calibrations
         // whose pulse setup exists and is on; all others get the standard layout.
         if (ExistingCal.IsMixerCalType) GetMixerCalInfo(ref msg);
         else if ((ExistingCal.PulseCalSetup != null) && (ExistingCal.PulseCalSetup.IsOn))
            GetPulseCalInfo(ref msg);
         else GetExistingCalInfo(ref msg);

         // System info is appended for every layout, after the calibration details.
         this.GetExistingCalSystemInfo(ref msg); 
         return msg.ToString();
      }
      #endregion
   }
}
