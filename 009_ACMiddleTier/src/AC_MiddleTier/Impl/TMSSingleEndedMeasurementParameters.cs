/*
 * Builds the sweep and measurement settings for one true-mode stimulus measurement that drives a
 * single-ended port against a port pair. The constructor records the application object and
 * measurement type, then calls SetTMSSingleEndedParameters. That method creates or clears the
 * inherited measurementParamList and fills a fresh sweep list from a fixed table keyed by
 * measurement type, stimulated port and port pair. Each sweep ties one S-parameter and its
 * receiver and source port to a result object taken from the TmsProcessor, reached by casting
 * trApp to TransmisionReflection. The finished sweep list is then attached to two
 * MeasurementParameters entries, one per channel value.
 */
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
  /// <summary>
  /// Declares no fields of its own: channelNumber, trApp, measurementType and measurementParamList
  /// are written here but declared in its base types.
  /// </summary>
  public class TMSSingleEndedMeasurementParameters : TMSStateParameters
  {
    /// <summary>
    /// Every instance built here passes true for saveToInternalBuffers, so each TMSSweepParameters
    /// created during construction receives true. The portConfig argument decides whether
    /// ReverseSingleEnded1 gets a fourth sweep.
    /// </summary>
    public TMSSingleEndedMeasurementParameters
    (
      MTEnum.MixedModeSingleEndedPortEnum portNum,
      MTEnum.MixedModePortPairEnum portPair,
      TrueModeStimulusMeasurmentType measurementType,
      ITransmissionReflection trApp,
      MTEnum.MixedModeType portConfig,
      MTEnum.TMSState tmsMode
    )
    {
      this.channelNumber = channelNumber;
      // The setup method assigns trApp and measurementType again from its own arguments; the
      // constructor passes the same values, so the stored result is unchanged.
      this.trApp = trApp;
      this.measurementType = measurementType;
      // Only this call fills measurementParamList, so a new instance with an unmatched type or
      // port ends up with an empty list.
      SetTMSSingleEndedParameters
      (
                            portNum, portPair, measurementType, trApp, portConfig,true
      );
    }

    /// <summary>
    /// Rebuilds measurementParamList from scratch for the given measurement type, port and pair, so
    /// a repeated call replaces the configuration rather than adding to it. trApp must be a
    /// TransmisionReflection, because every sweep casts it and walks
    /// TMSModePostProcessing.TmsProcessor. Another type throws InvalidCastException and null throws
    /// NullReferenceException when the first sweep is built.
    /// </summary>
    void SetTMSSingleEndedParameters
    (
      MTEnum.MixedModeSingleEndedPortEnum portNum,
      MTEnum.MixedModePortPairEnum portPair,
      TrueModeStimulusMeasurmentType measurementType,
      ITransmissionReflection trApp,
      MTEnum.MixedModeType portConfig, bool saveToInternalBuffers
    )
    {
      this.channelNumber = channelNumber;
      // trApp and measurementType are overwritten on each call, so a later call with another
      // application object or type replaces what the constructor stored.
      this.trApp = trApp;
      this.measurementType = measurementType;

      // The list is created once and cleared on later calls, so the same instance is kept across
      // rebuilds. The clear runs before any branch is chosen, so an unmatched measurement type or
      // port leaves the list empty rather than holding the previous configuration.
      if (measurementParamList == null)
      {
        measurementParamList = new System.Collections.Generic.List<MeasurementParameters>();
      }
      else
      {
        measurementParamList.Clear();
      }

      // A new sweep list is made on every call, so lists handed to earlier MeasurementParameters
      // are not altered by this rebuild; within one call the same instance goes to both channel
      // entries.
      System.Collections.Generic.List<TMSSweepParameters> sweepParamList = new System.Collections.Generic.List<TMSSweepParameters>();


      // ReverseSingleEnded1 adds three sweeps, plus a fourth only in FourPortMixedMode, and uses
      // the Sax, Sbx, Sxx and Syx result objects. A measurement type other than the two tested
      // here adds nothing, leaving the cleared list empty.
      if (measurementType == TrueModeStimulusMeasurmentType.ReverseSingleEnded1)
      {
        // The stimulated port is the source of every sweep in its case and picks the pair of
        // channel values: 81 and 161 for Port1, 82 and 162 for Port2, 84 and 164 for Port3, 88 and
        // 168 for Port4, the same in both measurement types.
        switch (portNum)
        {
          case MTEnum.MixedModeSingleEndedPortEnum.Port1:
            // Port1 accepts only pairs made of ports 2 and 3 or ports 2 and 4, in either order.
            // Any other pair value matches no case, so no sweep is added, yet the two channel
            // entries below are still appended with an empty sweep list.
            switch (portPair)
            {
              // One rule sets the slots in this branch: the receiver at the lower port of the pair
              // feeds Sax and the higher one feeds Sbx. The source's own reflection feeds Sxx and
              // the remaining port feeds Syx. For Port1 with pair 2-3: S21 to Sax, S31 to Sbx, S11
              // to Sxx, and S41 to Syx when four ports are used.
              case MTEnum.MixedModePortPairEnum.Port23:
              case MTEnum.MixedModePortPairEnum.Port32:
                // Every sweep passes saveToInternalBuffers through unchanged; from the constructor
                // it is always true.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S21, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S31, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                // In any other port configuration the leftover port is not swept, so the list
                // holds three entries instead of four.
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S41, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
              // Using pair 2-4 swaps which transmission feeds Sbx and Syx: S41 now goes to Sbx and
              // S31 becomes the optional fourth sweep.
              case MTEnum.MixedModePortPairEnum.Port24:
              case MTEnum.MixedModePortPairEnum.Port42:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S21, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S41, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S31, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(81, MTEnum.PortNumberEnum.Port1, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(161, MTEnum.PortNumberEnum.Port1, sweepParamList));
            // Both entries appended above receive the same sweepParamList object and a
            // PortNumberEnum equal to the stimulated port, so the two channels are given an
            // identical set of sweeps.
            break;
          case MTEnum.MixedModeSingleEndedPortEnum.Port2:
            // Port2 accepts pairs of ports 1 and 3 or ports 1 and 4; any other pair again yields
            // two channel entries with no sweeps.
            switch (portPair)
            {
              case MTEnum.MixedModePortPairEnum.Port13:
              case MTEnum.MixedModePortPairEnum.Port31:
                // Source port 2 with pair 1-3: S12 to Sax, S32 to Sbx, S22 to Sxx, and S42 to Syx
                // in four-port mode.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S12, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S32, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S22, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S42, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
              // For pair 1-4 the roles of receivers 3 and 4 trade places: S42 feeds Sbx and S32 is
              // the optional Syx sweep.
              case MTEnum.MixedModePortPairEnum.Port14:
              case MTEnum.MixedModePortPairEnum.Port41:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S12, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S42, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S22, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S32, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(82, MTEnum.PortNumberEnum.Port2, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(162, MTEnum.PortNumberEnum.Port2, sweepParamList));
            break;
          case MTEnum.MixedModeSingleEndedPortEnum.Port3:
            // Port3 accepts pairs of ports 1 and 4 or ports 2 and 4; other pairs leave the sweep
            // list empty.
            switch (portPair)
            {
              case MTEnum.MixedModePortPairEnum.Port14:
              case MTEnum.MixedModePortPairEnum.Port41:
                // Source port 3 with pair 1-4: S13 to Sax, S43 to Sbx, S33 to Sxx, and S23 to Syx
                // in four-port mode.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S13, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S43, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S33, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S23, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
              // With pair 2-4, S23 takes the Sax slot and S13 becomes the optional fourth sweep,
              // while S43 and S33 keep their roles.
              case MTEnum.MixedModePortPairEnum.Port24:
              case MTEnum.MixedModePortPairEnum.Port42:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S23, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S43, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S33, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S13, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(84, MTEnum.PortNumberEnum.Port3, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(164, MTEnum.PortNumberEnum.Port3, sweepParamList));
            break;
          case MTEnum.MixedModeSingleEndedPortEnum.Port4:
            // Port4 accepts pairs of ports 1 and 3 or ports 2 and 3; other pairs leave the sweep
            // list empty.
            switch (portPair)
            {
              case MTEnum.MixedModePortPairEnum.Port13:
              case MTEnum.MixedModePortPairEnum.Port31:
                // Source port 4 with pair 1-3: S14 to Sax, S34 to Sbx, S44 to Sxx, and S24 to Syx
                // in four-port mode.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S14, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S34, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S44, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S24, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
              // With pair 2-3, S24 moves to Sax and S14 becomes the optional fourth sweep.
              case MTEnum.MixedModePortPairEnum.Port23:
              case MTEnum.MixedModePortPairEnum.Port32:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S24, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sax_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S34, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sbx_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S44, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxx_Singleton, saveToInternalBuffers));
                if (portConfig == MTEnum.MixedModeType.FourPortMixedMode)
                {
                  sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S14, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syx_Singleton, saveToInternalBuffers));
                }
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(88, MTEnum.PortNumberEnum.Port4, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(168, MTEnum.PortNumberEnum.Port4, sweepParamList));
            break;
          // An unlisted port value returns before any channel entry is added, so
          // measurementParamList stays empty after the earlier clear.
          default:
            return;
        }
      }
      else  if (measurementType == TrueModeStimulusMeasurmentType.ReverseSingleEnded2)
      {
        // ReverseSingleEnded2 always adds four sweeps, with no check of portConfig, and uses the
        // Say, Sby, Sxy and Syy result objects. The accepted pairs and the channel values for each
        // port match the first branch.
        switch (portNum)
        {
          case MTEnum.MixedModeSingleEndedPortEnum.Port1:
            // As in the first branch, an unmatched pair leaves sweepParamList empty but both
            // channel entries are still added.
            switch (portPair)
            {
              // Here the lower pair port feeds Say and the higher feeds Sby. The leftover port
              // feeds Sxy and the source's own reflection feeds Syy, and the reflection sweep is
              // added last rather than third. For Port1 with pair 2-3: S21 to Say, S31 to Sby, S41
              // to Sxy, S11 to Syy.
              case MTEnum.MixedModePortPairEnum.Port23:
              case MTEnum.MixedModePortPairEnum.Port32:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S21, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S31, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S41, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
              // With pair 2-4, S41 moves to Sby and S31 to Sxy; S21 and S11 keep their slots.
              case MTEnum.MixedModePortPairEnum.Port24:
              case MTEnum.MixedModePortPairEnum.Port42:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S21, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S41, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S31, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT1, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(81, MTEnum.PortNumberEnum.Port1, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(161, MTEnum.PortNumberEnum.Port1, sweepParamList));
            break;
          case MTEnum.MixedModeSingleEndedPortEnum.Port2:
            // Port2 accepts pairs of ports 1 and 3 or ports 1 and 4.
            switch (portPair)
            {
              case MTEnum.MixedModePortPairEnum.Port13:
              case MTEnum.MixedModePortPairEnum.Port31:
                // Source port 2 with pair 1-3: S12 to Say, S32 to Sby, S42 to Sxy, S22 to Syy.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S12, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S32, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S42, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S22, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
              // Pair 1-4 trades receivers 3 and 4 between Sby and Sxy: S42 feeds Sby and S32 feeds
              // Sxy.
              case MTEnum.MixedModePortPairEnum.Port14:
              case MTEnum.MixedModePortPairEnum.Port41:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S12, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S42, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S32, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S22, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT2, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(82, MTEnum.PortNumberEnum.Port2, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(162, MTEnum.PortNumberEnum.Port2, sweepParamList));
            break;
          case MTEnum.MixedModeSingleEndedPortEnum.Port3:
            // Port3 accepts pairs of ports 1 and 4 or ports 2 and 4.
            switch (portPair)
            {
              case MTEnum.MixedModePortPairEnum.Port14:
              case MTEnum.MixedModePortPairEnum.Port41:
                // Source port 3 with pair 1-4: S13 to Say, S43 to Sby, S23 to Sxy, S33 to Syy; the
                // 2-4 case below swaps S23 and S13.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S13, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S43, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S23, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S33, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
              case MTEnum.MixedModePortPairEnum.Port24:
              case MTEnum.MixedModePortPairEnum.Port42:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S23, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S43, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S13, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S33, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT3, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(84, MTEnum.PortNumberEnum.Port3, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(164, MTEnum.PortNumberEnum.Port3, sweepParamList));
            break;
          case MTEnum.MixedModeSingleEndedPortEnum.Port4:
            // Port4 accepts pairs of ports 1 and 3 or ports 2 and 3.
            switch (portPair)
            {
              case MTEnum.MixedModePortPairEnum.Port13:
              case MTEnum.MixedModePortPairEnum.Port31:
                // Source port 4 with pair 1-3: S14 to Say, S34 to Sby, S24 to Sxy, S44 to Syy; the
                // 2-3 case below swaps S24 and S14.
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S14, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S34, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S24, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S44, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
              case MTEnum.MixedModePortPairEnum.Port23:
              case MTEnum.MixedModePortPairEnum.Port32:
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S24, MTEnum.ParamDefEnum.RECEIVER_PORT2, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Say_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S34, MTEnum.ParamDefEnum.RECEIVER_PORT3, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sby_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S14, MTEnum.ParamDefEnum.RECEIVER_PORT1, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Sxy_Singleton, saveToInternalBuffers));
                sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S44, MTEnum.ParamDefEnum.RECEIVER_PORT4, MTEnum.ParamDefEnum.SOURCE_PORT4, ((TransmisionReflection)trApp).TMSModePostProcessing.TmsProcessor.Syy_Singleton, saveToInternalBuffers));
                break;
            }
            //adding measurement sweeps to  first channel
            measurementParamList.Add(new MeasurementParameters(88, MTEnum.PortNumberEnum.Port4, sweepParamList));
            //adding measurement sweeps to second channel
            measurementParamList.Add(new MeasurementParameters(168, MTEnum.PortNumberEnum.Port4, sweepParamList));
            // As with the other ports, both channel entries appended above share the one sweep
            // list built in this call.
            break;
          // As in the first branch, an unlisted port returns with no channel entries, leaving the
          // cleared list empty.
          default:
            return;
        }
      }
    }
  }
}
