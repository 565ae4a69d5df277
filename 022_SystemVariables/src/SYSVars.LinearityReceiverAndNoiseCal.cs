/*
 * Runs instrument calibrations for system-variable commands (linear power, receiver, noise figure,
 * combiner, IF and RF completion) and maps command parameter codes to ports, measurement channels
 * and connector numbers. The linear power, receiver, noise and combiner routines set calineffect,
 * raise mts.IsNiDeviceCtrl around middle-tier calls, commit, and then poll a completion event in
 * TM500MS slices until it signals or the shared dcloccurred flag is set. Event handlers subscribed
 * for one run write into shared fields (svs_calval, svs_unsettled, RFCalComplete, ifcalstatus),
 * and the waiting method reads them afterward. Receiver, noise and combiner cals all end in
 * svs_FinishRcvrOrNoiseCal, which picks the stored status to read and reduces it to Success or
 * Failed.
 */
#region

using System;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

#endregion

namespace SystemVariables
{
    public partial class SYSVars
    {
        //*****************************
        //***     CAL PORT POWER    ***
        //*****************************

        public MTEnum.CalStatus svs_lincal(int channel, int port)
        {
            // svs_calval is reset so that a run with no max-error event leaves NOTDONE behind;
            // svs_linmaxerreventhandler overwrites it with the event value. svs_unsettled starts
            // at zero and counts unsettled-measurement events seen during this run only.
            svs_calval = NOTDONE;
            svs_unsettled = 0;
            // Both subscriptions are made before Perform so that events raised while the cal is
            // running reach the handlers.
            svs_registerlinmaxerrevent(true);
            svs_registerlinunsettledevent(true);

            // Failed is also what is returned when a DCL arrives with gpibData.isSM6449 set,
            // because that branch never assigns status.
            MTEnum.CalStatus status = MTEnum.CalStatus.Failed;

            {
                calineffect = CalInEffect.LinCalibration;
                // The flag stays raised through Perform and svs_commit and is lowered before the
                // wait, so the middle tier sees it only while the cal is being started.
                mts.IsNiDeviceCtrl = true;
                // powersweepport is a field, and every later step of this method (wait, abort,
                // status read) goes through it.
                powersweepport = svs_pswpportptr(channel, port);
                powersweepport.LinearPowerCal.Perform();
                svs_commit();
                mts.IsNiDeviceCtrl = false;

                mts.SetDrawOnIdleFlag(true);

                // There is no overall timeout: the loop repeats 500-step waits until the
                // completion event signals or dcloccurred is set, so a cal that never signals
                // blocks here until a DCL.
                bool success = powersweepport.LinearPowerCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
                while (!dcloccurred && !success)
                {
                    success = powersweepport.LinearPowerCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
                }

                // A DCL takes priority over completion, so status is only read from the cal when
                // the wait ended on the event.
                if (dcloccurred)
                {
                    // With isSM6449 set the DCL is only logged: the cal is not aborted, status
                    // stays Failed and calineffect is not reset.
                    if (mts.gpibData.isSM6449)
                    {
                        svs_debugmsg("SVS: Linearity Cal received a DCL");
                    }
                    else
                    {
                        // The abort is committed the same way the start was, and the caller gets
                        // Aborted instead of a cal status.
                        powersweepport.LinearPowerCal.AbortCal();
                        svs_commit();
                        status = MTEnum.CalStatus.Aborted;
                        svs_debugmsg("SVS: Linearity Cal aborted due to DCL");
                        calineffect = CalInEffect.NoCal;

                    }
                }
                else
                {
                    // Normal completion returns whatever status the cal recorded, which may be
                    // Success, Warning or another value unchanged.
                    status = powersweepport.LinearPowerCal.CalInfo.LastCalPerformStatus;
                    calineffect = CalInEffect.NoCal;
                }

                currentpowerport = null;
                // The unsettled subscription is always removed here. The max-error one is kept on
                // Success, and the handler removes itself when the event arrives.
                svs_registerlinunsettledevent(false);
                if (status != MTEnum.CalStatus.Success)
                {
                    svs_registerlinmaxerrevent(false);
                }

            }
            return status;

        }
        /// <summary>
        /// Each true call adds another delegate, so calling it twice without a false call makes the
        /// handler run twice per event; removing a delegate that is not attached does nothing.
        /// </summary>
        public void svs_registerlinmaxerrevent(bool subscribe)
        {
            if (subscribe)
            {
                mts.Diagnostics.HardwareCal.LinearPowerCalCtrl.LPCCalMaxErrEvent +=
                    svs_linmaxerreventhandler;

            }
            else
            {
                mts.Diagnostics.HardwareCal.LinearPowerCalCtrl.LPCCalMaxErrEvent -=
                    svs_linmaxerreventhandler;
   
            }
        }
        /// <summary>
        /// Only the first max-error value per subscription is kept, since the handler unsubscribes
        /// itself right after storing it.
        /// </summary>
        public void svs_linmaxerreventhandler(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {
            svs_calval = e.Arg1;
            svs_registerlinmaxerrevent(false);
        }

        public void svs_registerlinunsettledevent(bool subscribe)
        {
            if (subscribe)
            {
                mts.Diagnostics.HardwareCal.LinearPowerCalCtrl.LPCUnsettledMeasurementFoundEvent +=
                    svs_linunsettledeventhandler;

            }
            else
            {
                mts.Diagnostics.HardwareCal.LinearPowerCalCtrl.LPCUnsettledMeasurementFoundEvent -=
                    svs_linunsettledeventhandler;
   
            }
        }
        /// <summary>
        /// Only the number of events is tracked; the event's value is ignored.
        /// </summary>
        public void svs_linunsettledeventhandler(object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            svs_unsettled++;
        }
        
        //*****************************
        //***     CAL RECEIVERS     ***
        //*****************************

        public MTEnum.CalStatus svs_recvcal(int channel, int param, int drvport, bool isNoiseFigureOption,
                                            bool isCorrelatedCal)
        {
            // param is used in two ways: as a parameter code for svs_measurement and
            // svs_receiveport, and directly as a differential noise figure receiver channel
            // number.
            IChannel chan = svs_channelptr(channel);
            MTEnum.MeasChannelEnum meas = svs_measurement(param);
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);
            // calType only matters when the noise figure option is set; without it the finish step
            // reads receiver-cal status and ignores calType.
            var calType = MTEnum.NoiseFigureCalType.RevDiffRcvrCal;
            var dNFRcvrNum = (MTEnum.DiffNoiseFigureRcvrChannelEnum) param;

            calineffect = CalInEffect.RECVCalibration;

            // This flag is lowered in svs_FinishRcvrOrNoiseCal after its commit, not in this
            // method.
            mts.IsNiDeviceCtrl = true;
            if (isNoiseFigureOption)
            {
                if (isCorrelatedCal)
                {
                    chan.TransmisionReflection.NoiseFigureCollection.PerformCorrelatedCals(dNFRcvrNum);

                    // Channel1 gives the forward variant; any other channel value gives the
                    // reverse one, which the finish step reads from CorrelatedCals[Channel2].
                    if (dNFRcvrNum == MTEnum.DiffNoiseFigureRcvrChannelEnum.Channel1)
                    {
                        calType = MTEnum.NoiseFigureCalType.FwdCorrelatedCal;
                    }
                    else
                    {
                        calType = MTEnum.NoiseFigureCalType.RevCorrelatedCal;
                    }

                    
                }
                else
                {
                    chan.TransmisionReflection.NoiseFigureCollection.PerformRcvrCal(dNFRcvrNum);
                    if (dNFRcvrNum == MTEnum.DiffNoiseFigureRcvrChannelEnum.Channel1)
                    {
                        calType = MTEnum.NoiseFigureCalType.FwdDiffRcvrCal;
                    }
                    else
                    {
                        calType = MTEnum.NoiseFigureCalType.RevDiffRcvrCal;
                    }

                }

            }
            else
            {
                // Command port numbers are 1-based and the middle tier's are 0-based, so drvport 2
                // becomes enum value 1.
                chan.CurrentApplication.RcvrCalModule.PerformRcvrCal(meas, rcvport, (MTEnum.PortNumberEnum)(drvport-1));
                calType = MTEnum.NoiseFigureCalType.RevDiffRcvrCal;
            }
            
            // Without the noise figure option the finish step reads status from the receiver-cal
            // coefficients. Otherwise it reads the noise-figure data selected by calType.
            return svs_FinishRcvrOrNoiseCal(channel, param, !isNoiseFigureOption, calType);
        }

