namespace PAL
{
    /// <summary>
    /// The configurable switches the bridge reads at construction; the creator of the PALBridge
    /// fills them in (IsSimulation from the instrument's simulation setting).
    /// </summary>
    public class PALBridgeConfigurations : IPALBridgeConfigurations
    {
        public bool OutputDebug { get; set; }
        public bool Debug2GBPatterGen { get; set; }
        public bool LoopPatterGen { get; set; }
        public bool Is4Port { get; set; }
        public bool LogInfoIntoCaja { get; set; }
        public bool UsingNewDDSFilter { get; set; }
        public ushort DigitizerPatternGeneratorSize { get; set; }
        public bool UseOneADCFreqForDigitizerPatternGeneratorSelfTest { get; set; }
        public bool IsSimulation { get; set; }
    }
}
