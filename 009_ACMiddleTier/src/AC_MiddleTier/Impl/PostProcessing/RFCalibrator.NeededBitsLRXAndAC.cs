/*
 * Works out which calibration measurements RFCalibrator still needs by switching flags on and off
 * in the per-port measurementNeededBitField and in transMeasurementNeededBitField. SetNeededBits
 * is the entry point: unless a hybrid cal is in progress, it dispatches on the cal method, and the
 * LRX and AC paths are implemented here. The LRX path clears both fields, then runs
 * SetNeededBitsLRXTwoPort once per calibration sub-set; that method resolves a port pair and
 * applies device and reflect flags for each band. Sub-sets are processed in order on the same
 * fields, so a later sub-set can add to or remove flags that an earlier one left on the same port.
 * At the end, SetNeededBits records whether the needed measurements are complete.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator,
        IIPostProcessingControl, IIRFCalibratorCalAction, ISerializable, IDisposable
    {
        /// <summary>
        /// Applies one LRX sub-set's requirements to measurementNeededBitField. It picks the port
        /// pair, sets the device 1 and device 2 flags, then the reflect flags, and for more than
        /// one band also the device 3 and device 4 flags. It only turns single flags on or off and
        /// never clears a whole field, so any flag it does not touch keeps what the caller's clear
        /// or an earlier sub-set left there.
        /// </summary>
        private void SetNeededBitsLRXTwoPort(ILRXSubSet cal)
        {
            // Holds every sub-set; it is read below for the three-port layout and for cal 0's port
            // selection.
            ILRXSubSetCollection calSubSets = LRXParams.LRXSubSetCollections;

            // Because of backward compatible reason, 
            // we need to get the "right" LRX calibration set to use.

            MTEnum.TransmissionPort porttoCheck = cal.PortSelection;
            // -1 marks that there is no shared port. Only the three-port TwoPortTwoLRL case below
            // replaces it.
            int sharedPortToUse = -1;
            // if cal 1 of 3 port
            if (cal.CalNum == MTEnum.CalNum._1 &&
                this.CalType == MTEnum.CalType.LRX_THREE_PORT)
            {
                // The outer test reads this instance's CalType, not a parameter, so the adjustment
                // applies only while the calibrator itself is set to LRX_THREE_PORT. For cal 0,
                // and for other three-port layouts, porttoCheck stays cal.PortSelection.
                if (calSubSets.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoPortTwoLRL)
                {
                    // In a TwoPortTwoLRL three-port cal, the second sub-set takes its pair from
                    // the collection's CalBPortForThreePortTwoLRL instead of from its own
                    // PortSelection.
                    porttoCheck = calSubSets.CalBPortForThreePortTwoLRL;
                    // The shared port is derived from cal 0's port selection together with the cal
                    // B port. The reflect step later uses it so that flags are turned off only on
                    // the other port of the pair.
                    sharedPortToUse = (int)this.GetThreePortTwoLRLSharedPorts(
                        calSubSets[MTEnum.CalNum._0].PortSelection,
                        porttoCheck);
                }
            }

            // Both values are passed by ref to the helper together with porttoCheck, and whatever
            // they hold afterwards becomes portX and portY.
            MTEnum.PortNumberEnum calPortA = MTEnum.PortNumberEnum._0;
            MTEnum.PortNumberEnum calPortB = MTEnum.PortNumberEnum._1;
            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref calPortA, ref calPortB,
               porttoCheck);
            // The enum values are cast to int and used directly as indices into
            // measurementNeededBitField.
            int portX = (int)calPortA;
            int portY = (int)calPortB;

            // Devices 1 and 2 are applied for every band count. When a CalKit is fitted, they read
            // Band1ReflectionTypeToUse.
            SetLRXDevice1BitNeeded(portX, portY, cal);
            SetLRXDevice2BitNeeded(portX, portY, cal);

            // With exactly one band the method returns after the reflect step, so the device 3 and
            // device 4 flags are never touched for a single-band sub-set. Any other NumBands
            // value, 0 included, takes the multi-band path.
            if (cal.NumBands == 1)
            {
                // A shared port exists only for cal 1 of a TwoPortTwoLRL three-port cal.
                if (sharedPortToUse >= 0)
                {
                    SetLRXReflectBitNeededUsingBnd1(portX, portY, cal, sharedPortToUse);
                }
                else
                {
                    // Without a shared port, the two-argument overload turns the unused standard
                    // off at both ports.
                    SetLRXReflectBitNeededUsingBnd1(portX, portY, cal);
                }
                return;
            }
            else
            {
                // When both bands want the same reflection type, the band-1 logic covers both
                // bands.
                if (cal.Band1ReflectionTypeToUse == cal.Band2ReflectionTypeToUse)
                {
                    // This test is >= 0, the same as in the single-band branch, so a shared port of
                    // 0 also uses the shared-port overload here.
                    if (sharedPortToUse >= 0)
                    {
                        SetLRXReflectBitNeededUsingBnd1(portX, portY, cal, sharedPortToUse);
                    }
                    else
                    {
                        SetLRXReflectBitNeededUsingBnd1(portX, portY, cal);
                    }
                }
                else
                {
                    // When the band reflection types differ, both standards are needed, so
                    // OpenLike and ShortLike are turned on at both ports. Nothing is turned off
                    // here.
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);

                }
            }

            // This is reached only when NumBands is not 1. When a CalKit is fitted, devices 3 and
            // 4 read Band2ReflectionTypeToUse.
            SetLRXDevice3BitNeeded(portX, portY, cal);
            SetLRXDevice4BitNeeded(portX, portY, cal);
        }

        /// <summary>
        /// Sets up the calibration measurement bit for LRX method.
        /// </summary>
        /// <param name="type"></param>
        private void SetNeededBitsLRX(MTEnum.CalType type)
        {
            // An exception from any step is logged and swallowed, so the bit fields may be left
            // only partly filled in.
            try
            {
                // Both fields are cleared first because every later step only switches single
                // flags on or off. Without the clear, flags from a previous cal type would remain.
                measurementNeededBitField.ClearAllFields();
                transMeasurementNeededBitField.ClearAllFields();

                // In each case that processes sub-sets, cal 0 is applied first, so cal 1 can add
                // to or override the flags it leaves on a shared port.
                ILRXSubSet cal1 =
                    LRXParams.LRXSubSetCollections[MTEnum.CalNum._0];
                ILRXSubSet cal2;

                switch (type)
                {
                    // For two-port LRX and LRX_TUNE_LO, the second sub-set is optional.
                    case MTEnum.CalType.LRX:
                    case MTEnum.CalType.LRX_TUNE_LO:
                        {
                            SetNeededBitsLRXTwoPort(cal1);
                            cal2 =
                                LRXParams.LRXSubSetCollections[MTEnum.CalNum._1];
                            
                            // If the second sub-set is not used, it adds nothing and only cal 0's
                            // flags remain.
                            if (cal2.IsUsed)
                            {
                                SetNeededBitsLRXTwoPort(cal2);
                            }
                        }
                        break;
                    // For four-port, both sub-sets are applied without an IsUsed check, and then
                    // the transmission flags are set.
                    case MTEnum.CalType.LRX_FOUR_PORT:
                        {
                            SetNeededBitsLRXTwoPort(cal1);
                            cal2 =
                                LRXParams.LRXSubSetCollections[MTEnum.CalNum._1];
                            SetNeededBitsLRXTwoPort(cal2);
                            SetTransmissionNeededBits();
                        }
                        break;
                    case MTEnum.CalType.LRX_THREE_PORT:
                        {
                            SetNeededBitsLRXTwoPort(cal1);
                            cal2 =
                               LRXParams.LRXSubSetCollections[MTEnum.CalNum._1];

                            // In the TwoPortTwoLRL layout, cal 1 goes through the shared-port
                            // handling in SetNeededBitsLRXTwoPort when this instance's CalType is
                            // also LRX_THREE_PORT. Other layouts treat the remaining port as a
                            // singleton: it gets one reflect flag and a transmission path instead
                            // of a second LRX sub-set.
                            if (LRXParams.LRXSubSetCollections.ThreePortCalType ==
                                MTEnum.LRXThreePortCalType.TwoPortTwoLRL)
                            {
                                SetNeededBitsLRXTwoPort(cal2);
                            }
                            else
                            {
                                // The single-ended port enum is cast to int and used as the field
                                // index.
                                int portNum =
                                    (int)LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort;
                                // Short1 is the default. Only an Open singleton reflect type
                                // switches it to Open, so any other reflect type keeps Short1.
                                CalMeasurementBitField.Flag openShortFlag =
                                    CalMeasurementBitField.Flag.Short1;
                                
                                if (LRXParams.LRXSubSetCollections.SingletonSetup.ReflectType
                                    == MTEnum.LRXSingletonReflectType.Open)
                                {
                                    openShortFlag = CalMeasurementBitField.Flag.Open;
                                }
                                measurementNeededBitField[portNum].SetOn(openShortFlag);

                                // Here the transmission flags use the singleton thru port from the
                                // collection, unlike the parameterless overload that the four-port
                                // case uses.
                                SetTransmissionNeededBits(
                                    LRXParams.LRXSubSetCollections.ThreePortSingletonThruPort);
                            }
                        }
                        break;
                    // These types set nothing after the clear, so both fields stay empty.
                    case MTEnum.CalType.LRX_FOURPARAM:
                        break;
                    case MTEnum.CalType.LRX_TRANS_ONLY:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged with a message prefix, and the caller gets no sign of
                // the failure.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBitsLRX. ", e);
            }
        }

        /// <summary>
        /// Sets up the calibration bit for AC method.
        /// </summary>
        /// <param name="type"></param>
        private void SetNeededBitsAC(MTEnum.CalType type)
        {
            // Unlike the LRX path, only the fields at PortX and PortY may be cleared here; the
            // fields at every other index keep their flags.
            try
            {
                // The port enums are cast to int to index measurementNeededBitField.
                int portX = (int)CommonRFAccess.PortX;
                int portY = (int)CommonRFAccess.PortY;

                // A PortY of _5 or _4 keeps its existing flags, and the switch below can still
                // turn SOLXFixLoad on there. For example, with PortX _1, PortY _4 and type LM,
                // field 1 is cleared and then gets SOLXFixLoad, while field 4 keeps its old flags
                // and gains SOLXFixLoad.
                if (CommonRFAccess.PortY != MTEnum.PortNumberEnum._5 &&
                    CommonRFAccess.PortY != MTEnum.PortNumberEnum._4)
                {
                    measurementNeededBitField[portY].ClearField();
                }

                // PortX follows the same rule: _5 and _4 are not cleared.
                if (CommonRFAccess.PortX != MTEnum.PortNumberEnum._5 &&
                    CommonRFAccess.PortX != MTEnum.PortNumberEnum._4)
                {
                    measurementNeededBitField[portX].ClearField();
                }

                switch (type)
                {
                    // These types need the fixture load only at PortX.
                    case MTEnum.CalType.AMCAL:
                    case MTEnum.CalType.AMOCAL:
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.SOLXFixLoad);
                        break;
                    // These types need the fixture load at both ports.
                    case MTEnum.CalType.AC_FOURPARAM:
                    case MTEnum.CalType.TWOXTHRU:
                    case MTEnum.CalType.LM:
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.SOLXFixLoad);
                        measurementNeededBitField[portY].SetOn(
                            CalMeasurementBitField.Flag.SOLXFixLoad);
                        break;
                    // HARMONIC_MIXER_CW needs the fixture load only at PortX.
                    case MTEnum.CalType.HARMONIC_MIXER_CW:
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.SOLXFixLoad);
                        break;
                    // HARMONIC_MIXER_OFOD needs the fixture load only at PortY.
                    case MTEnum.CalType.HARMONIC_MIXER_OFOD:
                        measurementNeededBitField[portY].SetOn(
                            CalMeasurementBitField.Flag.SOLXFixLoad);
                        break;
                    // These types, and any type not listed, set no flags, so the ports cleared
                    // above stay empty.
                    case MTEnum.CalType.RESPONSE:
                        break;
                    case MTEnum.CalType.RESPONSE_AND_ISOLATION:
                        break;
                    case MTEnum.CalType.COARSE_LEVELING:
                        break;
                    case MTEnum.CalType.FLAT_LEVELING_1_PORT:
                        break;
                }
            }
            catch (Exception e)
            {
                // As in the LRX path, the exception is logged and swallowed, and the fields may be
                // left partly updated.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBitsAC. ", e);
            }
        }

        /// <summary>
        /// Sets the bitfield for LRX device-3 parameters
        /// </summary>
        /// <param name="portX"></param>
        /// <param name="portY"></param>
        /// <param name="subSet"></param>
        private void SetLRXDevice3BitNeeded(int portX, int portY, 
            ILRXSubSet subSet)
        {

            // Device 3 is at index _2 of the sub-set's LRXDevice collection.
            ILRXDevice device3 = subSet.LRXDevice[MTEnum.LRXDevicesNum._2];

            // Device types not listed change nothing, so the Device3 flags keep what the initial
            // clear or an earlier sub-set left.
            switch (device3.Type)
            {
                // An attenuator needs its line measurement only at portX, and no match at either
                // port.
                case MTEnum.LRXDeviceType.Attenuator:
                    measurementNeededBitField[portY].SetOff(
                       CalMeasurementBitField.Flag.Device3Line);
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.Device3Line);

                    measurementNeededBitField[portX].SetOff(
                       CalMeasurementBitField.Flag.Device3Match);

                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device3Match);

                    break;
                // One precision adapter has no S22 or S11 information, so
                // both ports could be set here. This reduces the number of
                // loads a customer must buy to calibrate.
                case MTEnum.LRXDeviceType.CalKit:
                    // A cal kit needs no line measurement at either port.
                    measurementNeededBitField[portY].SetOff(
                       CalMeasurementBitField.Flag.Device3Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device3Line);

                    // Device 3 reads the band-2 reflection type, whereas devices 1 and 2 read band
                    // 1. When open and short are both used, only one port needs the match: portX
                    // if MatchUseInALRM is MatchIsPort1, otherwise portY.
                    if (subSet.Band2ReflectionTypeToUse ==
                        MTEnum.LRXReflectionTypeUse.OpLogShortLogOpLinShortLin)
                    {
                        if (device3.MatchModel.MatchUseInALRM ==
                            MTEnum.LRXMatchType.MatchIsPort1)
                        {
                            measurementNeededBitField[portX].SetOn(
                                CalMeasurementBitField.Flag.Device3Match);
                            measurementNeededBitField[portY].SetOff(
                                CalMeasurementBitField.Flag.Device3Match);
                        }
                        else
                        {
                            measurementNeededBitField[portY].SetOn(
                                CalMeasurementBitField.Flag.Device3Match);
                            measurementNeededBitField[portX].SetOff(
                                CalMeasurementBitField.Flag.Device3Match);
                        }
                    }
                    else
                    {
                        // For any other band-2 reflection type, the match is needed at both ports.
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.Device3Match);
                        measurementNeededBitField[portY].SetOn(
                            CalMeasurementBitField.Flag.Device3Match);
                    }

                    break;
                //When we have a power sensor on device 3.
                case MTEnum.LRXDeviceType.PowerSensor:
                // A power sensor or tuner needs neither the device-3 line nor the device-3 match
                // at either port.
                case MTEnum.LRXDeviceType.Tuner:
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device3Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device3Line);

                    measurementNeededBitField[portX].SetOff(
                       CalMeasurementBitField.Flag.Device3Match);
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device3Match);
                    break;
            }
        }

        /// <summary>
        /// Sets the bitfield for LRX device-4 parameters
        /// </summary>
        /// <param name="portX"></param>
        /// <param name="portY"></param>
        /// <param name="subSet"></param>
        private void SetLRXDevice4BitNeeded(int portX, int portY, 
            ILRXSubSet subSet)
        {

            // Device 4 is at index _3. The rules mirror the device-3 method, including its use of
            // Band2ReflectionTypeToUse.
            ILRXDevice device4 = subSet.LRXDevice[MTEnum.LRXDevicesNum._3];

            // Device types not listed leave the Device4 flags as they were.
            switch (device4.Type)
            {
                // An attenuator needs its line measurement only at portX, and no match at either
                // port.
                case MTEnum.LRXDeviceType.Attenuator:
                    measurementNeededBitField[portY].SetOff(
                       CalMeasurementBitField.Flag.Device4Line);
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.Device4Line);

                    measurementNeededBitField[portX].SetOff(
                      CalMeasurementBitField.Flag.Device4Match);

                    measurementNeededBitField[portY].SetOff(
                      CalMeasurementBitField.Flag.Device4Match);
                    break;
                // One precision adapter has no S22 or S11 information, so
                // both ports could be set here. This reduces the number of
                // loads a customer must buy to calibrate.
                case MTEnum.LRXDeviceType.CalKit:
                    measurementNeededBitField[portY].SetOff(
                      CalMeasurementBitField.Flag.Device4Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device4Line);


                    // For example, with portX 1, portY 2 and a match model other than
                    // MatchIsPort1, Device4Match ends up on at port 2 and off at port 1.
                    if (subSet.Band2ReflectionTypeToUse ==
                       MTEnum.LRXReflectionTypeUse.OpLogShortLogOpLinShortLin)
                    {
                        if (device4.MatchModel.MatchUseInALRM ==
                            MTEnum.LRXMatchType.MatchIsPort1)
                        {

                            measurementNeededBitField[portX].SetOn(
                                CalMeasurementBitField.Flag.Device4Match);
                            measurementNeededBitField[portY].SetOff(
                                CalMeasurementBitField.Flag.Device4Match);
                        }
                        else
                        {
                            measurementNeededBitField[portY].SetOn(
                                CalMeasurementBitField.Flag.Device4Match);
                            measurementNeededBitField[portX].SetOff(
                                CalMeasurementBitField.Flag.Device4Match);
                        }
                    }
                    else
                    {
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.Device4Match);
                        measurementNeededBitField[portY].SetOn(
                            CalMeasurementBitField.Flag.Device4Match);
                    }

                    break;
                //When we have a power sensor on device 4.
                case MTEnum.LRXDeviceType.PowerSensor:
                // For a power sensor or tuner, all device-4 flags are turned off; unlike devices 1
                // and 2, no event is logged.
                case MTEnum.LRXDeviceType.Tuner:
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device4Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device4Line);

                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device4Match);
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device4Match);
                    break;
            }
        }

        /// <summary>
        /// Sets the bitfield for LRX device-2 parameters
        /// </summary>
        /// <param name="portX"></param>
        /// <param name="portY"></param>
        /// <param name="subSet"></param>
        private void SetLRXDevice2BitNeeded(int portX, int portY, 
            ILRXSubSet subSet)
        {
            // Device 2 is at index _1 and, like device 1, reads Band1ReflectionTypeToUse.
            ILRXDevice device2 = subSet.LRXDevice[MTEnum.LRXDevicesNum._1];

            // Device types not listed leave the Device2 flags unchanged.
            switch (device2.Type)
            {
                // An attenuator needs its line measurement only at portX, and no match at either
                // port.
                case MTEnum.LRXDeviceType.Attenuator:
                    measurementNeededBitField[portY].SetOff(
                       CalMeasurementBitField.Flag.Device2Line);
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.Device2Line);

                    measurementNeededBitField[portX].SetOff(
                      CalMeasurementBitField.Flag.Device2Match);

                    measurementNeededBitField[portY].SetOff(
                      CalMeasurementBitField.Flag.Device2Match);
                    break;

                // One precision adapter has no S22 or S11 information, so
                // both ports could be set here. This reduces the number of
                // loads a customer must buy to calibrate.
                case MTEnum.LRXDeviceType.CalKit:
                    measurementNeededBitField[portY].SetOff(
                      CalMeasurementBitField.Flag.Device2Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device2Line);

                    // When band 1 uses both open and short, the match is needed only at the port
                    // chosen by MatchUseInALRM.
                    if (subSet.Band1ReflectionTypeToUse == 
                        MTEnum.LRXReflectionTypeUse.OpLogShortLogOpLinShortLin)
                    {
                        if (device2.MatchModel.MatchUseInALRM == 
                            MTEnum.LRXMatchType.MatchIsPort1)
                        {

                            measurementNeededBitField[portX].SetOn(
                                CalMeasurementBitField.Flag.Device2Match);
                            measurementNeededBitField[portY].SetOff(
                                CalMeasurementBitField.Flag.Device2Match);
                        }
                        else
                        {
                            measurementNeededBitField[portY].SetOn(
                                CalMeasurementBitField.Flag.Device2Match);
                            measurementNeededBitField[portX].SetOff(
                                CalMeasurementBitField.Flag.Device2Match);
                        }
                    }
                    else
                    {
                        // For any other band-1 reflection type, the match is needed at both ports.
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.Device2Match);
                        measurementNeededBitField[portY].SetOn(
                            CalMeasurementBitField.Flag.Device2Match);
                    }

                    break;

                //When we have a power sensor on device 2.
                case MTEnum.LRXDeviceType.PowerSensor:
                // For a power sensor or tuner, all device-2 flags are turned off and an error
                // entry without an exception is written to the event log; processing then
                // continues.
                case MTEnum.LRXDeviceType.Tuner:
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device2Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device2Line);

                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device2Match);
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device2Match);
                    MtELWrapper.WriteErrorToEventLog(
                        "Error in SetLRXDevice2BitNeeded");
                    break;
            }
        }

        /// <summary>
        /// Sets the bitfield for LRX device-1 parameters
        /// </summary>
        /// <param name="portX"></param>
        /// <param name="portY"></param>
        /// <param name="subSet"></param>
        private void SetLRXDevice1BitNeeded(int portX, int portY, 
            ILRXSubSet subSet)
        {
            // Device 1 is at index _0 of the sub-set's LRXDevice collection.
            ILRXDevice device1 = subSet.LRXDevice[MTEnum.LRXDevicesNum._0];

            // Device types not listed leave the Device1 flags unchanged.
            switch (device1.Type)
            {
                // An attenuator needs its line measurement only at portX, and no match at either
                // port.
                case MTEnum.LRXDeviceType.Attenuator:
                    measurementNeededBitField[portY].SetOff(
                       CalMeasurementBitField.Flag.Device1Line);
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.Device1Line);

                    measurementNeededBitField[portX].SetOff(
                      CalMeasurementBitField.Flag.Device1Match);

                    measurementNeededBitField[portY].SetOff(
                      CalMeasurementBitField.Flag.Device1Match);
                    break;
                // One precision adapter has no S22 or S11 information, so
                // both ports could be set here. This reduces the number of
                // loads a customer must buy to calibrate.
                case MTEnum.LRXDeviceType.CalKit:
                    measurementNeededBitField[portY].SetOff(
                    CalMeasurementBitField.Flag.Device1Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device1Line);

                    // When band 1 uses both open and short, only one port needs the match: portX
                    // for MatchIsPort1, otherwise portY.
                    if (subSet.Band1ReflectionTypeToUse == 
                        MTEnum.LRXReflectionTypeUse.OpLogShortLogOpLinShortLin)
                    {
                        if (device1.MatchModel.MatchUseInALRM == 
                            MTEnum.LRXMatchType.MatchIsPort1)
                        {

                            measurementNeededBitField[portX].SetOn(
                                CalMeasurementBitField.Flag.Device1Match);
                            measurementNeededBitField[portY].SetOff(
                                CalMeasurementBitField.Flag.Device1Match);
                        }
                        else
                        {
                            measurementNeededBitField[portY].SetOn(
                                CalMeasurementBitField.Flag.Device1Match);
                            measurementNeededBitField[portX].SetOff(
                                CalMeasurementBitField.Flag.Device1Match);
                        }
                    }
                    else
                    {
                        // For any other band-1 reflection type, the match is needed at both ports.
                        measurementNeededBitField[portX].SetOn(
                            CalMeasurementBitField.Flag.Device1Match);
                        measurementNeededBitField[portY].SetOn(
                            CalMeasurementBitField.Flag.Device1Match);
                    }

                    break;

                //When we have a power sensor on device 1.
                case MTEnum.LRXDeviceType.PowerSensor:
                // For a power sensor or tuner, all device-1 flags are turned off and an error
                // entry is logged; the caller still goes on to the device-2 and reflect steps.
                case MTEnum.LRXDeviceType.Tuner:
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device1Line);
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device1Line);

                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.Device1Match);
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.Device1Match);
                    MtELWrapper.WriteErrorToEventLog(
                        "Error in SetLRXDevice1BitNeeded");
                    break;
            }
        }

        /// <summary>
        /// Sets band-1 reflect flags for a pair that shares a port with another sub-set. Flags are
        /// turned on at both ports but turned off only at the1SharedPort, the port of the pair that
        /// is not sharedPort. For example, portX 1, portY 2 and sharedPort 1 give the1SharedPort 2:
        /// with OpenLogOpenLinMeanSlopeFlat, port 1 keeps any ShortLike flag that cal 0 set, while
        /// port 2's ShortLike is cleared.
        /// </summary>
        private void SetLRXReflectBitNeededUsingBnd1(int portX, int portY,
            ILRXSubSet subSet, int sharedPort)
        {
            // If sharedPort matches neither port, the1SharedPort stays portX.
            int the1SharedPort = portX;
            if (portX == sharedPort)
            {
                the1SharedPort = portY;
            }

            // Reflection types not listed change nothing.
            switch (subSet.Band1ReflectionTypeToUse)
            {
                case MTEnum.LRXReflectionTypeUse.OpenLogOpenLinMeanSlopeFlat:
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[the1SharedPort].SetOff(
                        CalMeasurementBitField.Flag.ShortLike);

                    break;
                case MTEnum.LRXReflectionTypeUse.ShortLogNotAvailableYet:
                    measurementNeededBitField[the1SharedPort].SetOff(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);

                    break;
                // Both standards are needed, so both flags go on at both ports and nothing is
                // turned off, the same as in the two-argument overload.
                case MTEnum.LRXReflectionTypeUse.OpLogShortLogOpLinShortLin:
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    break;
            }
        }

        /// <summary>
        /// Sets up the reflect portion of the calibration through on bands1's 
        /// reflection type.
        /// </summary>
        /// <param name="portX"></param>
        /// <param name="portY"></param>
        /// <param name="subSet"></param>
        private void SetLRXReflectBitNeededUsingBnd1(int portX, int portY,
            ILRXSubSet subSet)
        {
            // Unlike the shared-port overload, this one turns the unused standard off at both
            // ports.
            switch (subSet.Band1ReflectionTypeToUse)
            {
                // For example, portX 0 and portY 1 with OpenLogOpenLinMeanSlopeFlat end with
                // OpenLike on and ShortLike off at both 0 and 1, whatever the earlier state.
                case MTEnum.LRXReflectionTypeUse.OpenLogOpenLinMeanSlopeFlat:
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.ShortLike);
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.ShortLike);
                    break;
                // This mirrors the open-only case: OpenLike is off and ShortLike is on at both
                // ports.
                case MTEnum.LRXReflectionTypeUse.ShortLogNotAvailableYet:
                    measurementNeededBitField[portX].SetOff(
                        CalMeasurementBitField.Flag.OpenLike);
                    measurementNeededBitField[portY].SetOff(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);

                    break;
                // Both standards are needed. Nothing is turned off, so flags set earlier stay on.
                case MTEnum.LRXReflectionTypeUse.OpLogShortLogOpLinShortLin:
                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.OpenLike);

                    measurementNeededBitField[portX].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    measurementNeededBitField[portY].SetOn(
                        CalMeasurementBitField.Flag.ShortLike);
                    break;
            }
        }

        /// <summary>
        /// Sets up the calibration measurement bit for specific calibration type and method.
        /// </summary>
        /// <param name="calType"> CalType to use</param>
        /// <param name="method"> CalMethod to use</param>
        private void SetNeededBits(MTEnum.CalType calType, MTEnum.CalMethod method)
        {
            // If any exception is thrown, it is logged, and CompleteNeededMeasurement is not
            // updated and keeps its previous value.
            try
            {
                // During a hybrid cal, only the transmission field is rebuilt.
                // measurementNeededBitField is left as it was, and the method switch is skipped.
                if (this.inHybridCal)
                {
                    transMeasurementNeededBitField.ClearAllFields();
                    this.SetTransmissionNeededBits();
                }
                else
                {
                    // Methods not listed set nothing, so both fields are unchanged when the
                    // completeness check runs.
                    switch (method)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.XSOL:
                            SetNeededBitsSOLX(calType);
                            break;
                        case MTEnum.CalMethod.SSLT:
                            SetNeededBitsSSLT(calType);
                            break;
                        case MTEnum.CalMethod.SSST:
                            SetNeededBitsSSST(calType);
                            break;
                        // LRR, MECH and LRX all take the LRX path, which clears both fields and
                        // then applies the sub-sets.
                        case MTEnum.CalMethod.LRR:
                        case MTEnum.CalMethod.MECH:
                        case MTEnum.CalMethod.LRX:
                            SetNeededBitsLRX(calType);
                            break;
                        // These methods take the AC path, which clears at most the PortX and PortY
                        // fields and never clears the transmission field.
                        case MTEnum.CalMethod.ALRR:
                        case MTEnum.CalMethod.ALLTestPort:
                        case MTEnum.CalMethod.PPM_ONLY:
                            SetNeededBitsAC(calType);
                            break;
                    }
                }


                // Completeness is checked again after the flags are updated, so that
                // CompleteNeededMeasurement matches the flags just set.
                if (ValidateCompleteNeededMeasurement())
                {
                    CompleteNeededMeasurement = true;
                }
                else
                {
                    CompleteNeededMeasurement = false;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBits. ", e);
            }
        }


    }
}