        /// <summary>
        /// calType starts as FwdNoiseCal, which the finish step reads from NoiseRcvrCal at the
        /// receive port derived from param.
        /// </summary>
        public MTEnum.CalStatus svs_NoiseCal(int channel, int param, int drvport, bool isDiffNF)
        {
            IChannel chan = svs_channelptr(channel);
            MTEnum.MeasChannelEnum meas = svs_measurement(param);
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);
            var calType = MTEnum.NoiseFigureCalType.FwdNoiseCal;

            calineffect = CalInEffect.RECVCalibration;

            mts.IsNiDeviceCtrl = true;
            // Differential mode ignores the measurement and port derived from param and uses
            // Channel1 with Port2; only param 0 changes the port to Port1 and selects the forward
            // differential type.
            if (isDiffNF)
            {
                meas = MTEnum.MeasChannelEnum.Channel1;
                rcvport = MTEnum.PortNumberEnum.Port2;

                if (param == 0)
                {
                    rcvport = MTEnum.PortNumberEnum.Port1;
                    calType = MTEnum.NoiseFigureCalType.FwdDiffNoiseCal;
                }
            }
            chan.CurrentApplication.RcvrCalModule.PerformNoiseCal(meas, rcvport, (MTEnum.PortNumberEnum)(drvport-1));
            // For differential noise figure, pass a parameter code that maps to the port used above.
            if (isDiffNF)
            {
                // Example: param 0 gives Port1, so param becomes R1I1, and svs_receiveport maps
                // R1I1 back to Port1 whether or not the external test set is on. Any other param
                // gives Port2 via B2I2.
                param = (int) (rcvport == MTEnum.PortNumberEnum.Port1 ? MTEnum.ParamDefEnum.R1I1 : MTEnum.ParamDefEnum.B2I2);
            }
            
