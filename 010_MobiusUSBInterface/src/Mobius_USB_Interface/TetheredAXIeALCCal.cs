/*
 * Calibrates the tethered source port by port, or instead characterizes its maximum power, in two
 * passes per port: a V pass and then a W pass. The pass is chosen by _band and by the static
 * ALCCalibration.TetheredBandSwitch flag, which the V pass raises once a frequency reaches 75 GHz.
 * Each InitiateALCCal call runs its steps in a fixed order: read the config files, build the band
 * DAC tables, load the max power and seed files, build the frequency list, then Perform. In
 * calibration mode each frequency is swept down in DAC, and the A readings are offset to the power
 * meter, resampled by a spline and fitted with a degree-5 polynomial. Max power mode instead
 * searches each frequency for its saturation DAC.
 */
using AC_MiddleTierPublic;
using BrireZo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Core;
using Mobius_USB_Interface_Krakatoa;
namespace Mobius_USB_Interface
{
    /// <summary>
    /// One instance keeps state across both passes and across ports. The cached max power and seed
    /// dictionaries, the per-port slope flags in _bandPortInfo and the accumulated
    /// _perPortfreqDacColl all survive between InitiateALCCal calls. The W pass therefore sees
    /// whatever the V pass left behind, and later ports reuse files already loaded for earlier
    /// ones.
    /// </summary>
    internal class TetheredAXIeALCCal:UWTetheredALCCalAXIeBase
    {
        /// <summary>
        /// Tethered V band cal start frequency ( 55 GHz)
        /// </summary>
        public const double TetheredVBandStartFrequency = 55e9;

        /// <summary>
        /// Tethered W band start frequency ( 76.6 GHz)
        /// </summary>
        public const double TetheredWBandStartFrequency = 76.6e9;

        /// <summary>
        /// Tethered W band cal start frequency ( 76.49 GHz)
        /// </summary>
        public const double TetheredWBandCalStartFrequency = 76.490000001e9;

        /// <summary>
        /// Tethered V band cal stop frequency (76.5 GHz)
        /// </summary>
        public const double TetheredVBandStopFrequency = 76.499999999e9;

        /// <summary>
        /// Tethered W band cal stop frequency (92 GHz)
        /// </summary>
        public const double TetheredWBandStopFrequency = 92.0e9;

        /// <summary>
        /// start frequency - set to 8GHz
        /// </summary>
        public const double uWStartFrequency = 8e9;

        /// <summary>
        /// number of target power attempts before cal can give up
        /// </summary>
        protected const int NUMBER_OF_TARGET_POWER_ATTEMPTS = 30;

        /// <summary>
        /// Frequency ranges of the slope bands
        /// </summary>
        private const double _SlopeBand1Low     = 55e9;
        /// <summary>
        /// Bands are tested with inclusive &gt;= and &lt;= checks, so the 1 Hz offsets stop
        /// neighbouring bands from sharing an endpoint. For example, 61 GHz falls only in band 2
        /// and 60.999999999 GHz only in band 1.
        /// </summary>
        private const double _SlopeBand1High    = 60.999999999e9;
        private const double _SlopeBand2Low     = 61e9;
        private const double _SlopeBand2High    = 76.499999999e9;
        private const double _SlopeBand3Low     = 76.5e9;
        private const double _SlopeBand3High    = 89e9;
        private const double _SlopeBand4Low     = 85.000000001e9;
        private const double _SlopeBand4High    = 88.5e9;
        private const double _SlopeBand5Low     = 88.500000001e9;
        private const double _SlopeBand5High    = 92.5e9;

        /// <summary>
        /// Sixteen is the number of values ReadConfig collects from eight lines of two. Indices 0
        /// to 7 are the max power ranges and 8 to 15 the calibration ranges: V then W for port 1,
        /// then V then W for port 2.
        /// </summary>
        private const int NUM_CONFIG_FREQUENCIES    = 16;
        /// <summary>
        /// DAC_ADJUSTMENT_MAXPOWER is the default DacStep, applied by InitCalConfiguration and by
        /// ReadCalConfigParameters when the XML cannot be read.
        /// </summary>
        private const int DAC_ADJUSTMENT_MAXPOWER   = 500;
        private const int DAC_ADJUSTMENT_CAL        = 2000;

        /// <summary>
        /// These are the element and attribute names of the XML that CreateConfigSource writes and
        /// ReadCalConfigParameters parses. The OPT_083 element is the active one when
        /// _alcCal.Is5mTethered is true, and OPT_082 is active otherwise.
        /// </summary>
        private const string CONFIGPARAMETERS   = "ConfigParameters";
        private const string OPT_082            = "Opt_082";
        private const string OPT_083            = "Opt_SM6879";
        private const string DACSTEP            = "DacStep";
        private const string POWTOLERANCE       = "PowerDifferenceTolerance";
        private const string SATURATION         = "Saturation";
        private const string CONFIGFILE         = "C:\\RendalorVNA\\Temp\\CalConfig.xml";
        /// <summary>
        /// These are the default attribute strings CreateConfigSource writes: the DAC step per
        /// search iteration, the power difference tolerance and the saturation window. They share
        /// the units of the power meter readings they are compared against.
        /// </summary>
        private const string DACSTEP_082        = "500";
        private const string POWTOLERANCE_082   = "0.5";
        private const string SATURATION_082     = "0.4";
        private const string DACSTEP_083        = "200";
        private const string POWTOLERANCE_083   = "0.3";
        private const string SATURATION_083     = "0.4";

        /// <summary>
        /// Two successive readings no farther apart than POWER_METER_PLATEAU count as a plateau in
        /// ValidatePowerMeterReading. INVALID_POWER_READING is the sentinel stored in
        /// PowerMeasurements.Power for readings flagged that way.
        /// </summary>
        private const float POWER_METER_PLATEAU     = 0.5f;
        private const float INVALID_POWER_READING   = -9999f;
        /// <summary>
        /// DAC_STEP is the downward step of the per-frequency sweep in
        /// PerformSingleFrequencyPowerMeasurements. It is also the amount the two-argument
        /// AddTetheredCalInputsElement subtracts from each seed DAC.
        /// </summary>
        private const long DAC_STEP                 = 2000;
        /// <summary>
        /// POWERMETER_INI_VAL seeds the previous, current and best power trackers in
        /// FindDacValueForPower. Any search whose target power is below INVALID_TARGET_POWER ends
        /// after one reading with DAC 0.
        /// </summary>
        private const float POWERMETER_INI_VAL      = -100f;
        private const float INVALID_TARGET_POWER    = -50f;
        private const long DAC_DUMMY                = 2000;
        /// <summary>
        /// powerMeasurementInit is the sentinel for "no A reading yet" in the sweep.
        /// aMeasurementInit is the starting minimum in DetermineMaxAttenuation, so A values above
        /// 500 are never picked; it is also the placeholder slope stored by the max power
        /// characterization.
        /// </summary>
        private const double powerMeasurementInit   = -200;
        private const double aMeasurementInit       = 500;

        /// <summary>
        /// Handle BandSwitch - for Krakatoa 2.1
        /// </summary>
        private double V_TO_W_BANDSWITCH = 75e9;


        /// <summary>
        /// Slope value of the V band
        /// </summary>
        private double _slopeVBand;

        /// <summary>
        /// collection for storing per port frq & dac data
        /// </summary>
        private List<HardwareConfiguration.FREQ_DAC> _perPortfreqDacColl = new List<HardwareConfiguration.FREQ_DAC>();

        /// <summary>
        /// dictionary storing approx dac values used as starting points for doing VBand sweeps
        /// </summary>
        private Dictionary<short, uwFrequencyBandDAC> _tetheredVBandFrequencyBandCollection = new Dictionary<short, uwFrequencyBandDAC>();

        /// <summary>
        /// dictionary storing approx dac values used as starting points for doing WBands sweep
        /// </summary>
        private Dictionary<short, uwFrequencyBandDAC> _tetheredWBandFrequencyBandCollection = new Dictionary<short, uwFrequencyBandDAC>();

        /// <summary>
        /// List of all frequencies used for computing the slope - Vband used for port 0&1
        /// </summary>
        private List<HardwareConfiguration.FREQ_DAC> _FrequencyDACListVBandTethered;

        /// <summary>
        /// List of all frequencies used for computing the slope - Vband used for port 2&3
        /// </summary>
        private List<HardwareConfiguration.FREQ_DAC> _FrequencyDACListVBandTetheredK2;

        /// <summary>
        /// List of all frequencies used for computing the slope - Wband used for port 0&1
        /// </summary>
        private List<HardwareConfiguration.FREQ_DAC> _FrequencyDACListWBandTethered;

        /// <summary>
        /// List of all frequencies used for computing the slope - Wband used for port 2&3
        /// </summary>
        private List<HardwareConfiguration.FREQ_DAC> _FrequencyDACListWBandTetheredK2;

        /// <summary>
        /// Last valid A correction value
        /// </summary>
        private double _lastValidACorrection;

        /// <summary>
        /// Tolerance subtracted from the target power during the cal
        /// </summary>
        private float _MaxPowerTolerance;

        /// <summary>
        /// Target power used during the max power test
        /// </summary>
        private float _MaxPowerCeiling = 10f;

        /// <summary>
        /// Log and input files
        /// </summary>
        private string CALLOG               = "C:\\RendalorVNA\\Temp\\TetheredALCCalLog_";
        /// <summary>
        /// Every file here except MAXPOWERSEEDSOURCE, the two seed files and CONFIG gets
        /// _portNumLogExtension appended, giving one file per port.
        /// </summary>
        private string MAXPOWEROUTPUT       = "C:\\RendalorVNA\\Temp\\MaxPower_";
        private string MAXPOWERLOG          = "C:\\RendalorVNA\\Temp\\MaxPowerLog_";
        private string MAXPOWERTESTFAILURES = "C:\\RendalorVNA\\Temp\\MaxPowerTestFailures_";
        /// <summary>
        /// MAXPOWERSEEDSOURCE is read only by GetTetheredCalDacTargetPowerInputsOld. The two seed
        /// files are chosen between by _alcCal.Is5mTethered, with the SM6879 one used when it is
        /// true.
        /// </summary>
        private string MAXPOWERSEEDSOURCE   = "C:\\RendalorVNA\\Temp\\MaxPowerSeedSource.txt";
        private string MAXPOWERSEED_082     = "C:\\RendalorVNA\\Temp\\MaxPowerCharacterizationSeed_082.txt";
        private string MAXPOWERSEED_SM6879  = "C:\\RendalorVNA\\Temp\\MaxPowerCharacterizationSeed_SM6879.txt";
        private string TETHEREDCALFAILURE   = "C:\\RendalorVNA\\Temp\\TetheredALCCalFailures_";
        private string CONFIG               = "C:\\RendalorVNA\\Temp\\Config.txt";

        /// <summary>
        /// Port specific extension of the log files
        /// </summary>
        private string _portNumLogExtension = string.Empty;

        /// <summary>
        /// Configuration frequencies used for performing the cal
        /// </summary>
        private List<double> _configFrequencies = new List<double>();

        /// <summary>
        /// List of dacs from the polynomial
        /// </summary>
        private List<double> _dacsPolynomial = new List<double>();

        /// <summary>
        /// List of source power measurements generated from the Polynomial to the computed
        /// </summary>
        private List<double> _sourceMeasurementsPolynomial = new List<double>();

        /// <summary>
        /// Degree of the polynomial used for getting the coefficients
        /// This needs to be specified at the start
        /// </summary>
        private int POLYNOMIAL_DEGREE = 5;

        /// <summary>
        /// Dictionary to track the calibration configuration associated with each Option
        /// The key specifies the option and the value specifies the CalConfiguration
        /// </summary>
        private IDictionary<string, CalConfiguration> _calConfiguration = new Dictionary<string, CalConfiguration>();

        /// <summary>
        /// Holds information about the active calibration configuration
        /// </summary>
        private CalConfiguration _activeCalConfiguration = new CalConfiguration();

        /// <summary>
        /// Indicates the reason for A meas calculation failure.
        ///  -105 => No response from the Kittyhawk A ADC
        /// </summary>
        private double AMEASUREMENT_INVALID = -105;

        /// <summary>
        /// Failure code of the last operation
        /// </summary>
        private FAILURECODE _failureCode = FAILURECODE.Unassigned;

        /// <summary>
        /// TOLERANCE_RIGHT and TOLERANCE_LEFT bound the Handle* helpers. POWERMETER_MIN is the
        /// floor below which a reading is treated as unusable in the sweep, in the A correction and
        /// in the search. At 90 GHz and above the search uses the lower POWERMETER_MIN_BAND_EDGE
        /// instead.
        /// </summary>
        private float TOLERANCE_RIGHT           = 0.5f;
        private float TOLERANCE_LEFT            = -0.5f;
        private float POWERMETER_MIN            = -25f;
        private float POWERMETER_MIN_BAND_EDGE  = -30f;

        /// <summary>
        /// Indicates if the max power test is performed
        /// </summary>
        public bool TetheredMaxPower
        {
            // The flag lives on the ALCCalibration object rather than here, so it carries across
            // instances and passes. PerformTetheredWBandMaxPowers sets it back to false after the
            // W max power pass, so the next run is a normal calibration.
            get { return _alcCal.TetheredMaxPower; }
            set { _alcCal.TetheredMaxPower = value; }
        }

        /// <summary>
        /// Holds per-port flags recording whether a slope frequency has already been chosen in each
        /// band. When a flag is false, the frequency list builders mark the first qualifying
        /// frequency of that band with calculateSlope and then store a replacement entry with the
        /// flag set to true.
        /// </summary>
        private class BandPortInfo
        {
            private bool _band1SlopeCalculateSet;
            private bool _band2SlopeCalculateSet;
            private bool _band3SlopeCalculateSet;
            private bool _band4SlopeCalculateSet;
            private bool _band5SlopeCalculateSet;
            private MTEnum.PortNumberEnum _port;

           /// <summary>
           /// Bands 1, 4 and 5 start as already set, so with these defaults only bands 2 and 3 can
           /// have a slope frequency picked.
           /// </summary>
           public BandPortInfo() 
           {
                _band1SlopeCalculateSet = true;
                _band2SlopeCalculateSet = false;
                _band3SlopeCalculateSet = false;
                _band4SlopeCalculateSet = true;
                _band5SlopeCalculateSet = true;
           }

           public MTEnum.PortNumberEnum Port
           {
               get { return _port; }
               set { _port = value; }
           }
           public bool Band1SlopeCalculateSet
           {
               get { return _band1SlopeCalculateSet; }
               set { _band1SlopeCalculateSet = value; }
           }
           public bool Band2SlopeCalculateSet
           {
               get { return _band2SlopeCalculateSet; }
               set { _band2SlopeCalculateSet = value; }
           }
           public bool Band3SlopeCalculateSet
           {
               get { return _band3SlopeCalculateSet; }
               set { _band3SlopeCalculateSet = value; }
           }
           public bool Band4SlopeCalculateSet
           {
               get { return _band4SlopeCalculateSet; }
               set { _band4SlopeCalculateSet = value; }
           }
           public bool Band5SlopeCalculateSet
           {
               get { return _band5SlopeCalculateSet; }
               set { _band5SlopeCalculateSet = value; }
           }
        }

        /// <summary>
        /// Power measurement taken at a dac value
        /// </summary>
        public struct PowerMeasurements
        {
            /// <summary>
            /// _power is the reading used for the A correction, replaced by INVALID_POWER_READING
            /// when the reading was flagged. _powerRead keeps the raw value, so
            /// CorrectAMeasurements can still use it when it is at or above POWERMETER_MIN. _minDac
            /// marks the entry with the lowest A, where the spline input stops.
            /// </summary>
            private long _dac;
            private double _aMeasurement;
            private float _power;
            private float _powerRead;
            private bool _minDac;

            public bool MinDac
            {
                get { return _minDac; }
                set { _minDac = value; }
            }
            public float PowerRead
            {
                get { return _powerRead; }
                set { _powerRead = value; }
            }
            public long Dac
            {
                get { return _dac; }
                set { _dac = value; }
            }
            public double AMeasurement
            {
                get { return _aMeasurement; }
                set { _aMeasurement = value; }
            }
            public float Power
            {
                get { return _power; }
                set { _power = value; }
            }
        }

