/*
 * Holds the factory calibration frequency plan: a 19-row band table in MHz and, for the selected
 * model, how many leading bands and points are used, the covered frequency range, and the list of
 * every calibration point in Hz. Setting ModelConfig selects a row of PointsBands, takes that many
 * bands from the top of the table, derives the minimum and maximum frequency, and rebuilds the
 * point list. A static field holds the most recently constructed object; Instance returns it, or
 * creates one with the default model if none exists. The index properties name the table's columns
 * so callers can read FactoryCalFrequencies by column.
 */
using System;

namespace KittyHawkHWLib
{
    public class VnaConfiguration : IVnaConfiguration, IVnaConfigurationDetailed
    {
        /// <summary>
        /// One row per model, selected by the integer value of ModelConfig: column 0 is the total
        /// point count, column 1 is how many leading bands of _factoryCalFrequencies are used. Each
        /// count equals the sum of those bands' points, e.g. 9 bands give 11+46+7+23+23+23+23+23+37
        /// = 216. A value outside the five rows throws IndexOutOfRangeException.
        /// </summary>
        static readonly int[,] PointsBands =
        {
            /*        8GHz                      14GHz                      20GHz                      30GHz                      40GHz                      */
           /* Points  Bands */  {216, 9},{279, 12},{341, 14},{443, 16},{496, 19}
        };

        /// <summary>
        /// Column positions in PointsBands; Band0 is the first row of the band table.
        /// </summary>
        static readonly int PointsIndex = 0;
        static readonly int BandsIndex = 1;
        static readonly int Band0 = 0;

        /// <summary>
        /// These constants repeat the values held in the PointsBands rows.
        /// </summary>
        private const int NumFactoryFrequencyBands8Ghz = 9;
        private const int NumFactoryPoints8Ghz = 216;

        private const int NumFactoryFrequencyBands14Ghz = 12;
        private const int NumFactoryPoints14Ghz = 279;

        private const int NumFactoryFrequencyBands20Ghz = 14;
        private const int NumFactoryPoints20Ghz = 341;

        private const int NumFactoryFrequencyBands30Ghz = 16;
        private const int NumFactoryPoints30Ghz = 443;

        private const int NumFactoryFrequencyBands40Ghz = 19;
        private const int NumFactoryPoints40Ghz = 496;     

        /// <summary>
        /// Converts the table's MHz values to Hz when the point list is built.
        /// </summary>
        private const double MHZ = 1E+6;

        /// <summary>
        /// Column 0 of the band table (start frequency); the other column indexes are the instance
        /// fields further down.
        /// </summary>
        private int startFreqIndex=0;
        
        /// <summary>
        /// Replaced by every constructor call, so it refers to the most recently built
        /// configuration.
        /// </summary>
        private static VnaConfiguration _instance = null;
        private ModelConfig modelConfig;
        /// <summary>
        /// Calibration points in whole Hz, reallocated to numFactoryCalPoints entries on every
        /// ModelConfig set.
        /// </summary>
        private double[] _factoryCalFrequencyList;
        private int numFactoryCalPoints;


        private int numFreqTableBands;
        private double minFrequency;
        private double maxFrequency;

