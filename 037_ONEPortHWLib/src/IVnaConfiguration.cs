using System;

namespace ONEPortHWLib
{
    /// <summary>
    /// ONEPort models; the value is the row of VnaConfiguration's points and bands table.
    /// </summary>
    public enum ModelConfig
    {
        FourGHz = 0,
        SixGHz = 1
    }

    /// <summary>
    /// Frequency limits and factory-calibration point count for one model.
    /// </summary>
    public interface IVnaConfiguration
    {
        ModelConfig ModelConfig { get; }

        Int32 NumFactoryCalPoints { get; }

        double MinFrequency { get; }

        double MaxFrequency { get; }
    }

    /// <summary>
    /// Adds the banded frequency table. The index properties give the column of each field within
    /// a row of FactoryCalFrequencies.
    /// </summary>
    public interface IVnaConfigurationDetailed : IVnaConfiguration
    {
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