            return svs_FinishRcvrOrNoiseCal(channel, param, false, calType);
        }

        /// <summary>
        /// When isSingleEnded is false, param is not used to choose the cal and is only passed on
        /// to the finish step.
        /// </summary>
        public MTEnum.CalStatus svs_DiffNFCombinerCal(int channel, int param, bool isSingleEnded)
        {
            IChannel chan = svs_channelptr(channel);
            var calType = MTEnum.NoiseFigureCalType.RevDiffRecombCal;

            calineffect = CalInEffect.RECVCalibration;

            mts.IsNiDeviceCtrl = true;
            if (isSingleEnded)
            {
                var dNFRcvr = (MTEnum.DiffNoiseFigureRcvrChannelEnum)param;
                chan.TransmisionReflection.NoiseFigureCollection.PerformCombinerCalSEDut(dNFRcvr);

                // Only Channel1 switches to the forward type; any other value keeps
                // RevDiffRecombCal, which the finish step reads from the SingleEnded2 combiner
                // data.
                if (dNFRcvr == MTEnum.DiffNoiseFigureRcvrChannelEnum.Channel1)
                {
                    calType = MTEnum.NoiseFigureCalType.FwdDiffRecombCal;
                }
                
            }
            else
            {
                //is Swapped
                chan.TransmisionReflection.NoiseFigureCollection.PerformCombinerCalSwapped();
                // The swapped combiner cal is marked as Reversed, which the finish step maps to
                // the Swapped combiner data.
                calType = MTEnum.NoiseFigureCalType.Reversed;
            }

            return svs_FinishRcvrOrNoiseCal(channel, param, false, calType);
        }

        /// <summary>
        /// Shared completion step: it commits the started cal, waits for the receiver-cal module's
        /// completion event, reads the relevant status and resets calineffect.
        /// </summary>
        private MTEnum.CalStatus svs_FinishRcvrOrNoiseCal(int channel, int param, bool isRcvrCal, MTEnum.NoiseFigureCalType calType)
        {
            MTEnum.CalStatus status = MTEnum.CalStatus.Failed;
            IChannel chan = svs_channelptr(channel);
            // The receive port is used only in the default noise-cal branch below.
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);

            svs_commit();
            mts.IsNiDeviceCtrl = false;
            mts.SetDrawOnIdleFlag(true);

