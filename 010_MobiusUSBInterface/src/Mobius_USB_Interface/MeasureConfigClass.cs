using System;
using System.Collections.Generic;
using RalleRa;
using AC_MiddleTierPublic;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// This class is the class that contains the configurations needed for
    /// the mobius board to sweep, and store the measure configurations.
    /// </summary>
    public class MeasureConfigClass
    {
        /// <summary>
        /// The total number of points over which a sweep is to be performed.
        /// </summary>
        public uint TotalNumberOfPoints;
        /// <summary>
        /// The number of points for which measurements have been obtained and 
        /// processed off from the DOME/HALO card.
        /// </summary>
        public uint NumberOfPointsProcessed;
        /// <summary>
        /// The number of samples that are collected and averaged per frequency
        /// for which measurement is obtained from the card. 
        /// </summary>
        public uint SamplesPerPoint;
        /// <summary>
        /// The start frequency for the sweep.
        /// </summary>
        public ulong StartFrequency;
        /// <summary>
        /// The stop frequency for the sweep.
        /// </summary>
        public ulong StopFrequency;
        /// <summary>
        /// The difference between the frequency of two successive points.
        /// </summary>
        public uint FrequencyStep;
        /// <summary>
        /// The single sweep port determines which port's single sweep has been 
        /// completed. It is really useful only for the single port reflection
        /// sweep.
        /// </summary>
        public uint SingleSweepPort;
        /// <summary>
        /// The type of measurement. Current supported values are S11 and S21.
        /// </summary>
        public DspConst.MEASUREMENT_DIRECTION MeasurementType;
        /// <summary>
        /// The gain ranging mode which decides the gain ranging mode for
        /// the software, and the cards.
        /// </summary>
        public DspConst.GAIN_RANGE_MODE GainRangingMode;
        /// <summary>
        /// The current output power of the source. The higher the power,
        /// the higher the sourcing nonlinearity.
        /// </summary>
        public uint OutputLevel;
        /// <summary>
        /// The sweep type - LinearFrequencySweep, PowerSweepSinglePoint, and 
        /// other sweep types. This determines the way the sweep is to be performed.
        /// Will be useful for other sweep types in the future.
        /// </summary>
        public SweepType SweepType;
        /// <summary>
        /// The number of averages is not supported in the software, but the
        /// paramter is present. It is necessary for getting single sweep
        /// data from the card.
        /// </summary>
        public UInt32 Number_Avg;
        /// <summary>
        /// The IF bandwidth is another parameter necessary for single sweep
        /// data, Not supported in the software yet.
        /// </summary>
        public UInt32 IFBW;
        /// <summary>
        /// When in low power mode, numPeriod is taken from two different variables
        /// based on the point of the sweep, and this is the parameter used to 
        /// say what is the low power measurement scaling factor.
        /// Not Implemented.
        /// </summary>
        public double[] NumPeriodScaleLow;
        /// <summary>
        /// When in high power mode, numPeriod is taken from two different variables
        /// based on the point of the sweep, and this is the parameter used to 
        /// say what is the high power measurement scaling factor.
        /// Not Implemented.
        /// </summary>
        public double[] NumPeriodScaleHigh;
        /// <summary>
        /// Although no more used, this parameter determines whether the switch
        /// is placed in between the larger than 1 GHz regions and the lower
        /// than 1 GHz regions.
        /// </summary>
        public SEGMENT_SWEEP_CONFIG SegSweepConfig;
        /// <summary>
        /// This array is used to store the receiver frequencies for every
        /// point that is to be swept.
        /// </summary>
        public UInt64[] RecvFreq;
        /// <summary>
        /// Stores the IF Bands for the correspoding point of the sweep.
        /// </summary>
        public byte[] IFBand;
        /// <summary>
        /// The original frequencyList parameter, that was a part of the 
        /// VNA software configuration structure. Holds all the frequency
        /// points in the sweep.
        /// </summary>
        public List<double> frequencyList;

        /// <summary>
        /// Determines the frequency index of the corresponding point in the sweep.
        /// </summary>
        public List<int> freqIndexList;

        /// <summary>
        /// List of power indices corresponding to the frequency points.
        /// </summary>
        public List<int> powerIndexList;

        /// <summary>
        /// Determines the power level for the corresponding point of the sweep.
        /// Power levels can be different at each point when in case of the 
        /// segmented frequency sweep.
        /// </summary>
        public byte[] PowerLevelPerPoint;
        /// <summary>
        /// Determines how many samples is collected and averaged for each 
        /// point of the sweep.
        /// </summary>
        public byte[] ArySamplePerPoint;
        /// <summary>
        /// Backing field for VnaOperationMode, changed only through the property setter below.
        /// </summary>
        private MTEnum.VNAOperationMode _VnaOperationMode;
        /// <summary>
        /// Determines the operation of the card. Factory/End User Mode.
        /// </summary>
        public MTEnum.VNAOperationMode VnaOperationMode
        {
            get
            {
                return _VnaOperationMode;
            }
            set
            {
                // Assignment is skipped when the mode is unchanged, so setting the same value
                // twice has no effect.
                if (value != _VnaOperationMode)
                {
                    _VnaOperationMode = value;
                }
            }
        }
    }
}
