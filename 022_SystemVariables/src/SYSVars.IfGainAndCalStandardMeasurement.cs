/*
 * Reads and writes per-channel instrument settings, and builds the ordered list of calibration
 * steps a calibration will run through. The impedance-transformation accessors turn a legacy port
 * number into a port pair, check it, and then read or write the reactance for differential or
 * common mode. Smaller helpers cover segment indexes, trace responses, IF attenuation and gain for
 * receivers A and B, characterization files, and LRX reflection types. The largest part is
 * svs_setupcalsteps. It resets EGPcalsteps and its counters, then calls small helpers that each
 * write steps at a running index and return the advanced index. The order of those calls is the
 * order the steps are measured.
 */
using System;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_SerialIO;
using AC_MiddleTierPublic;

namespace SystemVariables
{
    public partial class SYSVars
    {

        #region Port Extensions Properties

        /// <summary>
        /// This method is used to set the differential mode reactance for ImpedanceTransformation
        /// for a given port pair in a given channel. 
        /// The method received port as an in parameter 
        /// used to identifty the which port to convert into the equivalent port pair in PNA X
        /// X = 1 will be port pair 12
        /// X = 2 will be port pair 34
        /// X = 3 will be port pair 56
        /// X = 4 will be port pair 78
        /// X = 5 will be port pair 9 10.
        /// </summary>
        public void svs_set_ImpedanceTransformPortPairDifferentialModeReactance(int channel, int port, double value)
        {
            // The name string is used only as the second argument of the validation call below.
            string property_name = "ImpedanceTransformPortPairDifferentialModeReactance";
            // Validation works on the converted pair, not on the raw port number the caller
            // passed.
            AC_MiddleTierPublic.MTEnum.ImpedancePortPair portPair = HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);
            // When validation fails, the method returns without writing anything and without
            // raising an exception of its own.
            if (this.svs_ImpedancePortPairNumberOfPortsValidation(portPair, property_name))
            {
                // The lookup asks for the Difference mode of the pair. The common-mode accessors
                // use the same lookup with Common, so the mode argument alone decides which
                // setting is touched.
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration impedanceTransformationOptions =
                    this.svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(portPair, AC_MiddleTierPublic.MTEnum.ImpedanceMode.Difference);
                // The value is stored as given; this method applies no range check to the
                // reactance.
                impedanceTransformationOptions.Reactive = value;
            }
        }

