/*
 * Holds the ONEPort frequency-band layout and works out, from the model configuration, how many
 * factory calibration points and which rows of the factory frequency table apply. Setting
 * ModelConfig reads the point count, band count and first band from a per-model row. It then takes
 * the minimum and maximum frequency from the first and last selected table rows. Instance returns
 * the most recently constructed object, or creates a 6 GHz one on first use.
 */
namespace ONEPortHWLib
{
    /// <summary>
    /// This singleton class holds constants that define the various frequency bands and points
    /// used to characterize the ONEPort hardware.
    /// </summary>
    public class VnaConfiguration : IVnaConfiguration, IVnaConfigurationDetailed
    {

        /// <summary>
        /// One row per model, picked by the ModelConfig enum's integer value: the first row holds
        /// the 4 GHz constants and the second the 6 GHz ones. Columns are read through PointsIndex,
        /// BandsIndex and StartBandIndex.
        /// </summary>
        private static readonly int[,] PointsBands =
        {
            { NumFactoryPoints4Ghz, NumFactoryFrequencyBands4Ghz, StartBand4GHz },
            { NumFactoryPoints6Ghz, NumFactoryFrequencyBands6Ghz, StartBand6GHz }
        };

        // order is: Num[Fa]cPoints, Num[Bands], StartingBand
        private static readonly int PointsIndex = 0;
        private static readonly int BandsIndex = 1;
        private static readonly int StartBandIndex = 2;

        /// <summary>
        /// Each model's point count equals the sum of numPoints over its bands: 4 GHz uses rows 1
        /// and 2, 296 + 100 = 396; 6 GHz uses rows 0 to 3, 4 + 296 + 100 + 200 = 600.
        /// </summary>
        private const int NumFactoryFrequencyBands4Ghz = 2;
        private const int NumFactoryPoints4Ghz = 396;
        private const int StartBand4GHz = 1;
        private const int NumFactoryFrequencyBands6Ghz = 4;
        private const int NumFactoryPoints6Ghz = 600;
        private const int StartBand6GHz = 0;

        // factory frequency table
        private double[,] _factoryCalFrequencies =
        {
            // "Start Stop StepSize startIndex numPoints"
            {    1,   40, 10,    0,   4 },
            {   40, 3000, 10,   40, 296 },
            { 3000, 4000, 10, 3000, 100 },
            { 4000, 6000, 10, 4000, 200 }
        };


        /// <summary>
        /// Column positions in _factoryCalFrequencies, exposed through the matching read-only
        /// properties.
        /// </summary>
        private int startFreqIndex = 0; // StartFreqIndex
        private int stopFreqIndex = 1; // StopFreqIndex
        private int stepSizeIndex = 2; // StepSizeIndex
        private int startIdxIndex = 3; // StartIndexIndex
        private int numPointsIndex = 4; // NumFactoryPointsIndex

        private static VnaConfiguration _instance;

        private int numFactoryCalPoints;
        private int numFreqTableBands;
        private int startingBand;

        private  double minFrequency;
        private double maxFrequency;
        /// <summary>
        /// These maxima stay at the 6 GHz values whatever ModelConfig is set to.
        /// </summary>
        private int MAX_FACTORY_FREQUENCY_BANDS = NumFactoryFrequencyBands6Ghz;
        private int MAX_FACTORY_POINTS = NumFactoryPoints6Ghz;

        private ModelConfig modelConfig = ModelConfig.SixGHz;

        public VnaConfiguration()
        {
            // Each constructor replaces the shared instance, so Instance returns whichever object
            // was built last.
            _instance = this;
            ModelConfig = ModelConfig.SixGHz;
        }

        public VnaConfiguration(ModelConfig config)
	    {
		    _instance = this;
            ModelConfig = config;
	    }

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

    

        public ModelConfig ModelConfig
        {
            get { return modelConfig; }
            internal set
            {
                modelConfig = value;
                numFactoryCalPoints = PointsBands[(int)modelConfig, PointsIndex];
                numFreqTableBands = PointsBands[(int)modelConfig, BandsIndex];
                startingBand = PointsBands[(int)modelConfig, StartBandIndex];

                // Must run after the three fields above are set, because StartingBand and
                // EndingBand read them. For 6 GHz, rows 0 to 3 give 1 to 6000. For 4 GHz, a start
                // of 1 with 2 bands gives rows 1 to 2, so 40 to 4000.
                minFrequency = _factoryCalFrequencies[StartingBand, StartFreqIndex];
                maxFrequency = _factoryCalFrequencies[EndingBand, StopFreqIndex];
            }
        }

        /// <summary>
        /// Returns the number of factory calibration frequency points.
        /// </summary>
        public int NumFactoryCalPoints { get { return numFactoryCalPoints; } }
        public int NumFreqTableBands { get { return numFreqTableBands; } }
        public int StartingBand { get { return startingBand; } }
        public int EndingBand { get
        {
            // Index of the last table row used: 1 + 2 - 1 = 2 for 4 GHz, 0 + 4 - 1 = 3 for 6 GHz.
            return startingBand + numFreqTableBands - 1;
            
        } }
        public double MinFrequency { get { return minFrequency; } }
        public double MaxFrequency { get { return maxFrequency; } private set { maxFrequency = value; } }

        public int StartFreqIndex { get{ return startFreqIndex;}}
        public int StopFreqIndex { get { return stopFreqIndex; } }
        public int StepSizeIndex { get { return stepSizeIndex; } }
        public int StartIdxIndex { get { return startIdxIndex; } }
        public int NumPointsIndex { get { return numPointsIndex; } }
        /// <summary>
        /// Returns the array itself, so every caller shares the same table and sees any change made
        /// to it.
        /// </summary>
        public double[,] FactoryCalFrequencies { get { return _factoryCalFrequencies; } }
        public int MaxFactoryFrequencyBands { get { return MAX_FACTORY_FREQUENCY_BANDS; } }
        public int MaxFactoryPoints { get { return MAX_FACTORY_POINTS; } }
    }
}