        /// <summary>
        /// Columns are start, stop and step in MHz, then the first list position and the point
        /// count. Each step is (stop-start)/(points-1), so a band's last point lands on its stop:
        /// row 0 gives 1, 1.9, … 10 over 11 points. Every later band starts 0.000001 MHz (1 Hz)
        /// above the previous stop, so band edges are not listed twice. The index column is the
        /// running total of earlier points (0, 11, 57 = 11+46, 64, …).
        /// </summary>
        private double[,] _factoryCalFrequencies =
        {
                            /* start    stop     step   index    points   */
    /*         1*/                {1,  10,   (10.0-1)/10, 0,          11},
    /*        10*/                {10.000001, 100,  (100-10.000001)/45, 11,          46},
    /*       100*/                {100.000001, 137.5,(137.5-100.000001)/6, 57,        7},
    /*     137.5*/                {137.500001, 275.0,(275-137.500001)/22, 64,        23},
    /*       275*/                {275.000001, 550.0,(550-275.000001)/22, 87,        23},
    /*       550*/                {550.000001, 1100.0,(1100-550.000001)/22,110,      23},
    /*      1100*/                {1100.000001, 2200.0,(2200-1100.000001)/22,133,      23},
    /*      2200*/                {2200.000001, 4400.0,(4400-2200.000001)/22,156,      23},
    /*      4400*/                {4400.000001, 8000.0,(8000-4400.000001)/36,179,      37},
    /*         8000*/            {8000.000001, 10000.0,(10000-8000.000001)/20,216,      21},
    /*     10000*/               {10000.000001, 12600.0,(12600-10000.000001)/26,      237,      27},
    /*     12600*/               {12600.000001, 14000.0,(14000-12600.000001)/14,      264,      15},
    /*     14000*/               {14000.000001, 16000.0,(16000-14000.000001)/20,      279,      21},
    /*     16000*/               {16000.000001, 20000.0,(20000-16000.000001)/40,      300,      41},
    /*     20000*/               {20000.000001, 25200.0,(25200-20000.000001)/52,      341,      53},           
    /*     25200*/               {25200.000001, 30000.0,(30000-25200.000001)/48,      394,      49},
    /*     30000*/               {30000.000001, 32000.0,(32000-30000.000001)/10,      443,      11},
    /*     32000*/               {32000.000001, 35200.0,(35200-32000.000001)/16,      454,      17},
    /*     35200*/               {35200.000001, 40000.0,(40000-35200.000001)/24,      471,      25}
        };
 
        /// <summary>
        /// Returns the array itself, so writes through it change the table used by later
        /// ModelConfig sets.
        /// </summary>
        public double[,] FactoryCalFrequencies
        {
            get { return _factoryCalFrequencies; }
        }

        int stopFreqIndex = 1;
        int stepSizeIndex = 2;
        int startIdxIndex = 3;
        int numPointsIndex = 4;

        /// <summary>
        /// 19 is the number of table rows and 496 the sum of all their points (the last PointsBands
        /// row).
        /// </summary>
        int MAX_FACTORY_FREQUENCY_BANDS = 19;
        int MAX_FACTORY_POINTS = 496;

        /// <summary>
        /// Uses the eight-gigahertz model and becomes the shared instance.
        /// </summary>
        public VnaConfiguration()
        {
            _instance = this;
            this.ModelConfig = ModelConfig.EightGHz;
        }

        public VnaConfiguration(KittyHawkHWLib.ModelConfig config)
        {
            _instance = this;
            this.ModelConfig = config;
        }

