/*
 * Two read-only views of a model's frequency setup: the detailed interface repeats all five
 * members of the basic one and adds band-table indices, sizes and a two-dimensional factory
 * calibration table. It does not inherit from IVnaConfiguration, so an object can be used as both
 * only if its class implements each interface.
 */
using System;

namespace KittyHawkHWLib
{
    public interface IVnaConfiguration
    {
        ModelConfig ModelConfig  { get; }

        Int32 NumFactoryCalPoints { get; }

        double MinFrequency { get; }

        double MaxFrequency { get; }

        double[] FactoryCalFrequencyList  { get; }
    }

    public interface IVnaConfigurationDetailed
    {
        ModelConfig ModelConfig { get; }

        Int32 NumFactoryCalPoints { get; }

        double MinFrequency { get; }

        double MaxFrequency { get; }

        double[] FactoryCalFrequencyList { get; }

        int NumFreqTableBands { get; }

        int StartFreqIndex { get; }

        int StopFreqIndex { get; }

        int StepSizeIndex { get; }

        int StartIdxIndex { get; }

        int NumPointsIndex { get; }
        
        double[,] FactoryCalFrequencies { get; }

        int MaxFactoryFrequencyBands { get; }
        
        int MaxFactoryPoints { get; }

    }
}
