using System;
using System.Text;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The instrument's installed options, held as the option bit mask that SystemConfiguration
    /// reads from the instrument (or from a privileged option string) and hands in through
    /// SetAvailableOptions, which replaces the whole set. An option with no bit of its own in
    /// MTEnum.SystemOptionBitMask is never reported as installed.
    /// </summary>
    [Serializable]
    internal class AvailableOptions : IAvailableOptions
    {
        private MTEnum.SystemOptionBitMask options = MTEnum.SystemOptionBitMask.NoOptions;

        public AvailableOptions(SystemControl sysCtrl)
        {
        }

        /// <summary>
        /// Replaces the installed options with the given mask (0 removes them all).
        /// </summary>
        internal void SetAvailableOptions(MTEnum.SystemOptionBitMask mask)
        {
            this.options = mask;
        }

        private bool Has(MTEnum.SystemOptionBitMask bit)
        {
            return (this.options & bit) == bit;
        }

        /// <summary>
        /// The installed options' numbers, each followed by a comma ("002,007,").
        /// </summary>
        public string OptionsPresent
        {
            get
            {
                StringBuilder present = new StringBuilder();
                if (RackMount_001) present.Append("001,");
                if (TimeDomain_002) present.Append("002,");
                if (AdditionalSata_004) present.Append("004,");
                if (LowEndFrequencyExtension_005) present.Append("005,");
                if (ReceiverOffset_007) present.Append("007,");
                if (ExtendedPowerRange_008) present.Append("008,");
                if (RealTimeMode_009) present.Append("009,");
                if (DirectAccessLoops_051) present.Append("051,");
                if (ActiveMeasurementSuite_061) present.Append("061,");
                if (ActiveMeasurementSuite_062) present.Append("062,");
                if (LowEndFrequencyExtension_070) present.Append("070,");
                if (ModularBB_080) present.Append("080,");
                return present.ToString();
            }
        }

        public bool RackMount_001 { get { return Has(MTEnum.SystemOptionBitMask.RackMount_001); } }
        public bool TimeDomain_002 { get { return Has(MTEnum.SystemOptionBitMask.TimeDomain_002); } }
        public bool AdditionalSata_004 { get { return Has(MTEnum.SystemOptionBitMask.AdditionalSATA_004); } }
        public bool ReceiverOffset_007 { get { return Has(MTEnum.SystemOptionBitMask.ReceiverOffset_007); } }
        public bool DirectAccessLoops_051 { get { return Has(MTEnum.SystemOptionBitMask.DirectAccessLoops_051); } }
        public bool ActiveMeasurementSuite_061 { get { return Has(MTEnum.SystemOptionBitMask.ActiveMeasurementSuite_061); } }
        public bool ActiveMeasurementSuite_062 { get { return Has(MTEnum.SystemOptionBitMask.ActiveMeasurementSuite_062); } }
        public bool LowEndFrequencyExtension_070 { get { return Has(MTEnum.SystemOptionBitMask.LowEndFrequencyExtension_070); } }
        public bool ModularBB_080 { get { return Has(MTEnum.SystemOptionBitMask.ModularBB); } }
        public bool ExtendedPowerRange_008 { get { return Has(MTEnum.SystemOptionBitMask.ExtendedPowerRange_008); } }
        public bool RealTimeMode_009 { get { return Has(MTEnum.SystemOptionBitMask.RealTimeMode_009); } }
        public bool LowEndFrequencyExtension_005 { get { return Has(MTEnum.SystemOptionBitMask.LowEndFrequencyExtension_005); } }

        // These options have no bit in the mask the instrument reports.
        public bool ModularBB_084 { get { return false; } }
        public bool ModularBB_086 { get { return false; } }
        public bool Modular_082 { get { return false; } }
        public bool SecondSource_031 { get { return false; } }
        public bool DifferentialNoiseFigure_048 { get { return false; } }
        public bool UFX_021 { get { return false; } }
        public bool RFCombiner_032 { get { return false; } }
        public bool NoiseFigure_041 { get { return false; } }
        public bool EyeDiagram_022 { get { return false; } }
        public bool TransmissionMeasure_021 { get { return false; } }
        public bool TrueBalDiffMeas_043 { get { return false; } }
        public bool ExpandedIFDigitizerMemory_036 { get { return false; } }
        public bool IFDigitizer_035 { get { return false; } }
        public bool IMDView_044 { get { return false; } }
        public bool EyeDiagram_047 { get { return false; } }
        public bool SpectrumAnalysis_049 { get { return false; } }
        public bool Pulse_042 { get { return false; } }
        public bool FastCW_046 { get { return false; } }
        public bool PreRefLoops_052 { get { return false; } }
        public bool ExtALCInput_053 { get { return false; } }

        /// <summary>Options 063 and 064 have no bit in the mask either.</summary>
        public bool Options63Or64Available { get { return false; } }
        public bool PALinearizerTool_045 { get { return false; } }

        /// <summary>A noise figure option is installed (041 or 048).</summary>
        public bool NoiseFigureOptions
        {
            get { return NoiseFigure_041 || DifferentialNoiseFigure_048; }
        }

        public bool AnyModularOptionsAvail
        {
            get { return ModularBB_080 || ModularBB_084 || ModularBB_086 || Modular_082; }
        }

        public bool ActiveMeasurementsOptionsAvailable
        {
            get { return ActiveMeasurementSuite_061 || ActiveMeasurementSuite_062; }
        }

        /// <summary>Each active measurement suite brings two step attenuators.</summary>
        public bool ActiveMeasurementWith4StepAttenuatorsAvailable
        {
            get { return ActiveMeasurementSuite_061 && ActiveMeasurementSuite_062; }
        }
    }
}
