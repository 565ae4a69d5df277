/*
 * Crosstalk form of the four-port phase-localized type, with a measurement port assignment, a flag
 * to reuse a previous measurement, and a reflection-coefficient type. The coefficients come with
 * both a fixed-value array and an S1P path list. It adds an S8P file check and settable total
 * fixture lengths.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedTypeGCrossTalk : IPhaseLocalizedType4PortNetworks
    {
        MTEnum.GCrossTalkMeasurementPortAssignment MeasurementPortAssignment { get; set; }
        bool UsePreviousNWMeasurement { get; set; }
        MTEnum.GCrossTalkReflectionCoefficientsType ReflectionCoefficientsType { get; set; }
        double[] ReflectionCoefficientsFixedValues { get; }
        List<string> ReflectionCoefficientsS1PFilePaths { get; }
        bool CheckForValidS8PFile();
        List<double> TotalEstimatedFixtureLengths { get; set; }
    }
}
