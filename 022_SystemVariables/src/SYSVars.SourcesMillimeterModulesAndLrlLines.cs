/*
 * Translates remote-command requests into reads and writes on the instrument model reached through
 * this.mts and the per-channel, per-trace and per-marker accessors. It covers marker and
 * banded-search positions, command history, display and logo settings, external sources and
 * power-meter setup, millimeter-wave band flags, leveling calibration, CW frequency, LRL line
 * values, Advanced Fast CW delays, IMD settings and marker readout placement. Most setters have a
 * matching getter that reads back the same property. The isBDMM, isED1 and isED2 flags, set by
 * their own calls, decide where the later band, multiplier and divisor calls read and write.
 * Calibration and remote-mode changes block on reset events, and stop waiting early when a device
 * clear is flagged in dcloccurred.
 */
namespace SystemVariables
{
    using AC_MiddleTierPublic;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO.Ports;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.VNAException;
    using System.CodeDom;
    using System.Linq;
    using System.IO;
    using static AC_MiddleTierPublic.Utilities.Terminator;
    using System.Reflection;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using AC_MiddleTierPublic.Utilities;

    public partial class SYSVars
    {
        /// <summary>
        /// Returns the stop position of banded marker search range rangeNum, which is one-based:
        /// rangeNum 1 reads index 0 of the BandedSearchRangeEnum collection.
        /// GetAppropriateDomainForBandedSearch turns the requested axis domain into the dictionary
        /// key and the fixture terminator type. A domain with no collection in the dictionary makes
        /// the indexer throw KeyNotFoundException.
        /// </summary>
        double svs_GetBandedMarkerSearchRangeStop(int channel, int rangeNum, DomainAxisType domainType)
        {
            double retVal = 0;
            IDictionary<BandedSearchRangeDomainEnum, IBandedMarkerSearchRangeCollection> bandedMarkSearchRangeCollections = this.svs_channelptr(channel).CurrentApplication.BandedSearchRangeCollection;

            //Figure out the actual axis domain we want to be in
            BandedSearchRangeDomainEnum actualDomain;
            TerminatorType fixtureTermTypeToUse;
            this.GetAppropriateDomainForBandedSearch(channel, domainType, out actualDomain, out fixtureTermTypeToUse);

            retVal = bandedMarkSearchRangeCollections[actualDomain][(BandedSearchRangeEnum)(rangeNum - 1)].StopPosition;

            // Only a distance domain with a matched reflection terminator is scaled by the
            // distance multiplier; every other domain and terminator pair returns the stored stop
            // position unchanged.
            if (actualDomain == BandedSearchRangeDomainEnum.DISTANCE && fixtureTermTypeToUse == TerminatorType.ReflMatched)
                retVal *= GetDistanceMultiplier(channel);

            return retVal;
        }

        /// <summary>
        /// Gives the marker's stimulus position, scaled into the time-domain display unit when one
        /// applies.
        /// </summary>
        double svs_get_markerfreq(int channel, int trace, int marker)
        {
            double returnval = 0;

            AC_MiddleTierPublic.IMarker markerptr = this.svs_markerptr(channel, trace, marker);
            // The delta position is used only when all three hold: delta reference mode is on, the
            // command language is not mt8801, and the marker is not the automatic bandwidth
            // marker. Any other case reads the absolute position.
            if (this.svs_traceptr(channel, trace).MarkerCollection.DeltaRefMode && this.mts.gpibData.CmdLanguage != RemoteLanguageSel.mt8801 && marker != (int)Marker.AutomaticBW)
                returnval = markerptr.DeltaMarkerPosition;
            else
                returnval = markerptr.MarkerPosition;

            returnval *= this.svs_get_tdmultiplier(channel, trace);
            return returnval;
        }
        /// <summary>
        /// Returns 1.0 unless the TimeDomain_002 option is available, time domain is applied on the
        /// trace and its display unit is Distance. Only then is the distance multiplier used, so
        /// frequency and time readouts are returned unscaled.
        /// </summary>
        public double svs_get_tdmultiplier(int channel, int trace)
        {
            double tdMultiplier = 1.0;
            ITrace traceptr = this.svs_traceptr(channel, trace);
            if (this.mts.Configuration.OptionsAvailable.TimeDomain_002 && traceptr.TimeDomainIsApply)
            {
                if (traceptr.TimeDomain.DisplayUnitType == AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum.Distance)
                    tdMultiplier = GetDistanceMultiplier(channel);
            }

            return tdMultiplier;
        }

        /// <summary>
        /// Divides the speed of light in vacuum, in m/s, by the square root of the reference-plane
        /// dielectric value. For a dielectric of 4 the result is 2.99792458e8 / 2 = 1.49896229e8. A
        /// zero dielectric gives infinity and a negative one gives NaN.
        /// </summary>
        double GetDistanceMultiplier(int channel)
        {
            return 2.99792458e8 / Math.Sqrt(svs_channelptr(channel).CurrentApplication.ReferencePlane.DielectricVal);
        }