        /// <summary>
        /// Collection for tracking if the slope was calculated for the respective bands per port
        /// We need to re-calculate the slope if its missed the first time due to a failure to reach target power
        /// </summary>
        Dictionary<MTEnum.PortNumberEnum, BandPortInfo> _bandPortInfo = new Dictionary<MTEnum.PortNumberEnum,BandPortInfo>();

        /// <summary>
        /// _band is V during the first pass, W during the second, and Unassigned outside
        /// InitiateALCCal. Perform, PopulateFrequencyBandDACCollection and
        /// CreateFrequencyBandDACList all dispatch on it and do nothing while it is Unassigned.
        /// </summary>
        private BAND _band = BAND.Unassigned;
        public enum BAND
        {
            V = 0x0,
            W = 0x1,
            Unassigned = 0x2
        }

		/// <summary>
		/// Takes the hardware layer from the calibration object. It then seeds _bandPortInfo for
		/// PORT_1 to PORT_4, leaving bands 2 and 3 open for slope selection.
		/// </summary>
		public TetheredAXIeALCCal(ALCCalibration alc)
            : base(alc)
		{
            _Mobius             = (alc as ALCCalibration).MobiusLayer;
            BandPortInfo bandPort = new BandPortInfo();
            bandPort.Port       = MTEnum.PortNumberEnum.PORT_1;
            bandPort.Band1SlopeCalculateSet         = true;
            bandPort.Band2SlopeCalculateSet         = false;
            bandPort.Band3SlopeCalculateSet         = false;
            bandPort.Band4SlopeCalculateSet         = true;
            bandPort.Band5SlopeCalculateSet         = true;

            _bandPortInfo.Add(bandPort.Port, bandPort);

            bandPort.Port       = MTEnum.PortNumberEnum.PORT_2;
            bandPort.Band1SlopeCalculateSet         = true;
            bandPort.Band2SlopeCalculateSet         = false;
            bandPort.Band3SlopeCalculateSet         = false;
            bandPort.Band4SlopeCalculateSet         = true;
            bandPort.Band5SlopeCalculateSet         = true;

            _bandPortInfo.Add(bandPort.Port, bandPort);

            bandPort.Port       = MTEnum.PortNumberEnum.PORT_3;
            bandPort.Band1SlopeCalculateSet         = true;
            bandPort.Band2SlopeCalculateSet         = false;
            bandPort.Band3SlopeCalculateSet         = false;
            bandPort.Band4SlopeCalculateSet         = true;
            bandPort.Band5SlopeCalculateSet         = true;

            _bandPortInfo.Add(bandPort.Port, bandPort);

            bandPort.Port       = MTEnum.PortNumberEnum.PORT_4;
            bandPort.Band1SlopeCalculateSet         = true;
            bandPort.Band2SlopeCalculateSet         = false;
            bandPort.Band3SlopeCalculateSet         = false;
            bandPort.Band4SlopeCalculateSet         = true;
            bandPort.Band5SlopeCalculateSet         = true;

            _bandPortInfo.Add(bandPort.Port, bandPort);
		}

        /// <summary>
        /// Deletes the cal logs before the start of the tethered cal
        /// </summary>
        private void DeleteCalLogs(string append)
        {
            // Both files are later opened in append mode, by WriteToFile and LogCalfailure.
            // Deleting them first makes each run start with fresh per-port logs.
            string fileName = CALLOG + append;

            // remove the cal log.. 
            Delete(fileName);

            fileName = TETHEREDCALFAILURE + append;

            Delete(fileName);
        }

        /// <summary>
        /// Deletes the max power logs before the start of the max power test
        /// </summary>
        private void DeleteMaxPowerCharacterizationLogs(string append)
        {
            // Clears the failure log, the search log and the max power output for this port, so
            // the characterization writes a new output file. GetTetheredMaxPowers reads that file
            // before a later calibration.
            string fileName = MAXPOWERTESTFAILURES + append;

            // remove the maxPower test failure log..
            Delete(fileName);

            // remove the max power log..
             fileName = MAXPOWERLOG + append;

            Delete(fileName);

            fileName = MAXPOWEROUTPUT + append;

            Delete(fileName);
        }
        /// <summary>
        /// Used when the max power output is missing or unreadable, so that the next attempt starts
        /// without a stale file.
        /// </summary>
        private void DeleteMaxPowerOutput(string append) 
        {
            string fileName = MAXPOWEROUTPUT + append;
            Delete(fileName);
        }