        /// <summary>
        /// This method is used to get the ImpedanceTransformation Differential Mode Reactance for a given 
        /// port pair in a given channel.  
        /// The method received port as an in parameter 
        /// used to identifty the which port to convert into the equivalent port pair in PNA X
        /// X = 1 will be port pair 12
        /// X = 2 will be port pair 34
        /// X = 3 will be port pair 56
        /// X = 4 will be port pair 78
        /// X = 5 will be port pair 9 10.
        /// </summary>
        public double svs_get_ImpedanceTransformPortPairDifferentialModeReactance(int channel, int port)
        {
            // Callers get 0 back when validation fails, so a zero result can mean either a real
            // zero reactance or a rejected port pair.
            double reactance = 0;
            string property_name = "ImpedanceTransformPortPairDifferentialModeReactance";
            AC_MiddleTierPublic.MTEnum.ImpedancePortPair portPair = HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);
            if (this.svs_ImpedancePortPairNumberOfPortsValidation(portPair, property_name))
            {
                // This is the same Difference-mode lookup the setter uses, so a set followed by a
                // get on the same channel and port reads back the value that was written.
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration impedanceTransformationOptions =
                    this.svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(portPair, AC_MiddleTierPublic.MTEnum.ImpedanceMode.Difference);
                reactance = impedanceTransformationOptions.Reactive;
            }
            return reactance;
        }

        /// <summary>
        /// This method is used to set the ImpedanceTransformation Common Mode Reactance for a given port pair in a given channel.
        /// The method received port as an in parameter 
        /// used to identifty the which port to convert into the equivalent port pair in PNA X
        /// X = 1 will be port pair 12
        /// X = 2 will be port pair 34
        /// X = 3 will be port pair 56
        /// X = 4 will be port pair 78
        /// X = 5 will be port pair 9 10.
        /// </summary>
        public void svs_set_ImpedanceTransformPortPairCommonModeReactance(int channel, int port, double value)
        {
            // This accessor is the same as the differential setter except for the property name
            // and the Common mode passed to the lookup.
            string property_name = "ImpedanceTransformPortPairCommonModeReactance";
            AC_MiddleTierPublic.MTEnum.ImpedancePortPair portPair = HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);
            if (this.svs_ImpedancePortPairNumberOfPortsValidation(portPair, property_name))
            {
                // Common mode is requested here, so writing common-mode reactance leaves the
                // Difference configuration of the same pair untouched by this call.
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration impedanceTransformationOptions =
                    this.svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(portPair, AC_MiddleTierPublic.MTEnum.ImpedanceMode.Common);
                impedanceTransformationOptions.Reactive = value;
            }
        }

        /// <summary>
        /// This method is used to get the ImpedanceTransformation Common Mode Reactance for a given port pair in a given channel.
        /// The method received port as an in parameter 
        /// used to identifty the which port to convert into the equivalent port pair in PNA X
        /// X = 1 will be port pair 12
        /// X = 2 will be port pair 34
        /// X = 3 will be port pair 56
        /// X = 4 will be port pair 78
        /// X = 5 will be port pair 9 10.
        /// </summary>
        public double svs_get_ImpedanceTransformPortPairCommonModeReactance(int channel, int port)
        {
            // As with the differential getter, a failed validation yields 0 rather than an error.
            double reactance = 0;
            string property_name = "ImpedanceTransformPortPairCommonModeReactance";
            AC_MiddleTierPublic.MTEnum.ImpedancePortPair portPair = HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);
            if (this.svs_ImpedancePortPairNumberOfPortsValidation(portPair, property_name))
            {
                // This uses the Common-mode lookup that matches the common-mode setter above.
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration impedanceTransformationOptions =
                    this.svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(portPair, AC_MiddleTierPublic.MTEnum.ImpedanceMode.Common);
                reactance = impedanceTransformationOptions.Reactive;
            }
            return reactance;
        }


        #endregion



        /// <summary>
        /// Returns the index of the last frequency-based segment: with 3 segments it returns 2, and
        /// with none it returns -1.
        /// </summary>
        private int svs_currentFSegment(int channel)
        {
            return svs_freqbasedptr(channel).NumSegments - 1;
        }

        /// <summary>
        /// The same last-index rule applies to the index-based segment list: 5 segments give 4, and
        /// an empty list gives -1.
        /// </summary>
        private int svs_currentISegment(int channel)
        {
            return svs_indexbasedptr(channel).NumSegments - 1;
        }

        /// <summary>
        /// Maps the boolean display flag onto the segment sweep enum: true gives Frequency and
        /// false gives Index.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SegSweepType svs_fsegmdispmode(int channel)
        {
            AC_MiddleTierPublic.MTEnum.SegSweepType returnval = AC_MiddleTierPublic.MTEnum.SegSweepType.Index;
            if (svs_freqbasedptr(channel).IsFrequencyBasedDisplayMode)
            {
                returnval = AC_MiddleTierPublic.MTEnum.SegSweepType.Frequency;
            }
            return returnval;
        }


        /// <summary>
        /// Only Frequency stores true. Every other enum value, Index included, stores false, so a
        /// read after the write returns either Frequency or Index.
        /// </summary>
        private void svs_setfsegmdispmode(int channel, AC_MiddleTierPublic.MTEnum.SegSweepType setval)
        {
            bool val = false;
            if (setval == AC_MiddleTierPublic.MTEnum.SegSweepType.Frequency)
            {
                val = true;
            }
            svs_freqbasedptr(channel).IsFrequencyBasedDisplayMode = val;
        }

        /// <summary>
        /// svs_setparameter instead of calling the set Meas Param
        /// calls the necessary command base upon the value passed
        /// set response for the measurement
        /// takes channel,location on the trace,type of parameter,numerator, denominator , driving ports
        /// 
        /// </summary>
        public void svs_setparameter(int channel, int trace, int param, int numer, int denom, int llock)
        {
            // The flag is raised before any trace change and lowered after the switch, so it
            // brackets the whole response update.
            mts.IsNiDeviceCtrl = true;
            // param and llock are cast straight to enums without range checks, so callers must
            // pass the numeric values of ResponseEnum and PortNumberEnum.
            AC_MiddleTierPublic.MTEnum.ResponseEnum rParm = (AC_MiddleTierPublic.MTEnum.ResponseEnum)param;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum drvPort = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)llock;
            AC_MiddleTierPublic.ITrace fTrace = svs_traceptr(channel, trace);
            // The response is set first. The switch then fills in only the sub-settings that
            // belong to the chosen response.
            fTrace.SetResponse(rParm);
            // Responses without a case here need nothing beyond SetResponse, and numer, denom and
            // llock are ignored for them.
            switch (rParm)
            {

                case AC_MiddleTierPublic.MTEnum.ResponseEnum.User_Defined:
                    {
                        // numer and denom are narrowed to ushort before the enum cast, so only
                        // their low 16 bits count; for example, 65537 becomes 1.
                        fTrace.UserDefine.Numerator = (AC_MiddleTierPublic.MTEnum.ParamDefEnum)((ushort)numer);
                        fTrace.UserDefine.Denominator = (AC_MiddleTierPublic.MTEnum.ParamDefEnum)((ushort)denom);
                        fTrace.UserDefine.DrivingPort = drvPort;
                        break;
                    }

                // External analog and optical power responses take only the driving port, and
                // numer and denom are not used for them.
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.External_Analog_1:
                    {

                        fTrace.ExternalAnalog1.DrivingPort = drvPort;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.External_Analog_2:
                    {
                        fTrace.ExternalAnalog2.DrivingPort = drvPort;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Mean_Optical_Power_1:
                    {
                        fTrace.MeanOpticalPower1.DrivingPort = drvPort;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Mean_Optical_Power_2:
                    {
                        fTrace.MeanOpticalPower2.DrivingPort = drvPort;
                        break;
                    }


            }
            mts.IsNiDeviceCtrl = false;
        }


        #region IF Gain Range
        /// <summary>
        /// Returns the gain-ranging settings of one receiver channel inside the channel's current
        /// application; the setters and getters below all go through it.
        /// </summary>
        private IGainRangingChannel svs_gainrange(int channel, AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum grc)
        {
            return svs_channelptr(channel).CurrentApplication.GainRanging[grc];
        }
        private void svs_setifattenuator(int channel, int chanaxbx, int value)
        {
            // The cast keeps only the low 16 bits, so -1 would be stored as 65535.
            ushort sval = (ushort)value;
            AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum chab = (AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum)chanaxbx;

            // For AandB, receiver A is written here and chab is switched to B, so the shared write
            // below updates B with the same value.
            if (chab == AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.AandB)
            {
                chab = AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.B;
                svs_gainrange(channel, AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.A).IFAttenValue = sval;
            }

            // For a single receiver this is the only write. For AandB it is the second write, to
            // B.
            svs_gainrange(channel, chab).IFAttenValue = sval;
        }

        private int svs_getifattenuator(int channel, int chanaxbx)
        {
            AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum chab = (AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum)chanaxbx;

            // For AandB only receiver A is read. If A and B hold different values, B's value is
            // not reported.
            if (chab == AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.AandB)
            {
                chab = AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.A;
            }
            return svs_gainrange(channel, chab).IFAttenValue;

        }

        private void svs_setifgain(int channel, int chanaxbx, int value)
        {
            ushort sval = (ushort)value;
            AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum chab = (AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum)chanaxbx;

            // AandB is handled as in the attenuator setter: A is written here, and B is written by
            // the line below.
            if (chab == AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.AandB)
            {
                chab = AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.B;
                svs_gainrange(channel, AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.A).IFGainRangingValue = sval;
            }

            svs_gainrange(channel, chab).IFGainRangingValue = sval;

        }

        private int svs_getifgain(int channel, int chanaxbx)
        {
            AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum chab = (AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum)chanaxbx;

            // As with the attenuator, reading AandB returns receiver A's gain only.
            if (chab == AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.AandB)
            {
                chab = AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum.A;
            }
            return svs_gainrange(channel, chab).IFGainRangingValue;

        }



        /// <summary>
        /// When loadit is true the characterization file is read; when it is false the current
        /// characterization is written to it. A false return from either call becomes an exception
        /// with an SVS-prefixed message.
        /// </summary>
        private void svs_loadacdfile(string filename, bool loadit)
        {
            if (loadit)
            {
                if (!mts.Characterization.LoadCharacterizationFile(filename))
                {
                    throw new Exception("SVS:Could not load the ACD file");
                }
            }
            else
            {
                if (!mts.Characterization.WriteCharacterizationFile(filename))
                {
                    throw new Exception("SVS:Could not write the ACD file");
                }
            }
        }

        /// <summary>
        /// Applies one reflection type to all five bands, B1 through B5, so the LRL step builder,
        /// which checks only B1, sees the same choice every band uses.
        /// </summary>
        private void svs_setupreflectivetype(int channel, AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse rfltype)
        {
            svs_rfcalibratorptr(channel).LRXParams.SetReflectionTypetoUse(AC_MiddleTierPublic.MTEnum.BandNum.B1, rfltype);
            svs_rfcalibratorptr(channel).LRXParams.SetReflectionTypetoUse(AC_MiddleTierPublic.MTEnum.BandNum.B2, rfltype);
            svs_rfcalibratorptr(channel).LRXParams.SetReflectionTypetoUse(AC_MiddleTierPublic.MTEnum.BandNum.B3, rfltype);
            svs_rfcalibratorptr(channel).LRXParams.SetReflectionTypetoUse(AC_MiddleTierPublic.MTEnum.BandNum.B4, rfltype);
            svs_rfcalibratorptr(channel).LRXParams.SetReflectionTypetoUse(AC_MiddleTierPublic.MTEnum.BandNum.B5, rfltype);
        }

        /// <summary>
        /// First initializes the calibrator parameters for its cal method. Then, only if the
        /// calibrator reports it is in RF cal state, fills EGPcalsteps from index 0, sets
        /// calstepcount to the number of steps, and places DoneSteps right after the last step.
        /// </summary>
        private void svs_setupcalsteps(int channel)
        {
            IRFCalibrator rfcal = svs_rfcalibratorptr(channel);
            // Line type, cal method and cal type are read once up front. Of the three, only the
            // cal type may be replaced before the step switch.
            AC_MiddleTierPublic.MTEnum.LineType lt = rfcal.LineType;
            AC_MiddleTierPublic.MTEnum.CalMethod cm = rfcal.CalMethod;
            AC_MiddleTierPublic.MTEnum.CalType ct = rfcal.CalType;


            //;Default port S3LT steps
            AC_MiddleTierPublic.MTEnum.PortNumberEnum usedport = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
            // These defaults remain only on paths that never touch them. OnePortSingle and the
            // ENH_RESP_S21 types overwrite both.
            egpcalsteps bbstep = egpcalsteps.doS3LTSBBP1;


            // For a two-port subset, the cal type of the first subset entry decides which steps
            // are built, so the switch below sees a concrete type.
            if (ct == AC_MiddleTierPublic.MTEnum.CalType.TwoPortSubset)
            {
                ct = (AC_MiddleTierPublic.MTEnum.CalType)rfcal.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CAL_ONE].CalType;
            }
            int runningstep, ctr;
            // Each named method initializes its own parameter block. Any other method, SOLT
            // included, initializes SolxParams.
            switch (cm)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRLonly:
                    rfcal.LRXParams.RFCalInit();
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTonly:
                    rfcal.SSLTParams.RFCalInit();
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTonly:
                    rfcal.SSSTParams.RFCalInit();
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.BROADBAND:
                    rfcal.BroadbandCalParams.RFCalInit();
                    break;

                default:
                    rfcal.SolxParams.RFCalInit();
                    break;
            }
            // RFCalInit has already run by this point. If the calibrator is not in RF cal state,
            // no steps are built and the counters keep their earlier values.
            if (rfcal.InRFCalState)
            {
                runningstep = 0;
                caldatataken = 0;
                calstepcount = 0;
                // Slots 0 to 31 are reset to TooMany, so a shorter new list cannot leave steps
                // from an earlier build after its DoneSteps marker.
                for (ctr = 0; ctr < 32; ctr++)
                {
                    EGPcalsteps[ctr] = egpcalsteps.TooMany;
                }
                // BROADBAND is rejected after the reset, so a failed call still leaves zeroed
                // counters and a table filled with TooMany.
                if (cm == AC_MiddleTierPublic.MTEnum.CalMethod.BROADBAND)
                {
                    throw new Exception("SVS:Invalid Cal Method for Calibration");
                }
                switch (ct)
                {
                    case AC_MiddleTierPublic.MTEnum.CalType.OnePortSingle:
                        {
                            // A PortSelection of Port1 measures port 1. Any other value measures
                            // port 2 with the P2 broadband step.
                            if ((AC_MiddleTierPublic.MTEnum.PortNumberEnum)rfcal.PortSelection == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1)
                            {
                                usedport = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
                                bbstep = egpcalsteps.doS3LTSBBP1;
                            }
                            else
                            {
                                usedport = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
                                bbstep = egpcalsteps.doS3LTSBBP2;
                            }
                            switch (cm)
                            {
                                // LRL adds no one-port steps. The list stays empty, calstepcount
                                // is 0, and slot 0 holds DoneSteps.
                                case AC_MiddleTierPublic.MTEnum.CalMethod.LRLonly:
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTonly:
                                    // The shorts come first, then the load. For example, with port
                                    // 1 and a Single line the result is Short1P1, Short2P1, SBBP1,
                                    // giving calstepcount 3 and DoneSteps in slot 3.
                                    runningstep = this.svs_measureoneport_ssltdevices(runningstep, usedport);
                                    if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                    {

                                        EGPcalsteps[runningstep++] = bbstep;

                                    }
                                    else
                                    {

                                        // For other line types, the load helper chooses between
                                        // six sliding-load positions and one broadband load step.
                                        runningstep = this.svs_measure_oneportload(channel, runningstep, usedport);

                                    }
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTonly:
                                    runningstep = this.svs_measureoneport_ssstdevices(runningstep, usedport);
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.BROADBAND:
                                    {
                                        throw new Exception("SVS:Invalid Cal Method for Calibration");

                                    }

                                default:
                                    {
                                        // A Thru line is rejected here after the table was already
                                        // reset, so the step list is left empty.
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Thru)
                                        {

                                            throw new Exception("SVS:Invalid Line Type for Calibration");

                                        }
                                        // Example: port 2 with a fixed load and a non-Single line
                                        // gives OpenP2, ShortP2, SBBP2, for 3 steps.
                                        runningstep = this.svs_measureoneport_soltdevices(runningstep, usedport);
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                        {

                                            EGPcalsteps[runningstep++] = bbstep;

                                        }
                                        else
                                        {

                                            runningstep = this.svs_measure_oneportload(channel, runningstep, usedport);

                                        }
                                        break;
                                    }

                            }
                            break;
                        }

                    // Two-port calibrations use helpers that measure both ports in each step, so
                    // each step names a standard for P1 and for P2.
                    case AC_MiddleTierPublic.MTEnum.CalType.TwoPortAll:
                        {
                            switch (cm)
                            {
                                case AC_MiddleTierPublic.MTEnum.CalMethod.LRLonly:
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTonly:
                                    {
                                        runningstep = this.svs_measuretwoport_ssltdevices(runningstep);
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                        {

                                            // A Single line ends the list with one combined
                                            // broadband load step covering both ports.
                                            EGPcalsteps[runningstep++] = egpcalsteps.doS3LTBBP1BBP2;

                                        }
                                        else
                                        {
                                            // The two-port load helper uses port 1's load type for
                                            // both ports. With sliding loads it adds 12 position
                                            // steps, plus one combined broadband step if either
                                            // port needs it.
                                            runningstep = this.svs_measure_twoportload(channel, runningstep);


                                        }
                                        break;
                                    }

                                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTonly:
                                    runningstep = this.svs_measuretwoport_ssstdevices(runningstep);
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.BROADBAND:
                                    {
                                        throw new Exception("SVS:Invalid Cal Method for Calibration");

                                    }

                                default:
                                    {
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Thru)
                                        {
                                            throw new Exception("SVS:Invalid Line Type for Calibration");

                                        }
                                        runningstep = this.svs_measuretwoport_soltdevices(runningstep);
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                        {

                                            EGPcalsteps[runningstep++] = egpcalsteps.doS3LTBBP1BBP2;

                                        }
                                        else
                                        {
                                            runningstep = this.svs_measure_twoportload(channel, runningstep);

                                        }
                                        break;
                                    }
                            }
                            break;

                        }

                    // The enhanced response types ignore the cal method and line type. They add an
                    // optional isolation step and then the thru, so isolation on gives
                    // IsolationP12, measthruP12 with a count of 2.
                    case AC_MiddleTierPublic.MTEnum.CalType.ENH_RESP_S11:
                    case AC_MiddleTierPublic.MTEnum.CalType.ENH_RESP_S22:
                    case AC_MiddleTierPublic.MTEnum.CalType.ENH_RESP_FULL:
                        {
                            if (mts.gpibData.includeIsolation)
                            {
                                EGPcalsteps[runningstep++] = egpcalsteps.doIsolationP12;
                            }
                            EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;
                            break;
                        }

                    case AC_MiddleTierPublic.MTEnum.CalType.ENH_RESP_S21S:
                    case AC_MiddleTierPublic.MTEnum.CalType.ENH_RESP_S21R:
                        {
                            // S21S measures port 1 and S21R measures port 2.
                            if (ct == AC_MiddleTierPublic.MTEnum.CalType.ENH_RESP_S21S)
                            {
                                usedport = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
                                bbstep = egpcalsteps.doS3LTSBBP1;
                            }
                            else
                            {
                                usedport = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
                                bbstep = egpcalsteps.doS3LTSBBP2;
                            }
                            switch (cm)
                            {
                                case AC_MiddleTierPublic.MTEnum.CalMethod.LRLonly:
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTonly:
                                    // In this branch the order is isolation, load, shorts, thru.
                                    // The load is measured before the reflect standards, unlike
                                    // the OnePortSingle order.
                                    runningstep = this.svs_measure_isolation(runningstep);
                                    if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                    {

                                        EGPcalsteps[runningstep++] = bbstep;

                                    }
                                    else
                                    {

                                        runningstep = this.svs_measure_oneportload(channel, runningstep, usedport);

                                    }
                                    // Here the reflect standards of the chosen port come after its
                                    // load.
                                    runningstep = this.svs_measureoneport_ssltdevices(runningstep, usedport);
                                    EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;

                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTonly:
                                    runningstep = this.svs_measure_isolation(runningstep);
                                    // SSST has no separate load step: three shorts on the chosen
                                    // port are followed by the thru.
                                    runningstep = this.svs_measureoneport_ssstdevices(runningstep, usedport);
                                    EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;
                                    break;

                                case AC_MiddleTierPublic.MTEnum.CalMethod.BROADBAND:
                                    {
                                        throw new Exception("SVS:Invalid Cal Method for Calibration");

                                    }

                                default:
                                    {
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Thru)
                                        {
                                            throw new Exception("SVS:Invalid Line Type for Calibration");

                                        }
                                        // The default method follows the same order as SSLT, with
                                        // open and short in place of the two shorts.
                                        runningstep = this.svs_measure_isolation(runningstep);
                                        if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                        {

                                            EGPcalsteps[runningstep++] = bbstep;

                                        }
                                        else
                                        {

                                            runningstep = this.svs_measure_oneportload(channel, runningstep, usedport);

                                        }
                                        runningstep = this.svs_measureoneport_soltdevices(runningstep, usedport);
                                        EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;
                                        break;
                                    }
                            }
                            break;
                        }

                    // N_PORT always ends each non-LRL method with the thru.
                    case AC_MiddleTierPublic.MTEnum.CalType.N_PORT:
                        switch (cm)
                        {
                            case AC_MiddleTierPublic.MTEnum.CalMethod.LRLonly:
                                // LRL runs isolation (if enabled), then Line1, then Dev2 as a line
                                // or match step, then Dev4 when there are two bands, then a pair
                                // of reflect steps.
                                runningstep = this.svs_measure_isolation(runningstep);
                                EGPcalsteps[runningstep++] = egpcalsteps.doLRLLine1;
                                // Dev2 being a Line gives doLRLLine2; any other device type gives
                                // doLRLMatch2.
                                if (((ITRXCal)rfcal.LRXParams).LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Dev2].Type == AC_MiddleTierPublic.MTEnum.LRXDeviceType.Line)
                                    EGPcalsteps[runningstep++] = egpcalsteps.doLRLLine2;
                                else
                                    EGPcalsteps[runningstep++] = egpcalsteps.doLRLMatch2;

                                // The Dev4 step is added only when NumBands is exactly 2.
                                if (((ITRXCal)rfcal.LRXParams).NumBands == 2)
                                {
                                    if (((ITRXCal)rfcal.LRXParams).LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Dev4].Type == AC_MiddleTierPublic.MTEnum.LRXDeviceType.Line)
                                        EGPcalsteps[runningstep++] = egpcalsteps.doLRLLine4;
                                    else
                                        EGPcalsteps[runningstep++] = egpcalsteps.doLRLMatch4;
                                }

                                // Only band B1's reflection type is checked. Example: two bands,
                                // Dev2 a Line, Dev4 a Match, B1 Short, isolation off gives Line1,
                                // Line2, Match4, Short1, Short2, for 5 steps.
                                if (((ITRXCal)rfcal.LRXParams).GetReflectionType(AC_MiddleTierPublic.MTEnum.BandNum.B1) == AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.Short)
                                {
                                    EGPcalsteps[runningstep++] = egpcalsteps.doLRLShort1;
                                    EGPcalsteps[runningstep++] = egpcalsteps.doLRLShort2;
                                }
                                else
                                {
                                    EGPcalsteps[runningstep++] = egpcalsteps.doLRLOpen1;
                                    EGPcalsteps[runningstep++] = egpcalsteps.doLRLOpen2;
                                }
                                break;

                            case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTonly:
                                // The SSLT N-port order is isolation, combined load, two combined
                                // short steps, then thru.
                                runningstep = this.svs_measure_isolation(runningstep);
                                if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                {

                                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTBBP1BBP2;

                                }
                                else
                                {
                                    runningstep = this.svs_measure_twoportload(channel, runningstep);


                                }
                                runningstep = this.svs_measuretwoport_ssltdevices(runningstep);
                                EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;

                                break;

                            case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTonly:
                                // SSST N-port has no load step: isolation, the two-port short
                                // steps, then thru.
                                runningstep = this.svs_measure_isolation(runningstep);
                                runningstep = this.svs_measuretwoport_ssstdevices(runningstep);
                                EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;
                                break;

                            default:
                                {
                                    // As in the other cal types, SOLT-style methods cannot use a
                                    // Thru line type.
                                    if (lt == AC_MiddleTierPublic.MTEnum.LineType.Thru)
                                    {
                                        throw new Exception("SVS:Invalid Line Type for Calibration");

                                    }
                                    runningstep = this.svs_measure_isolation(runningstep);
                                    if (lt == AC_MiddleTierPublic.MTEnum.LineType.Single)
                                    {

                                        EGPcalsteps[runningstep++] = egpcalsteps.doS3LTBBP1BBP2;

                                    }
                                    else
                                    {

                                        runningstep = this.svs_measure_twoportload(channel, runningstep);

                                    }
                                    runningstep = this.svs_measuretwoport_soltdevices(runningstep);
                                    EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;
                                    break;
                                }
                        }
                        break;

                    default:
                        // Cal types without a case of their own get a list holding only the thru
                        // step, so calstepcount is 1.
                        EGPcalsteps[runningstep++] = egpcalsteps.domeasthruP12;
                        break;

                }
                // The step cursor is reset together with the count, so stepping always starts at
                // slot 0 of the new list.
                nextcalstep = 0;
                // runningstep points one past the last written step, so it equals the number of
                // real steps.
                calstepcount = runningstep;
                // The DoneSteps marker sits at index calstepcount, so a list of n steps uses n + 1
                // slots.
                EGPcalsteps[runningstep] = egpcalsteps.DoneSteps;
            }
        }


        /// <summary>
        /// Adds the isolation step only when includeIsolation is set, and otherwise returns the
        /// index unchanged.
        /// </summary>
        private int svs_measure_isolation(int runningstep)
        {
            if (mts.gpibData.includeIsolation)
                EGPcalsteps[runningstep++] = egpcalsteps.doIsolationP12;
            return runningstep;
        }


        /// <summary>
        /// Port1 uses the load type of CAL_ONE, and any other port uses CAL_TWO with P2 steps. A
        /// sliding load adds six position steps, plus a broadband step when svs_isbbneeded says so,
        /// for 6 or 7 steps; a fixed load adds only the broadband step.
        /// </summary>
        private int svs_measure_oneportload(int channel, int runningstep, AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum)
        {
            if (portnum == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1)
            {
                if (this.svs_rfcalibratorptr(channel).LoadTypeCollection[AC_MiddleTierPublic.MTEnum.CalNum.CAL_ONE].LoadType == AC_MiddleTierPublic.MTEnum.LoadType.Sliding)
                {
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad1P1;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad2P1;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad3P1;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad4P1;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad5P1;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad6P1;
                    // The broadband step after the sliding positions depends on the current
                    // frequency, so the step count can change with the sweep setup.
                    if (this.svs_isbbneeded(channel, portnum))
                    {
                        EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSBBP1;
                    }
                }
                else
                {
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSBBP1;
                }
            }
            else
            {
                if (this.svs_rfcalibratorptr(channel).LoadTypeCollection[AC_MiddleTierPublic.MTEnum.CalNum.CAL_TWO].LoadType == AC_MiddleTierPublic.MTEnum.LoadType.Sliding)
                {
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad1P2;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad2P2;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad3P2;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad4P2;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad5P2;
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad6P2;
                    if (this.svs_isbbneeded(channel, portnum))
                    {
                        EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSBBP2;
                    }
                }
                else
                {
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSBBP2;
                }
            }
            return runningstep;
        }


        private int svs_measure_twoportload(int channel, int runningstep)
        {
            // Only CAL_ONE's load type decides for both ports, so port 2's load type has no effect
            // in the two-port case.
            if (this.svs_rfcalibratorptr(channel).LoadTypeCollection[AC_MiddleTierPublic.MTEnum.CalNum.CAL_ONE].LoadType == AC_MiddleTierPublic.MTEnum.LoadType.Sliding)
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad1P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad2P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad3P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad4P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad5P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad6P1;

                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad1P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad2P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad3P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad4P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad5P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTSLoad6P2;
                // One combined broadband step is added if either port needs it, so this helper
                // adds at most 13 steps.
                if (this.svs_isbbneeded(channel, AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1) || this.svs_isbbneeded(channel, AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2))
                {
                    EGPcalsteps[runningstep++] = egpcalsteps.doS3LTBBP1BBP2;
                }
            }
            else
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTBBP1BBP2;
            }
            return runningstep;
        }
        /// <summary>
        /// Decides whether a sliding load still needs a broadband step at the channel's frequency.
        /// Only SOLT and SSLTonly ask the port connector; every other method returns false.
        /// </summary>
        private bool svs_isbbneeded(int channel, AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum)
        {
            // The first sweep point stands for the sweep unless CW mode is on, in which case the
            // CW frequency replaces it.
            double currentfreq = svs_channelptr(channel).CurrentApplication.AppAccessPoint.FrequencyList[0];
            if (svs_channelptr(channel).CurrentApplication.AppAccessPoint.CwMode.IsCwOn)
            {
                currentfreq = svs_channelptr(channel).CurrentApplication.AppAccessPoint.CwMode.CwFrequency;
            }
            bool returnval = false;
            AC_MiddleTierPublic.MTEnum.CalMethod cm = svs_rfcalibratorptr(channel).CalMethod;

            switch (cm)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    returnval = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[portnum].CheckIfLoadReqdInSlidingLoad(currentfreq);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTonly:
                    // The SSLT connector collection is indexed with the port boxed as object,
                    // while the SOLT branch indexes with the enum directly.
                    returnval = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[(object)portnum].CheckIfLoadReqdInSlidingLoad(currentfreq);
                    break;
            }
            return returnval;
        }
        /// <summary>
        /// Port2 gets the P2 open and short. Any other value, not only Port1, gets the P1 pair.
        /// </summary>
        private int svs_measureoneport_soltdevices(int runningstep, AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum)
        {
            if (portnum == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2)
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTOpenP2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShortP2;
            }
            else
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTOpenP1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShortP1;
            }
            return runningstep;
        }

        /// <summary>
        /// SSLT one-port measures two shorts on the chosen port. As with the SOLT helper, any value
        /// other than Port2 selects port 1.
        /// </summary>
        private int svs_measureoneport_ssltdevices(int runningstep, AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum)
        {
            if (portnum == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2)
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P2;
            }
            else
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P1;
            }
            return runningstep;
        }
        /// <summary>
        /// SSST one-port measures three shorts, so it writes one step more than the SSLT helper.
        /// </summary>
        private int svs_measureoneport_ssstdevices(int runningstep, AC_MiddleTierPublic.MTEnum.PortNumberEnum portnum)
        {
            if (portnum == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2)
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort3P2;
            }
            else
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P1;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort3P1;
            }
            return runningstep;
        }

        /// <summary>
        /// With mixDevices set, each step pairs opposite standards (open on one port, short on the
        /// other). Without it, both ports take the same standard. Both choices add exactly two
        /// steps.
        /// </summary>
        private int svs_measuretwoport_soltdevices(int runningstep)
        {
            if (mts.gpibData.mixDevices)
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTOpenP1ShortP2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShortP1OpenP2;
            }
            else
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTOpenP1OpenP2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShortP1ShortP2;
            }
            return runningstep;
        }
        /// <summary>
        /// The short standards are paired the same way: mixed pairs Short1 with Short2 across the
        /// ports, unmixed pairs like with like.
        /// </summary>
        private int svs_measuretwoport_ssltdevices(int runningstep)
        {
            if (mts.gpibData.mixDevices)
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P1Short2P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P1Short1P2;

            }
            else
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P1Short1P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P1Short2P2;

            }
            return runningstep;
        }
        #endregion

    }
}
