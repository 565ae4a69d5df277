/*
 * Groups read-write switches for the bridge: debug output, pattern-generator options, a four-port
 * flag, logging, DDS filter choice and simulation, each a plain property with getter and setter.
 */
namespace PAL
{
    /// <summary>
    /// Interface for configurable parameters in the bridge
    /// </summary>
    public interface IPALBridgeConfigurations
    {
        bool OutputDebug { get; set; }
        bool Debug2GBPatterGen { get; set; }
        bool LoopPatterGen { get; set; }
        bool Is4Port { get; set; }
        bool LogInfoIntoCaja { get; set; }
        bool UsingNewDDSFilter { get; set; }
        ushort DigitizerPatternGeneratorSize { get; set; }
        bool UseOneADCFreqForDigitizerPatternGeneratorSelfTest { get; set; }
        bool IsSimulation { get; set; }
    }
}