        /// <summary>
        /// Reads the cal configuration, checks for the presence of 
        /// filling frequencies, collects the frequencies for cal
        /// </summary>
        /// <param name="configFrequencies"></param>
        /// <returns></returns>
        private STATUS ReadConfig(ref List<double> configFrequencies)
        {
            // Each line that does not start with // holds two tab-separated frequencies; a line
            // "55e9<TAB>76e9" appends 55e9 and then 76e9. A blank line, or a line with one field,
            // throws, and the catch then empties the list.
            string fileName = CONFIG;
            STATUS status = STATUS.Successful;
            _failureCode = FAILURECODE.Unassigned;
            string line = string.Empty;
            int iCount = 0;
            string[] parts = null;
            // A missing file returns Fail before anything is read and leaves the list as it was.
            // InitiateALCCal clears the list anyway, so the default band limits apply.
            if (!File.Exists(fileName))
            {
                _failureCode = FAILURECODE.ConfigFileReadError;
                return STATUS.Fail;
            }
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!line.StartsWith("//"))
                        {
                            parts = line.Split('\t');
                            configFrequencies.Add(double.Parse(parts[0]));
                            iCount++;
                            configFrequencies.Add(double.Parse(parts[1]));
                            iCount++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                _failureCode = FAILURECODE.ExceptionConfigFileRead;
                // Partially parsed entries are removed, so callers see either the full list or an
                // empty one. With an empty list the Perform* methods use the fixed band constants.
                configFrequencies.Clear();
                status = STATUS.Fail;               
            }
             return status;
        }
        /// <summary>
        /// Set up before the cal is started
        /// = enables the waitForhold state
        /// = set to VBand
        /// = clear the frequencyDAC collection -used for uWbands
        /// </summary>
        /// <returns></returns>
        public override STATUS InitiateALCCal()
        {
            // Runs one pass per call and returns the status of the last step reached; any
            // exception escaping the pass becomes Fail. The log suffix is the port enum name plus
            // ".txt", for example PORT_1.txt.
            STATUS returnStatus = STATUS.Unassigned;
            _portNumLogExtension = _alcCal.PortNumber.ToString() + ".txt";

            string dateFormat           = "M/d/yyyy hh:mm:ss tt";
            string logFile              = string.Empty;
            string strBuffer            = string.Empty;
            _configFrequencies.Clear();
            try
            {
                try
                {
                    //code for adding runtime cal settings.. Alpine and Brazos Cal config settings....
                    ReadCalConfigParameters();


                    // A bad config file is not fatal. The frequency list is emptied and every band
                    // falls back to the built-in start and stop frequencies.
                    returnStatus     = ReadConfig(ref _configFrequencies);
                    if (returnStatus == STATUS.Fail)
                    {
                        _configFrequencies.Clear();
                    }
                }
                catch (Exception)
                {
                    _configFrequencies.Clear();
                }
              
                // On the first call the static flag is false, so this branch is the V pass.
                // PerformCal and PerformMaxPowerCharacterization raise the flag when a V frequency
                // reaches 75 GHz, and the next call then runs the W branch below.
                if (ALCCalibration.TetheredBandSwitch == false)
                {
                    try
                    {
                        // enable wait for hold to reduce cal time from 90mins => 45mins..
                        _alcCal.MobiusLayer.HoldSweepState = HoldState.SingleSweepAndHold;
                        if (TetheredMaxPower)
                        {
                            logFile = MAXPOWERLOG + _portNumLogExtension;
                            DeleteMaxPowerCharacterizationLogs(_portNumLogExtension);
                        }
                        else
                        {
                            logFile = CALLOG + _portNumLogExtension;
                            DeleteCalLogs(_portNumLogExtension);
                        }
                    }
                    catch (Exception e)
                    {
                        // Log file not available to delete 
                        ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier, "Log file cleanup before the tethered cal/max power test  failed" + e.Message);
                    }


                    // _perPortfreqDacColl is cleared only here, at the start of the V pass. The W
                    // pass therefore appends to the V results, CreateFrequencyBandDACList can read
                    // the last V entry's slope, and PostCalLogs stores both bands together.
                    _band = BAND.V;
                    _perPortfreqDacColl.Clear();
                    
                    // The whole table for the port pair is cleared, not just this port's entry, so
                    // PostCalLogs can Add this port without a duplicate-key failure. This also
                    // drops anything stored for the other port of the same pair.
                    if(_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_1 ||
                        _alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_2)
                            _alcCal._FrequencyDACTableuW.Clear();
                    else if(_alcCal.PortNumber  == MTEnum.PortNumberEnum.PORT_3 ||
                        _alcCal.PortNumber  == MTEnum.PortNumberEnum.PORT_4) 
                            _alcCal._FrequencyDACTableuWK2.Clear();


                    // The band DAC tables must exist before CreateFrequencyBandDACList, because
                    // the list builders index them by band key and throw if an entry is missing.
                    returnStatus     = PopulateFrequencyBandDACCollection();

                    if (returnStatus == STATUS.Successful)
                    {
                        // The max power and seed dictionaries must be loaded before Perform.
                        // PerformCal takes its starting DACs from them, FindDacValueForPower its
                        // targets, and ValidateACorrection its expected powers.
                        returnStatus = GetMaxPowersTetheredCalInputs();
                        if (returnStatus == STATUS.Successful)
                        {

                            returnStatus     = CreateFrequencyBandDACList(_alcCal.PortNumber);
                            if (returnStatus == STATUS.Successful)
                            {
                                // before cal started....
                                strBuffer = "Started @ " + DateTime.Now.ToString(dateFormat);
                                // The start stamp goes to the log that was just deleted, so it is
                                // the first line. The matching "Completed" stamp is written only
                                // by the W pass.
                                WriteToFile(logFile, strBuffer);

                                returnStatus     = Perform(_alcCal.PortNumber);
                            }
                        }
                        else
                        {
                           // If the seed file could not be parsed, ValidateMaxPower is called with
                           // zero values so the failure is written to the max power failure log
                           // and m_CalFailed is set.
                           if (_failureCode == FAILURECODE.ExceptionImproperSeedFile)
                           {
                               ValidateMaxPower(0.0, 0.0f);
                           }

                            // The max power output was missing or unreadable, so it is removed
                            // before the user reruns the max power test.
                            if (_failureCode == FAILURECODE.MissingMaxPowerOutput)
                            {
                                DeleteMaxPowerOutput(_portNumLogExtension);
                            }
                        }
                    }
                }
                else // for bandswitch the second iteration of ALCCAL needs to be performed
                {
                    
                    // The second pass reuses the same log without deleting it, so the V and W
                    // entries for a port end up in one file.
                    if (TetheredMaxPower)
                    {
                        logFile = MAXPOWERLOG + _portNumLogExtension;
                    }
                    else
                    {
                        logFile = CALLOG + _portNumLogExtension;
                    }

                    // The band tables are rebuilt for W. The dictionaries loaded in the V pass are
                    // still filled, so GetMaxPowersTetheredCalInputs does not read the files
                    // again.
                    _band = BAND.W;
                    returnStatus     = PopulateFrequencyBandDACCollection();
                    if (returnStatus == STATUS.Successful)
                    {
                        returnStatus = GetMaxPowersTetheredCalInputs();

                        if (returnStatus == STATUS.Successful)
                        {
                            returnStatus     = CreateFrequencyBandDACList(_alcCal.PortNumber);
                            if (returnStatus == STATUS.Successful)
                            {
                                returnStatus     = Perform(_alcCal.PortNumber);

                                // completed cal..
                                strBuffer = "Completed @ " + DateTime.Now.ToString(dateFormat);
                                // The completion stamp is written whenever
                                // CreateFrequencyBandDACList succeeded, whatever Perform returned.
                                WriteToFile(logFile, strBuffer);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            // Resetting the band makes any call to Perform, PopulateFrequencyBandDACCollection or
            // CreateFrequencyBandDACList outside a pass a no-op.
            _band = BAND.Unassigned;
            return returnStatus;
        }

        /// <summary>
        /// Populates the Cal collection - gets hold of the files containing 
        /// = the maxPowers =>  Output of the max power test
        /// = the target powers for ALC cal => seed values for ALC cal
        /// </summary>
        private STATUS GetMaxPowersTetheredCalInputs()
        {
            // Both dictionaries are loaded only while they are empty and are never cleared on
            // success, so one instance reads each file once and reuses it for later passes and
            // ports. The max power output is not required in max power mode, because that mode is
            // what produces it.
            STATUS status = STATUS.Successful;
            _failureCode = FAILURECODE.Unassigned;
            if (_TetheredMaxPowers != null && _TetheredMaxPowers.Count == 0 && TetheredMaxPower == false)
            {
                status = GetTetheredMaxPowers();
                if (status == STATUS.Fail)
                {
                    // The message box is modal and halts the calibration until it is dismissed. On
                    // this path the seed inputs are not loaded either.
                    MessageBox.Show("Max power test is not done on this system. Please perform the max power test before doing the calibration");
                    _failureCode = FAILURECODE.MissingMaxPowerOutput;
                    return status;
                }
            }
            if (_TetheredCalInputs != null && _TetheredCalInputs.Count == 0)
            {
                try
                {
                    // A failed seed read sets ExceptionImproperSeedFile inside the loader;
                    // MissingTetheredCalInputs replaces it only when the loader returns Fail
                    // without throwing.
                    status = GetTetheredCalDacTargetPowerInputs();
                    if (status == STATUS.Fail)
                    {
                         _failureCode = FAILURECODE.MissingTetheredCalInputs;
                    }
                }
                catch (Exception)
                {
                    status = STATUS.Fail;
                }
            }
            return status;
        }
        /// <summary>
        /// Gets the Max power for each frequency
        /// Needs to be filled in before CAL can be performed
        /// </summary>
        private STATUS GetTetheredMaxPowers()
        {
            // Each line holds a DAC, a frequency and a max power, separated by tabs.
            // "35000<TAB>55000000000<TAB>4.5" stores key 55e9 with Dac 35000 and maxPower 4.5. The
            // DAC is parsed as a double and truncated, and a repeated frequency throws, returning
            // Fail with the earlier entries kept.
            string line                         = string.Empty;
            string[] parts                      = null;
            STATUS status                       = STATUS.Successful;
            HardwareConfiguration.FREQ_DAC freqDac  = new HardwareConfiguration.FREQ_DAC();
            string sourceFile                   = MAXPOWEROUTPUT + _portNumLogExtension;
            if (!File.Exists(sourceFile))
            {
                status = STATUS.Fail;
                return status;
            }
            try
            {
                using (StreamReader sr = new StreamReader(sourceFile))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        parts = line.Split('\t');
                        freqDac.Dac              = (long)double.Parse(parts[0]);
                        freqDac.Frequency        = double.Parse(parts[1]);
                        freqDac.maxPower         = (float)double.Parse(parts[2]);
                        freqDac.Power            = 0;
                        _TetheredMaxPowers.Add(freqDac.Frequency, freqDac);
                    }
                }
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier, "Unable to read max power inputs before the tethered power cal");
            }
            return status;
        }

        /// <summary>
        /// Method to perform the W band calibration
        /// Uses the configured frequency range per port if a config file is present
        /// </summary>
        private STATUS PerformTetheredWBandCal(MTEnum.PortNumberEnum portNumber, ref List<HardwareConfiguration.FREQ_DAC> perPortfreqDacColl)
        {
            // Without config frequencies the W pass covers 76.490000001 to 92 GHz. With them,
            // PORT_1 uses values 10 and 11 and PORT_2 values 14 and 15. For PORT_3 and PORT_4 with
            // a config list, no branch runs and Successful is returned.
            STATUS result = STATUS.Successful;
            if (_configFrequencies.Count == 0)
            {
                result = PerformCal(TetheredWBandCalStartFrequency, TetheredWBandStopFrequency, BAND.W, portNumber, ref perPortfreqDacColl);
            }
            else if (portNumber == MTEnum.PortNumberEnum.PORT_1)
            {
                result = PerformCal((double)_configFrequencies[10], (double)_configFrequencies[11], BAND.W, portNumber, ref perPortfreqDacColl);
            }
            else if (MTEnum.PortNumberEnum.PORT_2 == portNumber)
            {
                result = PerformCal((double)_configFrequencies[14], (double)_configFrequencies[15], BAND.W, portNumber, ref perPortfreqDacColl);
            }
            return result;
        }
        /// <summary>
        /// Validate the max power test
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="power"></param>
        private STATUS ValidateMaxPower(double frequency, float power)
        {
            // Appends at most one line per call to the port's max power failure log, and sets
            // m_CalFailed whenever it writes. The expected power comes from the seed inputs, keyed
            // by the exact frequency.
            string dateFormat       = "M/d/yyyy hh:mm:ss tt";
            string buffer           = string.Empty;
            string dataFileName     = MAXPOWERTESTFAILURES + _portNumLogExtension;
            STATUS returnStatus     = STATUS.Successful;
            try
            {
                using (StreamWriter outputFile = new StreamWriter(dataFileName, true))
                {
                    // A shortfall of more than 2 from the seed power fails the point. For example,
                    // expected 5.0 and measured 2.5 gives 2.5, which is a failure.
                    if ((_TetheredCalInputs != null) && (_TetheredCalInputs.Count > 0) && (_TetheredCalInputs[frequency].maxPower - power > 2))
                    {
                        buffer = "@Frequency => " + frequency.ToString() + " ;Max power detected => " + power.ToString() +
                            " ;Expected power for this frequency => " + _TetheredCalInputs[frequency].maxPower.ToString() +
                            " ;Max power test date & time => " + DateTime.Now.ToString(dateFormat) ;
                        returnStatus = STATUS.Fail;
                        _alcCal.m_CalFailed = true;
                        outputFile.WriteLine(buffer);

                    }
                    // In case the code detects max dac - 60000 have hit - set this flag!!
                    else if (GetFailureCode() == 0)
                    {
                        buffer = "@Frequency => " + frequency.ToString() + " ;Power detected at Maximum DAC(60000) => " + power.ToString() +
                            " ;Expected power for this frequency => " + _TetheredCalInputs[frequency].maxPower.ToString() +
                            " ;Max power test date & time => " + DateTime.Now.ToString(dateFormat);
                        returnStatus = STATUS.Fail;
                        _alcCal.m_CalFailed = true;
                        outputFile.WriteLine(buffer);
                    }
                    else if (GetFailureCode() == FAILURECODE.ExceededMaxNumAttemps)
                    {
                        if (_TetheredCalInputs[frequency].maxPower - power > 2)
                        {
                            buffer = "@Frequency => " + frequency.ToString() + " ;Power detected after max attempts to achieve max power (10) => " + power.ToString() +
                                " ;Expected power for this frequency => " + _TetheredCalInputs[frequency].maxPower.ToString() +
                                " ;Max power test date & time => " + DateTime.Now.ToString(dateFormat);
                            returnStatus = STATUS.Fail;
                            _alcCal.m_CalFailed = true;
                            outputFile.WriteLine(buffer);
                        }
                    }
                    else if (GetFailureCode() == FAILURECODE.ExceptionImproperSeedFile)
                    {
                        // Reached from InitiateALCCal's error path with zero arguments. This
                        // branch needs no seed entry, so it can record the unusable seed file.
                        buffer = " Max power characterization failed because the seed file was not usable" +
                            " ;Max power test date & time => " + DateTime.Now.ToString(dateFormat);
                        returnStatus = STATUS.Fail;
                        _alcCal.m_CalFailed = true;
                        outputFile.WriteLine(buffer);
                    }
                } ;
            }
            catch (Exception)
            {
                // An exception, for instance a frequency missing from the seed dictionary, returns
                // Fail without writing a line.
                returnStatus = STATUS.Fail;
            }
            return returnStatus; 
        }


        /// <summary>
        /// Sets the Cal Factor per frequency
        /// </summary>
        /// <param name="frequency"> cal frequency</param>
        private STATUS SetCalFactor(double frequency)
        {            
            // The factor is applied only when the meter reports a nonzero one, so a zero result
            // leaves the meter's previous factor in place.
            STATUS result       = STATUS.Successful;
            try
            {
                double correctionFactor = _alcCal.PowerMeter.GetCorrectionFactor(frequency);

                    if (0.0 != correctionFactor)
                    {
                        _alcCal.PowerMeter.SetCorrectionFactor(correctionFactor);
                    }
            }
            catch (Exception)
            {
                result = STATUS.Fail;
            }
            return result;
        }

        /// <summary>
        /// Stores the W band sweep measurements for the approximate DAC 
        /// values to be used by the algortihm to perform the actual caliabration
        /// </summary>
        /// <returns></returns>
        private STATUS PopulateTetheredWBandFrequencyBandDACCollection()
        {
            STATUS returnStatus                     = STATUS.Successful;
            try
            {
                // Creates a single W entry spanning 76.4 GHz to _SlopeBand5High with DAC 30000.
                // CreateTetheredWBandFreqencyDACCollection looks it up with key 3, so
                // (short)uWFrequencyBand.Band3 has to equal 3.
                uwFrequencyBandDAC freqBandDac      = new uwFrequencyBandDAC();
                _tetheredWBandFrequencyBandCollection.Clear();

                freqBandDac.Band                = uWFrequencyBand.Band3;
                freqBandDac.LowFrequency        = 76.4e09;
                freqBandDac.HighFrequency       = _SlopeBand5High;
                freqBandDac.DAC                 = 30000;

                _tetheredWBandFrequencyBandCollection.Add((short)freqBandDac.Band, freqBandDac);
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Initialized the polyCalculation lists
        /// </summary>
        private STATUS InitPolynomialCalculationLists()
        {
            // Called once per frequency before LinearSpacing and the spline append to these lists.
            // Without it, the DACs and spline values of earlier frequencies would be mixed into
            // the next fit.
            STATUS returnStatus = STATUS.Successful;
            if (_dacsPolynomial != null)
            {
                _dacsPolynomial.Clear();
            }
            if (_sourceMeasurementsPolynomial != null)
            {
                _sourceMeasurementsPolynomial.Clear();
            }
            return returnStatus;
        }

        /// <summary>
        /// Generates linearly spaced array between 2 values given the number
        /// of elements the array should contain
        /// </summary>
        /// <param name="start">Start value </param>
        /// <param name="stop">Stop value</param>
        /// <param name="numElements">Number of elements the generated array should have</param>
        /// <param name="linspacedElements">Linearly space elements</param>
        private STATUS LinearSpacing(long start, long stop, int numElements, ref List<double> linspacedElements)
        {
            // Produces numElements values, from stop downward in equal integer steps, with start
            // appended last. Start 2000, stop 42000 and 201 elements give step 199 (40000/201
            // truncated): 42000, 41801, …, 2399, and finally 2000.
            STATUS returnStatus     = STATUS.Successful;
            _failureCode            = FAILURECODE.Unassigned;
            try
            {
                int step = (int)((stop - start) / numElements);
                int iter = 0;
                double dacValue = 0 ;
                // If stop is 0, or the span is smaller than numElements so the step truncates to
                // 0, nothing is added, not even start. The empty list later makes
                // ComputePolynomialCoefficients fail with ComputeError.
                if ((linspacedElements != null) && (0 != stop) && (0 != step))
                {
                    while (linspacedElements.Count != (numElements - 1))
                    {
                        dacValue = (int)(stop - (step * iter));
                        if (dacValue <= 0)
                        {
                            break;
                        }
                        linspacedElements.Add(dacValue);
                        iter++;
                    }
                    linspacedElements.Add(start);
                }
            }
            catch (Exception)
            {
                _failureCode    = FAILURECODE.ExceptionLinearSpacing;
                returnStatus    = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Cubic spline curve fit of the A against dac points
        /// </summary>
        /// <param name="coll">Collection containing the A ,dac pairs</param>
        private STATUS CubicSplineCurveFit(ref IDictionary<long, PowerMeasurements> coll)
        {
            // Fits a natural cubic spline through the measured (DAC, A) points and evaluates it at
            // every DAC in _dacsPolynomial. The results are appended to
            // _sourceMeasurementsPolynomial in the same order, so the two lists stay paired index
            // by index.
            STATUS returnStatus         = STATUS.Successful;
            List<double> aMeasurements  = new List<double>();
            List<double> dacs           = new List<double>();
            double measurement          = 0;
            _failureCode                = FAILURECODE.Unassigned;
            if ((coll == null) || (coll.Count == 0))
            {
                _failureCode            = FAILURECODE.CurveFitError;
                returnStatus            = STATUS.Fail;
                return returnStatus;
            }
            try
            {
                // Relies on the values enumerating from the highest DAC downward, the order in
                // which the sweep inserted them. Stopping at the MinDac entry keeps only the
                // points from the start DAC down to the lowest-A DAC, and reversing then hands the
                // spline ascending DACs.
                foreach (PowerMeasurements ele in coll.Values)
                {
                    aMeasurements.Add(ele.AMeasurement);
                    dacs.Add(ele.Dac);

                    if (ele.MinDac)
                    {
                        break;
                    }
                }
                //Need to reverse the list in order to plug in the tethered logging data and MinDac 'break'
                aMeasurements.Reverse();
                dacs.Reverse();


                DoubleVector y = new DoubleVector(aMeasurements.ToArray());
                DoubleVector x = new DoubleVector(dacs.ToArray());
                // Any exception from building or evaluating the spline, for example too few
                // points, is reported as ExceptionCurveFit.
                NaturalCubicSpline ncs = new NaturalCubicSpline(x, y);

                if ((_dacsPolynomial != null) && (_dacsPolynomial.Count != 0))
                {
                    foreach (double ele in _dacsPolynomial)
                    {
                        double dac = (double)ele;
                        measurement = ncs.Evaluate(dac);
                        _sourceMeasurementsPolynomial.Add(measurement);
                    }
                }
            }
            catch (Exception)
            {
                _failureCode = FAILURECODE.ExceptionCurveFit;
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Calculates the polynomial coefficients given a degree
        /// </summary>
        /// <param name="degree"> The degree of the polynomial </param>
        /// <param name="polynomialCoefficients"> The computed coefficients </param>
        /// <param name="strfilename"> Log file </param>
        private STATUS ComputePolynomialCoefficients(int degree, ref double[] polynomialCoefficients, string strfilename)
        {
            // Reverses both lists in place so they run in ascending DAC order, logs each pair, and
            // fits a least-squares polynomial of the given degree. The array is replaced only on
            // success; after a failure the caller's array still holds whatever it held before.
            STATUS returnStatus = STATUS.Successful;
            string strBuffer    = string.Empty;
            _failureCode        = FAILURECODE.Unassigned;

            try
            {
                if ((_dacsPolynomial == null) || (_dacsPolynomial.Count == 0) ||
                    (_sourceMeasurementsPolynomial == null) || (_sourceMeasurementsPolynomial.Count == 0))
                {
                    _failureCode        = FAILURECODE.ComputeError;
                    returnStatus        = STATUS.Fail;
                    return returnStatus;
                }
                //Need to reverse the list in order to plug in the tethered logging data and MinDac 'break'
                _dacsPolynomial.Reverse();
                _sourceMeasurementsPolynomial.Reverse();

                DoubleVector x = new DoubleVector(_dacsPolynomial.ToArray());
                DoubleVector y = new DoubleVector(_sourceMeasurementsPolynomial.ToArray());

                Trace.WriteLine("Lin spaced DAC        Interplated A measurements");
                for (int i = 0; i < _dacsPolynomial.Count; i++)
                {
                    strBuffer = _dacsPolynomial[i] + "         " + _sourceMeasurementsPolynomial[i];
                    Trace.WriteLine(strBuffer);
                    WriteToFile(strfilename, strBuffer);
                }

                // The A values are passed as the first vector and the DACs as the second. With the
                // library's (degree, x, y) order, the fit expresses DAC as a polynomial in A.
                // Degree 5 yields the six coefficients PerformCal copies into a0 to a5.
                PolynomialLeastSquares plsq = new PolynomialLeastSquares(degree, y, x);
                DoubleVector coefficients = plsq.Coefficients;
                polynomialCoefficients = coefficients.ToArray();
                for (int i = 0, iUpper = polynomialCoefficients.Length; i < iUpper; i++)
                {
                    strBuffer = "Coeff: A" + i + " => " + polynomialCoefficients[i];
                    Trace.WriteLine(strBuffer);
                    WriteToFile(strfilename, strBuffer);
                }
            }
            catch (Exception)
            {
                _failureCode = FAILURECODE.ExceptionComputeCoefficients;
                returnStatus = STATUS.Fail;
            }

            return returnStatus;
        }

        /// <summary>
        /// Generates the power dac pairs for tethered systems
        /// </summary>
        private STATUS PerformSingleFrequencyPowerMeasurements(uint device, HardwareConfiguration.PortNumber portNum,
            HardwareConfiguration.FREQ_DAC freqDAC, ref IDictionary<long, PowerMeasurements> coll, string strfilename)
        {
            // Sweeps one frequency from its starting DAC down to 0 in DAC_STEP steps, recording
            // the power and the A reading at each step into coll, keyed by DAC. Start 6000 visits
            // 6000, 4000, 2000 and 0; start 5000 visits 5000, 3000, 1000 and 0. The result is the
            // status of the last A reading.
            STATUS returnStatus     = STATUS.Successful;
            double frequency        = freqDAC.Frequency;
            long startDac, endDac   = 0;
            startDac = endDac       = freqDAC.Dac;
            double aMeasurement     = powerMeasurementInit;
            double aPrev            = powerMeasurementInit;
            float power             = -200;
            float powerPrev         = -200;
            bool saturation         = false;
            string strBuffer        = string.Empty;
            _failureCode            = FAILURECODE.Unassigned;

            strBuffer = "Frequency => " + freqDAC.Frequency.ToString();
            Trace.WriteLine(strBuffer);
            WriteToFile(strfilename, strBuffer);
            PowerMeasurements pm    = new PowerMeasurements();
            PowerMeasurements updatePm = new PowerMeasurements();
            float powerRead         = 0f;

            try
            {
                // The loop test reads the DAC just measured, not the next one. That is why the DAC
                // 0 point is measured once startDac has been floored to 0, and why the loop ends
                // after it.
                while (freqDAC.Dac > 0)
                {
                    freqDAC.Dac = startDac;
                    // An abort also clears the static band switch flag, so no W pass follows. The
                    // status returned is whatever the last A reading gave, with CalAborted as the
                    // failure code.
                    if (_alcCal.CheckAbortCal())
                    {
                        ALCCalibration.TetheredBandSwitch = false;
                        _failureCode = FAILURECODE.CalAborted;
                        return returnStatus;
                    }

                    // A hardware configuration is built and disposed for every DAC step.
                    // SetDACValueuW uses it to set the DAC and return the power meter reading.
                    using (HardwareConfigurationObjectFactory hcFactory = new HardwareConfigurationObjectFactory(device,
                                                                                   _Mobius,
                                                                                   (uint)1,
                                                                                   _Mobius.FrequencyPlanRevision,
                                                                                   MTEnum.VNAOperationMode.MODE_REFLECTION,
                                                                                    false,
                                                                                   _alcCal.KrakPersonality))
                    {
                        HardwareConfiguration hwc = hcFactory.HCInstance;

                        hwc.AlcBandList = _alcCal.DspConfig.AlcBandList;

                        powerPrev = power;
                        // The saturated state from the previous step is kept only if that step's
                        // raw reading was also below POWERMETER_MIN. The combined flag is what
                        // SetDACValueuW receives.
                        saturation = saturation && (powerRead < POWERMETER_MIN);
                        power = _alcCal.SetDACValueuW(device, portNum, freqDAC, frequency, hwc, saturation);

                        powerRead = power;

                        ValidatePowerMeterReading(powerPrev, power, ref saturation);

                        // A flagged reading is stored as INVALID_POWER_READING. On the first
                        // flagged step the neighbour one DAC_STEP above is also marked invalid,
                        // but only when that neighbour is the starting DAC, because every stored
                        // entry's Dac equals its key.
                        if (saturation)
                        {
                            power = INVALID_POWER_READING;
                            if (powerPrev != INVALID_POWER_READING)
                            {
                                updatePm.Dac = freqDAC.Dac + DAC_STEP;
                                if (updatePm.Dac <= endDac)
                                {
                                    if (endDac == coll[updatePm.Dac].Dac)
                                    {
                                        updatePm.Power = INVALID_POWER_READING;
                                        updatePm.AMeasurement = coll[updatePm.Dac].AMeasurement;
                                        updatePm.PowerRead = coll[updatePm.Dac].PowerRead;
                                        coll.Remove(updatePm.Dac);
                                        coll.Add(updatePm.Dac, updatePm);
                                    }
                                }
                            }
                        }

                        aPrev = aMeasurement;
                        // GetAMeasurement resets _failureCode. After a timeout aMeasurement keeps
                        // the previous step's value, or -200 on the first step; after an exception
                        // it becomes -105. Either way the point is still stored below.
                        returnStatus = GetAMeasurement(ref aMeasurement, portNum);

                        if (aPrev == powerMeasurementInit)
                        {
                            aPrev = aMeasurement;
                        }

                        if (STATUS.Fail == returnStatus)
                        {
                            _failureCode        = FAILURECODE.InvalidAMeasurement;
                            LogCalfailure(freqDAC.Frequency);
                        }

                        pm.Dac              = freqDAC.Dac;
                        pm.AMeasurement     = aMeasurement;
                        pm.Power            = power;
                        pm.PowerRead        = powerRead;

                        // coll must not already contain this DAC, or Add throws and the frequency
                        // fails with ExceptionSingleFreqMeasurements. PerformCal clears it after
                        // every frequency.
                        coll.Add(freqDAC.Dac, pm);
                    }

                    // figure out the next dac to try below
                    if (startDac > 0)
                    {
                        // The next DAC is floored at 0 rather than going negative. From 1000 the
                        // next step is 0, not -1000.
                        if (startDac >= DAC_STEP)
                        {
                            startDac = startDac - DAC_STEP;
                        }
                        else
                        {
                            startDac = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                returnStatus    = STATUS.Fail;
                _failureCode    = FAILURECODE.ExceptionSingleFreqMeasurements;
            }
            return returnStatus;
        }

        /// <summary>
        /// Flags a reading as unusable when it is below POWERMETER_MIN or within
        /// POWER_METER_PLATEAU of the previous one. Readings of -3.2 then -3.0 differ by 0.2 and
        /// are flagged, and so is any reading of -26 whatever the previous one was.
        /// </summary>
        private STATUS ValidatePowerMeterReading(float powerPrev, float power, ref bool ignorePowerReading)
        {
            STATUS result = STATUS.Successful;
            if (power < POWERMETER_MIN || Math.Abs(power - powerPrev) <= POWER_METER_PLATEAU)
            {
                ignorePowerReading = true;
            }
            else
            {
                ignorePowerReading = false;
            }
            return result;
        }

        /// <summary>
        /// Computes the A measurement offset and hence corrects the A values to
        /// as if measured at the RF port
        /// </summary>
        /// <param name="coll">Collection - power dac pair</param>
        private STATUS CorrectAMeasurements(double frequency, ref IDictionary<long, PowerMeasurements> coll, string strfilename)
        {
            // Offsets every A reading so that it matches the power meter. The offset is the mean
            // of (power − A) over the points with a usable power. For points (power −5, A −12) and
            // (power −3, A −10) the mean is 7, so those A values become −5 and −3.
            STATUS returnStatus                     = STATUS.Successful;
            int count                               = 0;
            double correction                       = 0.0;
            double sumOfCorrections                 = 0.0;
            PowerMeasurements correctedPm           = new PowerMeasurements();
            IDictionary<long, PowerMeasurements> correctedColl  = new Dictionary<long, PowerMeasurements>();
            string strBuffer                        = string.Empty;
            float powerVal                          = INVALID_POWER_READING;
            _failureCode                            = FAILURECODE.Unassigned;
            try
            {
                // writing out to the file the columns dac, power, A
                strBuffer = "DAC\tPower\tA Meas\t";
                Trace.WriteLine(strBuffer);
                WriteToFile(strfilename, strBuffer);

                foreach (PowerMeasurements ele in coll.Values)
                {
                    powerVal = INVALID_POWER_READING;
                    // The power column prefers the stored Power. When Power is the invalid
                    // sentinel, it falls back to the raw reading if that is at or above
                    // POWERMETER_MIN, and otherwise the point is left out of the mean.
                    if (ele.Power != INVALID_POWER_READING)
                    {
                        powerVal = ele.Power;
                    }
                    else if (ele.PowerRead >= POWERMETER_MIN)
                    {
                        powerVal = ele.PowerRead;
                    }

                    /*
                     * Dac 0           0.510385407588551f
                     * Dac 2000        0.510385407588551f
                     * Dac 4000        1.77257417662305f
                     * Dac 6000        3.06591160821307f
                     */
                    if (powerVal != INVALID_POWER_READING)
                    {
                        strBuffer = ele.Dac.ToString() + "\t" + powerVal.ToString() + "\t" + ele.AMeasurement.ToString() + "======> In Use";
                        Trace.WriteLine(strBuffer);
                        count++;
                        sumOfCorrections = sumOfCorrections + (powerVal - ele.AMeasurement);
                    }
                    else
                    {
                        /*
                         * Dac 6000        3.06591160821307f
                         * Dac 8000        0.5f
                         * Dac 10000       0.5f
                         */
                        if (!ele.MinDac)
                        {
                            strBuffer = ele.Dac.ToString() + "\t" + ele.PowerRead.ToString() + "\t" + ele.AMeasurement.ToString();
                        }
                        else
                        {
                            strBuffer = ele.Dac.ToString() + "\t" + ele.PowerRead.ToString() + "\t" + ele.AMeasurement.ToString() + "\t ======> MINIMUM POWER";
                        }
                        Trace.WriteLine(strBuffer);
                    }
                    WriteToFile(strfilename, strBuffer);
                }
                
                // With no usable points the sum is divided by 1, so the correction is 0.
                // ValidateACorrection then either substitutes the last valid correction or fails.
                count          = count == 0 ? 1 : count;
                // = sum of points between start dac and saturation dac/how many points are between start and saturation
                correction                  =  sumOfCorrections/ count;

                // A failed validation is recorded, but the returned correction is still applied to
                // every point below.
                returnStatus = ValidateACorrection(frequency, ref correction);
                if (STATUS.Fail == returnStatus)
                {
                    _failureCode = FAILURECODE.InvalidACorrection;
                }

                strBuffer   = "A Correction => " + correction.ToString();
                Trace.WriteLine(strBuffer);
                WriteToFile(strfilename, strBuffer);

                // The rebuilt entries copy Dac, Power and MinDac but not PowerRead. Later steps
                // read only the corrected A, the DAC and the MinDac marker.
                foreach (PowerMeasurements ele in coll.Values)
                {
                    correctedPm.AMeasurement   = ele.AMeasurement + correction;
                    correctedPm.Dac            = ele.Dac;
                    correctedPm.Power          = ele.Power;
                    correctedPm.MinDac         = ele.MinDac;
                    correctedColl.Add(correctedPm.Dac, correctedPm);
                }

                coll.Clear();
                foreach (PowerMeasurements ele in correctedColl.Values)
                {
                    coll.Add(ele.Dac, ele);
                    strBuffer = "DAC => " + ele.Dac.ToString() + "  Corrected A => " + ele.AMeasurement.ToString();

                    Trace.WriteLine(strBuffer);
                    WriteToFile(strfilename, strBuffer);
                }
            }
            catch (Exception)
            {
                _failureCode    = FAILURECODE.ExceptionACorrection;
                returnStatus    = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Determines the maximum attenuation value from the power dac data
        /// Assume its the point with the lowest A measurement
        /// </summary>
        /// <param name="coll"></param>
        /// <returns></returns>
        private STATUS DetermineMaxAttenuation(ref IDictionary<long, PowerMeasurements> coll, ref long maxattendac)
        {
            // Marks the entry with the lowest A as MinDac and returns its DAC, which becomes the
            // lower end of the spline resampling. Because the comparison is >=, equal minima
            // resolve to the entry enumerated last.
            STATUS returnStatus          = STATUS.Successful;
            maxattendac                  = 0xFFFF;
            PowerMeasurements pm = new PowerMeasurements();
            _failureCode                 = FAILURECODE.Unassigned;
            double amin                  = aMeasurementInit;

            try
            {
                if(coll != null)
                {
                    foreach (PowerMeasurements ele in coll.Values)
                    {
                        if (amin >= ele.AMeasurement)
                        {
                            amin = ele.AMeasurement;
                            maxattendac = ele.Dac;
                        }
                    }
                        // For an empty collection the key stays 0xFFFF, the lookup throws, and the
                        // result is ExceptionMaxAttenuation. A null collection returns Successful
                        // with 0xFFFF.
                        pm.Dac = coll[maxattendac].Dac;
                        pm.Power = coll[maxattendac].Power;
                        pm.AMeasurement = coll[maxattendac].AMeasurement;
                        pm.PowerRead    = coll[maxattendac].PowerRead;
                        pm.MinDac = true;
                        coll.Remove(maxattendac);
                        coll.Add(maxattendac, pm);
                  
                }
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
                _failureCode = FAILURECODE.ExceptionMaxAttenuation;
            }
            return returnStatus;
        }

        /// <summary>
        /// Stores the last valid A correction. As of now - if the power meter has
        /// dropped off, A correction computes 0 if this is done at min power...
        /// </summary>
        /// <param name="correction"></param>
        private STATUS ValidateACorrection(double frequency, ref double correction)
        {
            // Applies only when seed inputs are loaded. A nonzero correction is remembered as the
            // last valid one. A zero correction is replaced by that remembered value when the
            // frequency's expected power is at or below POWERMETER_MIN, and fails otherwise.
            STATUS returnStatus = STATUS.Successful;
            try
            {
                if ((_TetheredCalInputs != null) && (_TetheredCalInputs.Count != 0))
                {
                    if (0.0 == correction)
                    {
                        if (_TetheredCalInputs[frequency].maxPower <= POWERMETER_MIN)
                        {
                            correction = _lastValidACorrection;
                        }
                        else
                        {
                            returnStatus = STATUS.Fail;
                        }
                    }
                    else
                    {
                        _lastValidACorrection = correction;
                    }
                }
            }
            catch (Exception)
            {
                _failureCode    = FAILURECODE.ExceptionValidateACorrection;
                returnStatus    = STATUS.Fail;
            }
            return returnStatus;
        }

        private STATUS PerformCal(double startFreq, double stopFreq, BAND band, MTEnum.PortNumberEnum portNumber, ref List<HardwareConfiguration.FREQ_DAC> perPortfreqDacColl)
        {
            // Calibrates every frequency in the selected list that lies between startFreq and
            // stopFreq. Each one goes through: sweep, lowest-A DAC, A correction, 201-point DAC
            // spacing, spline, and degree-5 fit. The coefficients and the starting DAC are
            // appended to perPortfreqDacColl. The W pass then stores the accumulated list in the
            // ALCCalibration tables.
            STATUS result = STATUS.Successful;
            HardwareConfiguration.FREQ_DAC freqDac = new HardwareConfiguration.FREQ_DAC();
            uint device = 9999;
            long rfdac          = 0;
            long statusDac      = 0;
            // Only list entries whose port field equals this local index are processed: 0 for
            // PORT_1 and PORT_3, 1 for PORT_2 and PORT_4.
            short port          = (_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_1 || _alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_3)
                                    ? (short)0 : (short)1;


            int numPoints       = 201;

            double[] polynomialCoefficients = new double[POLYNOMIAL_DEGREE + 1];
            long maxAttenuatedDac           = 0;

            string fileName                 = CALLOG + _portNumLogExtension;
            STATUS origStatus               = STATUS.Successful;

            try{

            IDictionary<long, PowerMeasurements> pm = new Dictionary<long, PowerMeasurements>();

            List<HardwareConfiguration.FREQ_DAC> freqDACCollection = null;
 
            // point to the right config file to use...
            if ((_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_1) || (_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_2))
            {
                if (band == BAND.V)
                {
                    freqDACCollection = _FrequencyDACListVBandTethered;
                }
                else if (BAND.W == band)
                {
                    freqDACCollection = _FrequencyDACListWBandTethered;
                }
            }
            else if ((_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_3) || (_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_4))
            {
                if (band == BAND.V)
                {
                    freqDACCollection = _FrequencyDACListVBandTetheredK2;
                }
                else if (BAND.W == band)
                {
                    freqDACCollection = _FrequencyDACListWBandTetheredK2;
                }
            }

            // If the list for this port and band was never built, the foreach throws and the
            // method returns Fail.
            foreach (HardwareConfiguration.FREQ_DAC ele in freqDACCollection)
            {
                origStatus = STATUS.Successful;

                if(ele.port == port)
                {
                    if (_alcCal.CheckAbortCal())
                    {
                        ALCCalibration.TetheredBandSwitch  = false;
                        return result;
                    }

                    if (band == BAND.V)
                    {
                        // Any V frequency at or above 75 GHz raises the static band switch flag.
                        // That flag is what makes the next InitiateALCCal call run the W pass.
                        if (SwitchBand(ele.Frequency))
                        {
                            ALCCalibration.TetheredBandSwitch = true;
                        }
                    }

                    InitPolynomialCalculationLists();
                    // Tethered AXIe only!
                    device                          = _alcCal.GetDevice((_alcCal.PortNumber));
                    HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum((_alcCal.PortNumber));
                    freqDac.Frequency                = ele.Frequency;
                    freqDac.rfFreqDac                = _basebandDac == 0L ? 0xFFFF : _basebandDac;
                    freqDac.port                     = ele.port;
                    freqDac.calculateSlope           = ele.calculateSlope;

                    // The starting DAC comes from the max power output, keyed by the exact list
                    // frequency. A missing key, or an empty table, falls back to power -7 and DAC
                    // 35000.
                    if ((_TetheredMaxPowers != null) && (_TetheredMaxPowers.Count != 0))
                    {
                        try
                        {
                            freqDac.Power = _TetheredMaxPowers[ele.Frequency].maxPower;
                            rfdac = freqDac.Dac           = _TetheredMaxPowers[ele.Frequency].Dac;
                        }
                        catch (Exception)
                        {
                             freqDac.Power   = -7;                            
                             rfdac = freqDac.Dac = 35000;
                        }
                    }
                    else
                    {
                        freqDac.Power        = -7;                        
                        rfdac = freqDac.Dac              = 35000;
                    }

                    // Each step's failure is logged and remembered in origStatus, but the later
                    // steps still run. A failure therefore does not skip the remaining stages for
                    // this frequency.
                    if ((freqDac.Frequency >= startFreq) && (freqDac.Frequency <= stopFreq))
                    {
                        result           = PerformSingleFrequencyPowerMeasurements(device, portNum, freqDac, ref pm, fileName);
                        if (STATUS.Fail == result)
                        {
                            origStatus = result;
                            // put information here about what happened
                            LogCalfailure(freqDac.Frequency);
                        }
                        result           = DetermineMaxAttenuation(ref pm, ref maxAttenuatedDac);
                        if (STATUS.Fail == result)
                        {
                            origStatus = result;
                            // put information here about what happened
                            LogCalfailure(freqDac.Frequency);
                        }
                        result = CorrectAMeasurements(freqDac.Frequency, ref pm, fileName);
                        if (STATUS.Fail == result)
                        {
                            origStatus = result;
                            // put information here about what happened
                            LogCalfailure(freqDac.Frequency);
                        }
                        result = LinearSpacing(maxAttenuatedDac, freqDac.Dac, numPoints, ref _dacsPolynomial);
                        if (STATUS.Fail == result)
                        {
                            origStatus = result;
                            // put information here about what happened
                            LogCalfailure(freqDac.Frequency);
                        }
                        result = CubicSplineCurveFit(ref pm);
                        if (STATUS.Fail == result)
                        {
                            origStatus = result;
                            // put information here about what happened
                            LogCalfailure(freqDac.Frequency);
                        }
                        result = ComputePolynomialCoefficients(POLYNOMIAL_DEGREE, ref polynomialCoefficients, fileName);
                        if (STATUS.Fail == result)
                        {
                            origStatus = result;
                            // put information here about what happened
                            LogCalfailure(freqDac.Frequency);
                        }
                    }
                    else
                    // fake out the missing frequencies...
                    {
                        // Frequencies outside the range get fixed placeholder coefficients and a
                        // random status DAC. In the default W pass this covers the list points
                        // above 92 GHz.
                        result                      = STATUS.Successful;
                        statusDac                   = new Random().Next(0, (int) DAC_MAX);
                        polynomialCoefficients[0]   = 0.0004;
                        polynomialCoefficients[1]   = 0.0005;
                        polynomialCoefficients[2]   = 0.0006;
                        polynomialCoefficients[3]   = 0.0007;
                        polynomialCoefficients[4]   = 0.0008;
                        polynomialCoefficients[5]   = 0.0009;
                    }

                    // The status reported for each frequency is origStatus, the first-to-last
                    // accumulation of stage failures for that frequency alone.
                    result                = origStatus;
                    _alcCal.SendCalStatusEvent(result, freqDac.Frequency, portNum, statusDac);
                    // The stored Dac is the starting DAC read from the max power table, not a DAC
                    // found by the sweep.
                    freqDac.Dac            = rfdac;
                    freqDac.a0             = polynomialCoefficients[0];
                    freqDac.a1             = polynomialCoefficients[1];
                    freqDac.a2             = polynomialCoefficients[2];
                    freqDac.a3             = polynomialCoefficients[3];
                    freqDac.a4             = polynomialCoefficients[4];
                    freqDac.a5             = polynomialCoefficients[5];

                    perPortfreqDacColl.Add(freqDac);

                    _alcCal.SendPercentCompleteEvent();
                    // The measurement dictionary is emptied so the next frequency's sweep can Add
                    // the same DAC keys again.
                    pm.Clear();
                }
            }

            // After V, the band switch is requested. After W, the flag is cleared and the
            // accumulated V+W list is stored for the device.
            if (BAND.V == band)
            {
                SwitchRequested = true;
                _alcCal.SendSwitchToNextBandEvent();
            }
            else if (band == BAND.W)
            {
                SwitchRequested = false;
                ALCCalibration.TetheredBandSwitch = false;
                result = PostCalLogs(device, portNumber, perPortfreqDacColl);
            }
            }
            catch (Exception)
            {
                result = STATUS.Fail;
                origStatus = result;
            }
            // origStatus is reset for every frequency, so the value returned reflects the last
            // processed frequency, or Fail after an exception. The PostCalLogs result does not
            // survive this assignment.
            result = origStatus;
            return result;
        }

        /// <summary>
        /// Indicates if the bandswitch for the tethered cal needs to happen
        /// </summary>
        public bool SwitchRequested
        {
            get
            {

                return _switchRequested;
            }
            set { _switchRequested = value; }
        }
        private bool _switchRequested;
        /// <summary>
        /// Logs the cal failure for a particular frequency
        /// </summary>
        /// <param name="frequency"></param>
        private STATUS LogCalfailure(double frequency)
        {
            // Appends the frequency and the current failure code to the port's failure log and
            // marks the calibration as failed. It must be called before any later step resets
            // _failureCode.
            string buffer       = string.Empty;
            string dataFileName = TETHEREDCALFAILURE + _portNumLogExtension;
            STATUS returnStatus = STATUS.Successful;
            try
            {
                using (StreamWriter outputFile = new StreamWriter(dataFileName, true))
                {
                    buffer = "@Frequency => " + frequency.ToString() + "   Reason for failure =>   " + GetFailureCode().ToString();
                    _alcCal.m_CalFailed = true;
                    outputFile.WriteLine(buffer);
                };
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Stores the calibration data of the port in the table of the device
        /// </summary>
        /// <param name="device">Krakatoa device</param>
        /// <param name="port">Port on the device</param>
        /// <param name="calData">Calibration Data</param>
        /// <returns>result</returns>
        private STATUS PostCalLogs(uint device, MTEnum.PortNumberEnum port, List<HardwareConfiguration.FREQ_DAC> calData)
        { 
            // Picks the table by comparing the device with the first and second devices. Adding a
            // port that is already present throws and returns Fail, which is why InitiateALCCal
            // clears the table first.
            STATUS result       = STATUS.Successful;
            try
            {
                if (device == _Mobius.GetDevice(Device.DEVICE_ONE))
                {
                    _alcCal._FrequencyDACTableuW.Add(_alcCal.PortNumber, calData);
                }
                else if (device == _Mobius.GetDevice(Device.DEVICE_TWO))
                {
                    // cal uWband Cal data for the 2nd person ...
                    _alcCal._FrequencyDACTableuWK2.Add(_alcCal.PortNumber, calData);
                }
            }
            catch (Exception)
            {
                result = STATUS.Fail;
            }
            return result;
        }

        /// <summary>
        /// Method to perform the V band calibration
        /// Uses the configured frequency range per port if a config file is present
        /// </summary>
        private STATUS PerformTetheredVBandCal(MTEnum.PortNumberEnum portNumber, ref List<HardwareConfiguration.FREQ_DAC> perPortfreqDacColl)
        {
            // Without config frequencies the V pass covers 55 to 76.499999999 GHz. With them,
            // PORT_1 uses values 8 and 9 and PORT_2 values 12 and 13. For PORT_3 and PORT_4 with a
            // config list, nothing runs and Successful is returned.
            STATUS result = STATUS.Successful;
            if (_configFrequencies.Count == 0)
            {
                result = PerformCal(TetheredVBandStartFrequency, TetheredVBandStopFrequency, BAND.V, portNumber, ref perPortfreqDacColl);
            }
            else if (portNumber == MTEnum.PortNumberEnum.PORT_1)
            {
                result = PerformCal((double)_configFrequencies[8], (double)_configFrequencies[9], BAND.V, portNumber, ref perPortfreqDacColl);
            }
            else if (MTEnum.PortNumberEnum.PORT_2 == portNumber)
            {
                result = PerformCal((double)_configFrequencies[12], (double)_configFrequencies[13], BAND.V, portNumber, ref perPortfreqDacColl);
            }
            return result;
        }

        /// <summary>
        /// Creates a collection containing the frqeuency and corresponding nominal dac value to be used
        /// in cal for tethered systems - Vband cal
        /// </summary>
        /// <param name="portNumber"> port used in the tethered cal 0,1:port 0 on the device, 2:port 1 on the device</param>
        private void CreateTetheredVBandFrequencyBandDACList(MTEnum.PortNumberEnum portNumber)
        {
            // we are using port 0 and 1 on the device
            if ((portNumber == MTEnum.PortNumberEnum.PORT_1) ||
                (portNumber == MTEnum.PortNumberEnum.PORT_2))
            {
                // Entries for both device ports of the pair go into one list. PerformCal and
                // PerformMaxPowerCharacterization keep only those matching their port index.
                _FrequencyDACListVBandTethered       = new List<HardwareConfiguration.FREQ_DAC>();
                CreateTetheredVBandFreqencyDACCollection(0, _FrequencyDACListVBandTethered);
                CreateTetheredVBandFreqencyDACCollection(1, _FrequencyDACListVBandTethered);
            }
            else if ((portNumber == MTEnum.PortNumberEnum.PORT_3) ||
                (portNumber == MTEnum.PortNumberEnum.PORT_4))
            {
                _FrequencyDACListVBandTetheredK2     = new List<HardwareConfiguration.FREQ_DAC>();
                CreateTetheredVBandFreqencyDACCollection(2, _FrequencyDACListVBandTetheredK2);
                CreateTetheredVBandFreqencyDACCollection(3, _FrequencyDACListVBandTetheredK2);
            }
        }

        /// <summary>
        /// Creates the frequency DAC collection for Vband to do the ALC cal
        /// Uses the port combinations 0,1 or 2,3. For the K2s- addiitonal bands are added 
        /// to the collection - in case the 1st person is not stable...we'll use the 2nd person
        /// collection...
        /// </summary>
        /// <param name="port"></param>
        /// <param name="to"></param>
        private void CreateTetheredVBandFreqencyDACCollection(int port, List<HardwareConfiguration.FREQ_DAC> to)
        {
            // Generates 55.0, 55.2, 55.4 GHz and so on, in 200 MHz steps, until the first point at
            // or above the band-2 high edge of 76.4 GHz. The extra 76.49 GHz point is added
            // afterwards. Points strictly inside band 1 get DAC 50000; all others get the band-2
            // DAC of 1000.
            double frequency_step = 2e8 ;
            double start_freq = TetheredVBandStartFrequency - frequency_step;
            HardwareConfiguration.FREQ_DAC freqDac = new HardwareConfiguration.FREQ_DAC();
            float power = 0;
            BandPortInfo bandPort = new BandPortInfo();
            do
            {
            
                    freqDac.calculateSlope = false;
                    start_freq                  = start_freq + frequency_step;
                    freqDac.Frequency           = start_freq;

                    // The lookups use keys 0 and 1, so these must equal the (short) casts of Band1
                    // and Band2 used when the entries were stored.
                    if ((start_freq > _tetheredVBandFrequencyBandCollection[0].LowFrequency) &&
                        (start_freq < _tetheredVBandFrequencyBandCollection[0].HighFrequency))
                    {
                        freqDac.Dac             = _tetheredVBandFrequencyBandCollection[0].DAC;
                    }
                    else if ((start_freq > _tetheredVBandFrequencyBandCollection[1].LowFrequency) &&
                        (start_freq < _tetheredVBandFrequencyBandCollection[1].HighFrequency))
                    {
                        freqDac.Dac             = _tetheredVBandFrequencyBandCollection[1].DAC;
                        // Only the first band-2 frequency per port gets calculateSlope. The
                        // replaced _bandPortInfo entry then reports band 2 as set, and nothing
                        // resets it on this instance, so later lists built by the same instance
                        // mark no band-2 slope frequency.
                        if ((freqDac.Frequency >=  _SlopeBand2Low) &&
                            (freqDac.Frequency <= _SlopeBand2High) && (_bandPortInfo[(MTEnum.PortNumberEnum)port].Band2SlopeCalculateSet == false))
                        {
                            // slope will be computed off this freq, port 1,0,3,2 on the device.
                            // Need to recompute the slope at this frequency if the previous slope generated a valid point on the curve
                            freqDac.calculateSlope  = true;
                            bandPort.Port           = (MTEnum.PortNumberEnum)port;
                            bandPort.Band1SlopeCalculateSet         = _bandPortInfo[_alcCal.PortNumber].Band1SlopeCalculateSet;
                            bandPort.Band2SlopeCalculateSet         = true;
                            bandPort.Band3SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band3SlopeCalculateSet;
                            bandPort.Band4SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band4SlopeCalculateSet;
                            bandPort.Band5SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band5SlopeCalculateSet;
                            _bandPortInfo.Remove(bandPort.Port);
                            _bandPortInfo.Add(bandPort.Port, bandPort);
                        }
                        else if ((freqDac.Frequency >=  _SlopeBand3Low) &&
                        (freqDac.Frequency <= _SlopeBand3High) && (_bandPortInfo[(MTEnum.PortNumberEnum)port].Band3SlopeCalculateSet == false))
                        {
                            // slope will be computed off this freq, port 1,0,3,2 on the device.
                            // Need to recompute the slope at this frequency if the previous slope generated a valid point on the curve
                            freqDac.calculateSlope  = true;
                            bandPort.Port           = (MTEnum.PortNumberEnum)port;
                            bandPort.Band1SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band1SlopeCalculateSet;
                            bandPort.Band2SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band2SlopeCalculateSet;
                            bandPort.Band3SlopeCalculateSet         = true;
                            bandPort.Band4SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band4SlopeCalculateSet;
                            bandPort.Band5SlopeCalculateSet         = _bandPortInfo[bandPort.Port].Band5SlopeCalculateSet;
                            _bandPortInfo.Remove(bandPort.Port);
                            _bandPortInfo.Add(bandPort.Port, bandPort);
                        }
                    }
                    else
                    {
                        // The exact 60 GHz boundary, and the 76.4 GHz end point, are strictly
                        // inside neither band, so they get the band-2 DAC.
                        freqDac.Dac             = _tetheredVBandFrequencyBandCollection[1].DAC;
                    }

                    freqDac.Power               = power;
                    freqDac.rfFreqDac           = 35000;
                    freqDac.port                = port;
                    to.Add(freqDac);

            }while (start_freq < _tetheredVBandFrequencyBandCollection[1].HighFrequency);

            // additional points at the edge of each band specified by the low/high frequencies- 
            // tweek it if the cal sucks in that region...

                 // extra points for cal
                freqDac.calculateSlope  = false;
                // The extra point keeps the DAC of the last loop point, because that field is not
                // reassigned here.
                freqDac.Frequency       = 76.49e9;
                freqDac.port            = port;
                freqDac.Power           = power;
                freqDac.calculateSlope  = false;
                freqDac.rfFreqDac       = 35000;
                to.Add(freqDac);
        }

        /// <summary>
        /// Creates a collection containing the frqeuency and corresponding nominal dac value to be used
        /// in cal for tethered systems - Wband cal
        /// </summary>
        /// <param name="portNumber"> port used in the tethered cal 0,1:port 0 on the device, 2:port 1 on the device</param>
        private void CreateTetheredWBandFrequencyBandDACList(MTEnum.PortNumberEnum portNumber, double slope)
        {
            // Both ports of the pair share one list. The slope argument is passed through to the
            // per-port builder.
            if ((portNumber == MTEnum.PortNumberEnum.PORT_1) ||
                (portNumber == MTEnum.PortNumberEnum.PORT_2))
            {
                _FrequencyDACListWBandTethered       = new List<HardwareConfiguration.FREQ_DAC>();
                CreateTetheredWBandFreqencyDACCollection(0, _FrequencyDACListWBandTethered, slope);
                CreateTetheredWBandFreqencyDACCollection(1, _FrequencyDACListWBandTethered, slope);
            }
            else if ((portNumber == MTEnum.PortNumberEnum.PORT_3) ||
                (portNumber == MTEnum.PortNumberEnum.PORT_4))
            {
                _FrequencyDACListWBandTetheredK2     = new List<HardwareConfiguration.FREQ_DAC>();
                CreateTetheredWBandFreqencyDACCollection(2, _FrequencyDACListWBandTetheredK2, slope);
                CreateTetheredWBandFreqencyDACCollection(3, _FrequencyDACListWBandTetheredK2, slope);
            }
        }

        /// <summary>
        /// Creates the frequency DAC collection for Wband to do the ALC cal
        /// Uses the port combinations 0,1 or 2,3. For the K2s- addiitonal bands are added 
        /// to the collection - in case the 1st person is not stable...we'll use the 2nd person
        /// collection...
        /// </summary>
        /// <param name="port"></param>
        /// <param name="to"></param>
        private void CreateTetheredWBandFreqencyDACCollection(int port, List<HardwareConfiguration.FREQ_DAC> to, double slope)
        {
            // Adds the W cal start point first, with calculateSlope set. It then steps from 76.6
            // GHz in 200 MHz steps until a point reaches the band's high edge of 92.5 GHz, ending
            // around 92.6 GHz; every stepped point uses the band DAC of 30000.
            double frequency_step   = 2e8;
            double start_freq       = TetheredWBandStartFrequency - frequency_step;
            HardwareConfiguration.FREQ_DAC freqDac = new HardwareConfiguration.FREQ_DAC();
            float power = 0;
            BandPortInfo bandPort = new BandPortInfo();
            freqDac.calculateSlope      = true;
            freqDac.Frequency           = TetheredWBandCalStartFrequency;            
            freqDac.port                = port;            
            freqDac.Power               = power;
            freqDac.rfFreqDac           = 35000;
            to.Add(freqDac);


            do
            {

                freqDac.calculateSlope = false;
                start_freq          = start_freq + frequency_step;
                freqDac.Frequency   = start_freq;

                if ((start_freq > _tetheredWBandFrequencyBandCollection[3].LowFrequency) &&
                    (start_freq < _tetheredWBandFrequencyBandCollection[3].HighFrequency))
                {
                    freqDac.Dac         = _tetheredWBandFrequencyBandCollection[3].DAC;
                    if ((freqDac.Frequency >= _SlopeBand4Low) &&
                    (freqDac.Frequency <= _SlopeBand4High) && (_bandPortInfo[(MTEnum.PortNumberEnum)port].Band4SlopeCalculateSet == false))
                    {
                        // slope will be computed off this freq, port 1,0,3,2 on the device.
                        // Need to recompute the slope at this frequency if the previous slope generated a valid point on the curve
                        freqDac.calculateSlope = true;
                        bandPort.Port = (MTEnum.PortNumberEnum)port;
                        bandPort.Band1SlopeCalculateSet = _bandPortInfo[bandPort.Port].Band1SlopeCalculateSet;
                        bandPort.Band2SlopeCalculateSet = _bandPortInfo[bandPort.Port].Band2SlopeCalculateSet;
                        bandPort.Band3SlopeCalculateSet = _bandPortInfo[bandPort.Port].Band3SlopeCalculateSet;
                        bandPort.Band4SlopeCalculateSet = true;
                        bandPort.Band5SlopeCalculateSet = _bandPortInfo[bandPort.Port].Band5SlopeCalculateSet;
                        _bandPortInfo.Remove(bandPort.Port);
                        _bandPortInfo.Add(bandPort.Port, bandPort);
                    }
                }
                else
                {
                    freqDac.Dac         = _tetheredWBandFrequencyBandCollection[3].DAC;
                }
                freqDac.Power           = power;
                freqDac.rfFreqDac       = 35000;
                freqDac.port            = port;
                to.Add(freqDac);

            }while (start_freq < _tetheredWBandFrequencyBandCollection[3].HighFrequency);
        }
        /// <summary>
        /// Finds the DAC for the fixed -7 target and then the DAC for -14, and returns the DAC
        /// change per unit of power. If the two powers are equal, the float division yields
        /// infinity or NaN instead of throwing.
        /// </summary>
        private double CalculateTetheredSlope(double frequency, long startDac)
        {
            long  dac1          = 0;
            long  dac2          = 0;
            float actualPower1  = 0.0f;
            float actualPower2  = 0.0f;
            double slope        = 0.0;
            uint device         = _alcCal.GetDevice((_alcCal.PortNumber));
            HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum((_alcCal.PortNumber));
            HardwareConfiguration.FREQ_DAC freqDAC = new HardwareConfiguration.FREQ_DAC();

            freqDAC.Frequency = frequency;
            freqDAC.Dac         = startDac;
            freqDAC.Power       = 0.0f;
            FindDacValueForPower(device, portNum, freqDAC, ref dac1, ref actualPower1, SLOPECALCULATIONTYPE.UseTetheredInputsTargetPowerNoChange);

            freqDAC.Power       = -14.0f;
            FindDacValueForPower(device, portNum, freqDAC, ref dac2, ref actualPower2, SLOPECALCULATIONTYPE.UseUserInputsTargetPowerNoChange);

            // For example, DAC 30000 at -7.0 and DAC 24000 at -14.0 give -6000 / -7 ≈ 857 DAC per
            // unit of power.
            slope = (dac2 - dac1) / (actualPower2 - actualPower1);
            return slope;
        }
        /// <summary>
        /// Both dictionaries are keyed by the exact frequency double, so every lookup must use the
        /// same value that was parsed or generated.
        /// </summary>
        private IDictionary<double, HardwareConfiguration.FREQ_DAC> _TetheredCalInputs = new Dictionary<double, HardwareConfiguration.FREQ_DAC>();
        private IDictionary<double, HardwareConfiguration.FREQ_DAC> _TetheredMaxPowers = new Dictionary<double, HardwareConfiguration.FREQ_DAC>();
  
        /// <summary>
        /// Condenses a multi-row-per-frequency source file into one seed entry per frequency. For
        /// rows (10000, f, -20), (12000, f, -19), (14000, f, -15), the last row rises 4 above -19,
        /// so f is stored with power -15 and DAC 14000 − DAC_STEP = 12000.
        /// </summary>
        private STATUS GetTetheredCalDacTargetPowerInputsOld()
        {
            string line                         = string.Empty;
            string[] parts                      = null;
            double frequency                    =  0.0;
            float power                         =  0.0f;
            HardwareConfiguration.FREQ_DAC freqDac  = new HardwareConfiguration.FREQ_DAC();
            long dac                            = 0;
            bool newPowerFound                  = false;
            string sourceFile                   = MAXPOWERSEEDSOURCE;   //MAXPOWERTESTFAILURES should not be the source for seed files!!
            string seedFile                     = _alcCal.Is5mTethered ? MAXPOWERSEED_SM6879 : MAXPOWERSEED_082;
            float maxpower                      = POWERMETER_INI_VAL;

            STATUS status                       = STATUS.Successful;
            try
            {
                using (StreamReader sr = new StreamReader(sourceFile))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        parts = line.Split('\t');

                        // make the entry to the tethered cal inputs...!!
                        dac             = ((0 == freqDac.Dac) ? 1000 : freqDac.Dac);
                        freqDac.Dac     = (long)double.Parse(parts[0]);
                        freqDac.Frequency = double.Parse(parts[1]);
                        freqDac.Power   = (float)double.Parse(parts[2]);

                        if (maxpower < freqDac.Power)
                        {
                            maxpower         = freqDac.Power;
                        }
                        if (frequency == double.Parse(parts[1]))
                        {
                            // compute a new power & dac value and put it in...!
                            if ((freqDac.Power - power > 3) && (freqDac.Power > -30) && !newPowerFound)
                            {
                                // signals a new power has been been detected as compared to the previous power - for the same frequency
                                newPowerFound = true;
                                if ((_TetheredMaxPowers != null) && (_TetheredMaxPowers.Count > 0) && (_TetheredMaxPowers.ContainsKey(freqDac.Frequency)))
                                {
                                    freqDac.maxPower = _TetheredMaxPowers[freqDac.Frequency].maxPower;
                                }
                                else
                                {
                                    freqDac.maxPower = INVALID_TARGET_POWER;
                                }
                                status = AddTetheredCalInputsElement(seedFile, freqDac);
                               }
                            else
                            {
                                power = freqDac.Power;
                            }
                        }
                        else
                        {
                            // When a frequency ends without a jump, the previous row's DAC and the
                            // last recorded power are stored under that frequency.
                            if (!newPowerFound)
                            {
                                if (dac != 1000)
                                {
                                    freqDac.Power           = power;
                                    freqDac.Frequency       = frequency;
                                    freqDac.Dac             = dac;
                                    if ((_TetheredMaxPowers != null) && (_TetheredMaxPowers.Count > 0) && (_TetheredMaxPowers.ContainsKey(freqDac.Frequency)))
                                    {
                                        freqDac.maxPower = _TetheredMaxPowers[freqDac.Frequency].maxPower;
                                    }
                                    else
                                    {
                                        freqDac.maxPower = INVALID_TARGET_POWER;
                                    }
                                    status                  = AddTetheredCalInputsElement(seedFile, freqDac);
                                    freqDac.Frequency       = double.Parse(parts[1]);                                     
                               }
                            }
                            newPowerFound       = false;
                            frequency           = freqDac.Frequency;
                        }
                    }
                }
            }
            catch (Exception)
            {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier, "Unable to read power dac inputs before the tethered power cal");
                _TetheredCalInputs.Clear();
                status = STATUS.Fail;
            }
            return status;
        }
        /// <summary>
        /// Each line holds a DAC, a frequency and a power, separated by tabs. Duplicate frequencies
        /// are caught inside AddTetheredCalInputsElement, and status is overwritten on every line,
        /// so only the last line's add result is returned.
        /// </summary>
        private STATUS GetTetheredCalDacTargetPowerInputs()
        {
            string line                         = string.Empty;
            string[] parts                      = null;
            HardwareConfiguration.FREQ_DAC freqDac  = new HardwareConfiguration.FREQ_DAC();
            string seedFile                     = _alcCal.Is5mTethered ? MAXPOWERSEED_SM6879 : MAXPOWERSEED_082;

            STATUS status                       = STATUS.Successful;
            _failureCode                        = FAILURECODE.Unassigned;
            try
            {
                using (StreamReader sr = new StreamReader(seedFile))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        parts                = line.Split('\t');

                        // make the entry to the tethered cal inputs...!!
                        freqDac.Dac             = (long)double.Parse(parts[0]);
                        freqDac.Frequency       = double.Parse(parts[1]);
                        freqDac.Power           = (float)double.Parse(parts[2]);
                        
                        // the seed power is used as the cal power
                        freqDac.maxPower        = freqDac.Power;
                        status                  = AddTetheredCalInputsElement(freqDac);
                    }
                }
            }
            catch (Exception)
            {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier, "Unable to read power dac inputs before the tethered power cal");
                _TetheredCalInputs.Clear();
                status                          = STATUS.Fail;
                // Any parse or read error empties the inputs. The code set here leads
                // InitiateALCCal to record the unusable seed file.
                _failureCode                    = FAILURECODE.ExceptionImproperSeedFile;
            }
            return status;
        }
        private STATUS AddTetheredCalInputsElement(string strFileName,HardwareConfiguration.FREQ_DAC freqDac)
        {
            STATUS returnStatus = STATUS.Successful;
            string strBuffer    = string.Empty;
            try
            {
                if (_TetheredCalInputs != null)
                {
                    // subtract dac step here!
                    freqDac.Dac = freqDac.Dac - DAC_STEP;
                    _TetheredCalInputs.Add (freqDac.Frequency, freqDac);
                    strBuffer   = freqDac.Dac.ToString() + "\t" + freqDac.Frequency.ToString()  + "\t" + freqDac.Power;
                    Trace.WriteLine(strBuffer);
                    WriteToFile(strFileName, strBuffer);
                }
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Unlike the other overload, this stores the DAC unchanged and writes no log. A repeated
        /// frequency returns Fail.
        /// </summary>
        private STATUS AddTetheredCalInputsElement(HardwareConfiguration.FREQ_DAC freqDac)
        {
            STATUS returnStatus = STATUS.Successful;
            try
            {
                if (_TetheredCalInputs != null)
                {
                    _TetheredCalInputs.Add(freqDac.Frequency, freqDac);
                }
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }
        /// <summary>
        /// Stores the V band sweep measurements for the approximate DAC 
        /// values to be used by the algortihm to perform the actual caliabration
        /// </summary>
        /// <returns></returns>
        private STATUS PopulateTetheredVBandFrequencyBandDACCollection()
        {
            // Band 1 spans 8 to 60 GHz with DAC 50000, and band 2 spans 60 to 76.4 GHz with DAC
            // 1000. The V list builder reads them back with keys 0 and 1.
            STATUS returnStatus                     = STATUS.Successful;
            try
            {
                uwFrequencyBandDAC freqBandDac      = new uwFrequencyBandDAC();
                _tetheredVBandFrequencyBandCollection.Clear();

                // Vband only..
                freqBandDac.Band                = uWFrequencyBand.Band1;
                freqBandDac.LowFrequency        = uWStartFrequency;
                freqBandDac.HighFrequency       = 60e09;
                freqBandDac.DAC                 = 50000;

                _tetheredVBandFrequencyBandCollection.Add((short)freqBandDac.Band, freqBandDac);

                freqBandDac.Band               = uWFrequencyBand.Band2;
                freqBandDac.LowFrequency       = 60e09;
                freqBandDac.HighFrequency      = 76.4e09;
                freqBandDac.DAC                = 1000;

                _tetheredVBandFrequencyBandCollection.Add((short)freqBandDac.Band, freqBandDac);
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }

        public override STATUS Perform (MTEnum.PortNumberEnum portNumber)
        {
            // Returns Unassigned when _band is neither V nor W, which is the case outside
            // InitiateALCCal.
            STATUS returnStatus = STATUS.Unassigned;
            if (BAND.V == _band)
            {
                if (!TetheredMaxPower)
                {
                    returnStatus = PerformTetheredVBandCal(portNumber, ref _perPortfreqDacColl);
                }
                else
                {
                    returnStatus = PerformTetheredVBandMaxPowers(portNumber, ref _perPortfreqDacColl);
                }
            }
            else if (BAND.W == _band)
            {
                if (!TetheredMaxPower)
                {
                    returnStatus = PerformTetheredWBandCal(portNumber, ref _perPortfreqDacColl);
                }
                else
                {
                    returnStatus = PerformTetheredWBandMaxPowers(portNumber, ref _perPortfreqDacColl);
                }
            }
            return returnStatus;
        }

        /// <summary>
        /// Populates the FrequencyDACCollection to be used in the algorithm
        /// The collection contains the frequency and approximate DAC values that give
        /// target power
        /// </summary>
        public override STATUS PopulateFrequencyBandDACCollection()
        {
            // With an unassigned band, no table is built and Successful is returned.
            STATUS returnStatus = STATUS.Successful;         
            if (BAND.V == _band)
            {
                returnStatus = PopulateTetheredVBandFrequencyBandDACCollection();
            }
            else if (BAND.W == _band)
            {
                returnStatus = PopulateTetheredWBandFrequencyBandDACCollection();
            }
            return returnStatus;
        }

        /// <summary>
        /// Creates the frequency DAC list based on the port for tethered 
        /// systems. The flow does the cal first on port 0 and then the cal on port 2
        /// </summary>
        /// <param name="portNumber"> Possible values _alcCal.PortNumber (0,1,2,3)
        /// 0 and 1 belong to 1st device - Kait
        /// 2 and 3 belong to the 2nd device - Kait2</param>
        public override STATUS CreateFrequencyBandDACList(MTEnum.PortNumberEnum portNumber)
        {
            // The W list needs the V pass to have filled _perPortfreqDacColl. When it is empty,
            // the index throws and InitiateALCCal turns that into Fail.
            STATUS returnStatus     = STATUS.Successful;
            if (BAND.V == _band)
            {
                CreateTetheredVBandFrequencyBandDACList(portNumber);
            }
            else if (BAND.W == _band)
            {
                _slopeVBand = _perPortfreqDacColl[_perPortfreqDacColl.Count - 1].slope;
                CreateTetheredWBandFrequencyBandDACList(portNumber, _slopeVBand);
            }
            return returnStatus;
        }

        /// <summary>
        /// Builds nothing and always reports success; the frequency lists here come from the
        /// band-specific builders.
        /// </summary>
        public override STATUS CreateFreqencyDACCollection(int port, List<HardwareConfiguration.FREQ_DAC> to)
        {
            STATUS result = STATUS.Successful;
            return result;
        }

        /// <summary>
        /// With seed inputs loaded, this replaces dac and power with the seed entry for the exact
        /// frequency. A missing key is rethrown, and FindDacValueForPower then falls back to the
        /// values in freqDAC. With no inputs loaded, the refs are left untouched.
        /// </summary>
        public override STATUS GetStartDacTargetPower(double frequency, ref long dac, ref float power)
        {
            STATUS returnStatus = STATUS.Successful;
            try
            {
                HardwareConfiguration.FREQ_DAC freqDac = new HardwareConfiguration.FREQ_DAC();
                if ((_TetheredCalInputs != null) && (_TetheredCalInputs.Count != 0))
                {
                    freqDac         = _TetheredCalInputs[frequency];
                    dac             = freqDac.Dac;
                    power           = freqDac.Power;
                    returnStatus    = STATUS.Successful;
                }
            }
            catch (Exception)
            {
                returnStatus    = STATUS.Fail;
                throw;
            }
            return returnStatus;
        }
        /// <summary>
        /// The computed dynamic step does not affect the result. currentDac moves by the configured
        /// DacStep: up when the target is above the current power, down when below and the DAC is
        /// positive. With step 500, DAC 30000, target 10 and power 4.2, it becomes 30500. The
        /// return value is always 0.
        /// </summary>
        private long GetTetheredDacAdjustment(ref long currentDac, long previousDac, double frequency, float difference,
                                              float targetPower ,float currentPower)
        {
            long returnDac          = 0;
            long dynamicDacStep     = 0;
            GetDacAdjustment(frequency, difference, ref dynamicDacStep);
            int dacStep             = _activeCalConfiguration.DacStep;
            // TargetPower > Measured: we need more power, so we need to increase the DAC
            if (targetPower > currentPower)
            {
                currentDac  += System.Math.Abs(dacStep);
            }
            // TargetPower < Measured: we need less power, so we need to decrease the DAC
            else if (targetPower < currentPower)
            {
                if (currentDac > 0)
                {
                    currentDac  -= System.Math.Abs(dacStep);
                }
            }
            return returnDac;
        }

        /// <summary>
        /// Adds the three configuration attributes to the node. A failure is caught and returned as
        /// Fail.
        /// </summary>
        private STATUS AddAttributes(ref XmlDocument doc, ref XmlNode node, string step, string powtol, string saturation)
        {
           STATUS returnStatus = STATUS.Successful;
           try
           {
                XmlAttribute isDACStepAttribute     = doc.CreateAttribute(DACSTEP);
                isDACStepAttribute.Value            = step;
                node.Attributes.Append(isDACStepAttribute);

                XmlAttribute isDBPowerAttribute     = doc.CreateAttribute(POWTOLERANCE);
                isDBPowerAttribute.Value            = powtol;
                node.Attributes.Append(isDBPowerAttribute);

                XmlAttribute isSaturationAttribute  = doc.CreateAttribute(SATURATION);
                isSaturationAttribute.Value         = saturation;
                node.Attributes.Append(isSaturationAttribute);
            }
            catch (Exception)
            {
                returnStatus    = STATUS.Fail;
            }
            return returnStatus;
        }

        private STATUS AddNode(ref XmlDocument doc, ref XmlNode configNode, string optNode, string step, string powtol, string saturation)
        {
            STATUS returnStatus         = STATUS.Successful;
            try
            {
                XmlNode dacStepNode     = doc.CreateElement(optNode);
                AddAttributes(ref doc, ref dacStepNode, step, powtol, saturation);
                configNode.AppendChild(dacStepNode);
            }
            catch (Exception)
            {
                returnStatus            = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Writes the declaration and the descriptive comment, which must precede the
        /// ConfigParameters root element that CreateConfigSource appends.
        /// </summary>
        private STATUS InitXMLDocument(ref XmlDocument doc)
        {
            STATUS returnStatus = STATUS.Successful;
            try
            {
                XmlNode xmlnode             = doc.CreateXmlDeclaration("1.0", "UTF-8", null);            // <?xml version="1.0" encoding="UTF-8"?>
                doc.AppendChild(xmlnode);
                XmlComment logVersion       = doc.CreateComment("Configuration file used to set the dac increment/decrement step, delta power, and the saturation window prior to a max power test for Option 082 and SM6879 systems." +
                                                                " This file is not applicable to any other calibrations at this point in time.");

                doc.AppendChild(logVersion);
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }

            return returnStatus;
        }

        /// <summary>
        /// Writes the default configuration XML, with both option elements under ConfigParameters,
        /// in the form ReadCalConfigParameters parses.
        /// </summary>
        private STATUS CreateConfigSource()
        {
            STATUS returnStatus = STATUS.Successful;
            try
            {
                XmlDocument doc         = new XmlDocument();

                InitXMLDocument(ref doc);

                XmlNode configNode      = doc.CreateElement(CONFIGPARAMETERS);
                doc.AppendChild(configNode);

                AddNode(ref doc, ref configNode, OPT_082, DACSTEP_082, POWTOLERANCE_082, SATURATION_082);
                AddNode(ref doc, ref configNode, OPT_083, DACSTEP_083, POWTOLERANCE_083, SATURATION_083);
                doc.Save(CONFIGFILE);
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Gets the configuration definitions for the respective option system
        /// </summary>
        /// <param name="reader"></param>
        private void GetConfig(ref CalConfiguration calConfig, XmlReader reader, bool isActive)
        {
            // Convert returns 0 for a missing attribute, so an absent DacStep gives a step of 0. A
            // non-numeric value throws, and ReadCalConfigParameters then switches to the defaults.
            calConfig.DacStep                   = Convert.ToInt32(reader.GetAttribute(DACSTEP));
            calConfig.PowerDifferenceTolerance  = Convert.ToSingle(reader.GetAttribute(POWTOLERANCE));
            calConfig.Saturation                = Convert.ToSingle(reader.GetAttribute(SATURATION));
            calConfig.Active                    = isActive;

            if (isActive)
            {
                _activeCalConfiguration.DacStep                 = calConfig.DacStep;
                _activeCalConfiguration.PowerDifferenceTolerance= calConfig.PowerDifferenceTolerance;
                _activeCalConfiguration.Saturation              = calConfig.Saturation;
                _activeCalConfiguration.Active                  = true;
            }
        }
        /// <summary>
        /// Defaults are set first, then each option element with attributes is read. The element
        /// matching Is5mTethered becomes active and is copied into _activeCalConfiguration. A
        /// missing file, bad number or duplicate element leads to the catch block's defaults.
        /// </summary>
        private STATUS ReadCalConfigParameters()
        {
            STATUS returnstatus = STATUS.Successful;
            CalConfiguration config     = new CalConfiguration();
            bool isSM6879 = _alcCal.Is5mTethered;
            _failureCode = FAILURECODE.CalConfigFileNotFound;
            try
            {
                // init it first - incase some xml tags dont exist, values don't exirt..
                InitCalConfiguration();
                _calConfiguration.Clear();
                using (XmlReader reader = XmlReader.Create(CONFIGFILE))
                {
                    while (reader.Read())
                    {
                        // End tags share the element name but have no attributes, so only start
                        // tags are used.
                        switch (reader.Name)
                        {
                            case OPT_082:
                                if (reader.HasAttributes)
                                {
                                    if ((false == isSM6879))
                                    {
                                        config.Active                       = true;
                                    }
                                    else
                                    {
                                        config.Active                      = false;
                                    }
                                    GetConfig(ref config, reader, config.Active);
                                    _calConfiguration.Add(OPT_082, config);
                                }
                                break;
                            case OPT_083:
                                if (reader.HasAttributes)
                                {
                                    if (false == isSM6879)
                                    {
                                        config.Active = false;
                                    }
                                    else
                                    {
                                        config.Active                      = true;
                                    }

                                //code to enable the configuration based on personality.
                                    GetConfig(ref config, reader, config.Active);
                                    _calConfiguration.Add(OPT_083, config);
                                }
                                break;
                        }
                    }
                 }   
            }
            catch (Exception )
            {
                // Falls back to DacStep 500, tolerance 0.5 and saturation 0.4, with OPT_082 active
                // whatever the system type is. The failure code stays CalConfigFileNotFound.
                returnstatus = STATUS.Fail;
                _failureCode         = FAILURECODE.CalConfigFileNotFound;
                _calConfiguration.Clear();
                config.DacStep                  = DAC_ADJUSTMENT_MAXPOWER;
                config.PowerDifferenceTolerance = 0.5f;
                config.Saturation               = 0.4f;
                config.Active                   = true;
                _calConfiguration.Add(OPT_082, config);

                _activeCalConfiguration.DacStep                 = config.DacStep;
                _activeCalConfiguration.PowerDifferenceTolerance= config.PowerDifferenceTolerance;
                _activeCalConfiguration.Saturation              = config.Saturation;
                _activeCalConfiguration.Active                  = true;

                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier, "Cal config file read failed!! The application will use defaults");

                config.DacStep                  = DAC_ADJUSTMENT_MAXPOWER;
                config.PowerDifferenceTolerance = 0.5f;
                config.Saturation               = 0.4f;
                config.Active                   = false;
                _calConfiguration.Add(OPT_083, config);
            }
            return returnstatus;
        }

        /// <summary>
        /// These defaults apply when the XML does not mention the active option.
        /// </summary>
        private void InitCalConfiguration()
        {
            _activeCalConfiguration.DacStep                 = DAC_ADJUSTMENT_MAXPOWER;
            _activeCalConfiguration.PowerDifferenceTolerance= 0.5f;
            _activeCalConfiguration.Saturation              = 0.4f;
            _activeCalConfiguration.Active                  = true;
        }
        // Scale delta DAC based on the slope and compute it..
        // We need to evaluate this .. Scale the Dac adjustment based on where we are...dont shoot up.!
        public override STATUS GetDacAdjustment(double frequency, float difference, ref long dacAdjustment)
        {
            // Scales the power difference by the active DAC step and truncates it. A difference of
            // -1.5 with step 500 gives -750. The status returned stays Unassigned.
            STATUS returnStatus     = STATUS.Unassigned;
            dacAdjustment           = (long)(difference * _activeCalConfiguration.DacStep);
            return returnStatus;
        }

        public override STATUS GetNextDac(ref long currentDac, long previousDac, double frequency, float difference, float targetPower,
                                            float currentPower)
        {
            // Clamps the new DAC to 0 to 60000. For example, 59800 plus 500 becomes 60000, which
            // FindDacValueForPower treats as reaching the maximum DAC.
            STATUS resultStatus = STATUS.Unassigned;

            GetTetheredDacAdjustment(ref currentDac, previousDac, frequency, difference, targetPower, currentPower);

            if(currentDac < 0)
            {
                currentDac = 0;
            }
            else if(currentDac > 60000)
            {
                currentDac = 60000;
            }
            return resultStatus;
        }
        public override STATUS CalculateSlope(MTEnum.PortNumberEnum portNumber, HardwareConfiguration.FREQ_DAC frqDac, ref double slope)
        {
            // Searches once for the fixed -7 target and once for a -20 target, then divides the
            // DAC difference by the power difference. The status returned is that of the second
            // search only.
            STATUS returnStatus = STATUS.Unassigned;
            long dac1           = 0;
            long dac2           = 0;
            float actualPower1  = 0.0f;
            float actualPower2  = 0.0f;
            uint device         = _alcCal.GetDevice((portNumber));
            HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum((portNumber));

            returnStatus        = FindDacValueForPower(device, portNum, frqDac, ref dac1, ref actualPower1, SLOPECALCULATIONTYPE.UseTetheredInputsTargetPowerNoChange);

            frqDac.Power        = -20.0f;
            returnStatus        = FindDacValueForPower(device, portNum, frqDac, ref dac2, ref actualPower2, SLOPECALCULATIONTYPE.UseUserInputsTargetPowerNoChange);

            slope               = (dac2 - dac1) / (actualPower2 - actualPower1);

            return returnStatus;
        }


        /// <summary>
        /// Gets the A measurement used for RMS correction to convert the A->incident reading
        /// HOT ZERO in standard ALC goes away once we apply the rms correction.
        /// </summary>
        /// <param name="aMeasurement"></param>
        /// <param name="portNum"></param>
        public STATUS GetAMeasurement(ref double aMeasurement, HardwareConfiguration.PortNumber portNum)
        {
            // Triggers one sweep and waits up to 1000 ms for the source measurement event, then
            // reads A1 or A2 according to the port. Each ready flag is cleared before the sweep
            // and again after it is read, so a stale value is never taken. If the flag is not set,
            // aMeasurement is left unchanged and Successful is returned.
            STATUS returnStatus     = STATUS.Successful;
            _failureCode            = FAILURECODE.Unassigned;

            try
            {
                _Mobius.PrepareForSingleSweep();
                DataFilter dataFilter   = (_Mobius is DataFilter4Port) ? 
                                          (_Mobius as DataFilter4Port) : (_Mobius as DataFilter);
                dataFilter.A1DataReady  = false;
                dataFilter.A2DataReady  = false;
                _Mobius.StartSweep(false);
                dataFilter.RawSourceMeasurementReady.Reset();
                if (dataFilter.RawSourceMeasurementReady.WaitOne(1000))
                {
                    if (portNum == HardwareConfiguration.PortNumber.Port1)
                    {
                        if (dataFilter.A1DataReady)
                        {
                            aMeasurement            = dataFilter.A1Mag;
                            dataFilter.A1DataReady  = false;
                        }
                    }
                    else if (portNum == HardwareConfiguration.PortNumber.Port2)
                    {
                        if (dataFilter.A2DataReady)
                        {
                            aMeasurement            = dataFilter.A2Mag;
                            dataFilter.A2DataReady  = false;
                        }
                    }
                }
                else
                {
                    // A timeout returns Fail and leaves aMeasurement at its previous value.
                    returnStatus    = STATUS.Fail;
                }
            }
            catch (Exception)
            {
                returnStatus        = STATUS.Fail;
                // After an exception, the A reading is set to the invalid marker, so the stored
                // point shows that no reading was available.
                aMeasurement        = AMEASUREMENT_INVALID;
            }
            return returnStatus;
        }

        /// <summary>
        /// Returns the failure code
        /// </summary>
        public FAILURECODE GetFailureCode()
        {
            return _failureCode;
        }

        public override STATUS FindDacValueForPower(uint device, HardwareConfiguration.PortNumber portNum,
                                                    HardwareConfiguration.FREQ_DAC freqDAC, ref long dac, ref float actualPower,
                                                     SLOPECALCULATIONTYPE slopeCalcType)
        {
            // Steps the DAC by the configured DacStep until the power is within tolerance of the
            // target, is above it, saturates, or turns over, or until 30 attempts or DAC 60000 are
            // reached. It returns the chosen DAC and power through the refs. In max power mode the
            // best power seen replaces the final one and is written to the max power output.
            STATUS returnStatus                     = STATUS.Unassigned;
            actualPower                             = 0.0f;
            dac                                     = 0;
            long maxpowerdac                        = 0;
            
            int iterCount                           = 0;
            bool searchComplete                     = false;
            long dacFrom                            = freqDAC.Dac;
            double frequency                        = freqDAC.Frequency;
            float targetPower                       = freqDAC.Power;
            float power                             = POWERMETER_INI_VAL;
            long dacPrev                            = freqDAC.Dac - 1;
            float powerPrev                         = POWERMETER_INI_VAL;
            float powMax                            = POWERMETER_INI_VAL;

            string fileName                         = MAXPOWERLOG + _portNumLogExtension;
            _failureCode                            = FAILURECODE.Unassigned;


            // At 90 GHz and above the lower floor lets weaker readings still count for the
            // saturation and turnover checks.
            float powerminimum                      = freqDAC.Frequency >= 90e9 ? POWERMETER_MIN_BAND_EDGE : POWERMETER_MIN;
            try
            {
                // The seed entry replaces the starting DAC and target. The slope type then
                // overrides the target: the ceiling in max power mode, the seed power less the
                // tolerance in calibration mode, a fixed -7, or freqDAC.Power.
                GetStartDacTargetPower(freqDAC.Frequency, ref dacFrom, ref targetPower);

                if (slopeCalcType == SLOPECALCULATIONTYPE.UseTetheredInputsTargetPowerChange)
                {
                    // Find Max Power...!!
                    if (TetheredMaxPower)
                    {
                        fileName    = MAXPOWERLOG + _portNumLogExtension;
                        targetPower = _MaxPowerCeiling;
                    }
                    else
                    {
                        fileName    = CALLOG + _alcCal.PortNumber.ToString() + ".txt";
                        targetPower = freqDAC.Power - _MaxPowerTolerance;
                    }
                }
                else if ( slopeCalcType ==SLOPECALCULATIONTYPE.UseTetheredInputsTargetPowerNoChange)
                {
                    targetPower = -7.0f;
                }
                else if (slopeCalcType == SLOPECALCULATIONTYPE.UseUserInputsTargetPowerNoChange)
                {
                    targetPower = freqDAC.Power;
                }
                freqDAC.Dac = dacFrom;
            }
            catch(Exception)
            {
                // Without a seed entry, the starting DAC and target come from freqDAC. The
                // slope-type targets above are not applied on this path.
                dacFrom                             = freqDAC.Dac ;
                frequency                           = freqDAC.Frequency;
                if (TetheredMaxPower)
                {
                    targetPower = _MaxPowerCeiling;
                }
                else
                {
                    targetPower = freqDAC.Power;
                }
            }
            //Stabilize the source at the cal frequency
            _alcCal.PowerMeter.SetFrequency(frequency);

            using (HardwareConfigurationObjectFactory hcFactory = new HardwareConfigurationObjectFactory(device,
                                                                                       _Mobius,
                                                                                       (uint)1,
                                                                                       _Mobius.FrequencyPlanRevision,
                                                                                       MTEnum.VNAOperationMode.MODE_REFLECTION,
                                                                                      false,
                                                                                       _alcCal.KrakPersonality))
            {
            HardwareConfiguration hwc = hcFactory.HCInstance;

            hwc.AlcBandList = _alcCal.DspConfig.AlcBandList;
            // used to find the dac value that is closest to the target power
            do
            {
                // An abort returns the current status, normally Unassigned, and clears the band
                // switch flag so no W pass follows.
                if (_alcCal.CheckAbortCal())
                {
                    ALCCalibration.TetheredBandSwitch = false;
                    return returnStatus;
                }
                powerPrev       = power;
                power           = _alcCal.SetDACValueuW(device, portNum, freqDAC, frequency, hwc, false);
                iterCount++;

                OutputLog(fileName, frequency, power, dacFrom, false);

                // if target power is below INVALID_TARGET_POWER we are done....
                if (INVALID_TARGET_POWER > targetPower)
                {
                    // A target below INVALID_TARGET_POWER ends the search after one reading,
                    // reporting DAC 0.
                    searchComplete      = true;
                    actualPower         = power;
                    dac                 = 0;
                  
                    // Log 
                    OutputLog(fileName, frequency, power, dacFrom, false);

                    returnStatus        = STATUS.Successful;
                    break;
                }

                if (targetPower != power)
                {
                    // Only a shortfall larger than the tolerance keeps searching. Any reading
                    // above the target, or within tolerance below it, falls to the else branch and
                    // ends the search at the current DAC.
                    if ((targetPower - power) > _activeCalConfiguration.PowerDifferenceTolerance)
                    {
                        // Rounding to two decimals keeps sub-hundredth jitter out of the rise and
                        // turnover comparisons below.
                        powerPrev       = (float)Math.Round(powerPrev, 2);
                        power           = (float)Math.Round(power, 2);

                        if(TetheredMaxPower && power > powMax)
                        {
                            powMax          = power;
                            maxpowerdac     = dacFrom;
                        }
                        // Saturation means the power rose but by no more than the window. With
                        // window 0.4, 3.10 at DAC 40000 followed by 3.40 at 40500 rises 0.30, so
                        // the search ends at 40500 with 3.40. This test applies only when the
                        // frequency option is uW.
                        if ((power > powerPrev) &&
                            ((power - powerPrev) <= _activeCalConfiguration.Saturation) && power > powerminimum && _alcCal.FrequencyOption == MTEnum.FreqEnum.uW)
                        {
                            // Saturation point reached...!!
                            searchComplete = true;

                            if (power >= powerPrev)
                            {
                                actualPower     = power;
                                dac             = dacFrom;
                            }
                            returnStatus = STATUS.Successful;

                            break;

                        }
                        else if ((powerPrev > power) && (powerPrev <= targetPower) && power > powerminimum)
                        {
                            // points of inflection  - kinda close 
                            searchComplete      = true;

                            // Log 
                            OutputLog(fileName, frequency, power, dacFrom, false);

                            // The power dropped while the previous reading was still at or below
                            // the target. The previous DAC and power are returned as the closest
                            // point.
                            actualPower         = powerPrev;
                            dac                 = dacPrev;
                            returnStatus        = STATUS.Successful;
                            break;
                        }
                        dacPrev     = dacFrom;

                        // The difference passed is power − target. The DAC moves by the fixed
                        // DacStep, in the direction set by the comparison of target and power.
                        GetNextDac(ref dacFrom, dacPrev, frequency, (power-targetPower), targetPower, power);
                        // Hitting the clamp at 60000 ends the search with ReachedMaxDac and
                        // reports the last reading.
                        if (dacFrom == 60000)
                        {
                            searchComplete      = true;
                            actualPower         = power;
                            dac                 = dacFrom;
                            _failureCode        = FAILURECODE.ReachedMaxDac;
                            returnStatus        = STATUS.Fail;
                            break;
                        }
                        else
                        {
                            freqDAC.Dac         = dacFrom;
                            continue;
                        }
                    }
                    else
                    {
                        searchComplete      = true;
                        actualPower         = power;
                        dac                 = dacFrom;
                        returnStatus        = STATUS.Successful;
                    }
                }
                else
                {
                    // found the dac value closet to the target power
                    searchComplete      = true;
                    actualPower         = power;
                    dac                 = dacFrom;
                    returnStatus        = STATUS.Successful;
                }
            } while ((searchComplete == false) && (iterCount < NUMBER_OF_TARGET_POWER_ATTEMPTS));

            // Thirty iterations without an early exit fail with ExceededMaxNumAttemps, returning
            // the last DAC and power rather than an edge value.
            if (iterCount >= NUMBER_OF_TARGET_POWER_ATTEMPTS)
            {
                actualPower     = power;                  // Modified so that we don't return a bad power and dac at an edge!
                dac             = dacFrom;
                _failureCode    = FAILURECODE.ExceededMaxNumAttemps;
                returnStatus    = STATUS.Fail;              // Bubble up failure!
            }
            // In max power mode the best power seen is kept when it is at least as high as the
            // final one. The result is then appended to the per-port max power output that
            // GetTetheredMaxPowers reads later.
            if (TetheredMaxPower)
            {
                if(actualPower <= powMax)
                {
                    actualPower = powMax;
                    dac         = maxpowerdac;
                }
                OutputLog(MAXPOWEROUTPUT + _portNumLogExtension, frequency, actualPower, dac, true);
            }
            }
            return returnStatus;
        }

        private bool SwitchBand(double frequency)
        {
            bool swichBand = false;
            // At or above 75 GHz the V pass requests a switch to the W pass.
            swichBand = (frequency >= V_TO_W_BANDSWITCH) ? true : false;
            return swichBand;
        }

        /// <summary>
        /// Method to determine the max attainable power on each tethered system and 
        /// for every channel associated with respective tethered system
        /// </summary>
        /// <param name="portNumber"></param>
        private STATUS PerformMaxPowerCharacterization(double startFreq, double stopFreq, BAND band, MTEnum.PortNumberEnum portNumber, ref List<HardwareConfiguration.FREQ_DAC> perPortfreqDacColl)
        {
            // For each in-range frequency of the selected list, it searches for the maximum-power
            // DAC and checks the result against the seed power. The DAC, power and a placeholder
            // slope of 500 are appended per frequency. The status returned is the last frequency's
            // ValidateMaxPower result, or Fail after an exception.
            STATUS returnStatus = STATUS.Successful;
            HardwareConfiguration.FREQ_DAC freqDac = new HardwareConfiguration.FREQ_DAC();
            uint device = 9999;
            long dac            = 0;
            float power         = 0;
            double slope        = aMeasurementInit;
            short port =        (_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_1 || _alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_3)
                                    ? (short)0 : (short)1;

            try
            {
            List<HardwareConfiguration.FREQ_DAC> freqDACCollection = null;
            // point to the right config file to use...
            if ((_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_1) || (_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_2))
            {
                if (band == BAND.V)
                {
                    freqDACCollection = _FrequencyDACListVBandTethered;
                }
                else if (BAND.W == band)
                {
                    freqDACCollection = _FrequencyDACListWBandTethered;
                }
            }
            else if ((_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_3) || (_alcCal.PortNumber == MTEnum.PortNumberEnum.PORT_4))
            {
                if (band == BAND.V)
                {
                    freqDACCollection = _FrequencyDACListVBandTetheredK2;
                }
                else if (BAND.W == band)
                {
                    freqDACCollection = _FrequencyDACListWBandTetheredK2;
                }
            }
            foreach (HardwareConfiguration.FREQ_DAC ele in freqDACCollection)
            {
                if(ele.port == port)
                {
                    if (_alcCal.CheckAbortCal())
                    {
                        ALCCalibration.TetheredBandSwitch = false;
                        return returnStatus;
                    }

                    if (band == BAND.V)
                    {
                        if (SwitchBand(ele.Frequency))
                        {
                            ALCCalibration.TetheredBandSwitch = true;
                        }
                    }


                    // Tethered AXIe only!
                    device                          = _alcCal.GetDevice((_alcCal.PortNumber));
                    HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum((_alcCal.PortNumber));
                    freqDac.Frequency                = ele.Frequency;
                    freqDac.Dac                      = ele.Dac;
                    freqDac.Power                    = ele.Power;
                    freqDac.rfFreqDac                = _basebandDac == 0L ? 0xFFFF : _basebandDac;
                    freqDac.port                     = ele.port;

                    if ((freqDac.Frequency >= startFreq) && (freqDac.Frequency <= stopFreq))
                    {
                        // The search status is replaced by the validation status, so a search
                        // failure counts only through the failure code that ValidateMaxPower
                        // inspects.
                        returnStatus     = FindDacValueForPower(device, portNum, freqDac, ref dac, ref power, SLOPECALCULATIONTYPE.UseTetheredInputsTargetPowerChange);

                        //Find maximum power
                        returnStatus     = ValidateMaxPower(freqDac.Frequency, power);

                    }
                    else
                    // fake out the missing frequencies...
                    {
                        // Out-of-range points are reported as successful. dac and power are not
                        // reset, so such an entry records the values left by the previous in-range
                        // frequency.
                        returnStatus                = STATUS.Successful;
                        freqDac.Power               = 0;
                        freqDac.Dac                 = DAC_STEP;
                    }

                    _alcCal.SendCalStatusEvent(returnStatus, freqDac.Frequency, portNum, dac);
                    freqDac.Dac               = dac;
                    freqDac.Power             = power;
                    freqDac.slope             = System.Math.Round(slope,0);   

                    perPortfreqDacColl.Add(freqDac);

                    _alcCal.SendPercentCompleteEvent();
                }
            }
            if (BAND.V == band)
            {
                SwitchRequested = true;
                _alcCal.SendSwitchToNextBandEvent();
            }
            else if (band == BAND.W)
            {
                SwitchRequested = false;
                ALCCalibration.TetheredBandSwitch = false;
            }
            }
            catch (Exception)
            {
                returnStatus = STATUS.Fail;
            }
            
            return returnStatus;
        }

        /// <summary>
        /// Generates the max power output file - port 0 CAM & VAM
        /// </summary>
        /// <param name="port"> port 0 or port 1 irrespective of device</param>
        /// <returns></returns>
        private STATUS PerformTetheredVBandMaxPowers(MTEnum.PortNumberEnum port, ref List<HardwareConfiguration.FREQ_DAC> perPortfreqDacColl)
        {
            // Without config frequencies the V characterization covers 55 to 76.499999999 GHz.
            // With them, PORT_1 uses values 0 and 1 and PORT_2 values 4 and 5. PORT_3 and PORT_4
            // with a config list do nothing.
            STATUS returnStatus = STATUS.Successful;
            if (_configFrequencies.Count == 0)
            {
                returnStatus = PerformMaxPowerCharacterization(TetheredVBandStartFrequency, TetheredVBandStopFrequency, BAND.V, port, ref perPortfreqDacColl);
            }
            else if (port == MTEnum.PortNumberEnum.PORT_1)
            {
                returnStatus = PerformMaxPowerCharacterization((double)_configFrequencies[0], (double)_configFrequencies[1], BAND.V, port, ref perPortfreqDacColl);
            }
            else if (MTEnum.PortNumberEnum.PORT_2 == port)
            {
                returnStatus = PerformMaxPowerCharacterization((double)_configFrequencies[4], (double)_configFrequencies[5], BAND.V, port, ref perPortfreqDacColl);
            }
            return returnStatus;
        }

        /// <summary>
        /// Generates the max power output file - port 0 CAM & VAM
        /// </summary>
        /// <param name="port"> port 0 or port 1 irrespective of device</param>
        /// <returns></returns>
        private STATUS PerformTetheredWBandMaxPowers(MTEnum.PortNumberEnum port, ref List<HardwareConfiguration.FREQ_DAC> perPortfreqDacColl)
        {
            // The W characterization uses 76.490000001 to 92 GHz, or config values 2 and 3 for
            // PORT_1 and 6 and 7 for PORT_2. Max power mode is then switched off on the
            // calibration object whatever the outcome.
            STATUS returnStatus = STATUS.Successful;
            if (_configFrequencies.Count == 0)
            {
                returnStatus = PerformMaxPowerCharacterization(TetheredWBandCalStartFrequency, TetheredWBandStopFrequency, BAND.W, port, ref perPortfreqDacColl);
            }
            else if (port == MTEnum.PortNumberEnum.PORT_1)
            {
                returnStatus = PerformMaxPowerCharacterization((double)_configFrequencies[2], (double)_configFrequencies[3], BAND.W, port, ref perPortfreqDacColl);
            }
            else if (MTEnum.PortNumberEnum.PORT_2 == port)
            {
                returnStatus = PerformMaxPowerCharacterization((double)_configFrequencies[6], (double)_configFrequencies[7], BAND.W, port, ref perPortfreqDacColl);
            }

            //set back after completion of max power characterization...
            TetheredMaxPower            = false;

            return returnStatus;
        }

        private STATUS HandleTargetPowerAchieved(float power, float powerPrev, float diff, long dacCurr, double slope, 
            ref long nextDac, ref bool searchComplete)
        {
            STATUS returnStatus = STATUS.Successful;

            // Both tests together accept any diff up to TOLERANCE_RIGHT. In that case the current
            // DAC is kept and the search is complete.
            if (diff <= TOLERANCE_RIGHT || diff <= TOLERANCE_LEFT)
            {
                nextDac = dacCurr;
                searchComplete = true;
                returnStatus = STATUS.Successful;
            }

            return returnStatus;
        }

        private STATUS HandleTargetPowerGreater(float power, float powerPrev, float diff, long dacCurr, double slope,
            ref long nextDac, ref bool searchComplete)
        {
            STATUS returnStatus = STATUS.Successful;

            // Moves the DAC by diff times slope. With diff 2.0, slope 600 and DAC 30000 the next
            // DAC is 31200. The 60000 cap is checked on nextDac even when no move was made, and
            // reaching it completes the search with Fail.
            if (diff > TOLERANCE_RIGHT)
            {
                nextDac = (long)(dacCurr + (diff * slope));
                searchComplete = false;
                returnStatus = STATUS.Successful;
            }
            if (nextDac >= 60000)
            {
                nextDac = 60000;
                searchComplete = true;
                returnStatus = STATUS.Fail;
            }
            
            return returnStatus;
        }

        private STATUS HandleTargetPowerLower(float power, float powerPrev, float diff, long dacCurr, double slope,
            ref long nextDac, ref bool searchComplete)
        {
            STATUS returnStatus = STATUS.Successful;

            // With a negative diff the subtraction adds |diff| × slope. For diff -1.0, slope 600
            // and DAC 30000 the next DAC is 30600. Values at or below 0 are clamped to 0 and end
            // the search with Fail.
            if (diff < TOLERANCE_LEFT)
            {
                nextDac = (long)(dacCurr - (diff * slope));
                searchComplete = false;
                returnStatus = STATUS.Successful;
            }

            if (nextDac <= 0)
            {
                nextDac = 0;
                searchComplete = true;
                returnStatus = STATUS.Fail;
            }
            
            return returnStatus;
        }

        private STATUS HandleSaturation(float power, float powerPrev, float targetPower, bool saturation, ref bool searchComplete)
        {
            STATUS returnStatus = STATUS.Successful;

            // The saturation parameter is passed by value, so the caller sees only searchComplete.
            if (power > powerPrev && (power - powerPrev) <= _activeCalConfiguration.Saturation
                && power > POWERMETER_MIN)
            {
                saturation = true;
                searchComplete = true;
                returnStatus = STATUS.Successful;
            }

            return returnStatus;
        }

        private STATUS HandlePointOfInflection(float power, float powerPrev,float targetPower, ref bool inflectionPoint, 
            ref bool searchComplete)
        {
            STATUS returnStatus = STATUS.Successful;

            // Reports completion when the power fell, the previous reading was at or below the
            // target, and the new reading is above POWERMETER_MIN. Only searchComplete reaches the
            // caller.
            if (powerPrev > power && powerPrev <= targetPower && power > POWERMETER_MIN)
            {
                searchComplete = true;
                returnStatus = STATUS.Successful;
            }

            return returnStatus;
        }

        private STATUS HandleMaxIterations(ref int maxIterations, ref bool searchComplete)
        {
            STATUS returnStatus = STATUS.Successful;

            // Counts one attempt per call and completes with Fail exactly on the thirtieth call.
            maxIterations = maxIterations + 1;

            if (maxIterations == NUMBER_OF_TARGET_POWER_ATTEMPTS)
            {
                searchComplete = true;
                returnStatus = STATUS.Fail;
            }
            else
            {
                returnStatus = STATUS.Successful;
            }

            return returnStatus;
        }

        private void HandleSearchComplete(bool searchComplete, long dacFrom, float powerFrom, ref long dacTo,
            ref float powerTo)
        {
            // Copies the source DAC and power to the outputs only when the search is complete,
            // leaving them unchanged otherwise.
            if (searchComplete)
            {
                dacTo = dacFrom;
                powerTo = powerFrom;
            }
        }
    }
}
