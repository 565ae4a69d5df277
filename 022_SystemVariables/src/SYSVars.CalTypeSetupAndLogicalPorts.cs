/*
 * Translates integer-coded settings into calls on the channel, trace and RF calibrator objects
 * that svs_channelptr, svs_traceptr and svs_rfcalibratorptr return. It covers simple limit on/off,
 * hold modes, the reflection response type for each calibration method, calibration type and port
 * selection for one-, two-, three- and four-port and transmission calibrations, and mixed-mode
 * logical-to-real port mapping. State is shared across calls through the hiddentesttypes array,
 * the svs_twoportcala_is_assigned flag and mts.IsNiDeviceCtrl, which is raised only around
 * calibrator port-connector access. Order matters in places: svs_set_twoportcala must run before
 * svs_set_twoportcalb. The three- and four-port setups clear the transmission pairs, so
 * svs_addportpairs calls belong after them.
 */
#region

using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

#endregion

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary> 
        /// Turn the simple limit 3 or limit 4 test on or off.
        /// </summary>
        /// <param name="channel">Pointer to channel</param>
        /// <param name="trace">Pointer to trace</param>
        /// <param name="Type">2 selects limit 4, any other value limit 3</param>
        /// <param name="val">ON=1 or OFF=0</param>
        private void svs_turn_simplelimit2(int channel, int trace, int Type, int val)
        {
            // limittesttype is the slot index into LowerTraceLimitCollection. testype is the test
            // type written to that slot when the limit is switched on.
            int limittesttype = 0;
            // The trace number is remapped through svs_ltrace before anything else uses it. The
            // remapped value later indexes hiddentesttypes as trace - 1, so here it is treated as
            // 1-based.
            trace = svs_ltrace(channel, trace);
            var testype = MTEnum.LimitTestType.None;
            // Type 2 selects slot LIM4 with MaxValue, and every other value, including 0 and 1,
            // selects slot LIM3 with MinValue. Example: Type=2, val=1 sets the LIM4 slot's test
            // type to MaxValue.
            if (Type == 2) { limittesttype = LIM4; testype = MTEnum.LimitTestType.MaxValue; }
            else { limittesttype = LIM3; testype = MTEnum.LimitTestType.MinValue; }

            // Only val == 0 means off, and any nonzero value turns the test on. Before the slot is
            // set to None, its current test type is stored in hiddentesttypes[trace - 1, slot].
            if (val == 0)
            {
                //save current sting as to not 
                hiddentesttypes[trace - 1, limittesttype] = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[limittesttype].TestType;
                //set to none. do not allow the user to select none
                svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[limittesttype].TestType = AC_MiddleTierPublic.MTEnum.LimitTestType.None;
                // Returning here keeps the off path from falling through to the on assignment
                // below.
                return;
            }
            // Turning on always writes the fixed type for the slot, MinValue for LIM3 and MaxValue
            // for LIM4. It does not restore the value saved in hiddentesttypes.
            svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[limittesttype].TestType = testype;
        }
        /// <summary>
        /// Query the simplelimit2
        /// </summary>
        /// <param name="channel">Pointer to channel</param>
        /// <param name="trace">Pointer to trace</param>
        /// <param name="Type">2 selects limit 4, any other value limit 3</param>
        private int svs_query_simplelimit2(int channel, int trace, int Type)
        {
            // Returns 1 when the limit is active and 0 otherwise.
            int val = 0;
            int limittype = 0;
            // Uses the same mapping as svs_turn_simplelimit2, so 2 selects LIM4 and anything else
            // LIM3.
            if (Type == 2) { limittype = LIM4; } else { limittype = LIM3; }
            // Any test type other than None counts as on, so a slot set to MinValue and one set to
            // MaxValue both report 1. The trace number is used as passed here, without the
            // svs_ltrace remapping the setter applies.
            if (svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[limittype].TestType != AC_MiddleTierPublic.MTEnum.LimitTestType.None) val = 1;
            return val;
        }

        /// <summary> 
        /// set channel hold function
        /// </summary> 
        private void svs_setchanholdfunc(int channel, AC_MiddleTierPublic.MTEnum.HoldFunctionEnum func)
        {
            // The hold change applies only to this one channel. svs_setallchanholdfunc is the
            // all-channel counterpart.
            AC_MiddleTierPublic.IChannel ch = svs_channelptr(channel);
            // SingleSweep and any enum value not listed fall through to the same single-sweep
            // hold. An unexpected value therefore never throws.
            switch (func)
            {
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.Continuous:
                    ch.Hold.ContinueChannel();
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.Hold:
                    ch.Hold.HoldChannel();
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.SingleSweep:
                default:
                    ch.Hold.SingleSweepHoldChannel();
                    break;
            }
        }

        /// <summary> 
        /// setup all channel attributes
        /// </summary> 
        private void svs_setallchanholdfunc(AC_MiddleTierPublic.MTEnum.HoldFunctionEnum func)
        {
            // Uses the same mapping as svs_setchanholdfunc, with SingleSweep and unlisted values
            // giving single-sweep hold, but it acts on every channel through mts.HoldSetup.
            switch (func)
            {
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.Continuous:
                    mts.HoldSetup.ContinuosAllChannels();
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.Hold:
                    mts.HoldSetup.HoldAllChannels();
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.SingleSweep:
                default:
                    mts.HoldSetup.SingleSweepHoldAllChannels();
                    break;
            }
        }

        /// <summary> 
        /// Set Reflection Type 
        /// </summary> 
        private void svs_setreflectiontype(int channel, int port, int resp)
        {
            // The caller's port number is converted by svs_portnumber into the key for the
            // PortConnectors collections below.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum = svs_portnumber(channel, port);
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);

            AC_MiddleTierPublic.MTEnum.CalMethod calMethod = rfCal.CalMethod;
            // The integer is cast straight to ResponseCalType. A C# enum cast does not check the
            // range, so an out-of-range number reaches the setter unchanged.
            AC_MiddleTierPublic.MTEnum.ResponseCalType resptype = (AC_MiddleTierPublic.MTEnum.ResponseCalType)resp;
            // The catch below replaces every exception raised in this block with the generic
            // "Invalid Reflection Type" message. That includes the unsupported-method exception
            // thrown in the default case, so callers never see its text.
            try
            {
                // SOLT and ECall share SolxParams. SSLTCal and SSST each have their own parameter
                // set, and the chosen set depends on the calibrator's current CalMethod.
                switch (calMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.ECall:
                        // Each branch raises mts.IsNiDeviceCtrl just for the connector write and
                        // lowers it straight after. Any new branch should follow the same pattern.
                        mts.IsNiDeviceCtrl = true;
                        rfCal.SolxParams.PortConnectors[portnum].ResponseType = resptype;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTCal:
                        mts.IsNiDeviceCtrl = true;
                        rfCal.SSLTParams.PortConnectors[portnum].ResponseType = resptype;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                        mts.IsNiDeviceCtrl = true;
                        rfCal.SSSTParams.PortConnectors[portnum].ResponseType = resptype;
                        mts.IsNiDeviceCtrl = false;
                        break;

                    // NIRestore and every method not listed above, such as LRRM or LRL, have no
                    // per-port response type here and are rejected.
                    case AC_MiddleTierPublic.MTEnum.CalMethod.NIRestore:
                    default:
                        throw new Exception("SVS:Invalid call to set reflection type for the given calibration method");
                }
            }
            catch
            {
                throw new Exception("SVS:Invalid Reflection Type");
            }
        }
        /// <summary> 
        /// Get Reflection Type 
        /// </summary> 
        private int svs_getreflectiontype(int channel, int port)
        {
            // Mirrors svs_setreflectiontype and returns the enum as an int. There is no try/catch,
            // so the unsupported-method exception reaches the caller with its own message.
            int respType = 0;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum = svs_portnumber(channel, port);
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);

            AC_MiddleTierPublic.MTEnum.CalMethod calMethod = rfCal.CalMethod;
            switch (calMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.ECall:
                    // The flag is raised around the read exactly as it is in the setter.
                    mts.IsNiDeviceCtrl = true;
                    respType = (int)rfCal.SolxParams.PortConnectors[portnum].ResponseType;
                    mts.IsNiDeviceCtrl = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTCal:
                    mts.IsNiDeviceCtrl = true;
                    respType = (int)rfCal.SSLTParams.PortConnectors[portnum].ResponseType;
                    mts.IsNiDeviceCtrl = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    mts.IsNiDeviceCtrl = true;
                    respType = (int)rfCal.SSSTParams.PortConnectors[portnum].ResponseType;
                    mts.IsNiDeviceCtrl = false;
                    break;

                // Any calibration method without a reflection parameter set throws instead of
                // returning the initial 0.
                case AC_MiddleTierPublic.MTEnum.CalMethod.NIRestore:
                default:
                    throw new Exception("SVS:Invalid call to get reflection type for the given calibration method");
            }
            return respType;
        }

        /// <summary> 
        /// setupreflectioncalandports
        /// </summary> 
        private void svs_set_reflectioncalandports(int channel, int ports, int caltype)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            // The caller's integer is cast directly to CalType, and the cal type is set before the
            // port selection.
            rfCal.CalType = (AC_MiddleTierPublic.MTEnum.CalType)caltype;
            // Port numbers 1 to 4 are shifted down by one before the cast to CalPort, while 0 and
            // any value outside 1 to 4 pass through unchanged. Example: ports=1 gives CalPort
            // value 0, ports=4 gives 3, and ports=5 stays 5.
            if ((ports > 0) && (ports < 5))
                ports -= 1;
            rfCal.PortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)ports;
        }

        /// <summary> 
        /// set one port full cal
        /// </summary> 
        private void svs_set_fulloneportcal(int channel, int caltype)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            // The current selection is read first so that an existing Port2Only choice is kept.
            AC_MiddleTierPublic.MTEnum.CalPort ports = rfCal.PortSelection;
            rfCal.CalType = (AC_MiddleTierPublic.MTEnum.CalType)caltype;
            // Any selection other than Port2Only, including two-port or multi-port choices, is
            // narrowed to Port1Only.
            if (ports != AC_MiddleTierPublic.MTEnum.CalPort.Port2Only)
                ports = AC_MiddleTierPublic.MTEnum.CalPort.Port1Only;
            rfCal.PortSelection = ports;
        }

        /// <summary> 
        ///  Clear Thru/Reciprocity Calibration
        /// </summary> 
        private void svs_cleartfrcals(int channel)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            // Pair 1-2 is always cleared. The other five pairs are cleared only when the external
            // ports test set is on, matching the pairs svs_cleartranspairs handles.
            rfCal.TFRCalSubSet.SetPortUsedInCal(AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_2, false);
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                rfCal.TFRCalSubSet.SetPortUsedInCal(AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_3, false);
                rfCal.TFRCalSubSet.SetPortUsedInCal(AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_4, false);
                rfCal.TFRCalSubSet.SetPortUsedInCal(AC_MiddleTierPublic.MTEnum.TransmissionPort.Port2_3, false);
                rfCal.TFRCalSubSet.SetPortUsedInCal(AC_MiddleTierPublic.MTEnum.TransmissionPort.Port2_4, false);
                rfCal.TFRCalSubSet.SetPortUsedInCal(AC_MiddleTierPublic.MTEnum.TransmissionPort.Port3_4, false);
            }
        }

        /// <summary> 
        /// assign one argument forward and reciprocity calibration
        /// </summary> 
        private void svs_addtfrcals(int channel, int port, int caltype)
        {
            // tp starts as BOTH, so any cal type other than the three handled below keeps BOTH.
            AC_MiddleTierPublic.MTEnum.TFRCalType tp = AC_MiddleTierPublic.MTEnum.TFRCalType.BOTH;
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);

            // The integer is stored as the calibrator's CalType first, and the switch then reads
            // it back to pick the transmission cal type. Thru gives BOTH, reciprocity gives BSONLY
            // and forward gives FWDONLY.
            rfCal.CalType = (AC_MiddleTierPublic.MTEnum.CalType)caltype;
            switch (rfCal.CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.CALTYPETHRU:
                    tp = AC_MiddleTierPublic.MTEnum.TFRCalType.BOTH;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CALTYPERECIPROCITY:
                    tp = AC_MiddleTierPublic.MTEnum.TFRCalType.BSONLY;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CALTYPEFORWARD:
                    tp = AC_MiddleTierPublic.MTEnum.TFRCalType.FWDONLY;
                    break;
            }
            // The port integer is cast to TransmissionPort and assigned together with the chosen
            // type in one call. Earlier pairs are not cleared, so svs_cleartfrcals is needed to
            // start fresh.
            rfCal.TFRCalSubSet.SetPortToUseAndCalType((AC_MiddleTierPublic.MTEnum.TransmissionPort)port, tp);
        }

        /// <summary> 
        /// setuptfrcal without port argument
        /// </summary> 
        private void svs_settfrcal(int channel, int caltype)
        {
            // This variant always works on pair 1-2, since no port is passed in.
            AC_MiddleTierPublic.MTEnum.TransmissionPort port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_2;
            AC_MiddleTierPublic.MTEnum.TFRCalType tp = AC_MiddleTierPublic.MTEnum.TFRCalType.BOTH;
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);

            // Uses the same cal-type mapping as svs_addtfrcals, with unlisted types keeping BOTH.
            rfCal.CalType = (AC_MiddleTierPublic.MTEnum.CalType)caltype;
            switch (rfCal.CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.CALTYPETHRU:
                    tp = AC_MiddleTierPublic.MTEnum.TFRCalType.BOTH;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CALTYPERECIPROCITY:
                    tp = AC_MiddleTierPublic.MTEnum.TFRCalType.BSONLY;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CALTYPEFORWARD:
                    tp = AC_MiddleTierPublic.MTEnum.TFRCalType.FWDONLY;
                    break;
            }
            // The pair is marked as used first, and then its type is set through the indexer.
            // svs_addtfrcals instead does both in a single SetPortToUseAndCalType call.
            rfCal.TFRCalSubSet.SetPortUsedInCal(port, true);
            rfCal.TFRCalSubSet[port].CalType = tp;
        }

        /// <summary> 
        /// setuptwoportcala 
        /// </summary> 
        private void svs_set_twoportcala(int channel, int port, int caltype)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            //disable hybrid cal
            rfCal.SetInHybridCalState(false);
            // The cal type is forced to two-port whatever caltype holds. caltype is used only as
            // the cal A subset type in the non-LRX branch.
            rfCal.CalType = AC_MiddleTierPublic.MTEnum.CalType.CALTYPETWOPORT;
            AC_MiddleTierPublic.MTEnum.CalMethod calmethod = rfCal.CalMethod;
            // LRRM and LRL use the LRXParams subset collections, while every other method uses
            // TwoPortCalSubSet. The LRX branch sets no subset cal type.
            if ((calmethod != AC_MiddleTierPublic.MTEnum.CalMethod.LRRM) && (calmethod != AC_MiddleTierPublic.MTEnum.CalMethod.LRL))
            {
                rfCal.TwoPortCalSubSet.SetCalAPort((AC_MiddleTierPublic.MTEnum.TransmissionPort)port);
                rfCal.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CALSETA].CalType = (AC_MiddleTierPublic.MTEnum.TwoPortCalType)caltype;
                // Cal B is switched off here and only becomes active through a later
                // svs_set_twoportcalb call.
                rfCal.TwoPortCalSubSet.SetCalBIsUsed(false);
            }
            else
            {
                rfCal.LRXParams.LRXSubSetCollections.SetCalAPort((AC_MiddleTierPublic.MTEnum.TransmissionPort)port);
                rfCal.LRXParams.LRXSubSetCollections.SetCalBIsUsed(false);
            }

            // The flag is set after either branch. svs_set_twoportcalb checks it, so cal A has to
            // be assigned through this method before cal B can be set.
            svs_twoportcala_is_assigned = true;
        }

        /// <summary> 
        /// setuptwoportcalb 
        /// </summary> 
        private void svs_set_twoportcalb(int channel, int caltype)
        {
            // Throws "Two Port CALA is not assigned" unless svs_set_twoportcala has already run on
            // this object.
            if (svs_twoportcala_is_assigned == true)
            {
                AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
                AC_MiddleTierPublic.MTEnum.CalMethod calmethod = rfCal.CalMethod;
                // The cal method is read again rather than remembered from the cal A call, so cal
                // B goes to whichever subset matches the method current at this moment.
                if ((calmethod != AC_MiddleTierPublic.MTEnum.CalMethod.LRRM) && (calmethod != AC_MiddleTierPublic.MTEnum.CalMethod.LRL))
                {
                    rfCal.TwoPortCalSubSet.SetCalBIsUsed(true);
                    // Cal B is enabled before its type is set. Its port is not set here.
                    rfCal.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CALSETB].CalType = (AC_MiddleTierPublic.MTEnum.TwoPortCalType)caltype
;
                }
                else
                {
                    // The LRX path only enables cal B, and caltype is not used.
                    rfCal.LRXParams.LRXSubSetCollections.SetCalBIsUsed(true);
                }
            }
            else
                throw new Exception("SVS:Two Port CALA is not assigned");
        }


        /// <summary> 
        /// ClearThruPorts
        /// </summary> 
        private void svs_cleartranspairs(int channel, bool useHybridPorts)
        {
            // Starts from the calibrator's regular transmission ports and switches to the
            // hybrid-cal set when useHybridPorts is true. Only the chosen dictionary is changed.
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> transPorts = svs_rfcalibratorptr(channel).TransmissionPorts;

            if (useHybridPorts)
            {
                transPorts = svs_rfcalibratorptr(channel).HybridCal.HybridCalTransmissionPorts;
            }

            // Pair 1-2 is always excluded. The remaining pairs are excluded only when the external
            // ports test set is on, since a 2-port system offers only 1-2.
            transPorts[ AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_2].IsIncluded = false;
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                transPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_3].IsIncluded = false;
                transPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_4].IsIncluded = false;
                transPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Port2_3].IsIncluded = false;
                transPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Port2_4].IsIncluded = false;
                transPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Port3_4].IsIncluded = false;
            }
        }

        /// <summary> 
        /// setthreeportcal 
        /// </summary> 
        private void svs_setthreeportcal(int channel, int threeporttype, int ports, int portsb)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            // Hybrid cal is switched off and the cal type forced to three-port before the ports
            // are configured.
            rfCal.SetInHybridCalState(false);
            rfCal.CalType = AC_MiddleTierPublic.MTEnum.CalType.CAL_THREEPORTCAL;
            AC_MiddleTierPublic.MTEnum.CalMethod calmethod = rfCal.CalMethod;
            // The three-port type cast is used only in the LRRM/LRL branch.
            AC_MiddleTierPublic.MTEnum.LRXThreePortCalType tpe = (AC_MiddleTierPublic.MTEnum.LRXThreePortCalType)threeporttype;
            //clear existing tfr cals
            svs_cleartranspairs(channel, false);

            // For LRRM and LRL, the three-port type and cal A pair are set, and portsb is read
            // according to that type.
            if ((calmethod == AC_MiddleTierPublic.MTEnum.CalMethod.LRRM) || (calmethod == AC_MiddleTierPublic.MTEnum.CalMethod.LRL))
            {
                rfCal.LRXParams.LRXSubSetCollections.SetThreePortCalType(tpe);
                rfCal.LRXParams.LRXSubSetCollections.SetCalAPort((AC_MiddleTierPublic.MTEnum.TransmissionPort)ports);
                // THRU_SINGLE treats portsb as a single-ended port number. Any other type treats
                // it as the transmission pair for cal B.
                if (tpe == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.THRU_SINGLE)
                    rfCal.LRXParams.LRXSubSetCollections.SetThreePortSingleEndedPort((AC_MiddleTierPublic.MTEnum.PortNumberEnum)portsb);
                else
                    rfCal.LRXParams.LRXSubSetCollections.SetCalBPortForThreePortTwoLRL((AC_MiddleTierPublic.MTEnum.TransmissionPort)portsb);
            }
            else
            {
                // Other methods take ports as a CalPort value directly, with no one-down shift as
                // in svs_set_reflectioncalandports, and they ignore threeporttype and portsb.
                rfCal.PortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)ports;
            }
        }

        /// <summary> 
        /// addportpairs
        /// </summary> 
        private void svs_addportpairs(int channel, int portpair, bool useHybridPorts)
        {
            // Without the external ports test set, only pair 1-2 is accepted, and any other value
            // throws before a dictionary is touched.
            if (!mts.Configuration.IsExternalPortsTestSetOn && portpair != (int)AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1_2)
            {
                throw new Exception("Invalid Thru in 2-port system.");
            }

            // The dictionary is chosen the same way as in svs_cleartranspairs, so hybrid and
            // regular pairs are kept apart.
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> transPorts = svs_rfcalibratorptr(channel).TransmissionPorts;

            if (useHybridPorts)
            {
                transPorts = svs_rfcalibratorptr(channel).HybridCal.HybridCalTransmissionPorts;
            }
            // This only sets IsIncluded to true. Repeated calls add more pairs until
            // svs_cleartranspairs resets them.
            transPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)portpair].IsIncluded = true;
        }

        /// <summary> 
        /// setfourportcal 
        /// </summary> 
        private void svs_setfourportcal(int channel)
        {
            // Only the cal type is set and the pairs cleared, so callers add pairs afterwards with
            // svs_addportpairs.
            svs_rfcalibratorptr(channel).SetInHybridCalState(false);
            svs_rfcalibratorptr(channel).CalType = AC_MiddleTierPublic.MTEnum.CalType.CAL_FOURPORTCAL;

            //clear existing tfr cals
            svs_cleartranspairs(channel, false);
        }

        /// <summary> 
        /// Setup Four Port Cal LRL
        /// </summary> 
        private void svs_setfourportlrlcal(int channel, int port)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            rfCal.SetInHybridCalState(false);
            rfCal.CalType = AC_MiddleTierPublic.MTEnum.CalType.CAL_FOURPORTCAL;

            // Cal A takes the given transmission pair, and cal B is enabled straight away rather
            // than through svs_set_twoportcalb.
            rfCal.LRXParams.LRXSubSetCollections.SetCalAPort((AC_MiddleTierPublic.MTEnum.TransmissionPort)port);
            rfCal.LRXParams.LRXSubSetCollections.SetCalBIsUsed(true);

            //clear existing tfr cals
            svs_cleartranspairs(channel, false);
        }

        /// <summary> 
        /// Setup Four Port Cal 1 Port E (4-Port Cal)
        /// </summary> 
        private void svs_setfourportecal(int channel, int port)
        {
            // Unlike svs_setfourportcal and svs_setfourportlrlcal, this leaves the hybrid cal
            // state as it is.
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);

            rfCal.CalType = AC_MiddleTierPublic.MTEnum.CalType.CAL_FOURPORTCAL;

            //clear existing tfr cals
            svs_cleartranspairs(channel, false);

            // Both cal sets are given the FULL_ONEPORT type, cal A on the given pair and cal B
            // enabled with the same type. No cal B port is set here.
            rfCal.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CALSETA].CalType = AC_MiddleTierPublic.MTEnum.TwoPortCalType.FULL_ONEPORT;
            rfCal.TwoPortCalSubSet.SetCalAPort((AC_MiddleTierPublic.MTEnum.TransmissionPort)port);
            rfCal.TwoPortCalSubSet.SetCalBIsUsed(true);
            rfCal.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CALSETB].CalType = AC_MiddleTierPublic.MTEnum.TwoPortCalType.FULL_ONEPORT;

        }

        /// <summary> 
        /// Logical To realPOrts
        /// </summary> 
        private void svs_set_logicalports_to_realports(int channel, int trace, bool islogical, MTEnum.MixedModeType device, int dutport1, int dutport2, int dutport3)
        {
            // islogical chooses where the mapping is stored. True uses the trace's own mixed-mode
            // port settings, and false uses the channel's current application MXPSetups, shared by
            // the channel.
            var tp = svs_traceptr(channel, trace);
            var ch = svs_channelptr(channel);
            // Each device type uses only as many dutport arguments as it has pairs or single-ended
            // ports, and the rest are ignored. An unlisted device type changes nothing.
            switch (device)
            {
                case MTEnum.MixedModeType.OneDifferential:
                    if (islogical)
                    {
                        tp.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection((MTEnum.MixedModePortPairEnum)dutport1);
                    }
                    else
                    {
                        // The channel-level two-port setup is written one property at a time
                        // instead of through AssignPortSelection.
                        ch.CurrentApplication.MXPSetups.M2PSetup.Pair1 = (MTEnum.MixedModePortPairEnum)dutport1;
                    }
                    break;

                case MTEnum.MixedModeType.OneDifferentialOneSingleton:
                    if (islogical)
                    {
                        var mixedModePortSetupSM = tp.MixedModePortSettings.OneDiffOneSingletonSetup;
                        mixedModePortSetupSM.AssignPortSelection((MTEnum.MixedModePortPairEnum)dutport1, (MTEnum.MixedModeSingleEndedPortEnum)dutport2);
                    }
                    else
                    {
                        // dutport1 is always the differential pair and dutport2 the single-ended
                        // port.
                        ch.CurrentApplication.MXPSetups.M3PSetup.Pair1 = (MTEnum.MixedModePortPairEnum)dutport1;
                        ch.CurrentApplication.MXPSetups.M3PSetup.SingleEndedPort1 =
                            (MTEnum.MixedModeSingleEndedPortEnum)dutport2;
                    }
                    break;

                case MTEnum.MixedModeType.OneDifferentialTwoSingletons:
                    if (islogical)
                    {
                        var mixedModePortSetup = tp.MixedModePortSettings.OneDiffTwoSingletonsSetup;
                        mixedModePortSetup.AssignPortSelection((MTEnum.MixedModePortPairEnum)dutport1,
                                                               (MTEnum.MixedModeSingleEndedPortEnum)dutport2,
                                                               (MTEnum.MixedModeSingleEndedPortEnum)dutport3);
                    }
                    else
                    {
                        // dutport2 and dutport3 become single-ended ports 1 and 2 in that order.
                        ch.CurrentApplication.MXPSetups.M4POneDiffSetup.Pair1 = (MTEnum.MixedModePortPairEnum)dutport1;
                        ch.CurrentApplication.MXPSetups.M4POneDiffSetup.SingleEndedPort1 =
                            (MTEnum.MixedModeSingleEndedPortEnum)dutport2;
                        ch.CurrentApplication.MXPSetups.M4POneDiffSetup.SingleEndedPort2 =
                            (MTEnum.MixedModeSingleEndedPortEnum)dutport3;
                    }
                    break;

                case MTEnum.MixedModeType.TwoDifferential:
                    if (islogical)
                    {
                        tp.MixedModePortSettings.TwoDifferentialSetup.AssignPortSelection(
                            (MTEnum.MixedModePortPairEnum)dutport1, (MTEnum.MixedModePortPairEnum)dutport2);
                    }
                    else
                    {
                        // For two differential pairs, dutport1 and dutport2 are both pair enums.
                        ch.CurrentApplication.MXPSetups.M4PTwoDiffSetup.Pair1 =
                            (MTEnum.MixedModePortPairEnum)dutport1;
                        ch.CurrentApplication.MXPSetups.M4PTwoDiffSetup.Pair2 =
                            (MTEnum.MixedModePortPairEnum)dutport2;
                    }
                    break;
            }
        }

        /// <summary> 
        /// get Logical To realPOrts
        /// </summary> 
        private int svs_get_logicalports_to_realports(int channel, int trace, bool islogical, MTEnum.MixedModeType device, svsportmap dutport)
        {
            // 0 is returned for any device type not handled below.
            int dutportmap = 0;
            var tp = svs_traceptr(channel, trace);
            var ch = svs_channelptr(channel);
            switch (device)
            {
                // A single differential setup has only one pair, so dutport is not checked here.
                case MTEnum.MixedModeType.OneDifferential:
                    if (islogical)
                    {
                        dutportmap = (int)tp.MixedModePortSettings.OneDifferentialSetup.Pair1;
                    }
                    else
                    {
                        dutportmap = (int)ch.CurrentApplication.MXPSetups.M2PSetup.Pair1;
                    }
                    break;
                case MTEnum.MixedModeType.OneDifferentialOneSingleton:
                    if (islogical)
                    {
                        // Only mapsing1 selects the single-ended port, and every other svsportmap
                        // value returns the pair.
                        if (dutport == svsportmap.mapsing1)
                            dutportmap = (int)tp.MixedModePortSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
                        else // assume map dif
                            dutportmap = (int)tp.MixedModePortSettings.OneDiffOneSingletonSetup.Pair1;
                    }
                    else
                    {
                        if (dutport == svsportmap.mapsing1)
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M3PSetup.SingleEndedPort1;
                        else // assume map dif
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M3PSetup.Pair1;
                    }
                    break;
                case MTEnum.MixedModeType.OneDifferentialTwoSingletons:
                    if (islogical)
                    {
                        // mapsing1 and mapsing2 pick the two single-ended ports, and any other
                        // value returns the pair.
                        if (dutport == svsportmap.mapsing1)
                            dutportmap = (int)tp.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                        else if (dutport == svsportmap.mapsing2)
                            dutportmap = (int)tp.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                        else
                            dutportmap = (int)tp.MixedModePortSettings.OneDiffTwoSingletonsSetup.Pair1;
                    }
                    else
                    {
                        if (dutport == svsportmap.mapsing1)
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M4POneDiffSetup.SingleEndedPort1;
                        else if (dutport == svsportmap.mapsing2)
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M4POneDiffSetup.SingleEndedPort2;
                        else
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M4POneDiffSetup.Pair1;
                    }
                    break;
                case MTEnum.MixedModeType.TwoDifferential:
                    if (islogical)
                    {
                        // Only mapdiff2 returns the second pair, and every other value returns the
                        // first.
                        if (dutport == svsportmap.mapdiff2)
                            dutportmap = (int)tp.MixedModePortSettings.TwoDifferentialSetup.Pair2;
                        else
                            dutportmap = (int)tp.MixedModePortSettings.TwoDifferentialSetup.Pair1;
                    }
                    else
                    {
                        if (dutport == svsportmap.mapdiff2)
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M4PTwoDiffSetup.Pair2;
                        else
                            dutportmap = (int)ch.CurrentApplication.MXPSetups.M4PTwoDiffSetup.Pair1;
                    }
                    break;
            }
            return dutportmap;
        }

        /// <summary> 
        /// query mixed mode, response type
        /// </summary> 
        private AC_MiddleTierPublic.MTEnum.MixedModeEnum svs_query_mixedmode_parameter(int channel, int trace, int device)
        {
            // SG18 cast to MixedModeEnum is the value returned when device matches none of the
            // cases below.
            AC_MiddleTierPublic.MTEnum.MixedModeEnum ResponseType = (AC_MiddleTierPublic.MTEnum.MixedModeEnum)(SYSVars.SG18);
            var tp = svs_traceptr(channel, trace);
            // The integer device code is cast to MixedModeType without a range check, and only the
            // four listed values read the trace's setting.
            switch ((AC_MiddleTierPublic.MTEnum.MixedModeType)device)
            {
                case AC_MiddleTierPublic.MTEnum.MixedModeType.OneDifferential:
                    ResponseType = tp.MixedModePortSettings.OneDifferentialSetup.ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.MixedModeType.OneDifferentialOneSingleton:
                    ResponseType = tp.MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.MixedModeType.OneDifferentialTwoSingletons:
                    ResponseType = tp.MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.MixedModeType.TwoDifferential:
                    ResponseType = tp.MixedModePortSettings.TwoDifferentialSetup.ResponseType;
                    break;
            }
            return ResponseType;
        }

        /// <summary> 
        /// set Logicall ports to Real ports MFGC
        /// </summary> 
        private void svs_set_logicalports_to_realports_mfgc(int channel, int trace, MTEnum.MixedModeType device, int dutport1, int dutport2, int dutport3)
        {
            // Writes only to the trace's MFGC mixed-mode settings. There is no channel-level
            // branch as there is in svs_set_logicalports_to_realports.
            var mfgc = svs_traceptr(channel, trace).MFGC;

            // Uses the same argument layout as the logical branch of
            // svs_set_logicalports_to_realports, and an unlisted device type changes nothing.
            switch (device)
            {
                case MTEnum.MixedModeType.OneDifferential:
                    mfgc.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(
                        (MTEnum.MixedModePortPairEnum)dutport1);
                    break;
                case MTEnum.MixedModeType.OneDifferentialOneSingleton:
                    mfgc.MixedModePortSettings.OneDiffOneSingletonSetup.AssignPortSelection(
                        (MTEnum.MixedModePortPairEnum)dutport1, (MTEnum.MixedModeSingleEndedPortEnum)dutport2);
                    break;
                case MTEnum.MixedModeType.OneDifferentialTwoSingletons:
                    mfgc.MixedModePortSettings.OneDiffTwoSingletonsSetup.AssignPortSelection(
                        (MTEnum.MixedModePortPairEnum)dutport1, (MTEnum.MixedModeSingleEndedPortEnum)dutport2,
                        (MTEnum.MixedModeSingleEndedPortEnum)dutport3);
                    break;
                case MTEnum.MixedModeType.TwoDifferential:
                    mfgc.MixedModePortSettings.TwoDifferentialSetup.AssignPortSelection(
                        (MTEnum.MixedModePortPairEnum)dutport1, (MTEnum.MixedModePortPairEnum)dutport2);
                    break;
            }
        }
    }
}