        public void svs_archive_current_command(string newcurrent)
        {
            // Current must be copied into Previous before it is overwritten, or the last command
            // is lost and both fields end up holding newcurrent.
            this.mts.gpibData.CmdPrevious = this.mts.gpibData.CmdCurrent;
            this.mts.gpibData.CmdCurrent = newcurrent;
        }

        /// <summary>
        /// Sets the display flag and the frequency-label flag together, then toggles the window
        /// state twice.
        /// </summary>
        public void svs_setcrtisdisplay(bool displayon)
        {
            this.mts.gpibData.CrtDisplayed = displayon;
            this.mts.IsDisplayFrequencyLabel = displayon;
            // Each branch passes through the opposite window state and then returns to the one the
            // window had at the start.
            if (this.mts.gpibData.isWindowMaximized == true)
            {
                this.mts.gpibData.setwindowsMaxmin(false);
                this.mts.gpibData.setwindowsMaxmin(true);
            }
            else
            {
                this.mts.gpibData.setwindowsMaxmin(true);
                this.mts.gpibData.setwindowsMaxmin(false);
            }
        }
        /// <summary>
        /// Sends RF1 to switch the external source on, or RF0 to switch it off, at the GPIB address
        /// set up for that source.
        /// </summary>
        void svs_turn_source(ExtSrcEnum source, bool turnon)
        {
            int iseries;
            String testString = "";
            if (turnon)
                testString = "RF1";
            else
                testString = "RF0";

            bool exists = this.mts.ExternalSrcs[source].IsOn;
            // The command is sent only when the source's IsOn flag is true. Otherwise the method
            // throws, so switching a source on while that flag is false always fails.
            if (exists)
            {
                iseries = this.mts.GpibSetup.GetExternalSrcAddress(source);
                this.svs_send_dedicated_cmd(iseries, testString);
            }
            else
            {
                throw new System.Exception("Source does not exist");
            }
        }
        /// <summary>
        /// Sets up the power meter so that channel A, or channel B when setchannela is false, reads
        /// in dBm with the frequency taken from the source. The command set depends on the model
        /// that the meter's identity response reports.
        /// </summary>
        void svs_setpmab(bool setchannela)
        {
            bool isML413;
            int iseries;
            string[] portidn;
            string result;
            string pmType;
            AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum powerMeterType = new AC_MiddleTierPublic.MTEnum.PowerMeterTypeEnum();
            powerMeterType = this.mts.PowerMeterControl.GetPowerMeterType();

            switch (powerMeterType)
            {
                case (PowerMeterTypeEnum.Analog):
                case PowerMeterTypeEnum.Digital:
                    {
                        // An analog meter accepts channel A only. Asking it for channel B throws
                        // before anything is sent to the meter.
                        if (powerMeterType == PowerMeterTypeEnum.Analog && setchannela == false)
                            throw new System.Exception("Power Meter has no Channel B");
                        iseries = this.mts.GpibSetup.PowerMeterAddress;
                        this.svs_send_dedicated_cmd(iseries, "*IDN?");
                        // The identity reply is split on commas, and the first five characters of
                        // the second field are compared with the model string. A reply with no
                        // comma throws IndexOutOfRangeException, and a second field shorter than
                        // five characters throws ArgumentOutOfRangeException.
                        result = this.svs_receive_response(iseries, TM100MS);
                        portidn = result.Split(',');
                        pmType = portidn[1].Substring(0, 5);
                        if (pmType == "ML243")
                            isML413 = true;
                        else
                            isML413 = false;
                        // In this branch the chosen channel is configured and the other channel is
                        // set to OFF.
                        if (isML413)
                        {
                            this.svs_send_dedicated_cmd(iseries, "RFCAL OFF ");
                            this.svs_send_dedicated_cmd(iseries, "OPMD DIGIT ");
                            if (setchannela)
                            {
                                this.svs_send_dedicated_cmd(iseries, "CHCFG 1,A ");
                                this.svs_send_dedicated_cmd(iseries, "REL 1,0 ");
                                this.svs_send_dedicated_cmd(iseries, "CHUNIT 1,DBM ");
                                this.svs_send_dedicated_cmd(iseries, "CHRES 1,2 ");
                                this.svs_send_dedicated_cmd(iseries, "CFSRC A,FREQ ");
                                this.svs_send_dedicated_cmd(iseries, "RGH A,0 ");
                                this.svs_send_dedicated_cmd(iseries, "CHCFG 2,OFF ");
                                this.svs_send_dedicated_cmd(iseries, "SENMM A,DEFAULT ");
                                this.svs_send_dedicated_cmd(iseries, "AVG A,AUTO, ");
                                this.svs_send_dedicated_cmd(iseries, "AVGLL A,LOW ");
                            }
                            else
                            {
                                this.svs_send_dedicated_cmd(iseries, "CHCFG 2,B ");
                                this.svs_send_dedicated_cmd(iseries, "REL 2,0 ");
                                this.svs_send_dedicated_cmd(iseries, "CHUNIT 2,DBM ");
                                this.svs_send_dedicated_cmd(iseries, "CHRES 2,2 ");
                                this.svs_send_dedicated_cmd(iseries, "CFSRC B,FREQ ");
                                this.svs_send_dedicated_cmd(iseries, "RGH B,0 ");
                                this.svs_send_dedicated_cmd(iseries, "OPMD DIGIT ");
                                this.svs_send_dedicated_cmd(iseries, "CHCFG 1,OFF ");
                                this.svs_send_dedicated_cmd(iseries, "SENMM B,DEFAULT ");
                                this.svs_send_dedicated_cmd(iseries, "AVG B,AUTO, ");
                                this.svs_send_dedicated_cmd(iseries, "AVGLL B,LOW ");
                            }
                        }
                        else
                        {
                            // In this branch CHACTIV selects the chosen channel, which is then set
                            // to CW mode with automatic averaging.
                            this.svs_send_dedicated_cmd(iseries, "SNRFCAL OFF ");
                            this.svs_send_dedicated_cmd(iseries, "CHDISPN 1 ");
                            if (setchannela)
                            {
                                this.svs_send_dedicated_cmd(iseries, "CHACTIV 1 ");
                                this.svs_send_dedicated_cmd(iseries, "CHCFG 1,A ");
                                this.svs_send_dedicated_cmd(iseries, "CWREL 1,0 ");
                                this.svs_send_dedicated_cmd(iseries, "CHUNIT 1,DBM ");
                                this.svs_send_dedicated_cmd(iseries, "CHRES 1,2 ");
                                this.svs_send_dedicated_cmd(iseries, "SNCFSRC A,FREQ ");
                                this.svs_send_dedicated_cmd(iseries, "SNRGH A,AUTO ");
                                this.svs_send_dedicated_cmd(iseries, "CHMODE 1,CW ");
                                this.svs_send_dedicated_cmd(iseries, "CWAVG 1,AUTO, ");
                                this.svs_send_dedicated_cmd(iseries, "CWSETLP 1,1.0 ");
                            }
                            else
                            {
                                this.svs_send_dedicated_cmd(iseries, "CHACTIV 2 ");
                                this.svs_send_dedicated_cmd(iseries, "CHCFG 2,B ");
                                this.svs_send_dedicated_cmd(iseries, "CWREL 2,0 ");
                                this.svs_send_dedicated_cmd(iseries, "CHUNIT 2,DBM ");
                                this.svs_send_dedicated_cmd(iseries, "CHRES 2,2 ");
                                this.svs_send_dedicated_cmd(iseries, "SNCFSRC B,FREQ ");
                                this.svs_send_dedicated_cmd(iseries, "SNRGH B,AUTO ");
                                this.svs_send_dedicated_cmd(iseries, "CHMODE 2,CW ");
                                this.svs_send_dedicated_cmd(iseries, "CWAVG 2,AUTO, ");
                                this.svs_send_dedicated_cmd(iseries, "CWSETLP 2,1.0 ");
                            }
                        }
                        break;
                    }
                // USB sensors and unknown or missing meters throw, so no commands are sent to
                // them.
                case PowerMeterTypeEnum.USBSensor:
                    throw new System.Exception("Power Meter has no Channels");
                default:
                    throw new System.Exception("Unknown or Missing Power Meter");
            }
        }
        /// <summary>
        /// Writes the receiver configuration on the channel's transmission/reflection test set:
        /// BBAND when isBBand is true, otherwise STANDARD.
        /// </summary>
        void svs_select_BBMMW(int channel, bool isBBand)
        {
            AC_MiddleTierPublic.MTEnum.BBMMWaveRcvrConfig rcvrselected;

            if (isBBand)
                rcvrselected = BBMMWaveRcvrConfig.BBAND;
            else
                rcvrselected = BBMMWaveRcvrConfig.STANDARD;
            ((AC_MiddleTierPublic.IApplication)this.svs_channelptr(channel).TransmisionReflection).TestSet.RcvrConfig = rcvrselected;
        }
        /// <summary>
        /// Returns true only when the test set's receiver configuration is BBAND. Any other
        /// configuration value returns false.
        /// </summary>
        bool svs_return_BBMMW(int channel)
        {
            bool RcvrisBB = false;
            AC_MiddleTierPublic.MTEnum.BBMMWaveRcvrConfig rcvridx = ((AC_MiddleTierPublic.IApplication)this.svs_channelptr(channel).TransmisionReflection).TestSet.RcvrConfig;
            if (rcvridx == BBMMWaveRcvrConfig.BBAND)
                RcvrisBB = true;
            else
                RcvrisBB = false;
            return RcvrisBB;
        }
        /// <summary>
        /// Does nothing when the requested state already matches GpibInRemote. Only a change into
        /// remote waits for remoteSetComplete.
        /// </summary>
        void svs_SetLocalRemote(bool isremote)
        {
            bool waitatsetremote = false;

            if (isremote != this.mts.GpibInRemote)
            {
                // The event is reset before the state changes, so a signal left from an earlier
                // change cannot end the wait below too soon.
                this.mts.gpibData.remoteSetComplete.Reset();
                this.mts.GpibInRemote = isremote;
                if (isremote == true)
                {
                    // Waits in 20 ms steps until the event is signaled or a device clear sets
                    // dcloccurred. With neither of these, the loop never ends.
                    waitatsetremote = this.mts.gpibData.remoteSetComplete.WaitOne(20, true);
                    while (this.dcloccurred == false && waitatsetremote == false)
                    {
                        waitatsetremote = this.mts.gpibData.remoteSetComplete.WaitOne(20, true);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the modular mmWave IF leveling ALC calibration on one port, blocks until it
        /// finishes or a device clear happens, and returns the resulting status.
        /// </summary>
        public CalStatus svs_mmilevelingcal(PortNumberEnum portnum)
        {
            IModMMAlcCal modmmialc = mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal;
            CalStatus calstatus = CalStatus.Concatenating;

            // Leveling is Auto unless the calibration's own leveling type is something other than
            // Noleveling. In that case the type is cast straight to SourceLeveling, which relies
            // on the two enums sharing values.
            mmWaveAlcSourceLevelingType levelingTypeOveride = modmmialc.LevelingType;
            SourceLeveling levelingType = SourceLeveling.Auto;

            if (levelingTypeOveride != mmWaveAlcSourceLevelingType.Noleveling)
                levelingType = (SourceLeveling)levelingTypeOveride;

            // calineffect marks the calibration as running and is set back to NoCal before
            // returning. IsNiDeviceCtrl is held true only while the calibration is started and
            // committed.
            this.calineffect = CalInEffect.MMIFLevelingAlcCal;
            this.mts.IsNiDeviceCtrl = true;
            modmmialc.PerformCal(portnum, levelingType);
            this.svs_commit();
            
            this.mts.IsNiDeviceCtrl = false;

            this.mts.SetDrawOnIdleFlag(true);

            // Polls the completion event in TM500MS steps. The loop exits only when the event
            // fires or dcloccurred becomes true.
            bool CalWait = modmmialc.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((this.dcloccurred == false) && (CalWait == false))
            {
                CalWait = modmmialc.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }

            // After a device clear the calibration is aborted and committed, and Aborted is
            // returned. Otherwise the status is the one the active ALC recorded for its last run.
            if (this.dcloccurred)
            {
                modmmialc.AbortCal();
                this.svs_commit();
                calstatus = CalStatus.Aborted;
                svs_debugmsg("SVS: Source Cal aborted due to DCL");
            }
            else
            {
                calstatus = modmmialc.ActiveAlc.CalInfo.LastCalPerformStatus;
            }

            this.calineffect = CalInEffect.NoCal;
            return calstatus;
        }

        /// <summary>
        /// Index is one-based, and NumberOfEntries is set to it before the entry is written. Adding
        /// index 3 sets the count to 3 and fills slot 2, so entries must be added in ascending
        /// order or the count shrinks.
        /// </summary>
        public void svs_AddFreqPower(int channel, int index, double freq, float pow)
        {
            IModMMAlcCalSetup setup = this.mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CalInputSetup;

            setup.NumberOfEntries = index;
            setup.FreqPwrList[index - 1].SetValues(freq, pow);
        }

        /// <summary>
        /// Reads one-based entry index and formats it as "frequency,power" with the shared number
        /// converters. Index 0 or an index past the list throws.
        /// </summary>
        public string svs_QueryFreqPower(int index)
        {
            IModMMAlcCalSetup setup = this.mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CalInputSetup;

            double freq = setup.FreqPwrList[index - 1].Freq;
            float pow = setup.FreqPwrList[index - 1].Pwr;

            return this.svs_convertdouble(freq, false) + "," + this.svs_convertfloat(pow, false);
        }
        /// <summary>
        /// LOGO_NORMAL_NORMAL clears useRendalorLogo, and every other logo type sets it.
        /// </summary>
        void svs_SetLogoType(logoTypeEnum logotype)
        {
            if (logotype == logoTypeEnum.LOGO_NORMAL_NORMAL)
                this.mts.gpibData.useRendalorLogo = false;
            else
                this.mts.gpibData.useRendalorLogo = true;
        }
        /// <summary>
        /// Returns 0 when useRendalorLogo is false and 1 when it is true, the reverse of the
        /// mapping used by svs_SetLogoType.
        /// </summary>
        int svs_GetLogoType()
        {
            int newType = 0;

            if (this.mts.gpibData.useRendalorLogo == false)
                newType = 0;
            else
                newType = 1;

            return newType;
        }

        /// <summary>
        /// Points the logo at filename, first copying the file into DefaultData\Logos under the
        /// same name. A missing file throws and leaves LogoPath unchanged.
        /// </summary>
        void svs_set_logobmp(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                FileInfo fileinfo = new FileInfo(filename);
                string sourceDirectory = fileinfo.FullName;

                string destinationDirectory = this.mts.SystemPath.DefaultData + "\\Logos\\" + fileinfo.Name;

                //If the source is not in the default data Logo folder,
                //then copy the file
                if (sourceDirectory.ToUpper() != destinationDirectory.ToUpper())
                {
                    try
                    {
                        // Copy overwrites any logo with the same name. Any copy failure is
                        // swallowed and LogoPath still moves to the destination, which may then
                        // not exist.
                        System.IO.File.Copy(sourceDirectory, destinationDirectory, true);
                    }
                    catch (Exception) { }

                    sourceDirectory = destinationDirectory;
                }

                this.mts.gpibData.LogoPath = sourceDirectory;
            }
            else
            {
                throw new System.Exception("File does not exist");
            }
        }
        #region For the internal sources of the PVTs
        /// <summary>
        /// A power sweep reads the frequency used by the linear power sweep, and every other sweep
        /// type reads the CW-mode frequency. The 2.0e+9 start value is overwritten on both paths.
        /// </summary>
        double svs_get_cw_frequency(int channel)
        {
            IApplication appptr = this.svs_channelptr(channel).CurrentApplication;
            double freq = 2.0e+9;
            if (appptr.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power) //For Power Sweep
            {
                freq = appptr.AppAccessPoint.LinearPowerSweep.FrequencyUsed;
            }
            else
            {
                freq = appptr.LinearFrequencySweep.CwMode.CwFrequency;
            }

            return freq;
        }
        /// <summary>
        /// Reads the application's phase offset and returns 0.0 when reading it throws.
        /// </summary>
        double svs_get_intsources_phaseoffset(int channel)
        {
            double phaseoffset = 0.0;
            IApplication appptr = this.svs_channelptr(channel).CurrentApplication;

            try
            {
                phaseoffset = appptr.PhaseOffset;
            }
            catch
            {
            }


            return phaseoffset;
        }
        /// <summary>
        /// Writes to the same property that svs_get_cw_frequency reads for the current sweep type,
        /// so a set followed by a get round-trips.
        /// </summary>
        void svs_set_cw_frequency(int channel, double frequency)
        {
            IApplication appptr = this.svs_channelptr(channel).CurrentApplication;
            AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweeptype = appptr.SweepType;
            if (appptr.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power) //For Power Sweep
            {
                appptr.AppAccessPoint.LinearPowerSweep.FrequencyUsed = frequency;
            }
            else
            {
                appptr.LinearFrequencySweep.CwMode.CwFrequency = frequency;
            }
        }
        void svs_set_intsources_phaseoffset(int channel, double phaseoffset)
        {
            IApplication appptr = this.svs_channelptr(channel).CurrentApplication;
            appptr.PhaseOffset = phaseoffset;
        }

        /// <summary>
        /// Turns band mode on and clears both ED flags through svs_setclbmm, so the band start and
        /// stop calls go to the test set.
        /// </summary>
        void svs_setbdmm()
        {
            this.isBDMM = true;
            this.svs_setclbmm();
        }
        /// <summary>
        /// Clears both ED flags, so the multiplier and divisor calls go to the svs_mseqn entry.
        /// isBDMM is left as it was.
        /// </summary>
        void svs_setclbmm()
        {
            this.isED1 = false;
            this.isED2 = false;
        }
        /// <summary>
        /// Turns band mode off and clears both ED flags, so the band start and stop calls go
        /// through svs_msbptr.
        /// </summary>
        void svs_setsvbmm()
        {
            this.isBDMM = false;
            this.svs_setclbmm();
        }

        /// <summary>
        /// setuped1flag and setuped2flag set one ED flag and clear the other, so the multiplier and
        /// divisor calls never see both set through these methods.
        /// </summary>
        void setuped1flag()
        {
            this.isED1 = true;
            this.isED2 = false;
        }
        void setuped2flag()
        {
            this.isED2 = true;
            this.isED1 = false;
        }

        /// <summary>
        /// With isED1 set, value goes to the LO multiplier, and with isED2 set, to the RF
        /// multiplier, of channel 0's test set. The channel argument is ignored on these paths.
        /// With neither flag set, it goes to the multiplier of the svs_mseqn entry.
        /// </summary>
        void svs_setbdmmmult(int channel, int trace, int marker, int port, int value)
        {
            if (this.isED1)
                ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).LOMult = value;
            else if (this.isED2)
                ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).RFMult = value;
            else
                this.svs_mseqn(channel, trace, marker, port).Multiplier = value;
        }
        /// <summary>
        /// Reads from the same place svs_setbdmmmult writes for the current ED flags. The svs_mseqn
        /// multiplier is cast to int, so any fractional part is dropped.
        /// </summary>
        int svs_qrybdmmmult(int channel, int trace, int marker, int port)
        {
            int retval = 0;
            if (this.isED1)
                retval = ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).LOMult;
            else if (this.isED2)
                retval = ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).RFMult;
            else
                retval = (int)this.svs_mseqn(channel, trace, marker, port).Multiplier;
            return retval;
        }