        /// <summary>
        /// Lazily builds a default configuration only when no constructor has run yet.
        /// </summary>
        public static VnaConfiguration Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VnaConfiguration();
                }
                return _instance;
            }
        }

        public KittyHawkHWLib.ModelConfig ModelConfig
        {
            get { return modelConfig; }
            // The order matters: the band count must be known before maxFrequency is read, and the
            // list must be allocated before it is filled. For the row {279, 12}, maxFrequency is
            // row 11's stop, 14000 MHz, and the list gets 279 entries. minFrequency is always row
            // 0's start, 1 MHz.
            internal set
            {
                modelConfig = value;
                numFactoryCalPoints = VnaConfiguration.PointsBands[(int)modelConfig, PointsIndex];
                numFreqTableBands = VnaConfiguration.PointsBands[(int)modelConfig, BandsIndex];
                minFrequency = _factoryCalFrequencies[VnaConfiguration.Band0, StartFreqIndex];
                maxFrequency = _factoryCalFrequencies[numFreqTableBands - 1, StopFreqIndex];
                _factoryCalFrequencyList = new double[numFactoryCalPoints];
                PopulateFactoryCalFreqList();
            }
        }

        public int NumFactoryCalPoints
        {
            get { return numFactoryCalPoints; }
        }

        public int NumFreqTableBands
        {
            get { return numFreqTableBands; }
        }

        public double MinFrequency
        {
            get { return minFrequency; }
        }

        public double MaxFrequency
        {
            get { return maxFrequency; }
            private set { maxFrequency = value; }
        }

        public int StartFreqIndex
        {
            get { return startFreqIndex; }
        }

        public int StopFreqIndex
        {
            get { return stopFreqIndex; }
        }

        public int StepSizeIndex
        {
            get { return stepSizeIndex; }
        }

        public int StartIdxIndex
        {
            get { return startIdxIndex; }
        }

        public int NumPointsIndex
        {
            get { return numPointsIndex; }
        }


        public int MaxFactoryFrequencyBands
        {
            get { return MAX_FACTORY_FREQUENCY_BANDS; }
        }

        public int MaxFactoryPoints
        {
            get { return MAX_FACTORY_POINTS; }
        }

        public double[] FactoryCalFrequencyList
        {
            get { return _factoryCalFrequencyList; }
        }

        /// <summary>
        /// Walks the first NumFreqTableBands rows, writing each band's points in turn at a running
        /// position that continues across bands. The bands' point counts must add up to the list
        /// length, or the write overruns the array.
        /// </summary>
        private void PopulateFactoryCalFreqList()
        {
            double startFreq = 0;
            double stepSize;
            int numPoints;
            int numPointsLoop = 0;
            UInt16 index = 0;
            int factoryCalBandsCount = NumFreqTableBands;
            for (int band = 0; band < factoryCalBandsCount; band++)
            {
                startFreq = FactoryCalFrequencies[band, this.startFreqIndex];
                numPoints = (int)(FactoryCalFrequencies[band, this.numPointsIndex]);
               stepSize = FactoryCalFrequencies[band, this.stepSizeIndex];
               numPointsLoop = 0;

               while (numPointsLoop < numPoints)
                {
                    // The last point of a band is set to the stop value exactly, so rounding error
                    // from repeatedly adding the step does not move the band edge.
                    if (numPointsLoop == (numPoints - 1))
                    {
                        if (startFreq != FactoryCalFrequencies[band, this.stopFreqIndex]) startFreq = FactoryCalFrequencies[band, this.stopFreqIndex];
                    }
                    // Converted to Hz and rounded to a whole number, e.g. 10.000001 MHz becomes
                    // 10000001.
                    _factoryCalFrequencyList[index] = Math.Round(startFreq * MHZ);
                    startFreq = startFreq + stepSize;
                    index++;
                    numPointsLoop++;//used to break the loop, but not overstep the index pointer
                }
            }

        }

        /// <summary>
        /// Same walk as PopulateFactoryCalFreqList, but it stores the table's MHz values unchanged,
        /// with no Hz conversion or rounding.
        /// </summary>
        private void PopulateFactoryCalFreqList_original()
        {
            double startFreq = 0;
            double stepSize;
            int numPoints;
            int numPointsLoop = 0;
            UInt16 index = 0;
            int factoryCalBandsCount = NumFreqTableBands;
            for (int band = 0; band < factoryCalBandsCount; band++)
            {
                startFreq = FactoryCalFrequencies[band, this.startFreqIndex];
                numPoints = (int)(FactoryCalFrequencies[band, this.numPointsIndex]);
                stepSize = FactoryCalFrequencies[band, this.stepSizeIndex];
                numPointsLoop = 0;

                while (numPointsLoop < numPoints)
                {
                    if (numPointsLoop == (numPoints - 1))
                    {
                        if (startFreq != FactoryCalFrequencies[band, this.stopFreqIndex]) startFreq = FactoryCalFrequencies[band, this.stopFreqIndex];
                    }
                    _factoryCalFrequencyList[index] = startFreq;
                    startFreq = startFreq + stepSize;
                    index++;
                    numPointsLoop++;//used to break the loop, but not overstep the index pointer
                }
            }

        }

    }
}