            // Correlated and combiner cals also wait on RcvrCalModule's completion event; like the
            // other waits, this loop ends only on that event or on a DCL.
            bool success = chan.CurrentApplication.RcvrCalModule.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while (!dcloccurred && !success)
            {
                success = chan.CurrentApplication.RcvrCalModule.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }

            if (dcloccurred)
            {
                status = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: Receiver Cal aborted due to DCL");
            }
            else if (isRcvrCal)
            {
                // Without the noise figure option, the status comes from the reference or test
                // receiver cal, which svs_recvcal_status picks from param.
                status = svs_recvcal_status(channel, param);
            }
            else
            {
                //use noise cal here

                INoiseFigureCollection nfCal = chan.TransmisionReflection.NoiseFigureCollection;

                // Each noise figure cal type reads its own status location; any type not listed,
                // including FwdNoiseCal, FwdDiffNoiseCal and both DiffRcvrCal types, falls to the
                // default and reads the noise receiver cal at rcvport.
                switch (calType)
                {
                        case MTEnum.NoiseFigureCalType.FwdDiffRecombCal:
                            status = ((INFCalData<float>)nfCal.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SingleEnded1]).Status.LastCalPerformStatus;
                        break;
                        case MTEnum.NoiseFigureCalType.RevDiffRecombCal:
                            status = ((INFCalData<float>)nfCal.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SingleEnded2]).Status.LastCalPerformStatus;
                        break;
                        case MTEnum.NoiseFigureCalType.Reversed:
                            status = ((INFCalData<float>)nfCal.CombinerData[MTEnum.DiffNoiseFigureCombinerData.Swapped]).Status.LastCalPerformStatus;
                        break;

                    case MTEnum.NoiseFigureCalType.FwdCorrelatedCal:
                        status = nfCal.CorrelatedCals[MTEnum.DiffNoiseFigureRcvrChannelEnum.Channel1].Status.LastCalPerformStatus;
                        break;
                    case MTEnum.NoiseFigureCalType.RevCorrelatedCal:
                        status = nfCal.CorrelatedCals[MTEnum.DiffNoiseFigureRcvrChannelEnum.Channel2].Status.LastCalPerformStatus;
                        break;

                        case MTEnum.NoiseFigureCalType.FwdDiffNoiseCal:
                    case MTEnum.NoiseFigureCalType.FwdNoiseCal:
                    case MTEnum.NoiseFigureCalType.FwdDiffRcvrCal:
                    case MTEnum.NoiseFigureCalType.RevDiffRcvrCal:
                    default:

