/*
 * Builds a configured linear frequency sweep for one channel. It starts with a single
 * FrequencySweep spanning the system configuration's low-to-high source frequency and attaches it
 * as both the CW and swept frequency object. It then picks a channel access point and installs
 * start, stop, center, span, offset, CW and point-count validators whose bounds and action flags
 * depend on m_ValleNor. Each validator is pointed at that access point. Next it builds one
 * PortPower per available port, flagging the ones whose flatness calibration file exists on disk.
 * Last, it applies default start, stop and point values before returning the sweep.
 */
using System;
using System.Collections.Generic;
using System.IO;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Impl.Sweep;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    public partial class ObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Returns a fully wired LinearFrequencySweep; isSegmented only decides which access point
        /// receives the sweep objects and backs the validators. Any exception is written to the
        /// event log and rethrown to the caller.
        /// </summary>
        internal virtual ILinearFrequencySweep CreateLinearFrequencySweepObject(MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName, bool isSegmented, IIActionClass actionClass)
        {
            try
            {
                // Access point that every validator below is bound to through ChannelObjects, and
                // that receives the sweep's FrequencySweep and CwMode.
                IIApplicationAccessPoint masterAPObj;

                //create a linearFrequencySweep class and its components
                LinearFrequencySweep linearFrequencySweep = new LinearFrequencySweep();
                // The cast to SystemControl, and the later casts of its Configuration to
                // SystemConfiguration, throw InvalidCastException for other implementations; that
                // lands in the catch block below.
                SystemControl sysControl = (SystemControl)actionClass.ChannelComponents.SysControl;
                // One object is built from the configured low and high source frequencies and used
                // for both the CW role and the swept-frequency role.
                FrequencySweep frequencysweep = new FrequencySweep(((SystemConfiguration)sysControl.Configuration).GetLowSrcFreq(), ((SystemConfiguration)sysControl.Configuration).GetHighSrcFreq());
                linearFrequencySweep.CwMode = frequencysweep;
                linearFrequencySweep.Frequency = frequencysweep;
                // A segmented sweep gets its own ChannelAccessPoint for this channel and
                // application, built on the same SysControl. A non-segmented sweep writes straight
                // into the action class's shared ChannelComponents.
                if (isSegmented)
                {
                    //create the local version
                    masterAPObj = new ChannelAccessPoint(chanNum, appName, actionClass.ChannelComponents.SysControl); 
                }
                else
                {
                    masterAPObj = actionClass.ChannelComponents;
                }

                //sync global and local versions
                masterAPObj.FrequencySweep = linearFrequencySweep.Frequency;
                // From here on, the access point and the sweep hold the same frequency objects.
                masterAPObj.CwMode = linearFrequencySweep.CwMode;

                // Set the validator modes and associated min/max constraints
                var segSweepFreqAction = ActionBitField.Flag.SegSweepFreqAction;
                // Upper bound for both the CW and swept point-count validators. Every branch below
                // assigns it, so it is definitely set when FrequencyNumPointsValidator is built
                // after the chain.
                int nPORTS201FREQLIMIT;

                // Each branch sets the same seven validators with different bounds. Center bounds
                // sit just inside the start/stop bounds; for example, this branch allows start and
                // stop in 10e6..6.0e9 but center only in 10.00001e6..5.99999999e9. Span has its
                // own small lower bound.
                if (m_ValleNor == MTEnum.ValleNor.N5230C)
                {
                    // Maximum CW point count for this branch; the swept point validator below
                    // reuses the same value as its upper bound.
                    nPORTS201FREQLIMIT = 3201; //both cw and sweep 
                    frequencysweep.StartFrequencyValidator = new StartFrequencyValidator(new FreqValidationSpec(10e6, 6.0e9, segSweepFreqAction));
                    frequencysweep.StartFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.StopFrequencyValidator = new StopFrequencyValidator(new FreqValidationSpec(10e6, 6.0e9, segSweepFreqAction));
                    frequencysweep.StopFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CenterFrequencyValidator = new CenterFrequencyValidator(new FreqValidationSpec(10.00001e6, 5.99999999e9, segSweepFreqAction));
                    frequencysweep.CenterFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.SpanFrequencyValidator = new SpanFrequencyValidator(new FreqValidationSpec(20.00, 5.99e9, segSweepFreqAction));
                    frequencysweep.SpanFrequencyValidator.ChannelObjects = masterAPObj;

                    // The offset validator gets the start/stop limits as a plain range, with no
                    // action flags passed.
                    frequencysweep.OffsetValidator = new RangeValidator<double>(new ValidationSpec<double>(10e6, 6.0e9));
                    frequencysweep.OffsetValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwFrequencyValidator = new CwFrequencyValidator(new FreqValidationSpec(10e6, 6.0e9, ActionBitField.Flag.SegSweepFreqAction));
                    frequencysweep.CwFrequencyValidator.ChannelObjects = masterAPObj;

                    // A CW point count of 1 is accepted here, unlike the swept validator, which
                    // starts at 2. The flags say which follow-up actions a change of CW point
                    // count triggers.
                    frequencysweep.CwNumPointsValidator = new RangeValidator<int>(new ValidationSpec<int>(1, nPORTS201FREQLIMIT,
                    ActionBitField.Flag.UpdateFreqList |
					ActionBitField.Flag.SendFreqList |
                    ActionBitField.Flag.SendStopSweep |
                    ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendFreqIndex |
                    ActionBitField.Flag.ClearDataBuffer |
                    ActionBitField.Flag.ReconfigureDataBuffer |
                    ActionBitField.Flag.ResetAvgCount |
                    ActionBitField.Flag.UpdateRcvrFreqList |
                    ActionBitField.Flag.SendGenChannelConfig));
                    frequencysweep.CwNumPointsValidator.ChannelObjects = masterAPObj;
                }
                else if (m_ValleNor == MTEnum.ValleNor.N5232A)
                {
                    // Reassigns the same flag value that segSweepFreqAction already holds from its
                    // declaration.
                    segSweepFreqAction = ActionBitField.Flag.SegSweepFreqAction;
                    nPORTS201FREQLIMIT = 20001; //both cw and sweep
                    frequencysweep.StartFrequencyValidator = new StartFrequencyValidator(new FreqValidationSpec(50.0e3, 8.5e9, segSweepFreqAction));
                    frequencysweep.StartFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.StopFrequencyValidator = new StopFrequencyValidator(new FreqValidationSpec(50.0e3, 8.5e9, segSweepFreqAction));
                    frequencysweep.StopFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CenterFrequencyValidator = new CenterFrequencyValidator(new FreqValidationSpec(50.01e3, 8.49999999e9, segSweepFreqAction));
                    frequencysweep.CenterFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.SpanFrequencyValidator = new SpanFrequencyValidator(new FreqValidationSpec(20.00, 8.49995e9, segSweepFreqAction));
                    frequencysweep.SpanFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.OffsetValidator = new RangeValidator<double>(new ValidationSpec<double>(50e3, 8.5e9));
                    frequencysweep.OffsetValidator.ChannelObjects = masterAPObj;

                    // Unlike the other branches, this branch gives the CW frequency validator the
                    // full reconfiguration flag set instead of SegSweepFreqAction alone. Here that
                    // set is identical to the one its CW point-count validator uses.
                    frequencysweep.CwFrequencyValidator = new CwFrequencyValidator(new FreqValidationSpec(50.0e3, 8.5e9,
                    ActionBitField.Flag.UpdateFreqList |
                    ActionBitField.Flag.SendStopSweep |
                    ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendFreqIndex |
                    ActionBitField.Flag.ClearDataBuffer |
                    ActionBitField.Flag.ReconfigureDataBuffer |
                    ActionBitField.Flag.SendDataPointAttributes |
                    ActionBitField.Flag.ResetAvgCount |
                    ActionBitField.Flag.UpdateRcvrFreqList |
                    ActionBitField.Flag.SendMeasurementConfig));
                    frequencysweep.CwFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwNumPointsValidator = new RangeValidator<int>(new ValidationSpec<int>(1, nPORTS201FREQLIMIT,
                    ActionBitField.Flag.UpdateFreqList |
                    ActionBitField.Flag.SendStopSweep |
                    ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendFreqIndex |
                    ActionBitField.Flag.ClearDataBuffer |
                    ActionBitField.Flag.ReconfigureDataBuffer |
                    ActionBitField.Flag.SendDataPointAttributes |
                    ActionBitField.Flag.ResetAvgCount |
                    ActionBitField.Flag.UpdateRcvrFreqList |
                    ActionBitField.Flag.SendMeasurementConfig));
                    frequencysweep.CwNumPointsValidator.ChannelObjects = masterAPObj;

                }
                else if (m_ValleNor == MTEnum.ValleNor.E5080A)
                {
                    // Limit of 16001 points for both the CW and swept validators in this branch.
                    nPORTS201FREQLIMIT = 16001; //both cw and sweep 
                    frequencysweep.StartFrequencyValidator = new StartFrequencyValidator(new FreqValidationSpec(1.0e6, 43.5e9, segSweepFreqAction));
                    frequencysweep.StartFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.StopFrequencyValidator = new StopFrequencyValidator(new FreqValidationSpec(1.0e6, 43.5e9, segSweepFreqAction));
                    frequencysweep.StopFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CenterFrequencyValidator = new CenterFrequencyValidator(new FreqValidationSpec(1.000001e6, 43.499999999e9, segSweepFreqAction));
                    frequencysweep.CenterFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.SpanFrequencyValidator = new SpanFrequencyValidator(new FreqValidationSpec(2, 43.4999e9, segSweepFreqAction));
                    frequencysweep.SpanFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.OffsetValidator = new RangeValidator<double>(new ValidationSpec<double>(1e6, 43.5e9));
                    frequencysweep.OffsetValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwFrequencyValidator = new CwFrequencyValidator(new FreqValidationSpec(1.0e6, 43.5e9, ActionBitField.Flag.SegSweepFreqAction));
                    frequencysweep.CwFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwNumPointsValidator = new RangeValidator<int>(new ValidationSpec<int>(1, nPORTS201FREQLIMIT,
                    ActionBitField.Flag.UpdateFreqList |
					ActionBitField.Flag.SendFreqList |
                    ActionBitField.Flag.SendStopSweep |
                    ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendFreqIndex |
                    ActionBitField.Flag.ClearDataBuffer |
                    ActionBitField.Flag.ReconfigureDataBuffer |
                    ActionBitField.Flag.ResetAvgCount |
                    ActionBitField.Flag.UpdateRcvrFreqList |
                    ActionBitField.Flag.SendGenChannelConfig));
                    frequencysweep.CwNumPointsValidator.ChannelObjects = masterAPObj;
                }
                else if (m_ValleNor == MTEnum.ValleNor.N5241B)
                {
                    // Same limit, 20001, as the earlier 20001 branch, but with start/stop bounds
                    // of 150.0e3..6.0e9.
                    nPORTS201FREQLIMIT = 20001; //both cw and sweep 
                    frequencysweep.StartFrequencyValidator = new StartFrequencyValidator(new FreqValidationSpec(150.0e3, 6.0e9, segSweepFreqAction));
                    frequencysweep.StartFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.StopFrequencyValidator = new StopFrequencyValidator(new FreqValidationSpec(150.0e3, 6.0e9, segSweepFreqAction));
                    frequencysweep.StopFrequencyValidator.ChannelObjects = masterAPObj;

                    // The center lower bound is written as 150001, i.e. 1 Hz above the 150.0e3
                    // start/stop lower bound.
                    frequencysweep.CenterFrequencyValidator = new CenterFrequencyValidator(new FreqValidationSpec(150001, 5.999999999e9, segSweepFreqAction));
                    frequencysweep.CenterFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.SpanFrequencyValidator = new SpanFrequencyValidator(new FreqValidationSpec(2, 5.99985e9, segSweepFreqAction));
                    frequencysweep.SpanFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.OffsetValidator = new RangeValidator<double>(new ValidationSpec<double>(150e3, 6.0e9));
                    frequencysweep.OffsetValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwFrequencyValidator = new CwFrequencyValidator(new FreqValidationSpec(150.0e3, 6.0e9, ActionBitField.Flag.SegSweepFreqAction));
                    frequencysweep.CwFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwNumPointsValidator = new RangeValidator<int>(new ValidationSpec<int>(1, nPORTS201FREQLIMIT,
                    ActionBitField.Flag.UpdateFreqList |
					ActionBitField.Flag.SendFreqList |
                    ActionBitField.Flag.SendStopSweep |
                    ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendFreqIndex |
                    ActionBitField.Flag.ClearDataBuffer |
                    ActionBitField.Flag.ReconfigureDataBuffer |
                    ActionBitField.Flag.ResetAvgCount |
                    ActionBitField.Flag.UpdateRcvrFreqList |
                    ActionBitField.Flag.SendGenChannelConfig));
                    frequencysweep.CwNumPointsValidator.ChannelObjects = masterAPObj;
                }
                else
                {
                    // Any m_ValleNor value not matched above falls through to this branch, with a
                    // 25000-point limit and 70.0e3..70.0e9 start/stop bounds.
                    nPORTS201FREQLIMIT = 25000;     
                    frequencysweep.StartFrequencyValidator = new StartFrequencyValidator(new FreqValidationSpec(70.0e3, 70.0e9, segSweepFreqAction));
                    frequencysweep.StartFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.StopFrequencyValidator = new StopFrequencyValidator(new FreqValidationSpec(70.0e3, 70.0e9, segSweepFreqAction));
                    frequencysweep.StopFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CenterFrequencyValidator = new CenterFrequencyValidator(new FreqValidationSpec(70.01e3, 69.99999999e9, segSweepFreqAction));
                    frequencysweep.CenterFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.SpanFrequencyValidator = new SpanFrequencyValidator(new FreqValidationSpec(20.00, 69.999930e9, segSweepFreqAction));
                    frequencysweep.SpanFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.OffsetValidator = new RangeValidator<double>(new ValidationSpec<double>(70e3, 70.0e9));
                    frequencysweep.OffsetValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwFrequencyValidator = new CwFrequencyValidator(new FreqValidationSpec(70.0e3, 70.0e9, ActionBitField.Flag.SegSweepFreqAction));
                    frequencysweep.CwFrequencyValidator.ChannelObjects = masterAPObj;

                    frequencysweep.CwNumPointsValidator = new RangeValidator<int>(new ValidationSpec<int>(1, nPORTS201FREQLIMIT,
                    ActionBitField.Flag.UpdateFreqList |
					ActionBitField.Flag.SendFreqList |
                    ActionBitField.Flag.SendStopSweep |
                    ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendFreqIndex |
                    ActionBitField.Flag.ClearDataBuffer |
                    ActionBitField.Flag.ReconfigureDataBuffer |
                    ActionBitField.Flag.ResetAvgCount |
                    ActionBitField.Flag.UpdateRcvrFreqList |
                    ActionBitField.Flag.SendGenChannelConfig));
                    frequencysweep.CwNumPointsValidator.ChannelObjects = masterAPObj;
                }

                //have a seperate set for validating sweep since you dont want to send num points to PNA during sweep
                frequencysweep.FrequencyNumPointsValidator = new RangeValidator<int>(new ValidationSpec<int>(2, nPORTS201FREQLIMIT,
                    segSweepFreqAction |
                    ActionBitField.Flag.DSPFreqIndexConfig |
                    ActionBitField.Flag.DSPGenChannelConfig));
                // As with the CW validators, the swept point validator resolves channel state
                // through masterAPObj.
                frequencysweep.FrequencyNumPointsValidator.ChannelObjects = masterAPObj;
                // Only the FrequencySweep receives the action class here; each PortPower gets it
                // separately inside the loop.
                frequencysweep.ActionClass = actionClass;

                // Create port power
                var pp = new PortPowerCollection(actionClass.ChannelComponents);

                // Capacity is preallocated to the port count, which also bounds the loop below.
                List<IPortPower> portPowers = new List<IPortPower>(sysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal);

                String flatnessCalPath = null;
                // One PortPower per available port. The loop index is cast straight to
                // PortNumberEnum, so enum values must line up with 0-based port indices.
                for (int i=0; i<sysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++)
                {
                    // The path depends only on the loop index, not on chanNum. For example, i = 0
                    // gives DependenciesFolderPath + "\FlatPowerCal\Ch1_Port1FlatnessCal.xml".
                    flatnessCalPath = DependenciesFolderPath + "\\FlatPowerCal\\Ch1_Port" + (i + 1).ToString() + "FlatnessCal.xml";
                    var port = new PortPower((PortNumberEnum)i, pp);

                    // The HardwareCal cast to IIHardwareCalController must succeed for every port,
                    // or construction fails and is logged and rethrown.
                    port.FlatTestPort = new FlatTestPortCalibration((IIHardwareCalController)sysControl.Diagnostics.HardwareCal, (PortNumberEnum)i, chanNum);
                    // CalExist is only ever set to true here. When the file is absent, it keeps
                    // whatever value FlatTestPortCalibration gave it.
                    if (System.IO.File.Exists(flatnessCalPath))
                    {
                        port.FlatTestPort.CalInfo.CalExist = true;
                    }
                    // Port powers share the sweep's action class.
                    port.ActionClass = actionClass;
                    // Ports are added in index order, so list position matches the PortNumberEnum
                    // cast above.
                    portPowers.Add(port);
                }
 
                // The port validator's upper bound is B only when exactly two ports are available.
                // Any other count, such as 4, or 1, or 3, allows A through D.
                var masterPortPowerAccessPoint = sysControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal == 2 ? PortNumberEnum.B : PortNumberEnum.D;
                pp.CurrentPortNumberValidator = new RangeValidator<PortNumberEnum>(new ValidationSpec<PortNumberEnum>(PortNumberEnum.A, masterPortPowerAccessPoint));
                // Port A starts as the current port; it is the validator's lower bound, so it is
                // in range for both bound choices.
                pp.CurrentPortNum = PortNumberEnum.A;
                // The list is attached only after every PortPower has been built.
                pp.PortPowers = portPowers;
                // The collection was built on actionClass.ChannelComponents rather than
                // masterAPObj, so port powers stay on the shared components even for a segmented
                // sweep.
                linearFrequencySweep.PortPowerCollection = pp;
                // Set the default sweeps for each object
                linearFrequencySweep.Frequency.StartFreq = ((SystemConfiguration)sysControl.Configuration).GetLowSrcFreq();
                // Defaults restate the configuration's low and high source frequencies that the
                // FrequencySweep was constructed with.
                linearFrequencySweep.Frequency.StopFreq = ((SystemConfiguration)sysControl.Configuration).GetHighSrcFreq(); ;
                // 201 points fits the swept range 2..limit in every branch, since the smallest
                // limit is 3201.
                linearFrequencySweep.Frequency.NumPoints = 201;

                // The returned sweep exposes the same FrequencySweep through Frequency and CwMode,
                // with port powers attached.
                return linearFrequencySweep;
            }
            catch (Exception ex)
            {
                // The method name goes into the log entry; the bare throw that follows keeps the
                // original exception and stack trace for the caller.
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateLinearFrequencySweepObject", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds and returns a new LinearFrequencySweep without using its parameters. No
        /// validators, port powers, access point links or default frequencies are set here.
        /// </summary>
        internal virtual ILinearFrequencySweep CreateLinearSegFrequencySweepObject(MTEnum.ChannelEnum chanNum, IIApplicationAccessPoint appObj, MTEnum.ApplicationEnum appName, IIActionClass actionClass, Validator<uint> pointValidator)
        {
            LinearFrequencySweep linearFrequencySweep = new LinearFrequencySweep();

            // The caller receives the object exactly as the parameterless LinearFrequencySweep
            // constructor left it.
            return linearFrequencySweep;
        }
    }
}
