/*
 * Translates digitizer settings, frequency-plan tables and caller-supplied register images into
 * ordered lists of register writes for an IF digitizer board. Each entry carries an FPGA field, a
 * section tag, an offset address and a value. Every public setup call except Setup_Anlg_Mon first
 * clears the shared list mMap, then private builders append entries, and the caller reads the
 * result through MMap before the next call replaces it. Inputs come from the active digitizer
 * setup behind the channel access point, the board's sampling intervals and frequencies, and
 * band-keyed frequency-plan dictionaries. Many registers are written read-modify-write: the caller
 * passes the current image and only a masked field is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using PulseGeneratorName = AC_MiddleTierPublic.MTEnum.PulseGeneratorName;
using PulseGeneratorMode = AC_MiddleTierPublic.MTEnum.PulseGeneratorMode;
using PulseSyncType = AC_MiddleTierPublic.MTEnum.PulseSyncType;

namespace PAL
{
    /// <summary>Class that provides read write access to IFDigitizer memory map</summary>
    public class PALIFDigitizerMapper : IPALIFDigitizerMapper
    {
        #region "Data Members"

        /// <summary>
        /// Board parameters: the source of the ADC and pattern-generator sampling intervals and
        /// frequencies that turn times into sample counts and feed the C0/C1 calculation.
        /// </summary>
        IHardwareIFBoardParameters mIFBoardParams;
        /// <summary>
        /// Output of every setup call, as ordered register writes. Each public setup method clears
        /// it on entry, except Setup_Anlg_Mon, which appends. Callers must take what they need from
        /// MMap before the next call.
        /// </summary>
        List<PALEnums.IFDigitizerMemoryMap> mMap;
        /// <summary>
        /// Frequency plan whose band-keyed dictionaries back IFFreq, DdsFreq and AAF_Filter. Those
        /// properties go through this object on every access, so later changes to its dictionaries
        /// are seen.
        /// </summary>
        IFreqPlanVal freqPlanVal;
        /// <summary>
        /// Backing field for IsInBootup.
        /// </summary>
        bool isInBootup;
        #endregion

        #region Constructors

        /// <summary>channel access point</summary>
        ///
        public IChannelAccessPoint ChannelAccessPoint
        {
            get
            {
                return channelAccessPoint;
            }
            set
            {
                channelAccessPoint = value;
            }
        }
        /// <summary>
        /// Source of DigitizerSetup. The two-argument constructor leaves it null, so
        /// ChannelAccessPoint must be assigned before any builder that reads the digitizer setup
        /// (ADP, sync, T0, pulse generators, polarity, PG control). Otherwise those builders fail
        /// with a null reference.
        /// </summary>
        IChannelAccessPoint channelAccessPoint;


        /// <summary>
        /// Band-keyed lookups used by Setup_DDS and Setup_AAF_filter. The dictionary indexer throws
        /// KeyNotFoundException when the band from HelperClass.GetCurrentFreqBand has no entry.
        /// DdsFreq reads the ADC clock table and serves both the ADC and the mod-gen DDS.
        /// </summary>
        private IDictionary<PALEnums.FreqBand, double> IFFreq { get { return freqPlanVal.IfFreqVal; } }
        private IDictionary<PALEnums.FreqBand, double> DdsFreq { get { return freqPlanVal.ADCClockVal; } }
        private IDictionary<PALEnums.FreqBand, uint> AAF_Filter { get { return freqPlanVal.AAFFilterSetting; } }
        #endregion
        #region Constructors

        /// <summary>memory map</summary>
        ///
        public List<PALEnums.IFDigitizerMemoryMap> MMap
        {
            // Returns the live list itself, so the next setup call's Clear also empties the list a
            // caller is still holding.
            get { return mMap; }
        }

        /// <summary>Constructor that initializes 
        /// <param name="ifBoard">ifBoard</param>
        /// </summary>
        public PALIFDigitizerMapper(IHardwareIFBoardParameters ifBoard, IFreqPlanVal freqPlan)
        {
            // Only the list and the two dependencies are set here; channelAccessPoint stays null
            // until the property or the other constructor supplies it.
            mIFBoardParams = ifBoard;
            mMap = new List<PALEnums.IFDigitizerMemoryMap>();
            freqPlanVal = freqPlan;
        }

        /// <summary>Constructor that accepts IIFBoardParameters as parameters</summary>
        /// <param name="accessPoint">channel access point</param>
        public PALIFDigitizerMapper(IChannelAccessPoint accessPoint, IHardwareIFBoardParameters ifBoard, IFreqPlanVal freqPlan)
            : this(ifBoard, freqPlan)
        {
            // Chains to the two-argument constructor first, so the list and dependencies exist
            // before the access point is stored.
            channelAccessPoint = accessPoint;
        }
        #endregion  //end of Constructors


        #region ""Properties"

        /// <summary>
        /// DigitizerSetup
        /// takes values from channel access point
        /// </summary>
        public IDigitizerProcessingSetup DigitizerSetup
        {
            // Read afresh through the access point on every use, so a builder always sees
            // whichever setup is active at the moment it runs.
            get { return channelAccessPoint.ActiveDigitzerSetup; }
        }

        /// <summary>
        /// ADC-side sample interval, used for the ADP sample count and for converting a capture
        /// time given as a double.
        /// </summary>
        private double mSamplingInterval
        {
            get
            {
                return mIFBoardParams.SamplingInterval;
            }
        }

        /// <summary>
        /// Pattern-generator sample interval, separate from the ADC one. Pulse and burst timings
        /// and the sync period are converted to counts with it.
        /// </summary>
        private double pgSamplingInterval
        {

            get
            {
                return mIFBoardParams.PGSamplingInterval;
            }

        }

        #endregion //end of ""Properties"

        #region "Methods"


        /// <summary>
        /// Method to setup the board
        /// </summary> 
        public void BoardSetup(PALEnums.IFDigitizerSection val)
        {
            //clear the memory map
            mMap.Clear();

            //setup the board
            switch (val)
            {

                // ADPMode and Capture_Duration need a value, so this overload adds nothing for
                // them and leaves the map empty. The overloads that take a setting handle them.
                case PALEnums.IFDigitizerSection.ADPMode:
                    break;

                case PALEnums.IFDigitizerSection.PG_CTRL:
                    // Writes the pulse generators' sync-source word; see SetUpPG_CTRL.
                    SetUpPG_CTRL();
                    break;

                case PALEnums.IFDigitizerSection.Sync:
                    setupSync();
                    break;

                case PALEnums.IFDigitizerSection.PulseGenerators:
                    // Timing registers for each generator in the setup. The separate
                    // enable/polarity word at 0x008 comes from PG_Enable below.
                    setupPulseGenerators();
                    break;

                case PALEnums.IFDigitizerSection.Capture_Duration:
                    break;

                case PALEnums.IFDigitizerSection.ADP_Setup:
                    // ADP_Setup and ADP_SetupPCTrigger share one builder. The flag only changes
                    // the control word written to 0x00C.
                    setupADP(false);
                    break;

                case PALEnums.IFDigitizerSection.ADP_SetupPCTrigger:
                    setupADP(true);
                    break;

                // The boot sections write fixed words and never read the digitizer setup, so they
                // work before an access point is assigned.
                case PALEnums.IFDigitizerSection.Boot_ADC_Clock:
                    setupBootADC_Clock();
                    break;

                case PALEnums.IFDigitizerSection.Boot_ADC_ClockTest:
                    // The test variant writes the same first four words as Boot_ADC_Clock and
                    // differs only in the last two.
                    setupBootADC_ClockTest();
                    break;

                case PALEnums.IFDigitizerSection.Boot_DDS:
                    setupBoot_DDS();
                    break;

                case PALEnums.IFDigitizerSection.Boot_IFCalGen:
                    setupBoot_IFCalGen();
                    break;

                case PALEnums.IFDigitizerSection.Boot_ModGen:
                    setupBoot_ModGen();
                    break;

                case PALEnums.IFDigitizerSection.Boot_CDCM:
                    setupBoot_CDCM();
                    break;

                case PALEnums.IFDigitizerSection.Boot_LMK04806B:
                    setupBoot_LMK04806B();
                    break;
                case PALEnums.IFDigitizerSection.Boot_SetupPath:
                    setupBoot_SetupPath();
                    break;

                case PALEnums.IFDigitizerSection.PG_Enable:
                    setupPulseGeneratorsEnable();
                    break;

                case PALEnums.IFDigitizerSection.InternalT0:
                    setupInternalT0();
                    break;

                // HSTL needs a bool and is handled by the bool overload. Here, as for any unlisted
                // section, the map is left empty.
                case PALEnums.IFDigitizerSection.HSTL:
                default:
                    break;
            }
        }

        #region ADPMode

     
        /// <summary>
        /// Writes the ADP block in order: the sample count per repetition at 0x200, the C0/C1 ratio
        /// at 0x204/0x208, and the control word at 0x00C. calc_C0C1 must run before 0x204 is
        /// written because it fills the C0 and C1 fields read there.
        /// </summary>
        private void setupADP(bool pcTrigger)
        {
            PALEnums.IFDigitizerMemoryMap map;

            //ADPCtrl_AdcNSamples
            map = new PALEnums.IFDigitizerMemoryMap();
            // Section is set on the fresh entry and restated before each later add. OffsetAddress
            // and BitSetting change per register on the same local entry.
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x200;
            // ADC samples per repetition interval, computed by HelperClass.TruncateToSamples from
            // the interval and the ADC sample interval.
            map.BitSetting = HelperClass.TruncateToSamples(DigitizerSetup.RepetitionInterval, mSamplingInterval);
            mMap.Add(map);

            //ADPCtrl_AdcNSamplesTimesM_numerator
            calc_C0C1();
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x204;
            // C0 and C1 were just filled by calc_C0C1. With equal ADC and pattern-generator rates
            // they are 1 and 0.
            map.BitSetting = C0;
            mMap.Add(map);

            //ADPCtrl_AdcNSamplesTimesM_denominator
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x208;
            map.BitSetting = C1;
            mMap.Add(map);

            //ADPCtrl_Setup
            //added to have width based on PRI: 8 is added to Custom word
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x00C;
            // PRFDiv gets a single write to 0x00C. Every other sync type gets two writes to the
            // same register, 0x10000 first and then the mode word, so those two entries must stay
            // in that order.
            if (DigitizerSetup.SyncType == AC_MiddleTierPublic.MTEnum.PulseSyncType.PRFDiv)
            {
                if (pcTrigger)
                {
                    // pcTrigger gives 0x9 (bits 0 and 3); otherwise 0x18 (bits 3 and 4).
                    map.BitSetting = 0x0000001 + 0x0000008;
                }
                else
                {
                    map.BitSetting = 0x0000018;
                }
                mMap.Add(map);
            }
            else
            {
                map.BitSetting = 0x00010000;  // runs after IOUpdate complete
                mMap.Add(map);
                if (pcTrigger)
                {
                    // Same low bits as the PRFDiv words (0x9 or 0x18), with bit 17 (0x20000)
                    // added.
                    map.BitSetting = 0x00020009; //seven and eight
                }
                else
                {
                    map.BitSetting = 0x00020018; //secondary(normal) or five
                    // With external trigger marking, RF and ADP sync replace the word with 0x200D8
                    // and 0x200F8, and other sync types keep 0x20018. With pcTrigger set this
                    // block is skipped and 0x20009 stays.
                    if (DigitizerSetup.IsExternalTriggerMarkingUsed == true)
                    {
                        switch (DigitizerSetup.SyncType)
                        {
                            case AC_MiddleTierPublic.MTEnum.PulseSyncType.RF:
                                map.BitSetting = 0x200D8;
                                break;

                            case AC_MiddleTierPublic.MTEnum.PulseSyncType.ADP:
                                map.BitSetting = 0x200F8;
                                break;

                            case AC_MiddleTierPublic.MTEnum.PulseSyncType.PRFDiv:
                                break;

                            default:
                                map.BitSetting = 0x00020018;
                                break;
                        }
                    }
                }
                mMap.Add(map);
            }
        }

        //added for test calibration
        private void setupADP(uint numberOfSamples)
        {
            // Calibration form, reached through BoardSetup(ADP_SetupPCTrigger, uint). The caller's
            // count goes to 0x200 and the ratio is fixed at 1/0, as calc_C0C1 yields for equal
            // rates. The control word is 0x9, as in the PRFDiv pcTrigger case. The digitizer setup
            // is not read, so no access point is needed.
            PALEnums.IFDigitizerMemoryMap map;

            //same as version above
            // adp_ctls_nsamples (setting adc_n and adc_m to numberOfSamples)

            map = new PALEnums.IFDigitizerMemoryMap();
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x200;
            map.BitSetting = numberOfSamples;
            mMap.Add(map);

            // adp_ctls_nsamples_x_m_numerator
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x204;
            map.BitSetting = 1;
            mMap.Add(map);


            // adp_ctls_nsamples_x_m_denominator
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            map.OffsetAddress = 0x208;
            map.BitSetting = 0;
            mMap.Add(map);


            // adp_ctls
            map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
            // Offset 0x00C is the same control register that the sync-type branches of
            // setupADP(bool) write.
            map.OffsetAddress = 0x00C;

            map.BitSetting = 1 + 8; // run after IOUpdate complete
            mMap.Add(map);
        }

        /// <summary>
        /// Derives the integer pair C0/C1 for registers 0x204/0x208. The pair is 1/0 when the ADC
        /// sample count per repetition equals the pattern-generator count, or when the two rates
        /// match. Otherwise the method searches for a small repetition count n at which n·nT lands
        /// just above a whole number. It then splits n into C1, about n times the fractional sample
        /// part, and C0 = n − C1, and reduces both by their GCD.
        /// </summary>
        void calc_C0C1()
        {
            double SystemSampleFreq = mIFBoardParams.SamplingFrequency;
            double PatternGeneratorFreq = mIFBoardParams.PGSamplingFrequency;
            double SystemPRF = DigitizerSetup.RepetitionInterval * PatternGeneratorFreq;
            double Nsamples = Math.Floor(DigitizerSetup.RepetitionInterval * SystemSampleFreq);
            if ((Nsamples == SystemPRF) || (SystemSampleFreq == PatternGeneratorFreq))
            {
                C0 = 1;
                C1 = 0;
                return;
            }

            C0 = 1;
            C1 = 1;
            // Mathematically nT equals RepetitionInterval × SamplingFrequency, so ret below is its
            // fractional part. Example: interval 0.015625, SamplingFrequency 6432 and
            // PGSamplingFrequency 3216 give Nsamples 100, SystemPRF 50.25, nT 100.5 and maxCount
            // floor(6.4) = 6. At n = 1 the fraction is 0.5; at n = 2 the product is 201.0, so nLCM
            // = 2, C1 = Round(1.0) = 1, C0 = Round(1) = 1, and the GCD is 1.
            double nT = SystemPRF * (SystemSampleFreq / PatternGeneratorFreq);
            double desiredTime = 0.1; //In mSec
            int maxCount = (int)(Math.Floor(desiredTime / DigitizerSetup.RepetitionInterval));
            // An interval longer than desiredTime gives maxCount 0, which is raised to 2 so the
            // loop still tries n = 1. An interval from half of desiredTime up to desiredTime gives
            // maxCount 1, the loop does not run, and nLCM stays 1.
            if (maxCount < 1)
            {
                maxCount = 2;
            }

            // If neither exit fires, the loop ends after n = maxCount − 1 and nLCM keeps the value
            // maxCount.
            int nLCM = maxCount;
            for (int n = 1; n < maxCount; n++)
            {
                double result = (n * nT);
                double quotient = Math.Floor(n * nT);
                // Only products just above a whole number pass this test. A product just below
                // one, such as 200.999, leaves a difference near 1 and is not accepted.
                if ((result - quotient) < 0.01)
                {
                    nLCM = n;
                    break;
                }
                // Stops once n repetitions span more than desiredTime, and uses that n.
                if (DigitizerSetup.RepetitionInterval * n > desiredTime)
                {
                    nLCM = n; break;
                }
            }

            double ret = nT - Nsamples;
            // C1 is HelperClass.Round of nLCM times the fractional part; C0 is the rest of nLCM
            // after C1.
            C1 = HelperClass.Round(nLCM * ret);
            C0 = HelperClass.Round(nLCM - C1);

            uint newCo;
            uint newC1;

            uint gcd;
            // Reduces the pair to lowest terms; for example C0 2 and C1 4 become 1 and 2.
            gcd = GCD(C0, C1);
            newCo = (uint)(int)(C0 / gcd);
            newC1 = (uint)(int)(C1 / gcd);

            C0 = newCo;
            C1 = newC1;
        }

        /// <summary>
        /// Euclid's algorithm by recursion: GCD(12, 8) → GCD(8, 4) → GCD(4, 0) = 4. A zero second
        /// argument returns the first unchanged.
        /// </summary>
        private static uint GCD(uint a, uint b)
        {
            if (b != 0)
            {
                return GCD(b, (a % b));
            }
            return a;
        }
        /// <summary>
        /// Hold whatever the most recent calc_C0C1 call produced; setupADP(bool) reads them right
        /// after that call.
        /// </summary>
        private uint C0;
        private uint C1;
        #endregion //end of ADPMode

        #region  SpecialMode
        public void BoardSetup(PALEnums.IFDigitizerSection val, uint setting)
        {
            //clear the memory map
            mMap.Clear();

            // One fresh entry serves each single-write case. ADP_SetupPCTrigger and CDMC_Clock
            // hand the value to their own builders instead.
            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();

            //setup the board
            switch (val)
            {
                case PALEnums.IFDigitizerSection.Capture_Duration:
                    map.OffsetAddress = 0x04;
                    map.Section = PALEnums.IFDigitizerSection.Capture_Duration;
                    // The uint setting is halved by integer division (1001 becomes 500) before
                    // HelperClass.GetMultipleOfANumber adjusts it with 16. The PatternGen case
                    // below writes the value unchanged; both go to 0x04 under the Capture_Duration
                    // tag.
                    map.BitSetting = HelperClass.GetMultipleOfANumber(setting / 2, 16);
                    mMap.Add(map);
                    break;

                case PALEnums.IFDigitizerSection.Capture_Duration_PatternGen:
                    map.OffsetAddress = 0x04;
                    map.Section = PALEnums.IFDigitizerSection.Capture_Duration;
                    map.BitSetting = setting;
                    mMap.Add(map);
                    break;                
                

                // Puts the caller's word straight into the ADP control register 0x00C, without the
                // sync-type choices setupADP(bool) makes.
                case PALEnums.IFDigitizerSection.ADPCtrl_Setup_PatternGen:
                    map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
                    map.OffsetAddress = 0x00C;
                    map.BitSetting = setting;
                    mMap.Add(map);
                    break;

                // ADPMode goes to offset 0x008 under the ADP_Setup tag, a different register from
                // the 0x00C control word.
                case PALEnums.IFDigitizerSection.ADPMode:
                    map.Section = PALEnums.IFDigitizerSection.ADP_Setup;
                    map.OffsetAddress = 0x008;
                    map.BitSetting = setting;
                    mMap.Add(map);
                    break;
              
                case PALEnums.IFDigitizerSection.ADP_SetupPCTrigger:
                    // Here ADP_SetupPCTrigger takes the fixed calibration path with the given
                    // sample count, unlike the parameterless overload, which reads the digitizer
                    // setup.
                    setupADP(setting);
                    break;

                case PALEnums.IFDigitizerSection.CDMC_Clock:
                    Set_CDMC_Clock_Bits(setting);
                    break;

                // ADP_Setup given a value writes nothing; the parameterless overload builds that
                // block.
                case PALEnums.IFDigitizerSection.ADP_Setup:
                break;
                default:
                    break;
             }
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, double setting)
        {
            //clear the memory map
            mMap.Clear();

            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();

            //setup the board
            switch (val)
            {
                case PALEnums.IFDigitizerSection.Capture_Duration:
                    map.OffsetAddress = 0x04;
                    map.Section = PALEnums.IFDigitizerSection.Capture_Duration;
                    // Converts a capture time into ADC samples using the ADC sample interval, then
                    // halves it and adjusts it with 16 as the uint path does.
                    map.BitSetting = HelperClass.GetMultipleOfANumber(GetNSamples(setting, mSamplingInterval) / 2, 16);
                    mMap.Add(map);
                    break;

                case PALEnums.IFDigitizerSection.DDS_Adc:
                case PALEnums.IFDigitizerSection.DDS_IF_Cal:
                case PALEnums.IFDigitizerSection.DDS_ModGen:
                    // The double only picks the frequency band. The DDS output frequency itself
                    // comes from the frequency plan, and this path always ends with the IO-update
                    // pair.
                    Setup_DDS(val, setting, false);
                    break;

                default:
                    break;
            }
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, bool setting)
        {
            //clear the memory map
            mMap.Clear();

            switch (val)
            {
                case PALEnums.IFDigitizerSection.HSTL:
                    // true selects the 0x090 word at 0x300 instead of 0x0010; see setupHSTLDriver.
                    setupHSTLDriver(setting);
                    break;

                default:
                    break;
            }
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, uint setting1, uint setting)
        {
            //clear the memory map
            mMap.Clear();

            switch (val)
            {
                case PALEnums.IFDigitizerSection.DDS_FILTER:
                    // setting1 is the current register image and setting is the field value. The
                    // same holds for the misc-bit and AAF cases below.
                    Setup_DDSFilter(setting1, setting);
                    break;

                case PALEnums.IFDigitizerSection.A1_MOD_ON:
                case PALEnums.IFDigitizerSection.A2_MOD_ON:
                case PALEnums.IFDigitizerSection.IF_CAL_ON:
                case PALEnums.IFDigitizerSection.PAE_A1_EN:
                case PALEnums.IFDigitizerSection.PAE_A2_EN:
                case PALEnums.IFDigitizerSection.SYNCH_MODE_EN:
                    Setup_MiscBit(val, setting1, setting);
                    break;

                case PALEnums.IFDigitizerSection.AAF_Filter:
                    // Here the AAF value must already sit in bits 8–9 (for example 0x200). The
                    // overload that takes a double looks up the band value and shifts it by 8
                    // itself.
                    Set_AAF_filter_Bits(setting1, setting);
                    break;

                // These sections write nothing with two integers; MUX_CNTRL is handled by the
                // five-argument overloads.
                case PALEnums.IFDigitizerSection.MUX_CNTRL:
                case PALEnums.IFDigitizerSection.HSTL:
                case PALEnums.IFDigitizerSection.Boot_LMK04806B:
                default:
                    break;
            }
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, uint setting1, double setting)
        {
            //clear the memory map
            mMap.Clear();

            if (val == PALEnums.IFDigitizerSection.AAF_Filter)
            {
                // The double picks the band whose AAF setting is looked up; setting1 is the
                // register image.
                Setup_AAF_filter(setting1, setting);
            }
        }

        public void AAFSetup(PALEnums.IFDigitizerSection section, uint dataImage, uint val)
        {
            mMap.Clear();
            // val must already be placed in bits 8–9, because Set_AAF_filter_Bits only masks it
            // and does not shift it.
            Set_AAF_filter_Bits(dataImage, val);
        }

        public void PAE_A2_Setup(PALEnums.IFDigitizerSection section, uint dataImage, uint val)
        {
            mMap.Clear();
            // bit must already be at bit 16 (0x10000). Set_PAE_A2_Bits masks without shifting,
            // while Setup_MiscBit shifts by 16.
            Set_PAE_A2_Bits(dataImage, val);
        }

        public void PAE_A1_Setup(PALEnums.IFDigitizerSection section, uint dataImage, uint val)
        {
            mMap.Clear();
            // bit must already be at bit 16 (0x10000) for the PAE A1 field at offset 0.
            Set_PAE_A1_Bits(dataImage, val);
        }

        public void SynchMode_Setup(PALEnums.IFDigitizerSection section, uint dataImage, uint val)
        {
            mMap.Clear();
            // bit must already be at bit 17 (0x20000); no shift is applied.
            Set_Synch_Mode_Bits(dataImage, val);
        }

        public void DDSFreqSetup(PALEnums.IFDigitizerSection section, double freq, bool ignoreIOUpdate)
        {
            mMap.Clear();
            // Here freq is the DDS output frequency itself, not a band selector as in Setup_DDS.
            // ignoreIOUpdate only has an effect for DDS_Adc, and sections other than the three DDS
            // kinds add nothing.
            ulong Ldata = ConvertFreqToAppropriateVal(freq);
            Set_DDS_Bits(section, Ldata, ignoreIOUpdate);
        }

        private static ulong ConvertFreqToAppropriateVal(double freq)
        {
            // The tuning word is a 48-bit fraction of 1e9. For example 250e6 gives 2^48 × 0.25 =
            // 2^46 = 70368744177664. Adding 0.05 and then casting truncates, so the result only
            // rounds up when the fractional part is 0.95 or more.
            ulong Ldata = (ulong)((Math.Pow(2, 48) * (freq / 1e9) + 0.05));
            return Ldata;
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, uint setting3, uint setting2, uint setting1, PALEnums.HighLowBand band)
        {
            //clear the memory map
            mMap.Clear();

            switch (val)
            {
                // The arguments map differently by section. For MUX_CNTRL, setting3 is IsPulseApp,
                // setting2 IsInternal_control and setting1 the image. For the VGA sections,
                // setting3 is IsInternal_control, setting2 the image and setting1 IsDefaultVal.
                case PALEnums.IFDigitizerSection.MUX_CNTRL:
                    Setup_MuxControl(setting3, setting2, setting1, band);
                    break;

                case PALEnums.IFDigitizerSection.VGA_A1:
                case PALEnums.IFDigitizerSection.VGA_B1:
                case PALEnums.IFDigitizerSection.VGA_A2:
                case PALEnums.IFDigitizerSection.VGA_B2:
                case PALEnums.IFDigitizerSection.VGA_IFC:
                case PALEnums.IFDigitizerSection.VGA_ModGen:
                    Setup_VGA(val, setting3, setting2, setting1, band);
                    break;

                case PALEnums.IFDigitizerSection.AAF_Filter:
                default:
                    break;
            }
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, uint setting3, uint setting2, uint setting1, double setting)
        {
            //clear the memory map
            mMap.Clear();

            switch (val)
            {
                case PALEnums.IFDigitizerSection.MUX_CNTRL:
                    // Same argument mapping as the band overload, but the band comes from
                    // IsLowBand, which counts anything below 2.5e9 as low.
                    Setup_MuxControl(setting3, setting2, setting1, setting);
                    break;

                case PALEnums.IFDigitizerSection.VGA_A1:
                case PALEnums.IFDigitizerSection.VGA_B1:
                case PALEnums.IFDigitizerSection.VGA_A2:
                case PALEnums.IFDigitizerSection.VGA_B2:
                case PALEnums.IFDigitizerSection.VGA_IFC:
                case PALEnums.IFDigitizerSection.VGA_ModGen:
                    Setup_VGA(val, setting3, setting2, setting1, setting);
                    break;

                case PALEnums.IFDigitizerSection.AAF_Filter:
                default:
                    break;
            }
        }

        public void BoardSetup(PALEnums.IFDigitizerSection val, uint setting3, uint setting2, uint setting1, uint setting)
        {
            //clear the memory map
            mMap.Clear();

            if (val == PALEnums.IFDigitizerSection.MUX_CNTRL)
            {
                // Only setting1, as the image, and setting, as the mux bits, feed the write.
                Set_MuxControl_Bits(setting1, setting);
            }
        }
        #endregion //End of CaptureDuration

    
        #region Boot_ADC_Clock

        //sets ADC registers to desired frequency
        private void setupBootADC_Clock()
        {
            PALEnums.IFDigitizerMemoryMap map;

            // Six words go in sequence to offset 0x440 on FPGA 1, so list order must be kept.
            // Every entry keeps the first one's FPGA, section and offset; only BitSetting changes.
            map = new PALEnums.IFDigitizerMemoryMap();
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_ADC_Clock;
            map.OffsetAddress = 0x440;
            map.BitSetting = 0x580005;
            mMap.Add(map);

            //C0_Div_CounterR
            map.BitSetting = 0xAA003C;
            mMap.Add(map);

            //C2F1_N
            map.BitSetting = 0x4B3;
            mMap.Add(map);

            //F2_PreScaler_ADCClock
            map.BitSetting = 0x2004E42;
            mMap.Add(map);

            map.BitSetting = 0x8008009;
            mMap.Add(map);

            map.BitSetting = 0x640000;
            mMap.Add(map);
        }

        private void setupBootADC_ClockTest()
        {
            PALEnums.IFDigitizerMemoryMap map;

            // Matches setupBootADC_Clock in section tag, offset and the first four words; only the
            // last two words differ.
            map = new PALEnums.IFDigitizerMemoryMap();
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_ADC_Clock;
            map.OffsetAddress = 0x440;
            map.BitSetting = 0x580005;
            mMap.Add(map);

            //C0_Div_CounterR
            map.BitSetting = 0xAA003C;
            mMap.Add(map);

            //C2F1_N
            map.BitSetting = 0x4B3;
            mMap.Add(map);

            //F2_PreScaler_ADCClock
            map.BitSetting = 0x2004E42;
            mMap.Add(map);

            map.BitSetting = 0x800E269;
            mMap.Add(map);

            map.BitSetting = 0x619638;
            mMap.Add(map);
        }
#endregion //end of Boot_ADC_Clock

#region Boot_DDS


        private void setupBoot_DDS()
        {
            
            // startPLLMinus

            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            // Offsets 0x100/0x104 are the same pair Set_DDS_Bits uses for DDS_Adc. Each word at
            // 0x100 is followed by one at 0x104, so entries must stay paired and in order. Unlike
            // the IF-cal and mod-gen boots, this sequence has no closing 1/5 pair.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_DDS;
            map.OffsetAddress = 0x100;
            map.BitSetting = 28;
            mMap.Add(map);

            map.OffsetAddress = 0x104;
            map.BitSetting = 0;
            mMap.Add(map);


            // oscl2msb

            map.OffsetAddress = 0x100;
            map.BitSetting = 153;
            mMap.Add(map);

            map.OffsetAddress = 0x104;
            map.BitSetting = 0;
            mMap.Add(map);


            // Bypass Inverse Sinc Filter, but leave other controls alone

            map.OffsetAddress = 0x100;
            map.BitSetting = 0x0010;
            mMap.Add(map);

            map.OffsetAddress = 0x104;
            map.BitSetting = 0x0010;
            mMap.Add(map);
        }

        private void setupBoot_IFCalGen()
        {
            // startPLLMinus

            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            // Opens with the same three pairs as setupBoot_DDS, at 0x200/0x204. It then writes two
            // 24-bit values followed by 0x41ab and 0x41a8 and the closing 1/5 pair, the same
            // sequence Set_DDS_Bits emits for DDS_IF_Cal.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_IFCalGen;
            map.OffsetAddress = 0x200;
            map.BitSetting = 28;
            mMap.Add(map);

            map.OffsetAddress = 0x204;
            map.BitSetting = 0;
            mMap.Add(map);

            // oscl2msb

            map.OffsetAddress = 0x200;
            map.BitSetting = 153;
            mMap.Add(map);

            map.OffsetAddress = 0x204;
            map.BitSetting = 0;
            mMap.Add(map);

            // Bypass Inverse Sinc Filter, but leave other controls alone

            map.OffsetAddress = 0x200;
            map.BitSetting = 0x0010;
            mMap.Add(map);

            map.OffsetAddress = 0x204;
            map.BitSetting = 0x0010;
            mMap.Add(map);

            // boot minisetting (up to sending the 4 and 5)
  
            map.OffsetAddress = 0x200;
            map.BitSetting = 0x199999;
            mMap.Add(map);

            map.OffsetAddress = 0x204;
            map.BitSetting = 0x41ab;
            mMap.Add(map);

            map.OffsetAddress = 0x200;
            map.BitSetting = 0x999999;
            mMap.Add(map);

            map.OffsetAddress = 0x204;
            map.BitSetting = 0x41a8;
            mMap.Add(map);


            // IO_UPDATE 
            map.OffsetAddress = 0x200;
            map.BitSetting = 1;
            mMap.Add(map);

            map.OffsetAddress = 0x204;
            map.BitSetting = 5;
            mMap.Add(map);
        }

        private void setupHSTLDriver(bool isPowerDown)
        {
            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            // One pair at 0x300/0x304 under the Boot_ModGen tag: 0x090 when isPowerDown, otherwise
            // 0x0010, then 0x0010. setupBoot_ModGen writes both values at 0x300, 0x0010 first and
            // 0x090 later.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_ModGen;
            map.OffsetAddress = 0x300;
            if (isPowerDown)
            {
                map.BitSetting = 0x090;
            }
            else
            {
                map.BitSetting = 0x0010;
            }
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0x0010;
            mMap.Add(map);
        }

        private void setupBoot_ModGen()
        {
            // startPLLMinus

            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            // Follows the setupBoot_IFCalGen pattern at 0x300/0x304. After the two frequency words
            // it adds the 0x090/0x0010 pair and two pairs of 0 at 0x300 with 0x40B and 0x40C at
            // 0x304, then the closing 1/5 pair.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_ModGen;
            map.OffsetAddress = 0x300;
            map.BitSetting = 28;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0;
            mMap.Add(map);


            // oscl2msb

            map.OffsetAddress = 0x300;
            map.BitSetting = 153;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0;
            mMap.Add(map);


            // Bypass Inverse Sinc Filter, but leave other controls alone

            map.OffsetAddress = 0x300;
            map.BitSetting = 0x0010;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0x0010;
            mMap.Add(map);


            // minisetting (up to sending the 4 and 5)


            map.OffsetAddress = 0x300;
            map.BitSetting = 0x4189;
            mMap.Add(map);
            map.OffsetAddress = 0x304;
            map.BitSetting = 0x41ab;
            mMap.Add(map);

            map.OffsetAddress = 0x300;
            map.BitSetting = 0x374BC6;
            mMap.Add(map);
            map.OffsetAddress = 0x304;
            map.BitSetting = 0x41a8;
            mMap.Add(map);

            map.OffsetAddress = 0x300;
            map.BitSetting = 0x090;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0x0010;
            mMap.Add(map);

            map.OffsetAddress = 0x300;
            map.BitSetting = 0;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0x40B;
            mMap.Add(map);

            map.OffsetAddress = 0x300;
            map.BitSetting = 0;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 0x40C;
            mMap.Add(map);

            // IO_UPDATE 

            map.OffsetAddress = 0x300;
            map.BitSetting = 1;
            mMap.Add(map);

            map.OffsetAddress = 0x304;
            map.BitSetting = 5;
            mMap.Add(map);
        }

        private void setupBoot_CDCM()
        {
            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            // Four words in sequence to 0x400 on FPGA 1. The second, 0x800007D, is also the fixed
            // image Set_CDMC_Clock_Bits merges into.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_CDCM;
            map.OffsetAddress = 0x400;
            map.BitSetting = 0x7F1FC; 
            mMap.Add(map);

            map.BitSetting = 0x800007D;
            mMap.Add(map);


            map.BitSetting = 0xD00014A2;
            mMap.Add(map);

            map.BitSetting = 0x27;
            mMap.Add(map);
        }
        private void setupBoot_LMK04806B()
        {
            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            // A fixed sequence of words, streamed in order to offset 0x400, the same offset the
            // CDCM sequence uses. The section tag is the only field that differs between the two
            // sequences.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_LMK04806B;
            map.OffsetAddress = 0x400;
            map.BitSetting = 0x80160140;
            mMap.Add(map);

            map.BitSetting = 0x00140020;
            mMap.Add(map);
            map.BitSetting = 0x00140021;
            mMap.Add(map);
            map.BitSetting = 0x00140022;
            mMap.Add(map);
            map.BitSetting = 0x00140023;
            mMap.Add(map);
            map.BitSetting = 0x00140024;
            mMap.Add(map);
            map.BitSetting = 0x00140025;
            mMap.Add(map);

            map.BitSetting = 0x22220006;
            mMap.Add(map);
            map.BitSetting = 0x02020007;
            mMap.Add(map);
            map.BitSetting = 0x20000008;
            mMap.Add(map);
            map.BitSetting = 0x55555549;
            mMap.Add(map);
            map.BitSetting = 0x910A590A;
            mMap.Add(map);
            map.BitSetting = 0x83F0300B;
            mMap.Add(map);
            map.BitSetting = 0x1B0C006C;
            mMap.Add(map);
            map.BitSetting = 0x0313834D;
            mMap.Add(map);
            map.BitSetting = 0x1300000E;
            mMap.Add(map);
            map.BitSetting = 0x8000800F;
            mMap.Add(map);
            map.BitSetting = 0xC1550410;
            mMap.Add(map);
            map.BitSetting = 0x58;
            mMap.Add(map);
            map.BitSetting = 0x02C9C419;
            mMap.Add(map);
            map.BitSetting = 0xAFA8001A;
            mMap.Add(map);
            map.BitSetting = 0x10001E1B;
            mMap.Add(map);
            map.BitSetting = 0x00201E1C;
            mMap.Add(map);
            map.BitSetting = 0x0180041D;
            mMap.Add(map);
            map.BitSetting = 0x0100041E;
            mMap.Add(map);
            map.BitSetting = 0x001F001F;
            mMap.Add(map);
        }

        private void setupBoot_SetupPath()
        {
            // Pulse/pss/esr path common attenuation, set to full rx and tx attenuation
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            // Fixed start values for the path registers at offsets 0x00 to 0x10 on FPGA 1. Offset
            // 0x00 later takes the mux, AAF, IF-cal, A1 modulation and PAE A1 fields. Offset 0x08
            // takes the A2 and sync-mode fields, and 0x10 the DDS filter and analog-monitor
            // fields, each merged into the image the caller passes.
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Boot_SetupPath;
            map.OffsetAddress = 0x00;

            map.BitSetting = 0x1821;
            mMap.Add(map);

            // rx1, rx2, tx1 and tx2 attenuation - set to low general behavior
            map.OffsetAddress = 0x04;
            map.BitSetting = 0x1800;
            mMap.Add(map);

            map.OffsetAddress = 0x08;
            map.BitSetting = 0x1800;
            mMap.Add(map);

            map.OffsetAddress = 0x0c;
            map.BitSetting = 0x1800;
            mMap.Add(map);

            // Miscellaneous power setting
            map.OffsetAddress = 0x10;
            map.BitSetting = 0x10006;
            mMap.Add(map);
            
        }



#endregion

#region Write DDS Register - 2 +BW/2-  
        private void Setup_DDS(PALEnums.IFDigitizerSection dds_type, double freq, bool ignoreIOUpdate)
        {
            ulong Ldata;
            double lFreq = 0.0;
            // Cleared only for a section with no frequency table, in which case nothing is
            // written.
            bool isFreqPresent = true;


            switch (dds_type)
            {
                // DDS_Adc and DDS_ModGen both read the ADC clock table; only DDS_IF_Cal reads the
                // IF table.
                case PALEnums.IFDigitizerSection.DDS_Adc: lFreq = DdsFreq[HelperClass.GetCurrentFreqBand(freq)];
                    break;
                case PALEnums.IFDigitizerSection.DDS_IF_Cal: lFreq = IFFreq[HelperClass.GetCurrentFreqBand(freq)];
                    break;
                case PALEnums.IFDigitizerSection.DDS_ModGen: lFreq = DdsFreq[HelperClass.GetCurrentFreqBand(freq)];
                    break;
                default: isFreqPresent = false;
                    break;
            }

            if (isFreqPresent)
            {
                // Same 2^48/1e9 scaling and truncation as ConvertFreqToAppropriateVal.
                Ldata = (ulong)((Math.Pow(2, 48) * (lFreq / 1e9) + 0.05));
                Set_DDS_Bits(dds_type, Ldata, ignoreIOUpdate);
            }

        }

        private void Set_DDS_Bits(PALEnums.IFDigitizerSection dds_type, ulong Ldata, bool ignoreIOUpdate)
        {
            // Each DDS uses a base offset for data and base+4 for the word that follows. The order
            // is: upper 24 bits of the 48-bit word, 0x41ab, lower 24 bits, 0x41a8, then optionally
            // 1 and 0x05. Example: 2^46 writes 0x400000 and then 0x000000. The 0x00ffffff masks
            // drop any bits above bit 47.
            bool validSection = true;
            uint base_addr  = 0x0;
            uint temp_addr1 = 0x0;
            bool toUpdateWR0_WR1 = true;

            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();

            switch(dds_type)
            { 
                case PALEnums.IFDigitizerSection.DDS_Adc: base_addr = 0x100; 
                                                          temp_addr1 = 0x104;
                                                          // Only the ADC DDS can leave out the final 1/0x05
                                                          // pair; the other two always end with it.
                                                          if (ignoreIOUpdate)
                                                              toUpdateWR0_WR1 = false;
                                                          break;
                case PALEnums.IFDigitizerSection.DDS_IF_Cal: base_addr = 0x200; 
                                                             temp_addr1 = 0x204;
                                                             break;
                case PALEnums.IFDigitizerSection.DDS_ModGen: base_addr = 0x300; 
                                                             temp_addr1 = 0x304;
                                                             break;
                default: validSection = false;
                                                             break;
            
            }
            if (validSection)
            {
                map.FPGA = 1;
                map.Section = dds_type;
                map.OffsetAddress = base_addr;
                map.BitSetting = (uint)((Ldata >> 24) & 0x00ffffff);
                mMap.Add(map);

                //0: ch 0A (PLL 8.5)
                map.OffsetAddress = temp_addr1;
                map.BitSetting = 0x41ab;
                mMap.Add(map);

                //1: 
                map.OffsetAddress = base_addr;
                map.BitSetting = (uint)(Ldata & 0x00ffffff);
                mMap.Add(map);

                // ;2: ch 08 (PLL 64)
                map.OffsetAddress = temp_addr1;
                map.BitSetting = 0x41a8;
                mMap.Add(map);

                // When skipped, the list ends after the 0x41a8 word, without the 1/0x05 pair that
                // ends the boot sequences.
                if (toUpdateWR0_WR1)
                {
                    // ;3:
                    map.OffsetAddress = base_addr;
                    map.BitSetting = 1;
                    mMap.Add(map);

                    // ;4: ch 10 (IO Update)
                    map.OffsetAddress = temp_addr1;
                    map.BitSetting = 0x05;
                    mMap.Add(map);                
                }
            }
        }
#endregion

        #region "VGA"

        public PALEnums.AnalogCfgAddr GetVGAAddr(PALEnums.IFDigitizerSection val)
        {
            // VGA_IFC and VGA_ModGen share Addrx10 and differ only in the bit field Set_VGA_Bits
            // uses. Any other section falls back to Addrx0, the VGA_A1 address.
            PALEnums.AnalogCfgAddr addr = PALEnums.AnalogCfgAddr.Addrx0;

            switch (val)
            {
                case PALEnums.IFDigitizerSection.VGA_A1: addr = PALEnums.AnalogCfgAddr.Addrx0; break;
                case PALEnums.IFDigitizerSection.VGA_B1: addr = PALEnums.AnalogCfgAddr.Addrx4; break;
                case PALEnums.IFDigitizerSection.VGA_A2: addr = PALEnums.AnalogCfgAddr.Addrx8; break;
                case PALEnums.IFDigitizerSection.VGA_B2: addr = PALEnums.AnalogCfgAddr.Addrxc; break;
                case PALEnums.IFDigitizerSection.VGA_IFC: addr = PALEnums.AnalogCfgAddr.Addrx10; break;
                case PALEnums.IFDigitizerSection.VGA_ModGen: addr = PALEnums.AnalogCfgAddr.Addrx10; break;
            }

            return addr;

        }

        public void VGASetup(PALEnums.IFDigitizerSection section, uint dataImage, uint gainVal) //eVgaSel is VGA_A1, VGA_B1, VGA_A2, VGA_B2 or VGA_IFC or VGA_ModGen
        {
            mMap.Clear();
            // gainVal is used as given. Set_VGA_Bits shifts it into the section's six-bit field,
            // and bits above six are dropped by the mask.
            Set_VGA_Bits(section, dataImage, gainVal);
        }

        private bool IsLowBand(double freq)
        {
            // Low band is strictly below 2.5e9; exactly 2.5e9 counts as high.
            if (freq < 2.5e9)
                return true;
            return false;
        }

        private void Setup_VGA(PALEnums.IFDigitizerSection vga_type, uint IsInternal_control, uint DataImage, uint IsDefaultVal, double freq)
        {
            uint Val;
            // External control (IsInternal_control 0) or the low band uses 0x06/0x38; internal
            // control in the high band uses 0x1C/0x3F. IsDefaultVal must be exactly 1 to get the
            // first value of each pair; any other number picks the second.
            if ((IsInternal_control == 0) || IsLowBand(freq))
            {
                if (IsDefaultVal == 1)
                {
                    Val = 0x06; //0b000110;
                }
                else
                {
                    Val = 0x38; //0b111000;
                }
            }
            else
            {
                if (IsDefaultVal == 1)
                {
                    Val = 0x1C; //0b011100;
                }
                else
                {
                    Val = 0x3F; //0b111111;
                }
            }
            Set_VGA_Bits(vga_type, DataImage, Val);
        }

        private void Setup_VGA(PALEnums.IFDigitizerSection vga_type, uint IsInternal_control, uint DataImage, uint IsDefaultVal, PALEnums.HighLowBand band)
        {
            uint Val;
            // Same value table as the frequency overload, with the band given directly.
            if ((IsInternal_control == 0) || (band == PALEnums.HighLowBand.LowBand))
            {
                if (IsDefaultVal == 1)
                {
                    Val = 0x06; //0b000110;
                }
                else
                {
                    Val = 0x38; //0b111000;
                }
            }
            else
            {
                if (IsDefaultVal == 1)
                {
                    Val = 0x1C; //0b011100;
                }
                else
                {
                    Val = 0x3F; //0b111111;
                }
            }
            Set_VGA_Bits(vga_type, DataImage, Val);
        }
        private void Set_VGA_Bits(PALEnums.IFDigitizerSection vga_type, uint DataImage, uint Val)
        {
            uint addr = 0;       
            uint bits = 0;       
            uint mask = 0;     
            
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            bool isAllowedSection = true;

            // The address is GetVGAAddr's enum value cast to uint. A section outside the six still
            // gets Addrx0 here, but the switch below rejects it and nothing is written.
            addr = (uint)GetVGAAddr(vga_type);
            switch (vga_type)
            {
                case PALEnums.IFDigitizerSection.VGA_A1:
                case PALEnums.IFDigitizerSection.VGA_B1:
                case PALEnums.IFDigitizerSection.VGA_A2:
                case PALEnums.IFDigitizerSection.VGA_B2:
                    mask = 0xFC00;
                    // Example: VGA_A1 with Val 0x06 and image 0xFFFF puts 0x1800 in the field and
                    // keeps 0x03FF from the image, giving 0x1BFF.
                    bits = Val << 10;//     ; //shift according to sequence = 0xodd = shift of 10
                    break;
                case PALEnums.IFDigitizerSection.VGA_IFC:
                    mask = 0x003f;
                    bits = Val;
                    break;
                case PALEnums.IFDigitizerSection.VGA_ModGen:
                    mask = 0x3F00;
                    bits = Val << 8;
                    break;
                default:
                    isAllowedSection = false;
                    break;

            }
            if (isAllowedSection)
            {
                // Only the masked field comes from Val; every other bit is copied from DataImage.
                // The image must therefore hold the register's current contents, or other fields
                // are rewritten with whatever it carries.
                bits &= mask;
                bits |= DataImage & ~mask;
                map.FPGA = 1;
                map.Section = vga_type;
                map.OffsetAddress = addr;
                map.BitSetting = bits;
                mMap.Add(map);
            }
        }

        #endregion

        #region CDCM_Clock

        private void Set_CDMC_Clock_Bits(uint val)
        {
            uint bits = 0;       //hold the value to be set.
            uint addr = 0;
            uint addr2 = 0;
            uint mask = 0;
            uint DataImage = 0;

            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();

            // Merges val under mask 0x888880 into the fixed image 0x800007D, not a caller image,
            // writes that to 0x400, then writes 1 to 0x404. Val 0xFFFFFFFF gives 0x088888FD; val 0
            // gives 0x0800007D.
            addr = 0x400;
            addr2 = 0x404;
            mask = 0x888880;
            DataImage = 0x800007D;
            bits = val;
            bits &= mask;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.CDMC_Clock;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);

            map.OffsetAddress = addr2;
            map.BitSetting = 1;
            mMap.Add(map);
        }
        #endregion

        #region AAF_Filter
        private void Setup_AAF_filter(uint DataImage, double freq)
        {
            // The plan's AAF setting for the band is shifted into bits 8–9; for example a setting
            // of 2 becomes 0x200.
            uint IFBausBand = AAF_Filter[HelperClass.GetCurrentFreqBand(freq)] << 8;
            Set_AAF_filter_Bits(DataImage, IFBausBand);
        }
        
        private void Set_AAF_filter_Bits(uint DataImage, uint AAFBits) //ZCC_CTRL::SA_RECEIVER_IFBAUS_SELECT2
        {
            uint addr = 0;       //            ZCC_CTRL		Register for Ext_Addr= 0
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            bits = AAFBits; 
            // Replaces bits 8–9 at offset 0 and keeps the rest of DataImage. Bits of AAFBits
            // outside 0x300 are discarded, so an unshifted value such as 2 writes 0 into the
            // field.
            mask = 0x300;
            addr = 0x000;

            bits &= mask;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.AAF_Filter;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);

        }
        #endregion

        #region PAEANDSYNC
        private void Set_Synch_Mode_Bits(uint DataImage, uint bit)
        {
            uint addr = 0;       //            ZCC_CTRL		Register for Ext_Addr= 0
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;  
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            bits = bit;
            // Bit 17 at offset 0x008. That register also holds the PAE A2 bit, so both updates
            // must start from the same current image.
            mask = 0x00020000;
            addr = 0x008;
            bits &= mask;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.SYNCH_MODE_EN;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);
        }
        private void Set_PAE_A1_Bits(uint DataImage, uint bit)
        {
            uint addr = 0;       //            ZCC_CTRL		Register for Ext_Addr= 0
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;

            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            bits = bit;
            // Bit 16 at offset 0, the register that also holds the mux and AAF fields.
            mask = 0x00010000;
            addr = 0x0000;
            bits &= mask;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.PAE_A1_EN;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);
        }
        private void Set_PAE_A2_Bits(uint DataImage, uint bit)
        {
            uint addr = 0;       //            ZCC_CTRL		Register for Ext_Addr= 0
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;

            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            bits = bit;
            // Bit 16 at offset 0x008, sharing the register with the sync-mode bit.
            mask = 0x00010000;
            addr = 0x008;
            bits &= mask;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.PAE_A2_EN;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);
        }
        #endregion

#region "MUX_CNTRL"
        private void Setup_MuxControl(uint IsPulseApp, uint IsInternal_control, uint DataImage, PALEnums.HighLowBand band)
        {
            // Mux bits: external control 0x04, internal low band 0x01, internal high band 0x02. A
            // non-pulse application (IsPulseApp 0) adds 0x80, 0x20 or 0x40 respectively. Example:
            // internal control, high band and IsPulseApp 0 give 0x42.
            uint MuxControlBits = 0x00;
            if (IsInternal_control == 0)
            {
                MuxControlBits = 0x04;
                if (IsPulseApp == 0)
                {
                    MuxControlBits |= 0x80;
                }

            }
            else
            {
                if (band == PALEnums.HighLowBand.LowBand)
                {
                    MuxControlBits = 0x01;
                    if (IsPulseApp == 0)
                    {
                        MuxControlBits |= 0x20;
                    }
                }
                else
                {
                    MuxControlBits = 0x02;
                    if (IsPulseApp == 0)
                    {
                        MuxControlBits |= 0x40;
                    }
                }                
            }

            Set_MuxControl_Bits(DataImage, MuxControlBits);
        }

        private void Setup_MuxControl(uint IsPulseApp, uint IsInternal_control, uint DataImage, double freq)
        {
            // Same encoding, with the band taken from IsLowBand(freq).
            uint MuxControlBits = 0x00;
            if (IsInternal_control == 0)
            {
                MuxControlBits = 0x04;
                if (IsPulseApp == 0)
                {
                    MuxControlBits |= 0x80;
                }

            }
            else
            {
                if (IsLowBand(freq))
                {
                    MuxControlBits = 0x01;
                    if (IsPulseApp == 0)
                    {
                        MuxControlBits |= 0x20;
                    }
                }
                else
                {
                    MuxControlBits = 0x02;
                    if (IsPulseApp == 0)
                    {
                        MuxControlBits |= 0x40;
                    }
                }                
            }
            Set_MuxControl_Bits(DataImage, MuxControlBits);
        }

        private void Set_MuxControl_Bits(uint DataImage, uint MuxControlBits)
        {
            uint addr = 0;       //            ZCC_CTRL		Register for Ext_Addr= 0
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            bits = MuxControlBits;
            // Bits under mask 0xE7 (bits 0–2 and 5–7) come from MuxControlBits and the rest from
            // the image. MuxControlBits itself is not masked, so any bit it carries outside 0xE7
            // is ORed in as well. Example: image 0xFF and bits 0x42 give 0x18 | 0x42 = 0x5A.
            mask = 0xE7;
            addr = 0x00; // Pulse Test always on

            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.MUX_CNTRL;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);

        }
#endregion

#region "DDSFilter"
        private void Setup_DDSFilter(uint DataImage, uint Val)
        {
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;
            uint addr = 0;

            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            // Two-bit field at bits 16–17 of offset 0x010. Val 3 gives 0x30000, and higher bits of
            // Val are dropped by the mask.
            mask = 0x30000;
            bits = (Val << 16) & mask;
            addr = 0x010;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.DDS_FILTER;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);

        }
        #endregion

        #region Anlg_Mon
        public void Setup_Anlg_Mon(uint DataImage, uint Val, bool AnlgMonEn)
        {
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;
            uint addr = 0;

            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            // Four-bit field at bits 20–23 of offset 0x010, the register that also holds the DDS
            // filter field. AnlgMonEn sets the field's top bit; Val 3 with it enabled gives
            // 0xB00000. Unlike the other public setup methods this one does not clear mMap first,
            // so its entry follows whatever the previous call left.
            mask = 0xF00000;
            if (AnlgMonEn)
            {
                bits = ((Val | 0x8) << 20) & mask;
            }
            else
            {
                bits = (Val << 20) & mask;
            }
            addr = 0x010;
            bits |= DataImage & ~mask;
            map.FPGA = 1;
            map.Section = PALEnums.IFDigitizerSection.Anlg_Mon;
            map.OffsetAddress = addr;
            map.BitSetting = bits;
            mMap.Add(map);

        }
        #endregion
        #region MiscBit
        private void Setup_MiscBit(PALEnums.IFDigitizerSection type, uint DataImage, uint Val)
        {
            uint bits = 0;       //hold the value to be set.
            uint mask = 0;
            uint addr = 0;
            bool isSectionPermitted = true;
            //         0x000:       rx1_bit4_en = 1, rx2_bit4_en = 0, veff2_bit4_en = 0, pae2_bit3_en = 1, |  pae1_bit3_en = 1, veff1_bit4_en = 0, rx2_bit3_en = 0, rx1_bit3_en = 1
            //0000 0000 0000 0000 0000 0000 0000 1001  = 9

            //         0x004       rx1_bit2_en = 0, rx2_bit2_en = 0, veff2_bit2_en = 0, pae2_bit1_en = 0, | pae1_bit1_en = 0, veff1_bit2_en = 0, rx2_bit1_en = 0, rx1_bit1_en = 0
            //0000 0000 0000 0000 0000 0000 0000 0000 = 0

            //       0x008:       rx1_bit4_en = 0, rx2_bit4_en = 0, veff2_bit4_en = 0, pae2_bit4_en = 0, | pae1_bit4_en = 0, veff1_bit4_en = 0, rx2_bit4_en = 0, rx1_bit4_en = 0
            //0000 0000 0000 0000 0000 0000 0000 1001 = 9

            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();

            // Single-bit fields: A1/A2 modulation at bit 4 of 0x000/0x008, IF cal at bit 3 of
            // 0x000, sync mode at bit 17 of 0x008, and PAE A1/A2 at bit 16 of 0x000/0x008. Val is
            // shifted into place and masked, so only its lowest bit counts. For example Val 1 for
            // A2_MOD_ON merges 0x10 into the image at 0x008.
            switch (type)
            {
                case PALEnums.IFDigitizerSection.A1_MOD_ON://     ; start pin 0
                    mask = 0x10;
                    bits = Val << 4;
                    addr = 0x000;
                    break;
                case PALEnums.IFDigitizerSection.A2_MOD_ON://     ; start pin 0
                    mask = 0x10;
                    bits = Val << 4;
                    addr = 0x008;
                    break;
                case PALEnums.IFDigitizerSection.IF_CAL_ON://     ; start pin 0
                    mask = 0x8;
                    bits = Val << 3;
                    addr = 0x000;
                    break;
                case PALEnums.IFDigitizerSection.SYNCH_MODE_EN://     ; start pin 0
                    mask = 0x00020000;
                    bits = Val << 17;
                    addr = 0x008;
                    break;
                case PALEnums.IFDigitizerSection.PAE_A1_EN:
                    mask = 0x00010000;
                    bits = Val << 16;
                    addr = 0x000;
                    break;
                case PALEnums.IFDigitizerSection.PAE_A2_EN:
                    mask = 0x00010000;
                    bits = Val << 16;
                    addr = 0x008;
                    break;
                default:
                    isSectionPermitted = false;
                    break;
            }
            if (isSectionPermitted)
            {
                bits &= mask;
                bits |= DataImage & ~mask;
                map.FPGA = 1;
                map.Section = type;
                map.OffsetAddress = addr;
                map.BitSetting = bits;
                mMap.Add(map);
            }

        }
        #endregion

        #region ""PulseSetup""


        /// <summary>
        /// Method to setup the internal T0 generation 
        /// This is part of External reference setup and is required when setting timers
        /// </summary>
        private void setupInternalT0()
        {
            PALEnums.IFDigitizerMemoryMap map;

            //InternalT0AbsPeriodInSampleClk = number of sample clock for one PRI
            map = new PALEnums.IFDigitizerMemoryMap();
            // Single write of HelperClass.GetWidthBaseOnPRI's value to 0x14. Section and FPGA keep
            // whatever the fresh entry holds.
            map.OffsetAddress = 0x14;
            map.BitSetting = HelperClass.GetWidthBaseOnPRI(DigitizerSetup.RepetitionInterval);
            mMap.Add(map);
        }

        /// <summary>
        /// Method to setup Sync line
        /// This is part of External reference setup and is required when setting timers
        /// </summary>
        private void setupSyncOld()
        {
            PALEnums.IFDigitizerMemoryMap map;

            //Sync_PulsePeriod
            map = new PALEnums.IFDigitizerMemoryMap();
            // Period first, then hold-off: two of the three writes setupSync makes, without the
            // 0x14 entry.
            map.Section = PALEnums.IFDigitizerSection.Sync;
            map.OffsetAddress = 0x000;
            map.BitSetting = GetNSamples(DigitizerSetup.RepetitionInterval, pgSamplingInterval);
            mMap.Add(map);

            //Sync_HoldOffTime
            map.Section = PALEnums.IFDigitizerSection.Sync;
            map.OffsetAddress = 0x004;
            map.BitSetting = HelperClass.GetWidthBaseOnPRI(DigitizerSetup.RepetitionInterval);
            mMap.Add(map);
        }

        private void setupSync()
        {
            PALEnums.IFDigitizerMemoryMap map;

            //InternalT0AbsDurationInSampleClk
            //Sync_HoldOffTime 
            map = new PALEnums.IFDigitizerMemoryMap();
            // Hold-off at 0x004, the same PRI-based value at 0x14, then the period at 0x000 as
            // pattern-generator samples per repetition interval. All three carry the Sync tag
            // because it is set first and kept.
            map.Section = PALEnums.IFDigitizerSection.Sync;
            map.OffsetAddress = 0x004;
            map.BitSetting = HelperClass.GetWidthBaseOnPRI(DigitizerSetup.RepetitionInterval);
            mMap.Add(map);


            //PlusePolarity2Off
            map.OffsetAddress = 0x14;
            map.BitSetting = HelperClass.GetWidthBaseOnPRI(DigitizerSetup.RepetitionInterval);
            mMap.Add(map);

            //Sync_PulsePeriod
            map.Section = PALEnums.IFDigitizerSection.Sync;
            map.OffsetAddress = 0x000;
            map.BitSetting = GetNSamples(DigitizerSetup.RepetitionInterval, pgSamplingInterval);
            mMap.Add(map);


        }

        /// <summary>
        /// Method to setup polarity of pulses
        /// </summary> 
        public void SetupPulsePolarity()
        {
            //clear the memory map
            mMap.Clear();

            // Builds the polarity word for offset 0x008. Each generator owns a position 0–3 (Up1,
            // Up2, Dn1, Dn2), and an enabled, inverted generator sets bit 20 + position. Example:
            // only PulseUp2 inverted and enabled gives 0x200000.
            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            map.OffsetAddress = 0x008;
            map.Section = PALEnums.IFDigitizerSection.PG_Enable;

            uint polarityWord = 0;
            uint BitPositon_inverted = 0;
            uint word = 0;
            foreach (PulseGeneratorName key in DigitizerSetup.PulseGenerators.Keys)
            {
                switch (key)
                {
                    case PulseGeneratorName.PulseUp1:
                        BitPositon_inverted = 0;
                        break;
                    case PulseGeneratorName.PulseUp2:
                        BitPositon_inverted = 1;
                        break;
                    case PulseGeneratorName.PulseDn1:
                        BitPositon_inverted = 2                          ;
                        break;
                    case PulseGeneratorName.PulseDn2:
                        BitPositon_inverted = 3;
                        break;
                }
                //find out bit positon and form word
                if (DigitizerSetup.PulseGenerators[key].IsInvertedPolarity && DigitizerSetup.PulseGenerators[key].IsEnable)
                    word = setBit(word,(20+BitPositon_inverted));
                else
                    word = 0;

                // Each pass ORs its word into polarityWord, so resetting word to 0 for a later
                // non-inverted generator does not lose bits set earlier.
                polarityWord = polarityWord | word;

            }

            // For PRFDiv sync the entry is still added, but BitSetting keeps the value the fresh
            // entry started with.
            if (DigitizerSetup.SyncType != PulseSyncType.PRFDiv)
            {
                map.BitSetting  = polarityWord;
            }

            mMap.Add(map);
        }
        /// <summary>
        /// Method to setup ZCC for Pulse enable
        /// </summary> 
        private void setupPulseGeneratorsEnable()
        {
            // Combines enable and polarity bits into one word at 0x008. Position p owns bits
            // 4p..4p+3: Single and TrueBurst set bit 4p, Dual two bits, Triple three and Quad all
            // four. Inverted enabled generators add bit 20 + p. Example: PulseDn1 (p = 2) in Dual,
            // enabled and not inverted, gives 0x300, written as 0x10300.
            IDigitizerProcessingSetup pulseSetup = DigitizerSetup;

            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            map.OffsetAddress = 0x008;
            map.Section = PALEnums.IFDigitizerSection.PG_Enable;

            uint pulseWordEnable = 0;
            uint pulseWordPolarity = 0;
            uint BitPositon_inverted = 0;

            foreach (PulseGeneratorName key in DigitizerSetup.PulseGenerators.Keys)
            {
                switch (key)
                {
                    case PulseGeneratorName.PulseUp1:
                        BitPositon_inverted = 0;
                        break;
                    case PulseGeneratorName.PulseUp2:
                        BitPositon_inverted = 1;
                        break;
                    case PulseGeneratorName.PulseDn1:
                        BitPositon_inverted = 2;
                        break;
                    case PulseGeneratorName.PulseDn2:
                        BitPositon_inverted = 3;
                        break;
                }
                if (pulseSetup.PulseGenerators[key].IsInvertedPolarity && pulseSetup.PulseGenerators[key].IsEnable)
                    pulseWordPolarity = setBit(pulseWordPolarity, (20 + BitPositon_inverted));
                else
                    pulseWordPolarity = 0;


                if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.TrueBurst)
                {
                    if (pulseSetup.PulseGenerators[key].IsEnable)
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted* 4));
                }
                else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Single)
                {
                    if (pulseSetup.PulseGenerators[key].IsEnable)
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4));

                }
                else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Dual)
                {
                    if (pulseSetup.PulseGenerators[key].IsEnable)
                    {
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4));
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4 + 1));

                    }
                }
                else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Triple)
                {
                    if (pulseSetup.PulseGenerators[key].IsEnable)
                    {
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4));
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4 + 1));
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4 + 2));
                    
                    }

                }
                else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Quad)
                {
                    if (pulseSetup.PulseGenerators[key].IsEnable)
                    {
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4));
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4 + 1));
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4 + 2));
                        pulseWordEnable = setBit(pulseWordEnable, (BitPositon_inverted * 4 + 3));
                    
                    }

                }

                // Polarity bits are ORed into the enable word on every pass, so they survive when
                // pulseWordPolarity is reset for a later non-inverted generator.
                pulseWordEnable = pulseWordEnable | pulseWordPolarity;
            }

            // Bit 16 is added only for non-PRFDiv sync. For PRFDiv, BitSetting keeps the fresh
            // entry's initial value.
            if (pulseSetup.SyncType != PulseSyncType.PRFDiv)
            {
                map.BitSetting = pulseWordEnable | 0x00010000;
            }

            mMap.Add(map);
        }

        private uint setBit(uint myWord,uint bit_position )
        {
            uint ret = 0;
             // 2^bit_position is computed in double and cast to uint, so positions 0–31 fit; for
             // example position 21 gives 0x200000.
             uint mask = (uint)Math.Pow(2,bit_position);
            ret = myWord | mask;

            return ret;

        }
        /// <summary>
        /// Method to setup pulse geenrators
        /// </summary> 
        private void setupPulseGenerators()
        {
            // Each generator has eight pulse registers starting at 0x80, 0xA0, 0xC0 or 0xE0 (0x20
            // apart) and a burst base of 0x50, 0x58, 0x60 or 0x68, which is what the divided
            // constants evaluate to. TrueBurst generators get the burst layout; all other modes
            // get the four-pulse layout.
            uint basePulse = 0x80;
            uint baseBurst = 0x500 / 0x10;

            IDigitizerProcessingSetup pulseSetup = DigitizerSetup;

            foreach (PulseGeneratorName key in pulseSetup.PulseGenerators.Keys)
            {
                // A key outside the four names keeps the previous iteration's addresses, or the
                // PulseUp1 defaults on the first pass.
                switch (key)
                {
                    case PulseGeneratorName.PulseUp1:
                        basePulse = 0x80;
                        baseBurst = 0x500 / 0x10;
                        break;
                    case PulseGeneratorName.PulseUp2:
                        basePulse = 0xa0;
                        baseBurst = 0x580 / 0x10;
                        break;
                    case PulseGeneratorName.PulseDn1:
                        basePulse = 0xc0;
                        baseBurst = 0x600 / 0x10;
                        break;
                    case PulseGeneratorName.PulseDn2:
                        basePulse = 0xe0;
                        baseBurst = 0x680 / 0x10;
                        break;
                }


                if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.TrueBurst)
                {
                    SetUpBurst(basePulse, baseBurst, false, key);
                }
                else
                {
                    SetupPulseGenerators(basePulse, baseBurst, false, key);
                }
            }
        }

        private void SetUpPG_CTRL()
        {
            IDigitizerProcessingSetup pulseSetup = DigitizerSetup;
            PALEnums.IFDigitizerMemoryMap map = new PALEnums.IFDigitizerMemoryMap();
            map.Section = PALEnums.IFDigitizerSection.PulseGenerators;
            // Sync-source word at offset 0x10: ADP gives 0x30, RF 0x20, and PRI or any other type
            // 0.
            map.OffsetAddress = 0x000010;

            if (pulseSetup.SyncType == PulseSyncType.PRI)
            {
                map.BitSetting = 0x0000;
            }
            else if (pulseSetup.SyncType == PulseSyncType.ADP)
            {
                map.BitSetting = 0x0030;
            }
            else if (pulseSetup.SyncType == PulseSyncType.RF)
            {
                map.BitSetting = 0x0020;
            }
            else
            {
                map.BitSetting = 0x0000;
            }
            mMap.Add(map);
        }

        #region TrueBurst

        //after zeroing the pulses and bursts, turn off unused pulse and bursts and set pulses to zero
        private void SetUpCustomBurst(uint mCustomBurst, bool isZero, PulseGeneratorName key)
        {
            SetUpEnableCustomBurst(mCustomBurst, isZero, key);
        }

        //ResetMode_Arbitrary
        //ResetMode to arbitrary
        private void SetUpEnableCustomBurst(uint mCustomBurst, bool isZero, PulseGeneratorName key)
        {
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            map.Section = PALEnums.IFDigitizerSection.PulseGenerators;
            uint resetMode_Arbitrary = 0x0000;
             // Writes 0 to the given offset; isZero and key do not change what is written.
             map.OffsetAddress = mCustomBurst;
            map.BitSetting = resetMode_Arbitrary;
            mMap.Add(map);

        }
        #endregion TrueBurst

        #region "Not TrueBurst"
        /// <summary>
        /// Method to setup individual pulse generator
        /// </summary>
        private void SetupPulseGenerators(uint mBasePulse, uint mBaseBurst, bool isZero, PulseGeneratorName key)
        {
            // The mode sets how many of the four pulses are live: Single 1, Dual 2, Triple 3, Quad
            // 4, or 0 when isZero. Any other mode, TrueBurst included, writes nothing here;
            // setupPulseGenerators routes TrueBurst to SetUpBurst.
            IDigitizerProcessingSetup pulseSetup = DigitizerSetup;

            if (isZero)
            {
                _SetupPulseParams(mBasePulse, mBaseBurst, 0, key);
            }
            else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Single)
            {
                _SetupPulseParams(mBasePulse, mBaseBurst, 1, key);
            }
            else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Dual)
            {
                _SetupPulseParams(mBasePulse, mBaseBurst, 2, key);
            }
            else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Triple)
            {
                _SetupPulseParams(mBasePulse, mBaseBurst, 3, key);
            }
            else if (pulseSetup.PulseGenerators[key].Mode == PulseGeneratorMode.Quad)
            {
                _SetupPulseParams(mBasePulse, mBaseBurst, 4, key);
            }
        }

        /// <summary>
        /// To setup pulses of various pulse generator
        /// </summary>        
        private void _SetupPulseParams(uint mBasePulse, uint mBaseBurst, int i, PulseGeneratorName key)
        {
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            map.Section = PALEnums.IFDigitizerSection.PulseGenerators;

            // For each of four pulses j, writes start = delay and end = delay + width, in
            // pattern-generator samples, to two consecutive registers. Pulses at or beyond i get 0
            // and 0, and then both burst registers are zeroed. PulseInfo is read for all four
            // indices, so it needs at least four entries even for Single.
            uint BAddr_inc = 4;
            uint m1B3 = 0;
            uint m1B3_delay = 0;

            for (int j = 0; j < 4; j++)
            {
                IPulseInfo mpulse = DigitizerSetup.PulseGenerators[key].PulseInfo[j];
                if (j < i)
                {
                    m1B3 = GetNSamples(mpulse.Width, pgSamplingInterval);
                     m1B3_delay = GetNSamples(mpulse.Delay, pgSamplingInterval);
                }
                else
                {
                    m1B3 = 0;
                    m1B3_delay = 0;
                }
                map.OffsetAddress = mBasePulse;
                map.BitSetting = m1B3_delay;
                mMap.Add(map);

                mBasePulse += BAddr_inc;
                map.OffsetAddress = mBasePulse;
                // Example: PulseUp1 in Dual, with delays of 10 and 50 samples and widths of 5 and
                // 5, writes 0x80 = 10, 0x84 = 15, 0x88 = 50 and 0x8C = 55. Then 0x90–0x9C get 0,
                // and 0x50 and 0x54 get 0.
                map.BitSetting = m1B3_delay + m1B3;
                mMap.Add(map);

                mBasePulse += BAddr_inc;

            }

            map.OffsetAddress = mBaseBurst;
            map.BitSetting = 0;
            mMap.Add(map);


            map.OffsetAddress = mBaseBurst + BAddr_inc;
            map.BitSetting = 0;
            mMap.Add(map);

        }
        #endregion

        #region Burst
        /// <summary>
        /// Method to setup individual pulse generator
        /// </summary>
        private void SetUpBurst(uint mBasePulse, uint mBaseBurst, bool isZero, PulseGeneratorName key)
        {
            _SetupBurstParams(mBasePulse, mBaseBurst, isZero, key);
        }

        //added for Burst 
        private void _SetupBurstParams(uint mBasePulse, uint mBaseBurst, bool isZero, PulseGeneratorName key)
        {
            PALEnums.IFDigitizerMemoryMap map;
            map = new PALEnums.IFDigitizerMemoryMap();
            map.Section = PALEnums.IFDigitizerSection.PulseGenerators;
            uint BAddr_inc = 4;

            uint m1B1 = 0;
            uint m1B3 = 0;
            uint m1B3_delay = 0;
            uint m1B4 = 0;


            // Writes the burst period in samples at mBaseBurst and the burst count at mBaseBurst +
            // 4. Then it writes the single pulse's start (delay) and end (delay + width) at
            // mBasePulse and mBasePulse + 4. isZero writes zeros to the same four places; the
            // generator's other six pulse registers are not written.
            AC_MiddleTierPublic.ITrueBurstSetup trueBurst = DigitizerSetup.PulseGenerators[key].BurstSetup;
            if (!isZero)
            {
                m1B1 = trueBurst.NumberOfBursts;
                m1B3 = GetNSamples(trueBurst.Width, pgSamplingInterval);
                m1B3_delay = GetNSamples(trueBurst.Delay, pgSamplingInterval);
                m1B4 = GetNSamples(trueBurst.Period, pgSamplingInterval);
            }
            else
            {
                m1B1 = 0;
                m1B3 = 0;
                m1B3_delay = 0;
                m1B4 = 0;
            }

            map.Section = PALEnums.IFDigitizerSection.PulseGenerators;
            map.OffsetAddress = mBaseBurst;
            map.BitSetting = m1B4;
            mMap.Add(map);

            mBaseBurst += BAddr_inc;
            map.OffsetAddress = mBaseBurst;
            map.BitSetting = m1B1;
            mMap.Add(map);

            mBaseBurst += BAddr_inc;
            map.OffsetAddress = mBasePulse;
            map.BitSetting = m1B3_delay;
            mMap.Add(map);

            mBasePulse += BAddr_inc;

            map.OffsetAddress = mBasePulse;
            map.BitSetting = m1B3_delay + m1B3;
            mMap.Add(map);


            mBasePulse += BAddr_inc;

        }

        private void SetUpEnableBurst_SetPolarity(uint myAddr, PulseGeneratorName key)
        {

        }

        ///<summary> turns on the specified pulse generator </summary>  
        private void SetUpEnablePulse_SetPolarity(uint myAddr, PulseGeneratorName key)
        {
        }
        #endregion

        #endregion ""PulseSetup""

        private uint GetNSamples(double width, double resol)
        {
            // Wrapper over HelperClass.GetNSamples for capture, sync-period, pulse and burst
            // timings. The resolution is the ADC or pattern-generator sample interval, depending
            // on the caller.
            return HelperClass.GetNSamples(width, resol);
        }

        private static uint Round(double x)
        {
            return (uint)Math.Round(x);
        }

        #region zero bootup
        public void Set_adp_reset_bit(PALEnums.IFDigitizerSection Section, bool Assert_SW_Reset, uint DataImage)
        {
            uint bits = 0;
            mMap.Clear();
            PALEnums.IFDigitizerMemoryMap map;

            map = new PALEnums.IFDigitizerMemoryMap();


            // Register 0x20000 on FPGA 0. ADPCalCtrlSoftwareReset drives bit 3 and any other
            // section drives bit 2; asserting sets the bit, deasserting clears it, and every other
            // bit is kept from DataImage. Example: another section, image 0x21, assert gives 0x25.
            if (Section == PALEnums.IFDigitizerSection.ADPCalCtrlSoftwareReset)
            {
                if (Assert_SW_Reset)
                {
                    bits = DataImage | 0x8;
                }
                else
                {
                    bits = DataImage & 0xFFFFFFF7;
                }
            }
            else
            {
                if (Assert_SW_Reset)
                {
                    bits = DataImage | 0x4;
                }
                else
                {
                    bits = DataImage & 0xFFFFFFFB;
                }
            }
            map.FPGA = 0;
            map.Section = Section;
            map.OffsetAddress = 0x20000;
            map.BitSetting = bits;
            mMap.Add(map);
        }

        public void Set_adp_start_cal(uint Bitflag, uint DataImage)
        {
            uint bits = 0;
            mMap.Clear();
            PALEnums.IFDigitizerMemoryMap map;

            map = new PALEnums.IFDigitizerMemoryMap();
            bits = DataImage;
            // Shares register 0x20000 with the reset bits. Bitflag bit 3 writes 0 outright and
            // drops the image. Otherwise Bitflag bits 0, 1 and 2 set bits 0, 4 and 5 on top of the
            // image and never clear any. Example: Bitflag 0x3 and image 0 give 0x11.
            if ((Bitflag & 0x8) == 0x8)
            {
                bits = 0;
            }
            else
            {
                if ((Bitflag & 0x1) == 0x1)
                {
                    bits |= 0x1;
                }
                if ((Bitflag & 0x2) == 0x2)
                {
                    bits |= 0x10;
                }
                if ((Bitflag & 0x4) == 0x4)
                {
                    bits |= 0x20;
                }
            }

            map.FPGA = 0;
            map.Section = PALEnums.IFDigitizerSection.ADPCalCtrlStartCal;
            map.OffsetAddress = 0x20000;
            map.BitSetting = bits;
            mMap.Add(map);
        }

        public void Set_adp_start_pll_reconfig(uint Bitflag, uint DataImage,uint freqSel)
        {
            uint bits = 0;
            mMap.Clear();
            PALEnums.IFDigitizerMemoryMap map;

            map = new PALEnums.IFDigitizerMemoryMap();
            bits = DataImage;
            // Register 0x20050. Bitflag bit 3 writes 0. Bit 0 clears bits 0, 8 and 9, then sets
            // bit 0 and puts freqSel's low two bits into bits 8–9. Bit 1 sets bit 2. Example:
            // image 0x305, Bitflag 1 and freqSel 2 give 0x004 | 0x201 = 0x205.
            if ((Bitflag & 0x8) == 0x8)
            {
                bits = 0;
            }
            else
            {
                if ((Bitflag & 0x1) == 0x1)
                {
                    bits &= 0xFFFFFCFE;
                    bits |= 0x1 | ((freqSel &0x3) << 8);
                }
                if ((Bitflag & 0x2) == 0x2)
                {
                    bits |= 0x4;
                }
            }

            map.FPGA = 0;
            map.Section = PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig;
            map.OffsetAddress = 0x20050;
            map.BitSetting = bits;
            mMap.Add(map);
        }

        public void Setup_Adc_Ctrl(bool IsPowerDown)
        {
            uint bits = 0;
            mMap.Clear();

            PALEnums.IFDigitizerMemoryMap map;

            map = new PALEnums.IFDigitizerMemoryMap();
            // Whole-word write to 0x20100 on FPGA 0: 0xF when powering down, 0 otherwise. No image
            // is merged, so every other bit of that register is written as 0.
            if (!IsPowerDown)
            {
                bits = 0;
            }
            else
            {
                bits = 0xf;
            }
            map.FPGA = 0;
            map.Section = PALEnums.IFDigitizerSection.ADCCtrl;
            map.OffsetAddress = 0x20100;
            map.BitSetting = bits;
            mMap.Add(map);

        }
        public void Set_Pulse_Spec_Bit(uint bit)
        {
            uint bits = 0;
            mMap.Clear();
            PALEnums.IFDigitizerMemoryMap map;

            map = new PALEnums.IFDigitizerMemoryMap();
                // Writes bit unchanged to 0x40400 on FPGA 0, with no mask or image.
                bits = bit;

            map.FPGA = 0;
            map.Section = PALEnums.IFDigitizerSection.PulseSpec;
            map.OffsetAddress = 0x40400;
            map.BitSetting = bits;
            mMap.Add(map);
        }
        /// <summary>
        /// Only stored and returned; no setup method in this class reads it.
        /// </summary>
        public bool IsInBootup
        {
            get { return isInBootup; }
            set { isInBootup = value; }
        }
        #endregion
        #endregion ""Methods""


    }//End of Class

}
