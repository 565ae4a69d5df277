/*
 * Runs an LO power calibration: for each row of a frequency, seed-DAC and target-power table it
 * searches for the DAC setting whose measured power comes within 0.5 of the target, and writes the
 * found rows to an XML file. Perform drives the run. It loads the table from an XML file or,
 * failing that, from one of two built-in 46-row tables chosen by the 4-port flag, opens the power
 * meter, and calls FindDacValueForPower once per row. FindDacValueForPower steps the DAC and calls
 * SetDACValue, which pushes each setting through the IMobius layer and reads the meter. The table,
 * the results list, the abort flag and the progress counter are instance state reset by each
 * Perform, and MobiusLayer, the meter address and the channel must be set before Perform runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using AC_MiddleTierPublic;
using System.Management;
using System.Runtime.CompilerServices;

namespace Mobius_USB_Interface
{
    public class LOCalibration : PowerCalibration
    {

        /// <summary>
        /// Caps the DAC readings FindDacValueForPower takes for one row; only readings that differ
        /// from the target count toward it, so a row that never gets within 0.5 ends with Fail
        /// after 400 counted steps.
        /// </summary>
        internal const int NUMBER_OF_POWER_CONVERGENCE_ITERATIONS = 400;
        /// <summary>
        /// Hardware layer assigned through MobiusLayer; Perform and SetDACValue call into it
        /// directly once the measurement setup is done, so it must be set before Perform.
        /// </summary>
        internal IMobius m_Mobius;
        uint m_NumberOfPoints = 0;
        /// <summary>
        /// Set by AbortCal and polled by CheckAbortCal once per row and once per DAC reading;
        /// Perform clears it as the run starts, so an abort requested before Perform is dropped.
        /// </summary>
        bool m_AbortCalFlag = false;
        uint m_Version = 0;
        bool m_UnleveledSent = false;
        /// <summary>
        /// Set when a row cannot be matched; it ends Perform's row loop early, blocks the file
        /// write and selects the CalFailed report.
        /// </summary>
        bool m_CalFailed = false;
        /// <summary>
        /// Progress increment per row, 100 divided by one less than the row count, so the last row
        /// reports exactly 100; with 46 rows it is 100/45, about 2.22.
        /// </summary>
        float m_NumOfTransactions = 0;
        /// <summary>
        /// Band list handed to HardwareConfiguration so it can map a frequency to its band before
        /// each DAC write.
        /// </summary>
        List<HardwareConfiguration.FREQ_BANDS> m_AlcBandList = new List<HardwareConfiguration.FREQ_BANDS>();
        /// <summary>
        /// Input table of frequency in Hz, seed DAC and target power per row; the constructor
        /// stores the caller's list, and every loader clears and refills that same list object, so
        /// the caller sees the loaded rows.
        /// </summary>
        List<HardwareConfiguration.FREQ_DAC> m_LOFreqAndDACTable = new List<HardwareConfiguration.FREQ_DAC>();

        /// <summary>
        /// Result of the load and search steps; Perform returns it cast to int, so Successful is 0
        /// and Fail is 1.
        /// </summary>
        internal enum STATUS : byte { Successful, Fail }

        internal enum AlcPowerSpec : short
        {
            P_Spec_Min = -30,
            P_Spec_Max = 10
        }

        /// <summary>
        /// NOMETER is 0 and the other members follow as 1 to 4 in declared order.
        /// </summary>
        public enum PowerMeterModel : int
        {
            NOMETER = 0,
            ML2438A,
            ML4803A,
            HP437B,
            ML2488A,
        }

        /// <summary>
        /// Raised once per table row in Perform with the running percentage, from 0 up to 100 when
        /// every row runs; it is raised without a subscriber check, so a handler must be attached
        /// first.
        /// </summary>
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>> CalPercentageChangeEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortEvent;
        /// <summary>
        /// Carries the outcome: stopped, meter error, no table, failed or successful. CheckAbortCal
        /// and Perform's early returns raise it directly, so a handler must be attached before
        /// Perform.
        /// </summary>
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> PowerCalStatusEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortCompleteEvent;
        public override event EventHandler<System.EventArgs> ProcessCalDataEvent;
        public event EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.PowerMeterError, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>
            PowerMeterErrorEvent;
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>> TargetStartPowerChangeEvent;
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.UserNotificationMessage>> UserNotification;

        protected string m_SerialNumber;
        protected int m_PowerMeterAddress;
        protected bool m_is4p;
        /// <summary>
        /// Results of the last run, one row per converged table row in table order; Perform creates
        /// it on first use and clears it on each run, and saveCalDataFile writes it out.
        /// </summary>
        List<HardwareConfiguration.FREQ_DAC> m_FrequencyDacList;
        AC_MiddleTierPublic.MTEnum.PowerMeterChannel m_LOCalChannel;

        /// <summary>
        /// Filled by Perform with the temperature sensor reading and the local time, once, before
        /// the first row is searched.
        /// </summary>
        public HardwareConfiguration.LO_TIME_TEMP_INFO LoTimeTempInfo = new HardwareConfiguration.LO_TIME_TEMP_INFO();

        /// <summary>
        /// Keeps the band list and the LO table by reference. This overload leaves m_is4p false, so
        /// when no table file loads Perform falls back to the 2-port defaults.
        /// </summary>
        public LOCalibration(AC_MiddleTierPublic.IPowerMeterControl powermeter, AC_MiddleTierPublic.ITimeStamp timestamp,
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portnumber, float startpower, float stoppower,
            List<HardwareConfiguration.FREQ_DAC> loFreqAndDACTable, List<HardwareConfiguration.FREQ_BANDS> bandList)
            : base(powermeter, timestamp, portnumber)
        {
            m_AlcBandList = bandList;
            m_LOFreqAndDACTable = loFreqAndDACTable;
        }

        /// <summary>
        /// Same as the other constructor but also sets m_is4p, which makes Perform fall back to the
        /// 4-port default table when no table file loads.
        /// </summary>
        public LOCalibration(AC_MiddleTierPublic.IPowerMeterControl powermeter, AC_MiddleTierPublic.ITimeStamp timestamp,
           AC_MiddleTierPublic.MTEnum.PortNumberEnum portnumber, float startpower, float stoppower,
           List<HardwareConfiguration.FREQ_DAC> loFreqAndDACTable, List<HardwareConfiguration.FREQ_BANDS> bandList, bool is4p)
            : base(powermeter, timestamp, portnumber)
        {
            m_AlcBandList = bandList;
            m_LOFreqAndDACTable = loFreqAndDACTable;
            m_is4p = is4p;
        }

        /// <summary>
        /// Write-only; must be set before Perform, which reaches the hardware through it.
        /// </summary>
        public IMobius MobiusLayer
        {
            set { m_Mobius = value; }
        }

        public List<HardwareConfiguration.FREQ_BANDS> AlcBandList
        {
            get { return m_AlcBandList; }
            set { m_AlcBandList = value; }
        }

        public List<HardwareConfiguration.FREQ_DAC> FrequencyDacList
        {
            get { return m_FrequencyDacList; }
        }

        /// <summary>
        /// Joins the common application-data folder with three fixed subfolder names ending in
        /// Dependencies; the path is rebuilt on every read, and Perform writes LOCalibration.lo
        /// into it.
        /// </summary>
        public string DependenciesFolderPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                    Path.DirectorySeparatorChar + "Rendalor Company" +
                    Path.DirectorySeparatorChar + "AC-VNA-Shockline" +
                    Path.DirectorySeparatorChar + "Dependencies";

            }
        }

        public uint NumberOfPoints
        {
            set { m_NumberOfPoints = value; }
            get { return m_NumberOfPoints; }
        }

        /// <summary>
        /// Polled inside the row loop and the DAC search; on a pending abort it raises CalStopped
        /// and returns true, and each caller then returns Fail at once.
        /// </summary>
        internal bool CheckAbortCal()
        {
            if (m_AbortCalFlag)
            {
                PowerCalStatusEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(MTEnum.CalStatus.CalStopped));
                return (true);
            }
            else
                return (false);
        }

        /// <summary>
        /// Reports the abort flag without raising any event, unlike CheckAbortCal.
        /// </summary>
        public override bool isAbortCalCalled()
        {
            if (m_AbortCalFlag)
            {
                return (true);
            }
            else
                return (false);
        }

        /// <summary>
        /// Only sets the flag; a running search notices it at its next row or DAC reading.
        /// </summary>
        public override void AbortCal()
        {
            m_AbortCalFlag = true;
        }

        /// <summary>
        /// Gives each row an equal share of 100 percent. With 46 rows, 100f / 45 = 2.222..., so
        /// progress runs 0, 2.22, 4.44, ..., 100. The division is in float, so a one-row table
        /// gives infinity and an empty one gives -100.
        /// </summary>
        void CalculateNumberOfTransactions()
        {
            m_NumOfTransactions = 100f / (m_LOFreqAndDACTable.Count - 1);
        }

        /// <summary>
        /// Built-in 2-port table used when the table file does not load: 46 rows in rising
        /// frequency from 300 kHz to 8500 MHz, each with a seed DAC and a target power of -10.
        /// Perform searches the rows in this order.
        /// </summary>
        STATUS ReadDefaultLOBandValues2p()
        {
            HardwareConfiguration.FREQ_DAC loFreqAndDacTable = new HardwareConfiguration.FREQ_DAC();
            STATUS eResult = STATUS.Successful;

            // Clearing first drops any rows left by a failed file read before the defaults are
            // added.
            m_LOFreqAndDACTable.Clear();
            try
            {
                {
                    loFreqAndDacTable.Frequency = 300E3;
                    loFreqAndDacTable.Dac = 0xb800;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 1E6;
                    loFreqAndDacTable.Dac = 0xb800;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3E6;
                    loFreqAndDacTable.Dac = 0xb800;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 10E6;
                    loFreqAndDacTable.Dac = 0xb800;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 30E6;
                    loFreqAndDacTable.Dac = 0xb800;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 100E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 300E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 1000E6;
                    loFreqAndDacTable.Dac = 0xb500;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 1500E6;
                    loFreqAndDacTable.Dac = 0xb400;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2000E6;
                    loFreqAndDacTable.Dac = 0xb600;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2495E6;
                    loFreqAndDacTable.Dac = 0xb400;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2500E6;
                    loFreqAndDacTable.Dac = 0xb000;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    // This row sits 1 Hz above the 2500 MHz row; Perform searches it as its own
                    // row, so both appear in the saved file.
                    loFreqAndDacTable.Frequency = 2500.000001E6;
                    loFreqAndDacTable.Dac = 0xb300;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2600E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2800E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3000E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3200E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3400E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3600E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3800E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3995E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4000E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    // As at 2500 MHz, a second row 1 Hz above 4000 MHz, searched and saved
                    // separately.
                    loFreqAndDacTable.Frequency = 4000.000001E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4200E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4400E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4600E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4800E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5000E6;
                    loFreqAndDacTable.Dac = 0xb600;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5200E6;
                    loFreqAndDacTable.Dac = 0xb600;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5400E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5600E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5800E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6000E6;
                    loFreqAndDacTable.Dac = 0xb900;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6200E6;
                    loFreqAndDacTable.Dac = 0xbd00;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6400E6;
                    loFreqAndDacTable.Dac = 0xc400;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6600E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6800E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7000E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7200E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7400E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7600E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7800E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8000E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8200E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8400E6;
                    loFreqAndDacTable.Dac = 0xb700;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8500E6;
                    loFreqAndDacTable.Dac = 0xc800;
                    loFreqAndDacTable.Power = (float)-10;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                }
            }
            catch (Exception)
            {
                // On an exception the table may hold only part of the rows; the row count below is
                // still recomputed from what was added.
                eResult = STATUS.Fail;
            }

            // Runs on success and failure alike, so the progress step matches the rows now in the
            // table.
            CalculateNumberOfTransactions();

            return (eResult);
        }

        /// <summary>
        /// Built-in 4-port table: 46 rows from 300 kHz to 8500 MHz with their own seed DACs. Around
        /// 2500 and 4000 MHz its rows differ from the 2-port table (2499, 2525 and 4010 MHz), and
        /// targets are -9 up to 6800 MHz.
        /// </summary>
        STATUS ReadDefaultLOBandsValues()
        {
            HardwareConfiguration.FREQ_DAC loFreqAndDacTable = new HardwareConfiguration.FREQ_DAC();
            STATUS eResult = STATUS.Successful;

            m_LOFreqAndDACTable.Clear();
            try
            {
                {
                    loFreqAndDacTable.Frequency = 300E3;
                    loFreqAndDacTable.Dac = 0xAA90;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 1E6;
                    loFreqAndDacTable.Dac = 0xAA60;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3E6;
                    loFreqAndDacTable.Dac = 0xAA40;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 10E6;
                    loFreqAndDacTable.Dac = 0xA9F0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 30E6;
                    loFreqAndDacTable.Dac = 0xA9F0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 100E6;
                    loFreqAndDacTable.Dac = 0xA8E0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 300E6;
                    loFreqAndDacTable.Dac = 0xA700;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 1000E6;
                    loFreqAndDacTable.Dac = 0xA700;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 1500E6;
                    loFreqAndDacTable.Dac = 0xA6A0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2000E6;
                    loFreqAndDacTable.Dac = 0xA6F0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2495E6;
                    loFreqAndDacTable.Dac = 0xA700;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2499E6;
                    loFreqAndDacTable.Dac = 0xA710;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2525E6;
                    loFreqAndDacTable.Dac = 0xA590;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2600E6;
                    loFreqAndDacTable.Dac = 0xA560;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 2800E6;
                    loFreqAndDacTable.Dac = 0xA590;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3000E6;
                    loFreqAndDacTable.Dac = 0xA530;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3200E6;
                    loFreqAndDacTable.Dac = 0xA520;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3400E6;
                    loFreqAndDacTable.Dac = 0xA570;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3600E6;
                    loFreqAndDacTable.Dac = 0xA660;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3800E6;
                    loFreqAndDacTable.Dac = 0xA6B0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 3995E6;
                    loFreqAndDacTable.Dac = 0xA800;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4000E6;
                    loFreqAndDacTable.Dac = 0xA8F0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4010E6;
                    loFreqAndDacTable.Dac = 0xA550;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4200E6;
                    loFreqAndDacTable.Dac = 0xA4E0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4400E6;
                    loFreqAndDacTable.Dac = 0xA5A0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4600E6;
                    loFreqAndDacTable.Dac = 0xA650;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 4800E6;
                    loFreqAndDacTable.Dac = 0xA690;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5000E6;
                    loFreqAndDacTable.Dac = 0xA5C0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5200E6;
                    loFreqAndDacTable.Dac = 0xA790;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5400E6;
                    loFreqAndDacTable.Dac = 0xA840;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5600E6;
                    loFreqAndDacTable.Dac = 0xA890;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 5800E6;
                    loFreqAndDacTable.Dac = 0xA7E0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6000E6;
                    loFreqAndDacTable.Dac = 0xA740;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6200E6;
                    loFreqAndDacTable.Dac = 0xA6A0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6400E6;
                    loFreqAndDacTable.Dac = 0xA860;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6600E6;
                    loFreqAndDacTable.Dac = 0xA800;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 6800E6;
                    loFreqAndDacTable.Dac = 0xA8A0;
                    loFreqAndDacTable.Power = (float)-9;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    // From this row to the end the target power is -8 instead of -9.
                    loFreqAndDacTable.Frequency = 7000E6;
                    loFreqAndDacTable.Dac = 0xAAE0;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7200E6;
                    loFreqAndDacTable.Dac = 0xABA0;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7400E6;
                    loFreqAndDacTable.Dac = 0xAD30;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7600E6;
                    loFreqAndDacTable.Dac = 0xAE30;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 7800E6;
                    loFreqAndDacTable.Dac = 0xAF10;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8000E6;
                    loFreqAndDacTable.Dac = 0xB140;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8200E6;
                    loFreqAndDacTable.Dac = 0xAF60;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8400E6;
                    loFreqAndDacTable.Dac = 0xAFE0;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                    loFreqAndDacTable.Frequency = 8500E6;
                    loFreqAndDacTable.Dac = 0xB080;
                    loFreqAndDacTable.Power = (float)-8;
                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                }
            }
            catch (Exception)
            {
                eResult = STATUS.Fail;
            }

            CalculateNumberOfTransactions();

            return (eResult);
        }

        /// <summary>
        /// Reads rows from an XML file whose LOTable element holds children with Index in their
        /// names, each holding the text "MHz, hex DAC, power", the form saveCalDataFile writes.
        /// Example: "2600, A560, -9" yields 2600E6 Hz, DAC 0xA560 and power -9. Any parse error or
        /// missing field returns Fail and leaves the rows already added; Perform then loads a
        /// default table, which clears them.
        /// </summary>
        STATUS GetLOTableConfiguration(string LOPath)
        {
            bool bDone = false;
            STATUS eResult = STATUS.Successful;
            string strNodeName = string.Empty;
            string strValues = string.Empty;
            string[] loFreqAndDACTable = null;
            HardwareConfiguration.FREQ_DAC loFreqAndDacTable = new HardwareConfiguration.FREQ_DAC();

            m_LOFreqAndDACTable.Clear();

            try
            {
                using (XmlTextReader xmlReader = new XmlTextReader(LOPath))
                {
                    // Keeps the reader from fetching external resources such as DTDs that the file
                    // refers to.
                    xmlReader.XmlResolver = null;

                    // A missing file returns Fail from inside the try, leaving the table empty;
                    // the row count is not recomputed on this path.
                    if (!(File.Exists(LOPath)))
                        return (STATUS.Fail);

                    // Moves to the first LOTable element; content before it is ignored.
                    xmlReader.ReadToFollowing("LOTable");
                    // Reads node by node until the first end tag; ReadElementContentAsString
                    // consumes each Index element's own end tag, so the end tag that stops the
                    // loop is normally the closing LOTable tag.
                    while (bDone == false)
                    {
                        if (!xmlReader.Read())
                            break;

                        switch (xmlReader.NodeType)
                        {
                            case XmlNodeType.Element:
                                strNodeName = xmlReader.Name;
                                // A substring test, so Index0, Index12 and any other name
                                // containing Index are all parsed; other child elements are
                                // skipped.
                                if (strNodeName.Contains("Index"))
                                {
                                    strValues = xmlReader.ReadElementContentAsString();
                                    loFreqAndDACTable = strValues.Split(',');
                                    // The file stores MHz, so the value is scaled to Hz; the DAC
                                    // below is parsed as hex with no 0x prefix, matching the
                                    // ToString("X") text written when saving.
                                    loFreqAndDacTable.Frequency = Convert.ToDouble(loFreqAndDACTable[0].Trim()) * 1E6;
                                    loFreqAndDacTable.Dac = int.Parse(loFreqAndDACTable[1].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
                                    loFreqAndDacTable.Power = Convert.ToSingle(loFreqAndDACTable[2].Trim());
                                    m_LOFreqAndDACTable.Add(loFreqAndDacTable);
                                }
                                break;

                            // The first end tag met ends the read, even if more Index elements
                            // follow it.
                            case XmlNodeType.EndElement:
                                bDone = true;
                                break;
                        }
                    }

                    xmlReader.Close();
                }
            }
            catch (Exception)
            {
                // Any exception, including a short or non-numeric row, ends the read with Fail.
                eResult = STATUS.Fail;
            }

            CalculateNumberOfTransactions();

            return (eResult);
        }

        /// <summary>
        /// Counts rows handled in the current run; post-incremented when reported, so the first
        /// report is 0 percent.
        /// </summary>
        int ProgressBarCounter;
        /// <summary>
        /// Runs the whole calibration and returns STATUS as int. The table must load first because
        /// the progress step and row loop depend on it; the meter session is opened before any DAC
        /// search, since every reading goes through it, and is closed on completion or exception.
        /// Returns 0 only when the final report marks success.
        /// </summary>
        public override int Perform()
        {
            STATUS eResult = STATUS.Fail;
            float ps = 0.0f;

            // The table is first sought at this fixed location; on any failure there the code
            // falls back to a built-in table.
            string strPath = @"C:\RendalorVNA\Temp";
            eResult = GetLOTableConfiguration(strPath);
            // The fallback depends on m_is4p; if even the built-in table fails,
            // CalFailedNoLoCalTableSpecified is raised and Fail returned before the meter is
            // touched.
            if (eResult != STATUS.Successful)
            {
                if (m_is4p)
                {
                    eResult = ReadDefaultLOBandsValues();
                }
                else
                {
                    eResult = ReadDefaultLOBandValues2p();
                }
                if (eResult != STATUS.Successful)
                {
                    PowerCalStatusEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(MTEnum.CalStatus.CalFailedNoLoCalTableSpecified));
                    return ((int)eResult);
                }
            }

            // From here eResult holds the last row's search result until the final report sets it.
            eResult = STATUS.Fail;
            if (m_FrequencyDacList == null)
                m_FrequencyDacList = new List<HardwareConfiguration.FREQ_DAC>();

            try
            {
                // Per-run state is reset before any hardware work, so each Perform starts with no
                // abort, progress 0 and an empty results list.
                m_AbortCalFlag = false;
                this.ProgressBarCounter = 0;
                FrequencyDacList.Clear();

                // Measurement setup sent to the instrument before calibrating; the values go
                // through unchanged to SendMeasurementConfigurationInformation with a first
                // argument of 1.
                MEAS_CONFIGURATION mc = new MEAS_CONFIGURATION();
                mc.TSMode = 0;
                mc.Application = 0;
                mc.Number_Avg = 1;
                mc.PointsToCollect = 8;
                mc.Single_Sweep = 0;
                mc.SweepType = 0;
                mc.Delay_Per_Point_En = 0;
                mc.Delay_Per_Point_usec = 0;
                mc.Measuremt_Direction = 1;
                mc.IFBW = 6;
                // The setup step is skipped when no hardware layer is set, though later steps
                // still call it.
                if (m_Mobius != null)
                {
                    m_Mobius.SendMeasurementConfigurationInformation(1, ref mc);
                }

                // A true result from PowerMeterInitSession is handled as a meter error: the
                // session is closed, CalPowerMtrError is raised and Fail returned.
                if (PowerMeter.PowerMeterInitSession(PowerMeterAddress, LOCalChannel) == true)
                {
                    PowerMeter.PowerMeterCloseSession();
                    PowerCalStatusEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(MTEnum.CalStatus.CalPowerMtrError));
                    return ((int)eResult);
                }

                // Temperature and the local date and time are captured once, before the first row,
                // into LoTimeTempInfo.
                LoTimeTempInfo.TemperatureSensor = m_Mobius.GetTemperatureSensor();

                DateTime cDateTime = DateTime.Now;
                LoTimeTempInfo.TimeStamp.Year = (uint)cDateTime.Year;
                LoTimeTempInfo.TimeStamp.Month = (uint)cDateTime.Month;
                LoTimeTempInfo.TimeStamp.Date = (uint)cDateTime.Day;
                LoTimeTempInfo.TimeStamp.Hour = (uint)cDateTime.Hour;
                LoTimeTempInfo.TimeStamp.Minute = (uint)cDateTime.Minute;
                LoTimeTempInfo.TimeStamp.Second = (uint)cDateTime.Second;

                m_CalFailed = false;

                // Rows run in table order and the loop stops after the first row that fails, so
                // FrequencyDacList then holds only the rows before it.
                for (int index = 0; (index < m_LOFreqAndDACTable.Count) && (m_CalFailed == false); index++)
                {
                    // On abort Fail is returned at once; CheckAbortCal has already raised
                    // CalStopped, and no file is written.
                    if (CheckAbortCal() == true)
                        return (int)STATUS.Fail;

                    long dc;

                    // dc and ps receive the DAC found and the power measured with it; the result
                    // row keeps the table's frequency but stores the measured power, not the
                    // target.
                    eResult = FindDacValueForPower(index, out dc, out ps);
                    if (eResult == STATUS.Successful)
                    {
                        HardwareConfiguration.FREQ_DAC fdac = new HardwareConfiguration.FREQ_DAC();

                        fdac.Frequency = m_LOFreqAndDACTable[index].Frequency;
                        fdac.Power = ps;
                        fdac.Dac = dc;

                        FrequencyDacList.Add(fdac);
                    }
                    else
                    {
                        m_CalFailed = true;
                    }
                    // Raised for every row, the failing one included; with 46 rows the values are
                    // 0, 2.22, 4.44, ..., 100.
                    CalPercentageChangeEvent(this, new OneParamEventArg<float>(this.ProgressBarCounter++ * m_NumOfTransactions));
                }

                // The file is written only when every row converged, so a partial result never
                // replaces an earlier LOCalibration.lo.
                if (m_CalFailed == false)
                {
                    string str = DependenciesFolderPath + Path.DirectorySeparatorChar + "LOCalibration.lo";
                    saveCalDataFile(str, true);
                }

                // Closed before the final status is raised.
                PowerMeter.PowerMeterCloseSession();

                // Only with a subscriber attached is eResult set to the final outcome here;
                // without one, the last row's search result is returned.
                if (PowerCalStatusEvent != null)
                {
                    if (m_CalFailed == true)
                    {
                        eResult = STATUS.Fail;
                        PowerCalStatusEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(MTEnum.CalStatus.CalFailed));
                    }
                    else
                    {
                        eResult = STATUS.Successful;
                        PowerCalStatusEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(MTEnum.CalStatus.CalSuccessful));
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions from the hardware layer or the meter, including the one rethrown by
                // SetDACValue and a failed file write, end here: the session is closed, CalFailed
                // raised, and eResult keeps its last assigned value.
                PowerMeter.PowerMeterCloseSession();

                if (PowerCalStatusEvent != null)
                    PowerCalStatusEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(MTEnum.CalStatus.CalFailed));
            }

            return ((int)eResult);
        }

        /// <summary>
        /// Searches the DAC for one row, starting from its seed DAC, until the measured power is
        /// within 0.5 of the row's target. Each reading moves the DAC up when power is low and down
        /// when high, by 4096, 512 or 48 depending on the gap. Returns Successful with the DAC and
        /// measured power on a match; on abort, an unlocked PLL report or 400 counted misses it
        /// returns Fail with both outputs 0.
        /// </summary>
        internal STATUS FindDacValueForPower(int index, out long Dac, out float ActualPower)
        {
            bool bMatchFound = false;

            // True only until the first adjustment, so the 4096 step can happen at most once, on
            // the very first reading.
            bool correlate = true;
            STATUS eResult = STATUS.Fail;
            long dac_value = m_LOFreqAndDACTable[index].Dac;
            double dFrequency = m_LOFreqAndDACTable[index].Frequency;
            float power = m_LOFreqAndDACTable[index].Power;
            float CapturedPower = 0;
            float diffpower = 0;
            long step;
            // Gap thresholds: above 4 uses 512, above 10 on the first reading uses 4096, and 4 or
            // less uses 48.
            float midpower = 4;
            float maxpower = 10;
            int bandNumber = 0;
            ActualPower = 0;
            Dac = 0;

            // The meter is set to the row's frequency before any reading.
            PowerMeter.SetFrequency(dFrequency);

            int i = 0;
            // A HardwareConfiguration scoped to this row turns each DAC value into the data sent
            // to the instrument, and is disposed when the row's search ends.
            using (HardwareConfiguration myComputation = new HardwareConfiguration(Device.DEVICE_ONE, 1, m_Mobius.FrequencyPlanRevision, MTEnum.VNAOperationMode.VNA_NORMAL, false))
            {
                myComputation.AlcBandList = AlcBandList;
                // Maps the frequency to its band using the list assigned just above; that list
                // must cover the frequency.
                myComputation.FindCorrespondingBand(dFrequency, out bandNumber);

                do
                {
                    if (CheckAbortCal() == true)
                        return eResult;

                    // A false return means SetDACValue saw an unlocked PLL; setting bMatchFound
                    // here only ends the loop, and eResult stays Fail.
                    if (SetDACValue(dac_value, dFrequency, myComputation, ref CapturedPower) == false)
                    {
                        bMatchFound = true;
                        break;
                    }

                    // An exact float match skips the step logic and succeeds without counting a
                    // reading.
                    if (power != CapturedPower)
                    {
                        diffpower = Math.Abs(power - CapturedPower);

                        // Example with target -10: a first reading of -25 gives a gap of 15, above
                        // 10 with correlate still true, so the DAC rises by 4096; -16 next gives
                        // 6, a rise of 512; -11.2 gives 1.2, a rise of 48; -10.3 gives 0.3 and the
                        // row is accepted.
                        if (diffpower > midpower)
                        {
                            if ((diffpower > maxpower) && (correlate != false))
                            {
                                step = 4096;
                            }
                            else
                            {
                                step = 512;
                            }
                        }
                        else
                        {
                            step = 48;
                        }

                        // The accepted window is strictly below 0.5; a gap of exactly 0.5 still
                        // steps.
                        if (diffpower < 0.5)
                        {
                            Dac = dac_value;
                            bMatchFound = true;
                            ActualPower = CapturedPower;
                            eResult = STATUS.Successful;
                        }
                        else
                        {
                            // Power below target raises the DAC and power above lowers it, so the
                            // search relies on power rising with the DAC value; both branches
                            // clear correlate.
                            if (power > CapturedPower)
                            {
                                correlate = false;
                                dac_value += step;
                            }
                            else
                            {
                                correlate = false;
                                dac_value -= step;
                            }
                        }

                        // Counts every reading that differs from the target, the accepted one
                        // included.
                        i++;
                    }
                    else
                    {
                        // Exact match: the current DAC and reading are returned as they are.
                        ActualPower = CapturedPower;
                        Dac = dac_value;
                        bMatchFound = true;
                        eResult = STATUS.Successful;
                        break;
                    }
                } while ((bMatchFound == false) && (i < NUMBER_OF_POWER_CONVERGENCE_ITERATIONS));
            }

            return eResult;
        }

        /// <summary>
        /// Applies one DAC value and reads the meter. HardwareConfiguration turns the value into a
        /// data buffer, which is written to the instrument, then an LO calibration trigger is sent
        /// and its status checked. Returns false with power 0 on a PLL-unlocked status; otherwise
        /// waits 250 ms and stores the meter reading. Any exception is rethrown with a message
        /// starting "Failed to read Power Meter: ", which FindDacValueForPower does not catch, so
        /// Perform's catch ends the run.
        /// </summary>
        internal bool SetDACValue(long a_lDacValue, double a_dFrequency, HardwareConfiguration a_MyComputation, ref float a_fPower)
        {
            RETURN_STATUS_INFO pStatus;
            int bandnumber = 0;
            AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalsource = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto;
            long[] dac = new long[2];

            // Both entries of the two-element DAC array get the same value.
            dac[0] = a_lDacValue;
            dac[1] = a_lDacValue;
            // Unassigned is what ChangePowerBasedOnDAC receives; the initializer above is replaced
            // before use.
            internalsource = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned;
            a_MyComputation.FindCorrespondingBand(a_dFrequency, out bandnumber);

            try
            {
                a_MyComputation.ChangePowerBasedOnDAC(dac, a_dFrequency, a_dFrequency, a_dFrequency, true, internalsource);

                // Order matters: the channel notice goes first, then the configuration buffer of
                // NumberOfBytesInList bytes, then the calibration trigger whose status is checked
                // below.
                m_Mobius.WriteChannelBeingDownload();

                int TotalBytesToBeSent = a_MyComputation.NumberOfBytesInList();
                m_Mobius.WriteMsgData(CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref a_MyComputation.DataBuffer, ref TotalBytesToBeSent);
                m_Mobius.ConfigurePowerCalibration(PC_TRIG_ACTION.PC_TRIG_LO_CAL, REQUEST_STATUS_INFO.PC_REQ_LO_STATUS, out pStatus);

                // LEVEL and SUCCESS are accepted; of the other statuses only the three
                // PLL-unlocked ones end the step with false, and any other status still goes on to
                // read the meter.
                if ((pStatus != RETURN_STATUS_INFO.NIOS_RET_PC_LEVEL) &&
                    (pStatus != RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS))
                {
                    if ((pStatus == RETURN_STATUS_INFO.NIOS_RET_PC_PLL1_UNLOCKED_PLL2_LOCKED) ||
                        (pStatus == RETURN_STATUS_INFO.NIOS_RET_PC_PLL1_UNLOCKED_PLL2_UNLOCKED) ||
                        (pStatus == RETURN_STATUS_INFO.NIOS_RET_PC_PLL1_LOCKED_PLL2_UNLOCKED))
                    {
                        a_fPower = 0;
                        return false;
                    }
                }

                // Every DAC reading costs at least this 250 ms wait, so a row that uses all 400
                // counted readings takes at least 100 seconds.
                Thread.Sleep(250);

                // The meter returns text, which is parsed with the invariant culture.
                a_fPower = float.Parse(PowerMeter.GetPower(), System.Globalization.CultureInfo.InvariantCulture);
            }

            catch (Exception excp)
            {
                // The output is zeroed before rethrowing, so a caller that inspects it sees 0
                // rather than a stale reading.
                a_fPower = 0;
                throw new Exception("Failed to read Power Meter: " + excp.Message);
            }
            return (true);
        }

        /// <summary>
        /// The one-argument override always throws; Perform uses the two-argument overload below.
        /// </summary>
        public override void saveCalDataFile(string strFileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Writes FrequencyDacList as an LOTable element with children Index0, Index1, ..., each
        /// holding "MHz, hex DAC, power". Example: 2600E6 Hz, DAC 0xA560 and power -9.1 become
        /// "2600, A560, -9.1", the form GetLOTableConfiguration reads back. Numbers are formatted
        /// with the current culture. A failure after the file is created is rethrown with a message
        /// starting "Fail to write: ".
        /// </summary>
        public void saveCalDataFile(string strFileName, bool flag)
        {
            XmlTextWriter xmlWriter;

            xmlWriter = XMLHelper.CreateXMLFile(strFileName);

            try
            {

                xmlWriter.WriteStartElement("LOTable");
                for (int i = 0; i < FrequencyDacList.Count; i++)
                {
                    // Index numbers follow list order, so an empty list writes an LOTable element
                    // with no children.
                    XMLHelper.WriteXMLElementString("Index" + i, (FrequencyDacList[i].Frequency / 1E6) + ", " + FrequencyDacList[i].Dac.ToString("X") + ", " + FrequencyDacList[i].Power, xmlWriter);
                }

                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndDocument();
                xmlWriter.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("Fail to write: " + ex.Message);
            }
        }

        /// <summary>
        /// Empty override; no user power-calibration settings are read for this calibration.
        /// </summary>
        protected override void ReadUserPowerCalSettings(string strFileName)
        {

        }

        /// <summary>
        /// Empty override; no frequency and power offset list is read for this calibration.
        /// </summary>
        protected override void ReadFrequencyPowerOffsetListALCOrUserPowerCal(string strFileName)
        {

        }

        /// <summary>
        /// Meter channel passed to PowerMeterInitSession in Perform; it must be set first.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PowerMeterChannel LOCalChannel
        {
            set { m_LOCalChannel = value; }
            get { return m_LOCalChannel; }
        }

        /// <summary>
        /// Meter address passed to PowerMeterInitSession in Perform; it must be set first.
        /// </summary>
        public int PowerMeterAddress
        {
            set { m_PowerMeterAddress = value; }
            get { return m_PowerMeterAddress; }
        }

        public string SerialNumber
        {
            set { m_SerialNumber = value; }
            get { return m_SerialNumber; }
        }

        /// <summary>
        /// Reads and writes m_SourceAttenuation, a field declared in the base class.
        /// </summary>
        public override float SourceAttenuation
        {
            set { m_SourceAttenuation = value; }
            get { return m_SourceAttenuation; }
        }

        public override uint Version
        {
            set { m_Version = value; }
            get { return m_Version; }
        }
    }
}