                        status = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].NoiseRcvrCal.Status.LastCalPerformStatus;
                        break;

                }
            }
            // calineffect is reset on every path, including after a DCL.
            calineffect = CalInEffect.NoCal;
            // Warning counts as Success, and any other status counts as Failed. This includes the
            // Aborted value set on DCL, so callers never see Aborted from this method.
            if (status == MTEnum.CalStatus.Success || status == MTEnum.CalStatus.Warning)
                return MTEnum.CalStatus.Success;

            return MTEnum.CalStatus.Failed;
        }

        private MTEnum.PortNumberEnum svs_receiveport(int param)
        {
            // The cast goes through ushort, so a negative param wraps around: -1 becomes 65535.
            var paramx = (MTEnum.ParamDefEnum) (ushort) param;

            // Port1 is the result for any code not listed in the switch that applies.
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.Port1;
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                // The external test set adds the A1/A2 codes (Port3) and the A0 codes (Port4).
                // Without it those codes fall back to Port1.
                switch (paramx)
                {
                    case MTEnum.ParamDefEnum.R1I1:
                    case MTEnum.ParamDefEnum.R2I2:
                        port = MTEnum.PortNumberEnum.Port1;
                        break;
                    case MTEnum.ParamDefEnum.B1I1:
                    case MTEnum.ParamDefEnum.B2I2:
                        port = MTEnum.PortNumberEnum.Port2;
                        break;
                    case MTEnum.ParamDefEnum.A1I1:
                    case MTEnum.ParamDefEnum.A2I2:
                        port = MTEnum.PortNumberEnum.Port3;
                        break;
                    case MTEnum.ParamDefEnum.A0I1:
                    case MTEnum.ParamDefEnum.A0I2:
                        port = MTEnum.PortNumberEnum.Port4;
                        break;
                }
            }
            else
            {
                switch (paramx)
                {
                    case MTEnum.ParamDefEnum.R1I1:
                    case MTEnum.ParamDefEnum.R2I2:
                        port = MTEnum.PortNumberEnum.Port1;
                        break;
                    case MTEnum.ParamDefEnum.B1I1:
                    case MTEnum.ParamDefEnum.B2I2:
                        port = MTEnum.PortNumberEnum.Port2;
                        break;
                }
            }

            return port;
        }
        private MTEnum.MeasChannelEnum svs_measurement(int param)
        {
            var paramx = (MTEnum.ParamDefEnum) (ushort) param;
            // The codes ending in I1 map to Channel2 and those ending in I2 to Channel1. An
            // unmatched code also gives Channel2, so it is handled like the I1 group by the
            // callers below.
            MTEnum.MeasChannelEnum meas = MTEnum.MeasChannelEnum.Channel2;

            switch (paramx)
            {
                case MTEnum.ParamDefEnum.B1I1:
                case MTEnum.ParamDefEnum.R1I1:
                case MTEnum.ParamDefEnum.A0I1:
                case MTEnum.ParamDefEnum.A1I1:
                    meas = MTEnum.MeasChannelEnum.Channel2;
                    break;
                case MTEnum.ParamDefEnum.B2I2:
                case MTEnum.ParamDefEnum.R2I2:
                case MTEnum.ParamDefEnum.A0I2:
                case MTEnum.ParamDefEnum.A2I2:
                    meas = MTEnum.MeasChannelEnum.Channel1;
                    break;
            }

            return meas;
        }

        public void svs_turnrecvcal(int channel, int param, bool onoff)
        {
            IChannel chan = svs_channelptr(channel);
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);
            mts.IsNiDeviceCtrl = true;
            // Channel2 selects the reference receiver cal and Channel1 the test receiver cal;
            // svs_recvcal_ison, svs_recvcal_exists and svs_recvcal_status use the same pairing.
            if (svs_measurement(param) == MTEnum.MeasChannelEnum.Channel2)
            {
                chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].RefRcvrCal.IsApply = onoff;
            }
            else
            {
                chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].TestRcvrCal.IsApply = onoff;
            }
            mts.IsNiDeviceCtrl = false;

        }
        public bool svs_recvcal_ison(int channel, int param)
        {
            bool onoff = false;
            IChannel chan = svs_channelptr(channel);
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);
            if (svs_measurement(param) == MTEnum.MeasChannelEnum.Channel2)
            {
                onoff = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].RefRcvrCal.IsApply;
            }
            else
            {
                onoff = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].TestRcvrCal.IsApply;
            }
            return onoff;
        }
        public bool svs_recvcal_exists(int channel, int param)
        {
            bool exists = false;
            IChannel chan = svs_channelptr(channel);
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);
            if (svs_measurement(param) == MTEnum.MeasChannelEnum.Channel2)
            {
                exists = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].RefRcvrCal.IsCalExist;
            }
            else
            {
                exists = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].TestRcvrCal.IsCalExist;
            }
            return exists;
        }
        /// <summary>
        /// Failed is only an initial value: both branches overwrite it with the stored last-perform
        /// status.
        /// </summary>
        public MTEnum.CalStatus svs_recvcal_status(int channel, int param)
        {
            MTEnum.CalStatus status = MTEnum.CalStatus.Failed;
            IChannel chan = svs_channelptr(channel);
            MTEnum.PortNumberEnum rcvport = svs_receiveport(param);

            if (svs_measurement(param) == MTEnum.MeasChannelEnum.Channel2)
            {
                status = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].RefRcvrCal.Status.LastCalPerformStatus;
            }
            else
            {
                status = chan.CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[rcvport].TestRcvrCal.Status.LastCalPerformStatus;
            }

            return status;
        }

        //*****************************
        //***     CAL RF DATA       ***
        //*****************************

        public void svs_calcomplete(int channel)
        {
            // The handler is subscribed and RFCalComplete cleared before CalComplete is set, so a
            // completion event raised during that set is not lost.
            svs_registerRFCalCompleteEvent(true, channel);
            RFCalComplete = false;

            mts.IsNiDeviceCtrl = true;
            svs_rfcalibratorptr(channel).CalComplete = true;
            mts.IsNiDeviceCtrl = false;

            // Polls every 10 ms until the handler sets RFCalComplete or a DCL arrives; there is no
            // timeout, and no status is returned to the caller.
            while (!dcloccurred && !RFCalComplete)
            {
                Thread.Sleep(10);
            }

            // Unsubscribing before the DCL check lets both exit paths share the same cleanup.
            svs_registerRFCalCompleteEvent(false, channel);

            if (dcloccurred)
            {
                svs_debugmsg("SVS: RF Cal aborted due to DCL");
            }
            // The flag is cleared again so that a late event from this run is not kept.
            RFCalComplete = false;

        }
        /// <summary>
        /// Each call raises and lowers mts.IsNiDeviceCtrl itself, so calling it right after the
        /// flag was set leaves the flag lowered.
        /// </summary>
        public void svs_registerRFCalCompleteEvent(bool subscribe, int channel)
        {
            mts.IsNiDeviceCtrl = true;
            if (subscribe)
            {
                svs_rfcalibratorptr(channel).CalCompleteEvent +=
                    svs_RFCalCompleteEventHandler;

            }
            else
            {
                svs_rfcalibratorptr(channel).CalCompleteEvent -=
                    svs_RFCalCompleteEventHandler;
   
            }
            mts.IsNiDeviceCtrl = false;

        }

        /// <summary>
        /// Runs in the context of the calibrator's event; the polling loop in svs_calcomplete only
        /// sees the flag change.
        /// </summary>
        public void svs_RFCalCompleteEventHandler(object sender, ThreeParamEventArgs<bool> e)
        {
            RFCalComplete = true;
        }

        public MTEnum.CalStatus svs_triggerif_cal(sysvarlbs which)
        {
            // Subscribing lowers mts.IsNiDeviceCtrl on return, so the next line raises it again.
            // It stays raised through the wait and is lowered by the unsubscribe call.
            svs_registerIFCalStatusEvent(true);
            mts.IsNiDeviceCtrl = true;
            // Only DIGIFCALTRIGGER starts the digitizer cal; every other sysvarlbs value starts
            // the general IF cal.
            switch (which)
            {
                case sysvarlbs.DIGIFCALTRIGGER:
                    mts.Diagnostics.HardwareCal.IFCal.PerformIfDigitizerCal();
                    break;
                case sysvarlbs.IFCALTRIGGER:
                default:
                    mts.Diagnostics.HardwareCal.IFCal.Perform();
                    break;
            }
            svs_commit();
            bool success = mts.Diagnostics.HardwareCal.IFCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while (!dcloccurred && !success)
            {
                success = mts.Diagnostics.HardwareCal.IFCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            svs_registerIFCalStatusEvent(false);
            // ifcalstatus is not reset before the run. If no status event arrives, including when
            // the wait ends on a DCL, the value left from an earlier run is returned.
            return ifcalstatus;
        }

        public void svs_registerIFCalStatusEvent(bool subscribe)
        {
            mts.IsNiDeviceCtrl = true;
            if (subscribe)
            {
                mts.Diagnostics.HardwareCal.IFCal.CalStatusEvent +=
                    svs_IFCalStatusEventHandler;
            }
            else
            {
                mts.Diagnostics.HardwareCal.IFCal.CalStatusEvent -=
                    svs_IFCalStatusEventHandler;
   
            }
            mts.IsNiDeviceCtrl = false;

        }

        /// <summary>
        /// Every status event overwrites the field, so the last status reported before unsubscribe
        /// is the one returned.
        /// </summary>
        public void svs_IFCalStatusEventHandler(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            ifcalstatus = e.Arg1;
        }
        /// <summary>
        /// Set the connector for a port.
        /// Different cal methods use different connector range.
        /// The connector is given in the TOSM range. The broadband cal has a different
        /// integer value for the same connector, so it is mapped.
        /// Also MSSS port connectors don't map consecutively and also cannot support
        /// MSSS3 or MSSSx type connectors.
        /// </summary>
        public void svs_setport_connector(int channel, int port, int gender, int reg, int connector)
        {
            // Connector Maps:
            const int MSSSOPEN = 8;
            // Iftype controls what is sent to the port, SOLT ,BROADBAND, MSSS are all OK
            const int SSLTNONE = 12;
            // The SSLT, SSST and MSSS connector IDs are numbered from IFOPEN and IFSHORT instead
            // of the TOSM values.
            const int IFOPEN = 0;
            const int IFSHORT = 1;
            MTEnum.CalMethod iftype;
            int sex;
            int newconn;

            MTEnum.PortNumberEnum portnum = svs_portnumber(channel, port);
            sex = gender;
            IRFCalibrator rfcal = svs_rfcalibratorptr(channel);
            // The calibrator's current method picks the mapping; iftype may then be changed to
            // TOSM, which routes the write to SolxParams.
            iftype = rfcal.CalMethod;
            switch (iftype)
            {
                    // These cal types are offset from the TOSM connector range.
               case MTEnum.CalMethod.SSLT:
               case MTEnum.CalMethod.SSST:
               case MTEnum.CalMethod.MSSSTypeCAL:
                    // Example: with SSLTNONE 12 and IFSHORT 1, connector 12 maps to 1 and
                    // connector 19 maps to 8. Codes 12 through 19 are the only ones shifted this
                    // way.
                    if (connector == MSSSOPEN)
                    {
                        newconn = IFOPEN;
                    }
                    else if ((connector >= SSLTNONE && connector < SSLTNONE + 8) || (iftype == MTEnum.CalMethod.MSSSTypeCAL && connector == MSSSOTHER))
                    {
                        if ( (iftype == MTEnum.CalMethod.MSSSTypeCAL) && (connector == MSSSOTHER) )
                        {
                            newconn = 66;
                        }
                        else
                        {
                            newconn = connector - (SSLTNONE - IFSHORT);
                        }
                    }
                    else
                    {
                        // A connector outside the offset range is written as a TOSM connector
                        // unchanged, even when the calibrator uses SSLT, SSST or MSSS.
                        iftype = MTEnum.CalMethod.TOSM;
                        newconn = connector;
                    }
                    break;
               case MTEnum.CalMethod.BROADBANDCAL:
                    // The broadband mapping runs outside the try block, so its own exception
                    // message reaches the caller unchanged.
                    newconn = MapSOLTCalConnectorToBroadbandConnector((CalKitConst.SOLXConnectorId) connector);
                    break;
                // Any other method, including TOM and UNDEFINED, is handled as TOSM with the
                // connector unchanged.
                default: 
                    iftype = MTEnum.CalMethod.TOSM;
                    newconn = connector;
                    break;
            }
            // Any exception thrown inside, including from the MSSS validators or the index
            // conversion, is replaced by one generic invalid-connector exception.
            try
            {
                switch (iftype)
                {
                    case MTEnum.CalMethod.TOSM:
                    case MTEnum.CalMethod.TOM:
                        mts.IsNiDeviceCtrl = true;
                        rfcal.SolxParams.PortConnectors[portnum].Connector.ConnectorType =
                            (CalKitConst.SOLXConnectorId) newconn;
                        rfcal.SolxParams.PortConnectors[portnum].Connector.ConnectorSex = (MTEnum.ConnectorSex) sex;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case MTEnum.CalMethod.SSLT:
                        mts.IsNiDeviceCtrl = true;
                        rfcal.SSLTParams.PortConnectors[portnum].Connector.ConnectorType =
                            (CalKitConst.SSLTConnectorId) newconn;
                        rfcal.SSLTParams.PortConnectors[portnum].Connector.ConnectorSex = (MTEnum.ConnectorSex) sex;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case MTEnum.CalMethod.SSST:
                        mts.IsNiDeviceCtrl = true;
                        rfcal.SSSTParams.PortConnectors[portnum].Connector.ConnectorType =
                            (CalKitConst.SSSTConnectorId) newconn;
                        rfcal.SSSTParams.PortConnectors[portnum].Connector.ConnectorSex = (MTEnum.ConnectorSex) sex;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case MTEnum.CalMethod.BROADBANDCAL:
                        mts.IsNiDeviceCtrl = true;
                        rfcal.BroadbandCalParams.PortConnectors[portnum].Connector.ConnectorType =
                            (CalKitConst.BroadbandCalConnectorId) newconn;
                        rfcal.BroadbandCalParams.PortConnectors[portnum].Connector.ConnectorSex = (MTEnum.ConnectorSex) sex;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case MTEnum.CalMethod.MSSSTypeCAL:
                        mts.IsNiDeviceCtrl = true;
                        svs_ValidateMSSSPortNumber(port);
                        svs_ValidateCommandForLineType(channel, MTEnum.LineType.MSSS);
                        // reg is 1-based: reg 1 writes ShortsDefinition[0]. reg 0 gives -1, which
                        // Convert.ToUInt32 rejects with an exception that becomes the generic one.
                        rfcal.MSSSTParams.PortConnectors[portnum].ShortsDefinition[Convert.ToUInt32(reg - 1)].Connector.
                            ConnectorType = (CalKitConst.SSSTConnectorId) newconn;
                        rfcal.MSSSTParams.PortConnectors[portnum].ShortsDefinition[Convert.ToUInt32(reg - 1)].Connector.
                            ConnectorSex = (MTEnum.ConnectorSex) sex;
                        mts.IsNiDeviceCtrl = false;
                        break;
                    case MTEnum.CalMethod.UNDEFINED:
                        break;
                }
            }
            catch 
            {
                throw new Exception("SVS:Invalid Connector Type");
            }
        }

        /**************************************************************/
        /* utility function - convert a port number in a command line */
        /*    to a port number used by the middle tier.               */
        /**************************************************************/

        private MTEnum.PortNumberEnum svs_portnumber( int channel, int port )
        {
            MTEnum.PortNumberEnum portnum;

            // Port 0 means use the calibrator's currently selected port. Otherwise a 1-based
            // command port becomes 0-based, so port 1 gives enum value 0.
            if( port != 0 )
                portnum = (MTEnum.PortNumberEnum )(port-1);
            else
                 portnum = (MTEnum.PortNumberEnum)svs_rfcalibratorptr(channel).PortSelection;

            return portnum;
        }

        /// <summary>
        /// Connector numbers are different for broadband and the TOSM.  They are 
        /// not contiguous for broadband.
        /// </summary>
        private int MapSOLTCalConnectorToBroadbandConnector(CalKitConst.SOLXConnectorId id)
        {
            int returnValue;

            const int offset1Start = 12;
            const int offset2Start = 52;
            const int offset2End = 75;

            // NON and NO2 are checked before the ranges, so their fixed results apply whatever
            // their numeric values are.
            if (id == CalKitConst.SOLXConnectorId.NON) returnValue = 0;
            else if (id == CalKitConst.SOLXConnectorId.NO2) returnValue = 1;
            else
            {
                int i = (int)id;
                // Example: 52 maps to 10 and 75 to 33. Codes from 12 to 51, and those above 75,
                // subtract 10, so 12 maps to 2. Codes below 12 throw.
                if (i >= offset2Start && i <= offset2End)
                {
                    returnValue = (int)(id) + 10 - 52;
                }
                else if (i >= offset1Start)
                {
                    returnValue = (int)(id) + 2 - 12;
                }
                else throw new Exception("SVS:Invalid Connector Type for Broadband Cal.");
            }

            return returnValue;
        }

        private int MapBroadbandCalConnectorToSOLTConnector(CalKitConst.BroadbandCalConnectorId id)
        {
            int returnValue;

            const int offset1Start = 12;
            const int offset2Start = 52;

            // NON maps to 8 and N2 to 76, ahead of the range checks.
            if (id == CalKitConst.BroadbandCalConnectorId.NON) returnValue = 8;
            else if (id == CalKitConst.BroadbandCalConnectorId.N2) returnValue = 76;
            else
            {
                int i = (int)id;
                // Example: 10 maps to 52 and 33 to 75. Other values of 2 or more become 12 plus
                // the distance from 2, so 2 maps to 12. Values below 2 throw.
                if (i >= 10 && i <= 33)
                {
                    returnValue = offset2Start + (i - 10);
                }
                else if (i >= 2)
                {
                    returnValue = offset1Start + (i - 2);
                }
                else throw new Exception("SVS:Broadband cal connector type is Invalid.");
            }

            return returnValue;
        }
 

    }

}
