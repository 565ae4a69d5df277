/*
 * Builds the sweep objects for one channel: a linear power sweep, a linear segmented sweep and a
 * log frequency sweep. The power-sweep method does most of the work. It picks frequency,
 * point-count and power limits and their action flags from m_ValleNor, then builds one port power
 * object per port (2 or 4). It links those objects both ways with a shared collection that is also
 * registered on the channel components. Last, it sets default power ranges and a point count. The
 * other two methods pass their arguments straight to the sweep constructors, and every method logs
 * any exception to the event log before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Factory Class of the AC_MiddleTier assembly
    /// </summary>
    public partial class ObjectFactory : IObjectFactory
    {
        #region Internal Methods

        /// <summary>
        /// Factory Method that creates a Linear Power Sweep sweep object
        /// </summary>
        /// <param name="chanNum">Channel Number</param>
        /// <param name="appName">Application Name</param>
        /// <param name="actionClass">ActionClass object</param>
        internal virtual ILinearPowerSweep CreateLinearPowerSweepObject(MTEnum.ChannelEnum chanNum,
                                                                        MTEnum.ApplicationEnum appName,
                                                                        IIActionClass actionClass)
        {
            // Any exception from the object construction, the casts or the validator setup is
            // logged under this method's name and rethrown with `throw;`, so the caller gets the
            // original exception and stack trace and never receives a partly built sweep.
            try
            {
                // The sweep is tied to the action class when it is created. The validators, the
                // port power collection and the point count are then attached to this same
                // instance, and it is returned only after every step below succeeds.
                var powerSweep =
                    new LinearPowerSweep { ActionClass = actionClass };

                // Base action flags shared by the NumPoints validator (which adds model-specific
                // flags) and by the start, stop, step and single power validators in every branch.
                // Editing this set changes all of them at once. The frequency and power-offset
                // validators build their own flag sets and do not use it.
                var validationFlags = ActionBitField.Flag.UpdateFreqList |
                                      ActionBitField.Flag.UpdatePowerList |
                                      ActionBitField.Flag.SendStopSweep |
                                      ActionBitField.Flag.SendStartSweep |
                                      ActionBitField.Flag.SendPowerList |
                                      ActionBitField.Flag.SendPowerIndex |
                                      ActionBitField.Flag.ClearDataBuffer |
                                      ActionBitField.Flag.ReconfigureDataBuffer |
                                      ActionBitField.Flag.UpdateRcvrFreqList |
                                      ActionBitField.Flag.SendMeasurementConfig;

                // The action class's channel component object. It is given to the port power
                // collection constructor, set as ChannelObjects on every validator, and later
                // receives the collection itself, so all of these share one instance.
                var channelObjects = actionClass.ChannelComponents;

                // Model-specific limits are chosen here. The same m_ValleNor chain appears again
                // in the port loop and in the range loop below. A model added to one chain must be
                // added to all three, or it falls into the else branch of the others and gets
                // those limits instead.
                if (m_ValleNor == MTEnum.ValleNor.Model6)
                {
                    // Model6 frequency limits are 10e6 to 6e9. This flag set is not
                    // validationFlags: it adds SendFreqList and SendFreqIndex and leaves out the
                    // power list, power index and measurement config flags.
                    powerSweep.FrequencyUsedValidator =
                        new CwFrequencyValidator(new FreqValidationSpec(10e6, 6e9,
                                                                        ActionBitField.Flag.UpdateFreqList |
                                                                        ActionBitField.Flag.SendFreqList |
                                                                        ActionBitField.Flag.SendStopSweep |
                                                                        ActionBitField.Flag.SendStartSweep |
                                                                        ActionBitField.Flag.SendFreqIndex |
                                                                        ActionBitField.Flag.ClearDataBuffer |
                                                                        ActionBitField.Flag.ReconfigureDataBuffer |
                                                                        ActionBitField.Flag.UpdateRcvrFreqList));

                    // In every branch the initial FrequencyUsed equals the lower limit of that
                    // branch's frequency validator: 10e6 here, then 0.05e6, 1e6, 150e3 and 70e3 in
                    // the later branches.
                    powerSweep.FrequencyUsed = 10e6;

                    // Model6 point-count limits are 1 and 3201, with validationFlags plus
                    // DSPGenChannelConfig.
                    powerSweep.NumPointsValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 3201,
                                                                        validationFlags |
                                                                        ActionBitField.Flag.DSPGenChannelConfig));
                }
                else if (m_ValleNor == MTEnum.ValleNor.Model9)
                {
                    // Model9 frequency limits are 0.05e6 to 8.5e9. This is the only branch whose
                    // frequency flag set also includes SendPowerList.
                    powerSweep.FrequencyUsedValidator =
                        new CwFrequencyValidator(new FreqValidationSpec(0.05e6, 8.5e9,
                                                                        ActionBitField.Flag.UpdateFreqList |
                                                                        ActionBitField.Flag.SendFreqList |
                                                                        ActionBitField.Flag.SendStopSweep |
                                                                        ActionBitField.Flag.SendStartSweep |
                                                                        ActionBitField.Flag.SendPowerList |
                                                                        ActionBitField.Flag.SendFreqIndex |
                                                                        ActionBitField.Flag.ClearDataBuffer |
                                                                        ActionBitField.Flag.ReconfigureDataBuffer |
                                                                        ActionBitField.Flag.UpdateRcvrFreqList));

                    powerSweep.FrequencyUsed = 0.05e6;

                    // Model9 allows up to 20001 points. It is the only model that adds
                    // SendDataPointAttributes to the point-count flags on top of
                    // DSPGenChannelConfig.
                    powerSweep.NumPointsValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 20001,
                                                                        validationFlags |
                                                                        ActionBitField.Flag.DSPGenChannelConfig |
                                                                        ActionBitField.Flag.SendDataPointAttributes));
                }
                else if (m_ValleNor == MTEnum.ValleNor.Model20V2)
                {
                    // Model20V2 frequency limits are 1e6 to 43.5e9, with the same flag set as
                    // Model6.
                    powerSweep.FrequencyUsedValidator =
                        new CwFrequencyValidator(new FreqValidationSpec(1e6, 43.5e9,
                                                                        ActionBitField.Flag.UpdateFreqList |
                                                                        ActionBitField.Flag.SendFreqList |
                                                                        ActionBitField.Flag.SendStopSweep |
                                                                        ActionBitField.Flag.SendStartSweep |
                                                                        ActionBitField.Flag.SendFreqIndex |
                                                                        ActionBitField.Flag.ClearDataBuffer |
                                                                        ActionBitField.Flag.ReconfigureDataBuffer |
                                                                        ActionBitField.Flag.UpdateRcvrFreqList));

                    powerSweep.FrequencyUsed = 1e6;

                    // Model20V2 point-count limits are 1 and 16001.
                    powerSweep.NumPointsValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 16001,
                                                                        validationFlags |
                                                                        ActionBitField.Flag.DSPGenChannelConfig));
                }
                else if (m_ValleNor == MTEnum.ValleNor.Model43)
                {
                    // Model43 frequency limits are 150e3 to 6e9, with the same flag set as Model6.
                    powerSweep.FrequencyUsedValidator =
                        new CwFrequencyValidator(new FreqValidationSpec(150e3, 6e9,
                                                                        ActionBitField.Flag.UpdateFreqList |
                                                                        ActionBitField.Flag.SendFreqList |
                                                                        ActionBitField.Flag.SendStopSweep |
                                                                        ActionBitField.Flag.SendStartSweep |
                                                                        ActionBitField.Flag.SendFreqIndex |
                                                                        ActionBitField.Flag.ClearDataBuffer |
                                                                        ActionBitField.Flag.ReconfigureDataBuffer |
                                                                        ActionBitField.Flag.UpdateRcvrFreqList));

                    powerSweep.FrequencyUsed = 150e3;

                    // Model43 shares Model9's upper limit of 20001 points but not its
                    // SendDataPointAttributes flag.
                    powerSweep.NumPointsValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 20001,
                                                                        validationFlags |
                                                                        ActionBitField.Flag.DSPGenChannelConfig));
                }
                else
                {
                    // Default branch for every m_ValleNor value not matched above. Its frequency
                    // limits are 70e3 to 70e9.
                    powerSweep.FrequencyUsedValidator =
                        new CwFrequencyValidator(new FreqValidationSpec(70e3, 70e9,
                                                                        ActionBitField.Flag.UpdateFreqList |
                                                                        ActionBitField.Flag.SendFreqList |
                                                                        ActionBitField.Flag.SendStopSweep |
                                                                        ActionBitField.Flag.SendStartSweep |
                                                                        ActionBitField.Flag.SendFreqIndex |
                                                                        ActionBitField.Flag.ClearDataBuffer |
                                                                        ActionBitField.Flag.ReconfigureDataBuffer |
                                                                        ActionBitField.Flag.UpdateRcvrFreqList));

                    powerSweep.FrequencyUsed = 70e3;

                    // Default point-count limits are 1 and 25000, with validationFlags plus
                    // DSPGenChannelConfig.
                    powerSweep.NumPointsValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 25000,
                                                                        validationFlags |
                                                                        ActionBitField.Flag.DSPGenChannelConfig));
                }
                // Every branch above assigns NumPointsValidator, so it is set here whichever model
                // ran. It is linked to the same channel objects as the port validators.
                powerSweep.NumPointsValidator.ChannelObjects = channelObjects;

                // Taken from the same ChannelComponents as channelObjects. It supplies the port
                // count, the hardware calibration controller and the minimum and maximum source
                // power used below.
                var sysControl = actionClass.ChannelComponents.SysControl;

                // The collection is created before the ports because each PowerSweepPortPower
                // constructor takes it. Its PortPowers list is filled only after the loop has
                // built every port.
                var sweepPowerList = new PowerSweepPortPowerCollection(channelObjects);

                // Four ports when the external ports test set is on, otherwise two. For example,
                // with it off the loop below builds ports 0 and 1 only.
                var numPorts = sysControl.Configuration.IsExternalPortsTestSetOn ? 4 : 2;

                // Capacity is set to numPorts, which is exactly the number of entries the loop
                // adds.
                var portPowerList = new List<IPowerSweepPortPower>(numPorts);

                // The loop index is cast straight to PortNumberEnum for the port object and for
                // each of its validators. The enum's underlying values 0 to 3 must therefore match
                // the ports in that order.
                for (var port = 0; port < numPorts; port++)
                {
                    // Each port power object holds a reference to the shared collection and to the
                    // same action class as the sweep.
                    var powerSweepPortPower = new PowerSweepPortPower((MTEnum.PortNumberEnum)port, sweepPowerList)
                                                  {
                                                      ActionClass = actionClass
                                                  };

                    // Model6 power limits are -30 to 5. Every other branch uses -30 to 30. Within
                    // a branch, the start, stop, step and single validators share the same limits
                    // and validationFlags and differ only in validator type.
                    if (m_ValleNor == MTEnum.ValleNor.Model6)
                    {
                        powerSweepPortPower.StartPowerValidator =
                            new StartPowerValidator(new ValidationSpec<float>(-30, 5,
                                                                              validationFlags),
                                                    (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StopPowerValidator =
                            new StopPowerValidator(new ValidationSpec<float>(-30, 5,
                                                                             validationFlags),
                                                   (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StepSizeValidator =
                            new StepSizePowerValidator(new ValidationSpec<float>(-30, 5,
                                                                                 validationFlags),
                                                       (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.SinglePowerValidator =
                            new SinglePowerValidator(new ValidationSpec<float>(-30, 5,
                                                                               validationFlags),
                                                     (MTEnum.PortNumberEnum)port);

                        // The power offset allows -100 to 100. Every branch except Model9 uses
                        // only the DSPChannelMeasConfig flag here.
                        powerSweepPortPower.PowerOffsetValidator =
                            new PowerOffsetPowerValidator(new ValidationSpec<float>(-100, 100,
                                                                                    ActionBitField.Flag.DSPChannelMeasConfig),
                                                          (MTEnum.PortNumberEnum)port);
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.Model9)
                    {
                        // Model9 start, stop, step and single power validators all use -30 to 30
                        // with validationFlags.
                        powerSweepPortPower.StartPowerValidator =
                            new StartPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                              validationFlags),
                                                    (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StopPowerValidator =
                            new StopPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                             validationFlags),
                                                   (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StepSizeValidator =
                            new StepSizePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                                 validationFlags),
                                                       (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.SinglePowerValidator =
                            new SinglePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                               validationFlags),
                                                     (MTEnum.PortNumberEnum)port);

                        // Model9's offset validator uses a sweep-oriented set instead of
                        // DSPChannelMeasConfig: stop and start sweep, power list, clear data
                        // buffer and measurement config.
                        powerSweepPortPower.PowerOffsetValidator =
                            new PowerOffsetPowerValidator(new ValidationSpec<float>(-100, 100,
                                                                                    ActionBitField.Flag.SendStopSweep |
                                                                                    ActionBitField.Flag.SendStartSweep |
                                                                                    ActionBitField.Flag.SendPowerList |
                                                                                    ActionBitField.Flag.ClearDataBuffer |
                                                                                    ActionBitField.Flag.SendMeasurementConfig),
                                                          (MTEnum.PortNumberEnum)port);
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.Model20V2)
                    {
                        // Model20V2 power validators use -30 to 30 with validationFlags. The
                        // offset validator follows the common DSPChannelMeasConfig pattern.
                        powerSweepPortPower.StartPowerValidator =
                            new StartPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                              validationFlags),
                                                    (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StopPowerValidator =
                            new StopPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                             validationFlags),
                                                   (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StepSizeValidator =
                            new StepSizePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                                 validationFlags),
                                                       (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.SinglePowerValidator =
                            new SinglePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                               validationFlags),
                                                     (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.PowerOffsetValidator =
                            new PowerOffsetPowerValidator(new ValidationSpec<float>(-100, 100,
                                                                                    ActionBitField.Flag.DSPChannelMeasConfig),
                                                          (MTEnum.PortNumberEnum)port);
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.Model43)
                    {
                        // Model43 power validators have the same limits and flags as Model20V2.
                        powerSweepPortPower.StartPowerValidator =
                            new StartPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                              validationFlags),
                                                    (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StopPowerValidator =
                            new StopPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                             validationFlags),
                                                   (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StepSizeValidator =
                            new StepSizePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                                 validationFlags),
                                                       (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.SinglePowerValidator =
                            new SinglePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                               validationFlags),
                                                     (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.PowerOffsetValidator =
                            new PowerOffsetPowerValidator(new ValidationSpec<float>(-100, 100,
                                                                                    ActionBitField.Flag.DSPChannelMeasConfig),
                                                          (MTEnum.PortNumberEnum)port);
                    }
                    else
                    {
                        // Default branch for any other m_ValleNor value. Its limits and flags
                        // match Model20V2 and Model43.
                        powerSweepPortPower.StartPowerValidator =
                            new StartPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                              validationFlags),
                                                    (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StopPowerValidator =
                            new StopPowerValidator(new ValidationSpec<float>(-30, 30,
                                                                             validationFlags),
                                                   (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.StepSizeValidator =
                            new StepSizePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                                 validationFlags),
                                                       (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.SinglePowerValidator =
                            new SinglePowerValidator(new ValidationSpec<float>(-30, 30,
                                                                               validationFlags),
                                                     (MTEnum.PortNumberEnum)port);

                        powerSweepPortPower.PowerOffsetValidator =
                            new PowerOffsetPowerValidator(new ValidationSpec<float>(-100, 100,
                                                                                    ActionBitField.Flag.DSPChannelMeasConfig),
                                                          (MTEnum.PortNumberEnum)port);
                    }

                    // The hardware calibration object is cast explicitly. If it does not implement
                    // IIHardwareCalController the cast throws InvalidCastException, which the
                    // catch below logs and rethrows. Each port's calibration object is bound to
                    // its port, the channel and the configured minimum source power.
                    powerSweepPortPower.LinearPowerCal =
                        new LinearPowerCal((IIHardwareCalController)sysControl.Diagnostics.HardwareCal, (MTEnum.PortNumberEnum)port,
                                           chanNum, sysControl.Configuration.MinSrcPower);

                    // Ports are added in index order, so portPowerList[i] is port i. The second
                    // loop relies on this when it indexes the list.
                    portPowerList.Add(powerSweepPortPower);
                }

                // Completes the two-way link: each port already refers to the collection, and now
                // the collection holds the ports.
                sweepPowerList.PortPowers = portPowerList;

                // Registers the finished collection on the channel objects, the same instance the
                // port validators are linked to in the next loop.
                channelObjects.PowerSweepPortPowerCollection = sweepPowerList;

                // Second pass, run after the collection is complete and registered. It sets each
                // port's default range and links all five of its validators to channelObjects.
                // Each `as` cast succeeds because every element was created as
                // PowerSweepPortPower. The first two SetRange arguments match that model's start
                // and stop validator limits: -30 and 5 for Model6, -30 and 30 for all others.
                for (var i = 0; i < numPorts; i++)
                {
                    if (m_ValleNor == MTEnum.ValleNor.Model6)
                        (portPowerList[i] as PowerSweepPortPower).SetRange(-30, 5, 1, 0);
                    else if(m_ValleNor == MTEnum.ValleNor.Model9)
                        (portPowerList[i] as PowerSweepPortPower).SetRange(-30, 30, 1, 0);
                    else if (m_ValleNor == MTEnum.ValleNor.Model20V2)
                        (portPowerList[i] as PowerSweepPortPower).SetRange(-30, 30, 1, 0);
                    else if (m_ValleNor == MTEnum.ValleNor.Model43)
                        (portPowerList[i] as PowerSweepPortPower).SetRange(-30, 30, 1, 0);
                    else
                        (portPowerList[i] as PowerSweepPortPower).SetRange(-30, 30, 1, 0);

                    (portPowerList[i] as PowerSweepPortPower).StartPowerValidator.ChannelObjects = channelObjects;

                    (portPowerList[i] as PowerSweepPortPower).StopPowerValidator.ChannelObjects = channelObjects;

                    (portPowerList[i] as PowerSweepPortPower).StepSizeValidator.ChannelObjects = channelObjects;

                    (portPowerList[i] as PowerSweepPortPower).SinglePowerValidator.ChannelObjects = channelObjects;

                    (portPowerList[i] as PowerSweepPortPower).PowerOffsetValidator.ChannelObjects = channelObjects;
                }

                // The sweep gets the same collection instance that channelObjects holds, so the
                // sweep and the channel components share the port power state.
                powerSweep.PowerSweepPortPowerCollection = sweepPowerList;

                // The point count is the source power span divided by 1, with the int cast
                // dropping any fraction. For example, MaxSrcPower 30 and MinSrcPower -30 give 60,
                // and a span of 35.7 gives 35. The NumPointsValidator was attached earlier in this
                // method.
                powerSweep.NumPoints = (int)((sysControl.Configuration.MaxSrcPower - sysControl.Configuration.MinSrcPower) / 1);
                return powerSweep;
            }
            catch (Exception ex)
            {
                // Logs under this method's name, then rethrows the original exception unchanged.
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateLinearPowerSweepObject", ex);
                throw;
            }
        }

        /// <summary>
        /// Factory Method that creates a Linear Segmented sweep object
        /// </summary>
        /// <param name="chanNum">Channel Number</param>
        /// <param name="appObj">ApplicationAccessPoint object</param>
        /// <param name="actionClass">ActionClass object</param>
        internal virtual ILinearSegmentedSweep CreateLinearSegSweepObject(MTEnum.ChannelEnum chanNum,
                                                                          IIApplicationAccessPoint appObj,
                                                                          IIActionClass actionClass)
        {
            // Same pattern as the other factory methods: any exception is logged and then
            // rethrown.
            try
            {
                // Casts to the concrete SystemConfiguration to reach GetLowSrcFreq and
                // GetHighSrcFreq. Any other Configuration implementation makes the cast throw
                // InvalidCastException, which is logged and rethrown.
                var configuration = (SystemConfiguration)appObj.SysControl.Configuration;
                // The segmented sweep receives the source frequency limits from the configuration.
                // Unlike the power sweep, there is no m_ValleNor branching in this method.
                var segSweep = new LinearSegSweep(chanNum, configuration.GetLowSrcFreq(), configuration.GetHighSrcFreq(), actionClass, appObj);

                return segSweep;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateLinearSegSweepObject", ex);
                throw;
            }
        }

        /// <summary>
        /// Factory Method that creates a log frequency sweep
        /// </summary>
        /// <param name="chanNum">Channel Number</param>
        /// <param name="appObj">Application Control object</param>
        /// <param name="actionClass">Action class object</param>
        internal virtual ILogFrequencySweep CreateLogFrequencySweepObject(MTEnum.ChannelEnum chanNum,
                                                                          IIApplicationAccessPoint appObj,
                                                                          IIActionClass actionClass)
        {
            // Any exception from building the log sweep is logged and rethrown.
            try
            {
                // Only the channel number goes to the constructor; ActionClass and
                // ChannelComponents are set through the initializer. ChannelComponents is appObj
                // itself, whereas the power sweep above takes its channel components from
                // actionClass.ChannelComponents.
                var sweep = new LogFrequencySweep(chanNum) { ActionClass = actionClass, ChannelComponents = appObj };
                return sweep;
            }
            catch (Exception ex)
            {
                // Logs under this method's name, then rethrows so the caller sees the original
                // exception.
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateLogFrequencySweepObject", ex);
                throw;
            }
        }
        #endregion
    }
}
