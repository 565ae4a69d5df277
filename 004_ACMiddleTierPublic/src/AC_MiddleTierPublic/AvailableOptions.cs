 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
         Class Name          : IAvailableOptions
         Description         : <This is a public type definition (contract) of class AvailableOptions
                             It specifies the properties that can be interrogated for instrument options.
                             </summary>
         Member Functions    : None
         Public Members      : 1) None
         RackMount_001        :bool ReadOnly : This option is for rackmount. [Yes if 001 is in the Options string] (See ProcessSCPIResponse)
         TimeDomain_002      : bool ReadOnly : This option enables time domain analysis. [Yes if 002 is in the Options string] (See ProcessSCPIResponse)
         AdditionalSata_004   : bool ReadOnly : This option is for Additional Switch and Attentuator Driver. [Yes if 004 is in the Options string] (See ProcessSCPIResponse)
         ReceiverOffset_007   : bool ReadOnly : This option is for ReceiverOffset_O07. [Yes if 007 is in the Options string] (See ProcessSCPIResponse)
         DirectAccessLoops_051: bool ReadOnly : This option is for Direct Access Loops. [Yes if 051 is in the Options string] (See ProcessSCPIResponse)
         ActiveMeasurementSuite_061   :bool ReadOnly : This option is for Active Measurement Suite 1. [Yes if 061 is in the Options string] (See ProcessSCPIResponse)
         ActiveMeasurementSuite_062  :bool ReadOnly : This option is for Active Measurement Suite 2. [Yes if 062 is in the Options string] (See ProcessSCPIResponse)
         LowEndFrequencyExtension_070  :bool ReadOnly : This option is for LowEndFreqencyExtension. [Yes if 070 is in the Options string] (See ProcessSCPIResponse)
         ModularBB_080        :bool ReadOnly : This option is for ModularBB. [Yes if 080 is in the Options string] (See ProcessSCPIResponse)
         ExtendedPowerRange_008:bool ReadOnly : This option is for ExtendedPowerRange. [Yes if 008 is in the Options string] (See ProcessSCPIResponse)
         RealTimeMode_009     : bool ReadOnly : This option is for RealTimeMode. [Yes if 009 is in the Options string] (See ProcessSCPIResponse)
         LowEndFrequencyExtension_005  :bool ReadOnly : This option is for LowEndFreqencyExtension. [Yes if 005 is in the Options string] (See ProcessSCPIResponse)
         Events              : None
         Constructor         : None
         Modification History: 
     ---------------------------------------------------------------------*/
    public interface IAvailableOptions
    {
        string OptionsPresent { get; }
        bool RackMount_001 { get; }
        bool TimeDomain_002 { get;}
        bool AdditionalSata_004 { get;}
        bool ReceiverOffset_007 { get;}
        bool DirectAccessLoops_051 { get;}
        bool ActiveMeasurementSuite_061 { get;}
        bool ActiveMeasurementSuite_062 { get;}
        bool LowEndFrequencyExtension_070 { get;}
        bool ModularBB_080 { get;}
        bool ExtendedPowerRange_008 { get;}
        bool RealTimeMode_009 { get;}
        bool LowEndFrequencyExtension_005 { get; }
        bool ModularBB_084 { get; }
        bool ModularBB_086 { get; }
        bool Modular_082 { get; }
        bool SecondSource_031 { get; }
        bool DifferentialNoiseFigure_048 { get; }
        bool UFX_021 { get; }
        bool AnyModularOptionsAvail { get; }
        bool ActiveMeasurementsOptionsAvailable { get; }
        bool ActiveMeasurementWith4StepAttenuatorsAvailable { get; }
        bool RFCombiner_032 { get; }
        bool NoiseFigure_041 { get; }
        bool EyeDiagram_022 { get; }
        bool TransmissionMeasure_021 { get; }
        bool TrueBalDiffMeas_043 { get; }
        bool ExpandedIFDigitizerMemory_036 { get; }
        bool IFDigitizer_035 { get; }
        bool IMDView_044 { get; }
        bool EyeDiagram_047 { get; }
        bool SpectrumAnalysis_049 { get; }
        bool Pulse_042 { get; }
        bool FastCW_046 { get; }
        bool PreRefLoops_052 { get; }
        bool ExtALCInput_053 { get; }
        bool Options63Or64Available { get; }
        /// <summary>A noise figure option is installed (041 or 048).</summary>
        bool NoiseFigureOptions { get; }
        /// <summary>Option 045, the PA linearizer tool (differential AM/PM).</summary>
        bool PALinearizerTool_045 { get; }
    }
}