        /// <summary>
        /// Same routing as the multiplier setter: LO divisor for ED1, RF divisor for ED2, both on
        /// channel 0, otherwise the svs_mseqn divisor.
        /// </summary>
        void svs_setbdmmdiv(int channel, int trace, int marker, int port, int value)
        {
            if (this.isED1)
                ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).LODiv = value;
            else if (this.isED2)
                ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).RFDiv = value;
            else
                this.svs_mseqn(channel, trace, marker, port).Divisor = value;
        }
        int svs_qrybdmmdiv(int channel, int trace, int marker, int port)
        {
            int retval = 0;
            if (this.isED1)
                retval = ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).LODiv;
            else if (this.isED2)
                retval = ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(0).TransmisionReflection).TestSet).RFDiv;
            else
                retval = this.svs_mseqn(channel, trace, marker, port).Divisor;
            return retval;
        }

        /// <summary>
        /// In band mode, value goes to the test set's band start frequency. Otherwise it goes to
        /// the start frequency of the trace's svs_msbptr entry.
        /// </summary>
        void svs_setbdmmstart(int channel, int trace, double value)
        {
            if (this.isBDMM)
                ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(channel).TransmisionReflection).TestSet).BandStartFreq = value;
            else
                this.svs_msbptr(channel, trace).StartFreq = value;
        }
        double svs_qrybdmmstart(int channel, int trace)
        {
            double retval = 0;
            if (this.isBDMM)
                retval = ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(channel).TransmisionReflection).TestSet).BandStartFreq;
            else
                retval = this.svs_msbptr(channel, trace).StartFreq;
            return retval;
        }

        /// <summary>
        /// Routed by isBDMM in the same way as the start frequency.
        /// </summary>
        void svs_setbdmmstop(int channel, int trace, double value)
        {
            if (this.isBDMM)
                ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(channel).TransmisionReflection).TestSet).BandStopFreq = value;
            else
                this.svs_msbptr(channel, trace).StopFreq = value;
        }
        double svs_qrybdmmstop(int channel, int trace)
        {
            double retval = 0;
            if (this.isBDMM)
                retval = ((IExternalModuleTestBandEq)((IApplication)this.svs_channelptr(channel).TransmisionReflection).TestSet).BandStopFreq;
            else
                retval = this.svs_msbptr(channel, trace).StopFreq;
            return retval;
        }
        /// <summary>
        /// Returns the name of the first removable drive in DriveInfo.GetDrives order, or "NONE"
        /// when there is none. Later removable drives are skipped once one is found.
        /// </summary>
        string svs_getusbdrive()
        {
            string usb = "NONE";
            bool isfirstFound = false;
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives)
            {
                if (isfirstFound == false)
                {
                    if (d.DriveType == DriveType.Removable)
                    {
                        isfirstFound = true;
                        usb = d.Name;
                    }
                }
            }
            return usb;
        }

        #endregion

        public AC_MiddleTierPublic.MTEnum.RemoteLanguageSel svs_cmdLanguage()
        {
            return this.mts.gpibData.CmdLanguage;
        }

        /// <summary>
        /// Always returns 290, whatever the channel.
        /// </summary>
        float svs_outputtemperature(int channel)
        {
            return (float)290;
        }
 
        /// <summary>
        /// Selects the LRX subset by marker, cast to CalNum, and the device by trace, which is
        /// one-based (trace 1 is device 0). It then stores the effective length computed from value
        /// as the line's length.
        /// </summary>
        void svs_setlrllinevalue(sysvarlbs which, int channel, int trace, int marker, double value)
        {
            ILineReflectCalLineModel lrxlinemodel = (ILineReflectCalLineModel)((ITRXSubSet)((ILineRelfectCalSubSetCollection)((ITRXCal)this.svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(CalNum)marker]).LRXDevice[(LRXDevicesNum)(trace - 1)].LineModel;

            lrxlinemodel.Length = this.svs_CalculateEffectiveLengthForLRLMtrlCals(which, channel, value);
        }

        /// <summary>
        /// Converts value into the stored length form through HelperClass.SetLRXLineValue. A delay
        /// uses a dielectric of 1.0, and a physical length uses the dielectric for the calibrator's
        /// line type. Any other which leaves the result at 0.
        /// </summary>
        private double svs_CalculateEffectiveLengthForLRLMtrlCals(sysvarlbs which, int channel, double value)
        {
            double retLength = 0;

            switch (which)
            {
                case (sysvarlbs.LRLLINEDELAY):
                    AC_MiddleTierPublic.Utilities.HelperClass.SetLRXLineValue(ref retLength, Convert.ToDouble(value), LRXLineRepresentation.Delay, 1.0);

                    break;
                case (sysvarlbs.LRLLINEPHYLENGTH):

                    AC_MiddleTierPublic.Utilities.HelperClass.SetLRXLineValue(ref retLength, Convert.ToDouble(value), LRXLineRepresentation.Length, GetDielectricforLRL(channel, this.svs_rfcalibratorptr(channel).LineType));

                    break;

                default:
                    break;

            }

            return retLength;
        }

        /// <summary>
        /// Sets the stop or measurement delay of the AFCW measurement for the trace's receiver.
        /// Traces that name port 3 or 4 receivers on a 2-port system throw before anything changes,
        /// and any other which does nothing.
        /// </summary>
        void svs_SetAFCWDelay(sysvarlbs which, int channel, int trace, double value)
        {
            BlockAFCW4PortCmdsOn2Port(trace);

            switch (which)
            {
                case(sysvarlbs.AFCWFTRSTOPDELAY):

                    this.svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Measurements[this.GetAFCWReceiverType(trace)].StopDelay = value;
                    break;
                case (sysvarlbs.AFCWMEASDELAY):

                    this.svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Measurements[this.GetAFCWReceiverType(trace)].StartDelay = value;
                    break;
            }
        }
        /// <summary>
        /// Reads back the delay that svs_SetAFCWDelay writes. Unlike the setter, any other which
        /// throws ArgumentException.
        /// </summary>
        double svs_GetAFCWDelay(sysvarlbs which, int channel, int trace)
        {
            BlockAFCW4PortCmdsOn2Port(trace);

            switch (which)
            {
                case(sysvarlbs.AFCWFTRSTOPDELAY):

                    return this.svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Measurements[this.GetAFCWReceiverType(trace)].StopDelay;
                case (sysvarlbs.AFCWMEASDELAY):

                    return this.svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Measurements[this.GetAFCWReceiverType(trace)].StartDelay;
            }

            throw (new ArgumentException("Exception in method svs_GetAFCWDelay"));
        }

        /// <summary>
        /// The check runs only when the external ports test set is off, and throws
        /// VNAArgumentException when trace names an A3, B3, A4 or B4 receiver.
        /// </summary>
        void BlockAFCW4PortCmdsOn2Port(int trace, bool isSetRcvrType = false)
        {
            if (!this.mts.Configuration.IsExternalPortsTestSetOn)
            {
                List<int> traces2Check;

                //because in the old stuff set trace was an int not PulseReceiverType, but get trace was based 
                //on PulseReceiverType call
                if(isSetRcvrType)
                    traces2Check = new List<int>() { (int)PulseReceiverType.A3, (int)PulseReceiverType.B3, (int)PulseReceiverType.A4, (int)PulseReceiverType.B4 };
                else
                    traces2Check = new List<int>() { GetIntforAFCWReceiverType(PulseReceiverType.A3), GetIntforAFCWReceiverType(PulseReceiverType.B3), GetIntforAFCWReceiverType(PulseReceiverType.A4), GetIntforAFCWReceiverType(PulseReceiverType.B4) };

                if(traces2Check.Contains(trace))
                    throw (new VNAArgumentException(ExceptionEnum.Generic, "Not allowed on 2 port system. Only A1, A2, B1, B2 receivers are allowed", "Not allowed"));
            }
        }
        void svs_setlrllinevalue(int channel, int marker, double value)
        {
        }

        double svs_getlrllinevalue(int channel, int marker)
        {
            return 0;
        }

        /// <summary>
        /// Coaxial and custom lines use the reference-plane dielectric, microstrip uses the
        /// effective microstrip dielectric, and waveguide uses the LRX waveguide dielectric. Any
        /// other line type throws ArgumentException.
        /// </summary>
        double GetDielectricforLRL(int channel, LineType lineType)
        {
            switch (lineType)
            {
                case (LineType.Coaxial):
                case (LineType.Custom):

                    return this.svs_channelptr(channel).CurrentApplication.ReferencePlane.DielectricVal;

                case (LineType.Microstrip):

                    return this.svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.EffectiveDielectric;

                case (LineType.Waveguide):

                    return ((ITRXCal)this.svs_rfcalibratorptr(channel).LRXParams).WaveGuideParams.Dieletric;

                default:

                    throw (new ArgumentException("Invalid argument passed to GetDielectricforLRL"));
            }
        }
        /// <summary>
        /// Reads the stored length of the same subset and device that svs_setlrllinevalue
        /// addresses, and converts it back into the requested representation.
        /// </summary>
        double svs_getlrllinevalue(sysvarlbs which, int channel, int trace, int marker)
        {
            return this.svs_GetEffectiveLengthForLRLMTRLCals(which, channel, ((ILineReflectCalLineModel)((ITRXSubSet)((ILineRelfectCalSubSetCollection)((ITRXCal)this.svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(CalNum)marker]).LRXDevice[(LRXDevicesNum)(trace - 1)].LineModel).Length);
        }

        /// <summary>
        /// LRLLINEDELAY converts with a dielectric of 1.0. Every other which is treated as a
        /// physical length and uses the line type's dielectric, whereas the setter leaves anything
        /// other than its two cases at 0.
        /// </summary>
        private double svs_GetEffectiveLengthForLRLMTRLCals(sysvarlbs which, int channel, double value)
        {
            if (which == sysvarlbs.LRLLINEDELAY)
                return AC_MiddleTierPublic.Utilities.HelperClass.GetLRXLineValue(value, LRXLineRepresentation.Delay, 1.0);

            return AC_MiddleTierPublic.Utilities.HelperClass.GetLRXLineValue(value, LRXLineRepresentation.Length, GetDielectricforLRL(channel, this.svs_rfcalibratorptr(channel).LineType));
        }
       
        /// <summary>
        /// Returns one IMD setting as an int, mostly by casting the enum. Tone sources and response
        /// types go through GetToneSource and GetResponseType, and any which not listed returns 0.
        /// </summary>
        int svs_GetIMDIntegers(sysvarlbs which, int channel, int trace)
        {
            int returnval = 0;
            IIMDView imdptr = GetIMDPointer(channel);
 
            switch (which)
            {
                case sysvarlbs.IMDMODE:
                    returnval = (int)imdptr.SweepModeAndType;
                    break;
                case sysvarlbs.IMDTONE1SOURCE:
                    returnval = GetToneSource(imdptr.Tone1Source);
                    break;
                case sysvarlbs.IMDTONE2SOURCE:
                    returnval = GetToneSource(imdptr.Tone2Source);
                    break;
                case sysvarlbs.IMDTONEIFBW:
                    returnval = (int)imdptr.MainToneIFBW;
                    break;
                case sysvarlbs.IMDPRODUCTIFBW:
                    returnval = (int)imdptr.ProductIFBW;
                    break;
                case sysvarlbs.IMDMANUALGAINRANGING:
                    returnval = (int)imdptr.GainRangingSettings.ManualGainRangingValue;
                 
                    break;
                case sysvarlbs.IMDRCVRPORTSELECT:
                    // Receiver port selection is always read from Trace1's response setup,
                    // whatever trace is passed.
                    returnval = (int)imdptr.ResponseSetups[TraceEnum.Trace1].PortSelection;
                    
                    break;
                case sysvarlbs.IMDSPECHIGHORDER:
                    returnval = (int)imdptr.SpectrumView.MaxOrder;
                    break;
                case sysvarlbs.IMDPOINTS:
                    returnval = (int)imdptr.ModeSelectedNumberOfPoints;
                    break;
                #region New SetGet code
                // The response settings in this region are per trace, and trace is one-based:
                // trace 1 reads TraceEnum value 0.
                case (sysvarlbs.IMDRESPONSEIMTYPE):
                    returnval = GetResponseType(imdptr.ResponseSetups[(TraceEnum)(trace - 1)].ResponseType);
                    break;
                case (sysvarlbs.IMDRESPONSEIMORDER):
                    returnval = (int)imdptr.ResponseSetups[(TraceEnum)(trace - 1)].Order;
                    break;
                case (sysvarlbs.IMDRESPONSEIMSIDE):
                    returnval = (int)imdptr.ResponseSetups[(TraceEnum)(trace - 1)].Side;
                    break;
                case (sysvarlbs.IMDRESPONSEREFPLANE):
                    returnval = (int)imdptr.ResponseSetups[(TraceEnum)(trace - 1)].ReferencePlane.Value;
                    
                    break;
                case (sysvarlbs.IMDRESPONSEREFTYPE):
                    returnval = (int)imdptr.ResponseSetups[(TraceEnum)(trace - 1)].ReferenceType.Value;
                    break;
                #endregion
            }
            return returnval;
        }

        /// <summary>
        /// Maps codes 1 to 5 to Bottom, TopLeft, TopRight, UpperLeft and UpperRight. Code 0 and
        /// every other value select Top.
        /// </summary>
        void svs_SetMarkerLocation(int channel, int trace, int value)
        {
            IMarkerCollection markColl = this.svs_traceptr(channel, trace).MarkerCollection;
            switch (value)
            {
                case 1:
                    markColl.DisplayReadoutPosition = MarkerLocation.Bottom;
                    break;
                case 2:
                    markColl.DisplayReadoutPosition = MarkerLocation.TopLeft;
                    break;
                case 3:
                    markColl.DisplayReadoutPosition = MarkerLocation.TopRight;
                    break;
                case 4:
                    markColl.DisplayReadoutPosition = MarkerLocation.UpperLeft;
                    break;
                case 5:
                    markColl.DisplayReadoutPosition = MarkerLocation.UpperRight;
                    break;
                default:
                    markColl.DisplayReadoutPosition = MarkerLocation.Top;
                    break;

            }
        }
        /// <summary>
        /// Reverses the mapping used by svs_SetMarkerLocation, with Top giving 0, so each code from
        /// 0 to 5 round-trips. Any other location also returns 0.
        /// </summary>
        int svs_GetMarkerLocation(int channel, int trace)
        {
            MarkerLocation markerloc = this.svs_traceptr(channel, trace).MarkerCollection.DisplayReadoutPosition;
            switch (markerloc)
            {

                case MarkerLocation.Top:
                    return 0;
                case MarkerLocation.Bottom:
                    return 1;
                case MarkerLocation.TopLeft:
                    return 2;
                case MarkerLocation.TopRight:
                    return 3;
                case MarkerLocation.UpperLeft:
                    return 4;
                case MarkerLocation.UpperRight:
                    return 5;
                default:
                    return 0;
            }

        }
    }
}
