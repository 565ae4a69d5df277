/*
 * Holds the digitizer and IF-board control values and derives them from a receiver frequency, a
 * band and an ADC clock request. Callers usually go through a ConfigFreqPlan entry point, which
 * fills in mux, filter, IF, modulation and calibration values and then, except in
 * ConfigFreqPlanOrig, calls ConfigureADC to set the clock, select value, DDS filter bit and AAF
 * bits. Most band values come from dictionaries on the IFreqPlanVal, which only the three-argument
 * constructor stores. The DDS filter threshold is static, so every instance shares it. Two flags
 * carry state from one ConfigureADC call to the next.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using RalleRa;

namespace PAL
{
    public class ProgrammedDigitizerConfig : IProgrammedDigitizerConfig
    {
        #region Private Fields
        /// <summary>
        /// Set to 0xE7 outside pulse mode; in pulse mode it becomes 0x1, 0x2 or 0x4 depending on
        /// receiver configuration and band. Reset sets it to zero.
        /// </summary>
        private uint muxbits;
        /// <summary>
        /// Holds the AAF filter code shifted left by 8 bits after any configuration call. Its
        /// starting value of 1 is not shifted.
        /// </summary>
        private uint aafBits = 1;
        private bool isInPulse = false;
        private bool isInternalCtrl = true;
        /// <summary>
        /// Filled only by the three-argument constructor, with channels A1, A2, B1 and B2 at
        /// GainState.None. It is null after the other constructors.
        /// </summary>
        private IDictionary<PALEnums.VGARefChannel,IGainRangingControl> gainRangingCtrl;
        private PALEnums.HighLowBand highLowBand = PALEnums.HighLowBand.None;
        private PALEnums.FreqBand ifBand = PALEnums.FreqBand.None;
        private double ifFreq;
        private PALEnums.FreqBand ddsAdcClockFreq = PALEnums.FreqBand.None;
        private PALEnums.FreqBand aafFilterClockFreq = PALEnums.FreqBand.None;
        private double adcClock;
        private uint ifCalOnSwitch;
        private uint vga_IfcGain;
        private bool inTS = false;
        /// <summary>
        /// Reset restores this starting value of 5, and the configuration methods set it to 0.
        /// </summary>
        private uint a1ModOn = 5;
        private uint a2ModOn = 5;
        private double modGenDDSFreq;
        private uint modGenGain;
        private double ifCalFreq;
        private uint ddsFilter = 1;
        private uint ddsClkDistribution;
        private uint AdcFreqSel;
        private uint adpFreqSel;
        private AC_MiddleTierPublic.IHardwareIFBoardParameters ifBoardParam;
        private double captureDuration;
        /// <summary>
        /// Static, so each constructor call overwrites the threshold for all instances through
        /// IFDigitizerDDSFilterThresholdFreq. The most recently built instance decides the DDS
        /// filter bit everywhere.
        /// </summary>
        private static double ifDigitizerDDSFilterThreshold=0.7*1e+8;
        /// <summary>
        /// While true, the next ConfigureADC call that pins a Band1 clock to 0.4e9 raises the
        /// forcing flag and clears this one. Any call outside that branch sets it back to true.
        /// </summary>
        private bool forcingAdcClockFreqToTwoPointFiveNanoFirstTime = true;
        /// <summary>
        /// After the pinned Band1 branch runs, this is true only for the first call of an unbroken
        /// run. Later calls in the same run set it to false.
        /// </summary>
        private bool forcingAdcClockFreqToTwoPointFiveNano = false;
        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// Sets fixed defaults: a 400 MHz ADC clock, a 99 MHz IF, select 0x0 and DDS filter 0x1. It
        /// stores no frequency plan and no gain dictionary, so methods that read the plan tables
        /// cannot use their lookups.
        /// </summary>
        public ProgrammedDigitizerConfig(double ddsFilterThresholdFreq)
        {
            ADCClockFreq = 0.4 * 1e+9;
            IFFreq = 0.099*1e+9;
            AdcFreqSelect = 0x0;
            DDSClckDistribution = 0x0;
            DDSFilter = 0x01;
            IFDigitizerDDSFilterThresholdFreq = ddsFilterThresholdFreq;
        }

        /// <summary>
        /// Derives the band, clock, select, DDS filter and IF from ADCFreq. No plan table is
        /// stored, so the select lookup inside ConfigADCClock throws and falls back to its
        /// hard-coded values.
        /// </summary>
        public ProgrammedDigitizerConfig(double ddsFilterThresholdFreq, double ADCFreq )
        {
            IFDigitizerDDSFilterThresholdFreq = ddsFilterThresholdFreq;
            ConfigureADCClockForDefault(ADCFreq);
        }

        /// <summary>
        /// The order matters: ConfigADCClock must set ADCClockFreq before the DDS filter bit is
        /// computed from it. The IF is chosen by exact double equality: 0.4e9 gives 99 MHz, 0.099e9
        /// gives 24.75 MHz, and any other value gives 19.8 MHz.
        /// </summary>
        private void ConfigureADCClockForDefault(double ADCFreq)
        {

            ConfigADCClock(ADCFreq);
            // The bit compares ADCClockFreq with the shared threshold. For example, with a
            // threshold of 1e8, a 79.2 MHz clock gives 0x2; with the default 7e7 it gives 0x1.
            DDSFilter = GetAppropriateDDSFilterBit(ADCClockFreq);
            if (ADCFreq.Equals(0.4 * 1e+9))
            {
                IFFreq = 0.099 * 1e+9;
            }
            else if (ADCFreq.Equals(0.099 * 1e+9))
            {
                IFFreq = 0.02475 * 1e+9;
            }
            else
            {
                IFFreq = 0.0198 * 1e+9;
            }
          
            DDSClckDistribution = 0x0;
        }

        /// <summary>
        /// Worked through ConfigADCClock, 79.2 MHz is not above 79.2 MHz, so the band is Band3. The
        /// IF falls into the else branch and becomes 19.8 MHz.
        /// </summary>
        public void ConfigADCForNonPulse()
        {
            ConfigureADCClockForDefault(0.0792 * 1e+9);
        }

        /// <summary>
        /// The only constructor that stores the frequency plan. The private table properties and
        /// the table-driven configuration paths depend on it, as does ResetGainToDefault on the
        /// four gain controls created here.
        /// </summary>
        public ProgrammedDigitizerConfig(IFreqPlanVal freqPlan, IHardwareIFBoardParameters boardParam, double ddSFilterThresholdFreq)
        {
            gainRangingCtrl = new Dictionary<PALEnums.VGARefChannel, IGainRangingControl>();
            gainRangingCtrl.Add(PALEnums.VGARefChannel.A1, new GainRangingControl(PALEnums.VGARefChannel.A1, PALEnums.GainState.None));
            gainRangingCtrl.Add(PALEnums.VGARefChannel.A2, new GainRangingControl(PALEnums.VGARefChannel.A2, PALEnums.GainState.None));
            gainRangingCtrl.Add(PALEnums.VGARefChannel.B1, new GainRangingControl(PALEnums.VGARefChannel.B1, PALEnums.GainState.None));
            gainRangingCtrl.Add(PALEnums.VGARefChannel.B2, new GainRangingControl(PALEnums.VGARefChannel.B2, PALEnums.GainState.None));
            freqPlanTable = freqPlan;
            ifBoardParam = boardParam;
            IFDigitizerDDSFilterThresholdFreq = ddSFilterThresholdFreq;

        }
        #endregion Public Constructors

        #region Public Properties
        public uint MuxBits
        {
            get { return muxbits; }
            set { muxbits = value; }
        }

        public uint AAFBits
        {
            get { return aafBits; }
            set { aafBits = value; }
        }

        public PALEnums.HighLowBand HighLowBand
        {
            get { return highLowBand; }
            set { highLowBand = value; }
        }

        public PALEnums.FreqBand IF
        {
            get { return ifBand; }
            set { ifBand = value; }
        }


        public bool ForcingAdcClockFreqToTwoPointFiveNano
        {
            get { return forcingAdcClockFreqToTwoPointFiveNano; }
            set { forcingAdcClockFreqToTwoPointFiveNano = value; }
        }

        public PALEnums.FreqBand DDSADCClock
        {
            get { return ddsAdcClockFreq; }
            set { ddsAdcClockFreq = value; }
        }

        public PALEnums.FreqBand AAFFilter
        {
            get { return aafFilterClockFreq; }
            set { aafFilterClockFreq = value; }
        }

        public bool IsInPulse
        {
            get { return isInPulse; }
            set { isInPulse = value; }
        }

        public bool IsInternalCtrl
        {
            get { return isInternalCtrl; }
            set { isInternalCtrl = value; }
        }

        /// <summary>
        /// Returns the live dictionary, so callers change the shared gain controls directly. After
        /// the first two constructors it returns null.
        /// </summary>
        public IDictionary<PALEnums.VGARefChannel,IGainRangingControl> GainRangingCtrl
        {
            get { return gainRangingCtrl; }
        }
        #endregion Public Properties

        #region Private Methods
        /// <summary>
        /// Returns a quarter of the ADC clock; for example, 396e6 gives 99e6. ConfigureADC calls it
        /// before computing the AAF bits, which depend on the IF.
        /// </summary>
        private double GetAppropriateIFFreq(double adcFreq)
        {
            double ifFreq = 0;
            try
            {
                ifFreq = adcFreq / 4;
                return ifFreq;
            }
            catch (Exception ex)
            {

                PalELWrapper.WriteErrorToEventLog("exception caught in GetAppropriateIFFreq of ProgramDigitizerConfig.", ex);
            }

            return ifFreq;
        }

        /// <summary>
        /// Thresholds are exclusive. Above 316 MHz gives Freq1, above 99 MHz gives Freq2, above
        /// 79.2 MHz gives Freq3, and anything else gives Freq4. For example, exactly 99e6 maps to
        /// Freq3 and 79.2e6 maps to Freq4. If the lookup fails, 0 is returned after the error is
        /// logged.
        /// </summary>
        private uint GetAppropriateAdcFreqSelectVal(double adcFreq)
        {
            uint adcFreqSel = 0;
            try
            {
                PALEnums.ADCFreqEnum adcFreqEnum = PALEnums.ADCFreqEnum.Freq1;
                if (adcFreq > (316 * 1e+6))
                {
                    adcFreqEnum = PALEnums.ADCFreqEnum.Freq1;
                }
                else if (adcFreq > (99 * 1e+6))
                {
                    adcFreqEnum = PALEnums.ADCFreqEnum.Freq2;
                }
                else if (adcFreq > (79.2 * 1e+6))
                {
                    adcFreqEnum = PALEnums.ADCFreqEnum.Freq3;
                }
                else
                {
                    adcFreqEnum = PALEnums.ADCFreqEnum.Freq4;
                }

                // Reads the ADP profile table keyed by ADCFreqEnum, not the band-keyed
                // AdcFreqSelVal table.
                adcFreqSel = AdpFreqProfileSelVal[adcFreqEnum];
            }
            catch (Exception ex)
            {

                PalELWrapper.WriteErrorToEventLog("Exception caught in GetAppropriateAdcFreqSelectVal.", ex);
            }

            return adcFreqSel;
        }

        /// <summary>
        /// Takes the clock and select values from the tables for the band. It has no try block, so
        /// a missing key or an absent plan propagates to the caller. For Band1 with the pinned
        /// clock, it overrides IF to 100 MHz and the clock to 400 MHz, and toggles the forcing
        /// flags the same way as the three-argument overload, but without a frequency test.
        /// </summary>
        private void ConfigureADC(bool isUsingTwoPointFiveNano , PALEnums.FreqBand freqBnd)
        {
            DDSADCClock = freqBnd;
            ADCClockFreq = ADCClockVal[DDSADCClock];
            AdcFreqSel = AdcFreqSelVal[DDSADCClock];
            if (isUsingTwoPointFiveNano && freqBnd == PALEnums.FreqBand.Band1)
            {
                IFFreq = 0.1 * 1e+9;
                ADCClockFreq = 0.4 * 1e+9;
                if (forcingAdcClockFreqToTwoPointFiveNanoFirstTime)
                {
                    forcingAdcClockFreqToTwoPointFiveNanoFirstTime = false;
                    forcingAdcClockFreqToTwoPointFiveNano = true;
                }
                else
                {
                    forcingAdcClockFreqToTwoPointFiveNano = false;
                }
            }
            else
            {
                forcingAdcClockFreqToTwoPointFiveNanoFirstTime = true;
            }
        }

        /// <summary>
        /// Reads and writes the static field, so setting it through one instance changes the
        /// threshold seen by all.
        /// </summary>
        public double IFDigitizerDDSFilterThresholdFreq
        {
            get { return ifDigitizerDDSFilterThreshold; }
            set { ifDigitizerDDSFilterThreshold = value; }
        }

        /// <summary>
        /// Returns 0x2 when the clock is strictly below the threshold and 0x1 otherwise, including
        /// when they are equal. The initial 0x1 is always overwritten.
        /// </summary>
        private uint GetAppropriateDDSFilterBit(double adcFreq)
        {
            uint ddsFilter = 0x1;
            if (adcFreq < IFDigitizerDDSFilterThresholdFreq)
            {
                ddsFilter = 0x2;
            }
            else
            {
                ddsFilter = 0x01;
            }
            return ddsFilter;
        }

        /// <summary>
        /// An IF of 90 MHz or more gives 0x000, above 25 MHz gives 0x100, and anything else gives
        /// 0x300 once shifted. For example, 99e6 gives 0x000 and 24.75e6 gives 0x300. The shift
        /// matches the &lt;&lt; 8 applied to table values in the ConfigFreqPlan methods.
        /// </summary>
        private uint GetAppropriateAAFFilterBit(double ifFreq)
        {
            uint aafFreq = 0x1;
            if (ifFreq >= 90 * 1e+6)
            {
                aafFreq = 0x00;
            }
            else if (ifFreq > 25 * 1e+6)
            {
                aafFreq = 0x01;
            }
            else
            {
                aafFreq = 0x3;
            }

            aafFreq <<= 8;
            return aafFreq;
        }

        /// <summary>
        /// Starts from the table clock for the band. It pins Band1 to 0.4e9 when asked; otherwise
        /// it lowers the clock to adcFreq only if adcFreq is below the table value. Every other
        /// value is then derived from that one clock, in an order where IF must come before the AAF
        /// bits.
        /// </summary>
        private void ConfigureADC(bool isUsingTwoPointFiveNano, PALEnums.FreqBand freqBnd, double adcFreq)
        {
            try
            {
                DDSADCClock = freqBnd;
                double adcClock = ADCClockVal[DDSADCClock];
                if (isUsingTwoPointFiveNano && freqBnd == PALEnums.FreqBand.Band1)
                {
                    adcClock = 0.4 * 1e+9;
                    if (forcingAdcClockFreqToTwoPointFiveNanoFirstTime)
                    {
                        // The first-time flag is consumed only when the request is below this
                        // limit. For example, the 0.396e9 from ConfigFreqPlanForIFCal is above it,
                        // so the flags keep their previous values.
                        if (adcFreq < 3.95256916 * 1e+8)
                        {
                            forcingAdcClockFreqToTwoPointFiveNanoFirstTime = false;
                            forcingAdcClockFreqToTwoPointFiveNano = true;
                        }
                    }
                    else
                    {
                        forcingAdcClockFreqToTwoPointFiveNano = false;
                    }
                }
                else
                {
                    // A request at or above the table clock keeps the table clock and leaves the
                    // first-time flag alone. For example, if the table gives 99e6 and adcFreq is
                    // 79.2e6, the clock becomes 79.2e6, the IF 19.8e6, the profile Freq4 and the
                    // AAF bits 0x300.
                    if (adcFreq < adcClock)
                    {
                        forcingAdcClockFreqToTwoPointFiveNanoFirstTime = true;
                        adcClock = adcFreq;
                    }
                }

                // This overwrites the IF, DDS filter and AAF bits that the calling ConfigFreqPlan
                // set from the tables a few steps earlier.
                IFFreq = GetAppropriateIFFreq(adcClock);
                ADCClockFreq = adcClock;
                AdcFreqSel = GetAppropriateAdcFreqSelectVal(adcClock);
                DDSFilter = GetAppropriateDDSFilterBit(adcClock);
                AAFBits = GetAppropriateAAFFilterBit(IFFreq);
            }
            catch (Exception ex)
            {

                PalELWrapper.WriteErrorToEventLog("Exception caught in ConfigureADC of ProgramDigitizerConfig.", ex);
            }

        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Picks the band by exclusive thresholds: above 99 MHz is Band1, above 79.2 MHz is Band2,
        /// and anything else is Band3. It stores the request unchanged as the clock. It does not
        /// touch the IF or DDS filter; ConfigureADCClockForDefault sets those afterwards.
        /// </summary>
        public void ConfigADCClock(double adcFreq)
        {
            if (adcFreq > (99 * 1e+6))
            {
                DDSADCClock = PALEnums.FreqBand.Band1;
            }
            else if (adcFreq > (79.2 * 1e+6))
            {
                DDSADCClock = PALEnums.FreqBand.Band2;
            }
            else
            {
                DDSADCClock = PALEnums.FreqBand.Band3;
            }
            ADCClockFreq = adcFreq;
            try
            {
                AdcFreqSel = AdcFreqSelVal[DDSADCClock];
            }
            catch (Exception) 
            {
                switch (DDSADCClock)
                {
                    case PALEnums.FreqBand.Band1:
                        AdcFreqSel = 0x0;
                        break;
                    case PALEnums.FreqBand.Band2:
                        AdcFreqSel = 0x2;
                        break;
                    case PALEnums.FreqBand.Band3:
                        AdcFreqSel = 0x3;
                        break;
                    default:
                        AdcFreqSel = 0x3;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the band to one of three clocks. Bands not listed, such as None, leave ADCClockFreq
        /// at its previous value. The select lookup has no catch, so this overload needs the plan
        /// table.
        /// </summary>
        public void ConfigADCClock(PALEnums.FreqBand bnd)
        {
            DDSADCClock = bnd;
            switch (bnd)
            {

                case PALEnums.FreqBand.Band1:
                    ADCClockFreq = 0.4 * 1e+9;
                    break;
                case PALEnums.FreqBand.Band2:
                case PALEnums.FreqBand.Band4:
                case PALEnums.FreqBand.Band6:
                case PALEnums.FreqBand.Band8:
                    ADCClockFreq = 0.099 * 1e+9;
                    break;
                case PALEnums.FreqBand.Band3:
                case PALEnums.FreqBand.Band5:
                case PALEnums.FreqBand.Band7:
                case PALEnums.FreqBand.Band9:
                    ADCClockFreq = 0.0792 * 1e+9;
                    break;

            }
            AdcFreqSel = AdcFreqSelVal[DDSADCClock];
            DDSFilter = GetAppropriateDDSFilterBit(ADCClockFreq);
        }

        /// <summary>
        /// Sets every channel to Low with the given gain and then clears ResetGainNeeded. It needs
        /// the dictionary built by the three-argument constructor.
        /// </summary>
        public void ResetGainToDefault(uint gain)
        {
            foreach (var grCtrl in GainRangingCtrl)
            {
                grCtrl.Value.GainState = PALEnums.GainState.Low;
                grCtrl.Value.GainVal = gain;
            }
            ResetGainNeeded = false;
        }

        /// <summary>
        /// Resolves the band from the frequency and hands the caller's ADC request through to the
        /// private ConfigFreqPlan. Exceptions are logged and not rethrown.
        /// </summary>
        public void ConfigFreqPlan(double freq, bool isInPulse, bool inTS, MTEnum.AppConfigType rcvrCnfg, DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbFreq, bool isUsingTwoPointFiveNano, double adcFreqSet)
        {
            try
            {

                ConfigFreqPlan(HelperClass.GetCurrentFreqBand(freq), freq, isInPulse, inTS, rcvrCnfg, cnfg, isPanorama, bbFreq, isUsingTwoPointFiveNano, adcFreqSet);
            }
            catch (Exception ex)
            {
                
                PalELWrapper.WriteErrorToEventLog("Exception occurred in ConfigFreqPlan with adcFreqSet as parameter.", ex);
            }
            
        
        }


        /// <summary>
        /// A table-only variant that never calls ConfigureADC. The clock, select and IF come
        /// straight from the tables, the DDS filter stays at 0x1, and the forcing flags are not
        /// touched. A lookup failure is logged, and assignments made before it stay in place.
        /// </summary>
        public void ConfigFreqPlanOrig(double freq, bool isInPulse, bool inTS, MTEnum.AppConfigType rcvrCnfg, DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbFreq, bool isUsingTwoPointFiveNano)
        {
            try
            {
                this.isPanorama = isPanorama;
                IsInPulse = isInPulse;
                InTSMode = inTS;
                RcvrFreq = freq;
                HighLowBand = HelperClass.GetHighLowBand(freq);
                PALEnums.FreqBand freqBnd = HelperClass.GetCurrentFreqBand(freq);
                // HighLowBand must be set before this branch because the standard mux bits in
                // pulse mode depend on it.
                if (isInPulse == false)
                {
                    muxbits = 0xE7;
                }
                else
                {
                    ConfigureMuxBitsForPulse(freq, cnfg, isPanorama, bbFreq);
                }
                
                
                AAFFilter = freqBnd;
                AAFBits = AAFilterVal[AAFFilter] << 8;
                IF = freqBnd;
                IFFreq = IFFreqVal[IF];
                DDSADCClock = freqBnd;
                ADCClockFreq = ADCClockVal[DDSADCClock];
                AdcFreqSel = AdcFreqSelVal[DDSADCClock];
                // Clears the switch that Reset sets to 0x3.
                ifCalOnSwitch = 0x0;
                if (isUsingTwoPointFiveNano)
                {
                    if (freqBnd == PALEnums.FreqBand.Band1)
                    {
                        IFFreq = 0.1 * 1e+9;
                        ADCClockFreq = 0.4 * 1e+9;
                    }
                }
                // In TS mode the VGA gain and calibration frequency keep whatever values they had
                // before this call.
                if (inTS == false)
                {
                    VGA_IFCGain = 0x0;
                    IFCalFreq = 0;
                }
                ModGenGain = 10;
                A1ModOn = 0;
                A2ModOn = 0;
                ModGenDDSFreq = 1 * 1e+6;
                DDSClckDistribution = 0x0;
                DDSFilter = 0x01;

            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in ConfigFreqPlan", ex);
            }
        }

        /// <summary>
        /// Requests the band's table clock as the ADC frequency, except for Band1, which requests
        /// 0.396e9. With the pinned clock off, that Band1 request only replaces the table clock if
        /// it is lower.
        /// </summary>
        public void ConfigFreqPlanForIFCal(double freq, bool isInPulse, bool inTS, MTEnum.AppConfigType rcvrCnfg, DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbFreq, bool isUsingTwoPointFiveNano)
        {
            try
            {
                PALEnums.FreqBand freqBnd = HelperClass.GetCurrentFreqBand(freq);
                double adcFreqSet = ADCClockVal[freqBnd];
                if (freqBnd == PALEnums.FreqBand.Band1)
                    adcFreqSet = 0.396 * 1e+9;
                ConfigFreqPlan(freqBnd, freq, isInPulse, inTS, rcvrCnfg, cnfg, isPanorama, bbFreq, isUsingTwoPointFiveNano, adcFreqSet);
            }
            catch (Exception ex)
            {
                
                PalELWrapper.WriteErrorToEventLog("Exception occurred in ConfigFreqPlan without adcFreqSet as parameter", ex);
            }
        }

        /// <summary>
        /// Shares its first steps with ConfigFreqPlanOrig, but finishes with ConfigureADC. That
        /// call must stay last because it overwrites the DDS filter and AAF bits assigned here.
        /// </summary>
        private void ConfigFreqPlan(PALEnums.FreqBand freqBnd, double freq, bool isInPulse, bool inTS, MTEnum.AppConfigType rcvrCnfg, DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbFreq, bool isUsingTwoPointFiveNano, double adcFreqSet)
        {
            try
            {

                this.isPanorama = isPanorama;
                IsInPulse = isInPulse;
                InTSMode = inTS;
                RcvrFreq = freq;
                HighLowBand = HelperClass.GetHighLowBand(freq);
                if (isInPulse == false)
                {
                    muxbits = 0xE7;
                }
                else
                {
                    ConfigureMuxBitsForPulse(freq, cnfg, isPanorama, bbFreq);
                }
                
                
                AAFFilter = freqBnd;
                AAFBits = AAFilterVal[AAFFilter] << 8;
                IF = freqBnd;
                IFFreq = IFFreqVal[IF];
                ifCalOnSwitch = 0x0;
                if (inTS == false)
                {
                    VGA_IFCGain = 0x0;
                    IFCalFreq = 0;
                }
                ModGenGain = 10;
                A1ModOn = 0;
                A2ModOn = 0;
                ModGenDDSFreq = 1 * 1e+6;
                DDSClckDistribution = 0x0;
                DDSFilter = 0x01;
                // The ADC stage runs inside this try block, so its own logged exceptions do not
                // reach this catch.
                ConfigureADC(isUsingTwoPointFiveNano, freqBnd, adcFreqSet);

            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in ConfigFreqPlan internal", ex);
            }
        }

        /// <summary>
        /// Configurations not listed in the switch leave MuxBits at its previous value. For the
        /// hybrid family, only a frequency above 30e9 selects 0x4. For DPAE, panorama mode compares
        /// the frequency with bbfreq, and non-panorama mode always selects 0x4.
        /// </summary>
        private void ConfigureMuxBitsForPulse(double freq, DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbfreq)
        {
            switch (cnfg)
            {
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_STD:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_PSEUDO:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_CO_ADDREMOVE:
                    SetMuxBitForStandard();
                    break;
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_HYBRID:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_PSEUDO_HYBRID:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_HYBRID_ISHARADETECT:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_ONLY_HYBRIDI:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_ONLY_HYBRIDQ:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_ONLY_MM_HYBRID:
                    if (freq > 30 * 1e+9)
                    {
                        MuxBits = 0x4;
                    }
                    else
                    {
                        SetMuxBitForStandard();
                    }
                    break;
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_DPAE:
                    {
                        if (isPanorama)
                        {
                            if (freq > bbfreq)
                            {
                                MuxBits = 0x4;
                            }
                            else
                            {
                                SetMuxBitForStandard();
                            }
                        }
                        else
                        {
                            MuxBits = 0x4;
                        }
                    }

                    break;
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_HYBRID_3PORT:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_ONLY_FOURIER:
                case DspConst.RCVR_CONFIG.RCVR_CONFIG_BB_ONLY_CWPD:
                    MuxBits = 0x4;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only HighBand gives 0x01; LowBand, None and any other value give 0x02.
        /// </summary>
        private void SetMuxBitForStandard()
        {
            if (HighLowBand == PALEnums.HighLowBand.HighBand)
            {
                MuxBits = 0x01;
            }
            else
            {
                MuxBits = 0x02;
            }
        }

        #endregion Public Methods

        #region ComponentCtrlValues
        /// <summary>
        /// Converts the pulse flag to the 1 or 0 form that the control interface reads.
        /// </summary>
        public uint InPulse
        {
            get {
                if (isInPulse)
                {
                    return 0x1;
                }
                return 0x0;
            }
        }

        /// <summary>
        /// Converts the internal-control flag to 1 or 0 in the same way.
        /// </summary>
        public uint InInternalCtrl
        {
            get { 
                if (isInternalCtrl)
                {
                    return 0x1;
                }
                return 0x0;
            }
        }

        public double IFFreq
        {
            get { return ifFreq; }
            set { ifFreq = value; }
        }

        public double ADCClockFreq
        {
            get { return adcClock; }
            set { adcClock = value; }
        }

        public uint ADPFreqSel
        {
            get { return adpFreqSel; }
            set { adpFreqSel = value; }
        }
        public uint IFCalOnSwitch
        {
            get { return ifCalOnSwitch; }
            set { ifCalOnSwitch = value; }
        }

        public uint VGA_IFCGain
        {
            get { return vga_IfcGain; }
            set { vga_IfcGain = value; }
        }

        public uint ModGenGain
        {
            get { return modGenGain; }
            set { modGenGain = value; }
        }

        public bool InTSMode
        {
            get { return inTS; }
            set { inTS = value; }
        }

        public uint A1ModOn
        {
            get { return a1ModOn; }
            set { a1ModOn = value; }
        }

        public uint A2ModOn
        {
            get { return a2ModOn; }
            set { a2ModOn = value; }
        }

        public double ModGenDDSFreq
        {
            get { return modGenDDSFreq; }
            set { modGenDDSFreq = value; }
        }

        public double IFCalFreq
        {
            get { return ifCalFreq; }
            set { ifCalFreq = value; }
        }

        /// <summary>
        /// Uses the same value that the ConfigFreqPlan methods assign when not in pulse mode.
        /// </summary>
        public void ConfigMuxBitForNonPulse()
        {
            MuxBits = 0xE7;
        }

        /// <summary>
        /// Sets the modulation DDS to 10 MHz, whereas the ConfigFreqPlan methods set it to 1 MHz.
        /// </summary>
        public void ConfigModulationForNonPulse()
        {
            A1ModOn = 0;
            A2ModOn = 0;
            ModGenDDSFreq = 10 * 1e+6;
            ModGenGain = 10;
        }

        public uint DDSFilter
        {
            get { return ddsFilter; }
            set { ddsFilter = value; }
        }

        public uint DDSClckDistribution
        {
            get { return ddsClkDistribution; }
            set { ddsClkDistribution = value; }
        }

        /// <summary>
        /// Wraps the select field that ConfigureADC and both ConfigADCClock overloads write. This
        /// field is separate from the adpFreqSel field behind ADPFreqSel.
        /// </summary>
        public uint AdcFreqSelect
        {
            get { return AdcFreqSel; }
            set { AdcFreqSel = value; }
        }

        public IHardwareIFBoardParameters IFBoardParameters
        {
            get { return ifBoardParam; }
            set { ifBoardParam = value; }
        }

        public double CaptureDuration
        {
            get
            {
                return captureDuration;
            }
            set
            {
                captureDuration = value;
            }
        }

        #endregion  ComponentCtrlValues

        /// <summary>
        /// Resets only the capture and modulation and calibration values plus the two configure
        /// flags. The IF, ADC clock, DDS filter, band fields, gain controls and forcing flags keep
        /// their values from the last configuration.
        /// </summary>
        public void Reset()
        {
            captureDuration = 0;
            muxbits = 0;
            aafBits = 0x1;
            ifCalOnSwitch = 0x3;
            vga_IfcGain = 99999;
            a1ModOn = 5;
            a2ModOn = 5;
            modGenDDSFreq = 9999;
            modGenGain = 9999;
            ifCalFreq = 9999;
            configurePG = false;
            configureADP = true;
        }

        #region FreqPlanVal Dictionaries
        /// <summary>
        /// Assigned only in the three-argument constructor. All five table properties below
        /// dereference it.
        /// </summary>
        private IFreqPlanVal freqPlanTable;
        #endregion FreqPlanVal Dictionaries

        private bool configurePG;

        public bool ConfigurePG
        {
            get { return configurePG; }
            set { configurePG = value; }
        }

        private bool resetGainNeeded;

        public bool ResetGainNeeded
        {
            get { return resetGainNeeded; }
            set { resetGainNeeded = value; }
        }


        private bool configureADP;

        public bool ConfigureADP
        {
            get { return configureADP; }
            set { configureADP = value; }
        }

        private bool isPanorama;

        private bool resetDDR2;

        public bool ResetDDR2
        {
            get { return resetDDR2; }
            set { resetDDR2 = value; }
        }

        private bool configureClock;
        private double rcvrFreq;
        /// <summary>
        /// Starts true, and no method shown here changes it; only the HSTLDriverIsUp setter does.
        /// </summary>
        private bool hstlDriverIsUp=true;

       #region Freq Plan

        /// <summary>
        /// Each table property returns the plan's live dictionary. Indexing it with a band it lacks
        /// throws KeyNotFoundException.
        /// </summary>
        private System.Collections.Generic.IDictionary<PALEnums.FreqBand, double> IFFreqVal
        {
            get
            {
                return freqPlanTable.IfFreqVal;
            }

        }

        private System.Collections.Generic.IDictionary<PALEnums.FreqBand, double> ADCClockVal
        {
            get
            {
                return freqPlanTable.ADCClockVal;
            }

        }

        private System.Collections.Generic.IDictionary<PALEnums.FreqBand, uint> AAFilterVal
        {
            get
            {
                return freqPlanTable.AAFFilterSetting;
            }

        }

        private System.Collections.Generic.IDictionary<PALEnums.FreqBand, uint> AdcFreqSelVal
        {
            get
            {
                return freqPlanTable.AdcFreqSelVal;
            }

        }

        /// <summary>
        /// Keyed by ADCFreqEnum, as chosen by GetAppropriateAdcFreqSelectVal, unlike the band-keyed
        /// tables above.
        /// </summary>
        private System.Collections.Generic.IDictionary<PALEnums.ADCFreqEnum, uint> AdpFreqProfileSelVal
        {
            get
            {
                return freqPlanTable.AdpFreqProfileSelVal;
            }
        }

        #endregion Freq Plan

        public bool ConfigureADCClock
        {
            get { return configureClock; }
            set { configureClock = value; }
        }

        /// <summary>
        /// Records the frequency passed to the last call of either ConfigFreqPlan path.
        /// </summary>
        public double RcvrFreq
        {
            get { return rcvrFreq; }
            set { rcvrFreq = value; }
        }

        private uint a2PAE;

        private uint a1PAE;

        private uint synchMode;

        private bool waitingForDatatoReturn;

        public bool HSTLDriverIsUp
        {
            get { return hstlDriverIsUp; }
            set { hstlDriverIsUp = value; }
        }

        public uint PAE_A1Bits
        {
            get { return a1PAE; }
            set { a1PAE = value; }
        }

        public uint PAE_A2Bits
        {
            get { return a2PAE; }
            set { a2PAE = value; }
        }

        public uint Synch_ModeBits
        {
            get { return synchMode; }
            set { synchMode = value; }
        }

        /// <summary>
        /// A plain flag that callers read and write. No method shown here sets it.
        /// </summary>
        public bool WaitingForDataToReturn
        {
            get { return waitingForDatatoReturn; }
            set { waitingForDatatoReturn = value; }
        }
    }
}
