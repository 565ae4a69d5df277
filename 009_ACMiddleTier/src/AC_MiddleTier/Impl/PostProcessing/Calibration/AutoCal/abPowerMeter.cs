/*
 * Converts a raw detector voltage into a calibrated power reading in two steps: it corrects the
 * voltage for temperature, then maps its dB value through a piecewise-linear correction table. The
 * constructor builds three per-temperature voltage tables and derives a per-row temperature slope
 * from them. It then builds the calibration table, whose RawPower column is its RawADC column
 * shifted by the +50 C slope over 2.5 degrees and converted with 20·log10. Calibrate reads
 * CurrentTempC, which callers set beforehand, corrects the voltage with ApplyTempCal and passes
 * 20·log10 of the result to ApplyPowerCal, which interpolates or extrapolates from the view sorted
 * by RawPower. All tables are built once per instance and are only read after construction.
 */
using System;
using System.Data;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    /// <summary>
    /// Summary description for abPowerMeter.
    /// </summary>
    internal class abPowerMeter
    {
        #region Constructed internal tables
        // Constructed internal table
        public const int CAL_FACTOR = 0;
        /// <summary>
        /// Together with CAL_FACTOR these are column ordinals into dtCalTable, in the order
        /// populateCalTable adds its columns; CAL_FACTOR and RAW_ADC are also used as ordinals 0
        /// and 1 of each temperature table.
        /// </summary>
        public const int RAW_ADC = 1;
        public const int TEMP_COMP_RAW_ADC = 2;
        public const int RAW_POWER = 3;
        public const int INPUT_CAL_POWER = 4;
        /// <summary>
        /// Calibration table with one row per 1 dB input step from -30 to 20, filled once by
        /// populateCalTable.
        /// </summary>
        private System.Data.DataTable dtCalTable;
        /// <summary>
        /// DefaultView of dtCalTable sorted by RawPower; ApplyPowerCal reads rows only through it,
        /// so its edge tests and search assume RawPower ascends with the index.
        /// </summary>
        private System.Data.DataView dvCalTable;

        // We only expect to be doing calibration in a lineup
        // situation - so this is good enough.
        private float currentTempC;
        #endregion

        #region For Temperature Compensation
        // There are three voltage arrays in the spec
        // this class encapsulates operations on that table
        private static float[] fCalArray = {-10f, 25f, 50f};
        /// <summary>
        /// Indexes into dtTempData; ApplyTempCal only ever picks NEG10C or PLUS50C, while PLUS25C
        /// is the reference the other two slopes are measured against.
        /// </summary>
        public const int NEG10C = 0;
        public const int PLUS25C = 1;
        public const int PLUS50C = 2;
        /// <summary>
        /// Three temperature tables, each with CalFactor (a per-degree slope) and RawADC columns,
        /// whose 51 rows line up by index with each other and with dtCalTable.
        /// </summary>
        private System.Data.DataTable [] dtTempData;
        private System.Data.DataView[] dvTempData;
        private System.Data.DataSet dsTempCompDataset;
        private System.Data.DataTableCollection dtcTempCompCollection;
        public const int NUM_TEMP_COMP_DATATABLES = 3;
        #endregion

        #region Constructors and Destructors
        public abPowerMeter() 
        {
            // The array must exist before CalculateTempCalTable assigns its three slots.
            dtTempData = new DataTable[NUM_TEMP_COMP_DATATABLES];
            // Order matters: populateCalTable reads the +50 C slopes that CalculateTempCalTable
            // writes, so the temperature tables must be built first.
            CalculateTempCalTable();
            populateCalTable();
        }
        
        ~abPowerMeter()
        {
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Temperature used by Calibrate; it starts at 0 until set, which selects the -10 C slopes
        /// with a multiplier of 25.
        /// </summary>
        public float CurrentTempC
        {
            get{ return currentTempC;}
            set{ currentTempC = value;}
        }

        /// <summary>
        /// The result comes back through fCorrectedPower; fRawVoltage is passed by value, so the
        /// temperature-corrected copy that ApplyTempCal changes stays local to this call.
        /// </summary>
        public void Calibrate(float fRawVoltage,
            ref float fCorrectedPower)
        {
            float fPowerCal = 0;
            // Shifts the local voltage in place toward its 25 C equivalent before any log is
            // taken.
            ApplyTempCal(ref fRawVoltage, CurrentTempC);
            // If we're at 0, but positive, this upsets everything
            if(fRawVoltage <=0)
            {
                // Below the log domain the reading is set to -30, the lowest InputCalPower in the
                // table, instead of taking the log of zero or a negative number.
                fCorrectedPower = -30;
                return;
            }

            // Same 20·log10 conversion that populateCalTable used for RawPower, so the value is on
            // the same scale as the table's search key; for example 0.1 gives -20.
            fPowerCal = 20f * (float)Math.Log10(fRawVoltage);
            ApplyPowerCal(fPowerCal, ref fCorrectedPower);
        }

        /// <summary>
        /// Maps a dB value to calibrated power by adding a correction that varies linearly with
        /// RawPower between rows. Each row's CalFactor is InputCalPower minus RawPower, so a value
        /// exactly at a row returns that row's InputCalPower. Needs at least two rows in
        /// dvCalTable.
        /// </summary>
        private void ApplyPowerCal(float fTempCorrectedRawPower,
            ref float fCorrectedPower)
        {
            int i = 0;
            float fSlope = 0.0f;
            float fDeltaPowerFactor = 0;
            float fYIntercept = 0;

            // At or below the lowest RawPower, the line through the first two sorted rows is
            // extended downward.
            if(fTempCorrectedRawPower <= (float)dvCalTable[0][RAW_POWER])
            {
                // Slope of CalFactor against RawPower; i is still 0 here, so rows 0 and 1 are
                // used.
                fSlope = ((float)dvCalTable[i+1][CAL_FACTOR] 
                    - (float)dvCalTable[i][CAL_FACTOR]) /
                    ((float)dvCalTable[i+1][RAW_POWER] 
                    - (float)dvCalTable[i][RAW_POWER]);

                // The intercept makes the line pass through row 0, so at row 0's RawPower the
                // delta equals its CalFactor.
                fYIntercept = (float)dvCalTable[i][CAL_FACTOR] - 
                    (fSlope * (float)dvCalTable[i][RAW_POWER]);

                fDeltaPowerFactor = (fSlope *fTempCorrectedRawPower) 
                    + fYIntercept;
                // Example: if row 0 has RawPower -74.51 and CalFactor 44.51, an input of -74.51
                // gives -74.51 + 44.51 = -30.
                fCorrectedPower = fTempCorrectedRawPower + 
                    fDeltaPowerFactor;
                return;
            }
            // Last one in the table - everything above it is
            // extrapolated from the last two entries.
            if(fTempCorrectedRawPower >= 
                    (float)dvCalTable[dvCalTable.Count-1][RAW_POWER])
            {
                // Same line fit as at the low end, using the last two sorted rows.
                fSlope = ((float)dvCalTable[dvCalTable.Count-1][CAL_FACTOR]
                    - (float)dvCalTable[dvCalTable.Count-2][CAL_FACTOR])/
                    ((float)dvCalTable[dvCalTable.Count-1][RAW_POWER]
                    - (float)dvCalTable[dvCalTable.Count-2][RAW_POWER]);

                // Anchored at the last row, so an input equal to its RawPower returns that row's
                // InputCalPower, 20.
                fYIntercept = (float)dvCalTable[dvCalTable.Count-1][CAL_FACTOR] -
                    (fSlope * (float)dvCalTable[dvCalTable.Count-1][RAW_POWER]);

                fDeltaPowerFactor = (fSlope *fTempCorrectedRawPower) 
                    + fYIntercept;
                fCorrectedPower = fTempCorrectedRawPower + 
                    fDeltaPowerFactor;
                return;

            }

            // Only reached for values strictly between the first and last RawPower, so some row
            // always passes the test and the first match has i of at least 1, which keeps i-1
            // valid.
            for(i=0; i< dvCalTable.Count; i++)
            {
                //Search for the pair to interpolate within, 
                // once we find it break out
                if(fTempCorrectedRawPower <= 
                    (float)dvCalTable[i][RAW_POWER])
                {
                    // An exact match needs no interpolation
                    if(fTempCorrectedRawPower == 
                        (float)dvCalTable[i][RAW_POWER])
                    {
                        // Equivalent to returning this row's InputCalPower, because its CalFactor
                        // is InputCalPower minus RawPower.
                        fCorrectedPower = fTempCorrectedRawPower + 
                            (float)dvCalTable[i][CAL_FACTOR];
                        break;
                    }
                    // We found it!
                    fSlope = ((float)dvCalTable[i][CAL_FACTOR] 
                        - (float)dvCalTable[i-1][CAL_FACTOR]) /
                        ((float)dvCalTable[i][RAW_POWER] 
                        - (float)dvCalTable[i-1][RAW_POWER]);
                    // Point-slope form anchored at row i-1. Example: rows at RawPower -74 and -72
                    // with CalFactor 44 and 43 give slope -0.5, so an input of -73 gets a delta of
                    // 43.5.
                    fDeltaPowerFactor = (fSlope *
                            (fTempCorrectedRawPower 
                            - (float)dvCalTable[i-1][RAW_POWER])) 
                            + (float)dvCalTable[i-1][CAL_FACTOR];

                    // Continuing the example, -73 + 43.5 gives -29.5, halfway between the two
                    // rows' input powers.
                    fCorrectedPower = fTempCorrectedRawPower + 
                        fDeltaPowerFactor;
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the row whose RawADC is nearest the voltage and adds that row's slope times the
        /// distance from 25 C; at exactly 25 the shift is zero.
        /// </summary>
        private void ApplyTempCal(ref float fRawVoltage,
            float fCurrentTemp)
        {
            // Add on the temperature correction...
            int iTempTable = 0;
            int i = 0;

            // At or above 25 the +50 C slopes apply, and below it the -10 C ones; the +25 C table
            // is never chosen.
            if(fCurrentTemp >= 25)
            {
                iTempTable = PLUS50C;
            }
            else
            {
              iTempTable = NEG10C;
            }
            // Rows are in ascending RawADC, so the first row at or above the voltage is its upper
            // neighbour; a voltage above every row leaves the loop with no correction applied.
            for(i=0; i< dtTempData[iTempTable].Rows.Count; i++)
            {
                if(fRawVoltage <= 
                    (float)dtTempData[iTempTable].Rows[i][RAW_ADC])
                {
                    // Row 0 has no lower neighbour, so no midpoint test is made.
                    if(i == 0)
                    {
                        // Example at -10 C with voltage 0.0001861: 4.03e-7 × 35 adds about
                        // 0.0000141, giving 0.0002002, the +25 C entry for that row.
                        fRawVoltage += ((float)dtTempData[iTempTable].Rows[i][0] 
                            * Math.Abs(fCurrentTemp - 25));
                        break;
                    }
                    else
                    {
                        // Check against middle voltage
                        if(fRawVoltage <= ((float)dtTempData[iTempTable].Rows[i-1][RAW_ADC] + 
                            (((float)dtTempData[iTempTable].Rows[i][RAW_ADC] - 
                            (float)dtTempData[iTempTable].Rows[i-1][RAW_ADC])/2)))
                        {
                            // Closer to the lower entry
                            i = i - 1;
                        }
                        // i may now point at the lower row; the break stops the loop, so the
                        // changed index does not affect later iterations.
                        fRawVoltage += ((float)dtTempData[iTempTable].Rows[i][0] 
                            * Math.Abs(fCurrentTemp - 25));
                        break;
                    }

                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the three temperature tables with RawADC readings and then derives each row's
        /// CalFactor from the difference to the +25 C table. The final loop indexes all three
        /// tables with the row count of the first, so every table must have the same number of
        /// rows.
        /// </summary>
        private void CalculateTempCalTable()
        {
            
            DataColumn dcCalFactor;
            DataColumn dcRawADC;

            
            // NEG 10 C 
            dtTempData[0] = new DataTable();
            dcCalFactor = new DataColumn("CalFactor");
            dcRawADC = new DataColumn("RawADC");

            // Single columns, so every reader must unbox these values as float; unboxing a boxed
            // float as double throws InvalidCastException.
            dcCalFactor.DataType = typeof(System.Single);
            dcRawADC.DataType = typeof(System.Single);

            dtTempData[0].Columns.Add(dcCalFactor);
            dtTempData[0].Columns.Add(dcRawADC);
            // CalFactor starts as 0 and is overwritten by the loop at the end of the method; only
            // RawADC carries data here.
            dtTempData[0].Rows.Add(new object[] {0, 0.0001861});
            dtTempData[0].Rows.Add(new object[] {0, 0.0002388});
            dtTempData[0].Rows.Add(new object[] {0, 0.0002928});
            dtTempData[0].Rows.Add(new object[] {0, 0.0003715});
            dtTempData[0].Rows.Add(new object[] {0, 0.0004703});
            dtTempData[0].Rows.Add(new object[] {0, 0.0005953});
            dtTempData[0].Rows.Add(new object[] {0, 0.0007473});
            dtTempData[0].Rows.Add(new object[] {0, 0.000945});
            dtTempData[0].Rows.Add(new object[] {0, 0.0011846});
            dtTempData[0].Rows.Add(new object[] {0, 0.0014785});
            dtTempData[0].Rows.Add(new object[] {0, 0.0018628});
            dtTempData[0].Rows.Add(new object[] {0, 0.0023326});
            dtTempData[0].Rows.Add(new object[] {0, 0.0029317});
            dtTempData[0].Rows.Add(new object[] {0, 0.0036739});
            dtTempData[0].Rows.Add(new object[] {0, 0.004627});
            dtTempData[0].Rows.Add(new object[] {0, 0.0057823});
            dtTempData[0].Rows.Add(new object[] {0, 0.0071919});
            dtTempData[0].Rows.Add(new object[] {0, 0.00892});
            dtTempData[0].Rows.Add(new object[] {0, 0.0110146});
            dtTempData[0].Rows.Add(new object[] {0, 0.0135643});
            dtTempData[0].Rows.Add(new object[] {0, 0.0166658});
            dtTempData[0].Rows.Add(new object[] {0, 0.0203111});
            dtTempData[0].Rows.Add(new object[] {0, 0.0247923});
            dtTempData[0].Rows.Add(new object[] {0, 0.030059});
            dtTempData[0].Rows.Add(new object[] {0, 0.0364651});
            dtTempData[0].Rows.Add(new object[] {0, 0.0438562});
            dtTempData[0].Rows.Add(new object[] {0, 0.0524396});
            dtTempData[0].Rows.Add(new object[] {0, 0.0623192});
            dtTempData[0].Rows.Add(new object[] {0, 0.0738764});
            dtTempData[0].Rows.Add(new object[] {0, 0.0868974});
            dtTempData[0].Rows.Add(new object[] {0, 0.1021547});
            dtTempData[0].Rows.Add(new object[] {0, 0.1195233});
            dtTempData[0].Rows.Add(new object[] {0, 0.1390906});
            dtTempData[0].Rows.Add(new object[] {0, 0.1618996});
            dtTempData[0].Rows.Add(new object[] {0, 0.1899556});
            dtTempData[0].Rows.Add(new object[] {0, 0.2198163});
            dtTempData[0].Rows.Add(new object[] {0, 0.253009});
            dtTempData[0].Rows.Add(new object[] {0, 0.290942});
            dtTempData[0].Rows.Add(new object[] {0, 0.3350943});
            dtTempData[0].Rows.Add(new object[] {0, 0.3827214});
            dtTempData[0].Rows.Add(new object[] {0, 0.437055});
            dtTempData[0].Rows.Add(new object[] {0, 0.498469});
            dtTempData[0].Rows.Add(new object[] {0, 0.5660472});
            dtTempData[0].Rows.Add(new object[] {0, 0.6435198});
            dtTempData[0].Rows.Add(new object[] {0, 0.7295073});
            dtTempData[0].Rows.Add(new object[] {0, 0.8268887});
            dtTempData[0].Rows.Add(new object[] {0, 0.9316607});
            dtTempData[0].Rows.Add(new object[] {0, 1.0548799});
            dtTempData[0].Rows.Add(new object[] {0, 1.1980134});
            dtTempData[0].Rows.Add(new object[] {0, 1.3522949});
            dtTempData[0].Rows.Add(new object[] {0, 1.5201212});

            // PLUS 25 C 
            dtTempData[1] = new DataTable();
            // The +25 C table keeps CalFactor 0 and supplies only reference readings.
            dcCalFactor = new DataColumn("CalFactor");
            dcRawADC = new DataColumn("RawADC");

            dcCalFactor.DataType = typeof(System.Single);
            dcRawADC.DataType = typeof(System.Single);

            dtTempData[1].Columns.Add(dcCalFactor);
            dtTempData[1].Columns.Add(dcRawADC);
            dtTempData[1].Rows.Add(new object[] {0, 0.0002002});
            dtTempData[1].Rows.Add(new object[] {0, 0.0002486});
            dtTempData[1].Rows.Add(new object[] {0, 0.0003147});
            dtTempData[1].Rows.Add(new object[] {0, 0.0003972});
            dtTempData[1].Rows.Add(new object[] {0, 0.0004997});
            dtTempData[1].Rows.Add(new object[] {0, 0.000636});
            dtTempData[1].Rows.Add(new object[] {0, 0.0007998});
            dtTempData[1].Rows.Add(new object[] {0, 0.0010021});
            dtTempData[1].Rows.Add(new object[] {0, 0.0012579});
            dtTempData[1].Rows.Add(new object[] {0, 0.0015697});
            dtTempData[1].Rows.Add(new object[] {0, 0.0019759});
            dtTempData[1].Rows.Add(new object[] {0, 0.0024785});
            dtTempData[1].Rows.Add(new object[] {0, 0.0031069});
            dtTempData[1].Rows.Add(new object[] {0, 0.0038939});
            dtTempData[1].Rows.Add(new object[] {0, 0.0049111});
            dtTempData[1].Rows.Add(new object[] {0, 0.0061301});
            dtTempData[1].Rows.Add(new object[] {0, 0.0076151});
            dtTempData[1].Rows.Add(new object[] {0, 0.0094197});
            dtTempData[1].Rows.Add(new object[] {0, 0.0116096});
            dtTempData[1].Rows.Add(new object[] {0, 0.0142517});
            dtTempData[1].Rows.Add(new object[] {0, 0.0174611});
            dtTempData[1].Rows.Add(new object[] {0, 0.0212044});
            dtTempData[1].Rows.Add(new object[] {0, 0.0257725});
            dtTempData[1].Rows.Add(new object[] {0, 0.0311004});
            dtTempData[1].Rows.Add(new object[] {0, 0.0375186});
            dtTempData[1].Rows.Add(new object[] {0, 0.0448596});
            dtTempData[1].Rows.Add(new object[] {0, 0.053306});
            dtTempData[1].Rows.Add(new object[] {0, 0.0629805});
            dtTempData[1].Rows.Add(new object[] {0, 0.0742006});
            dtTempData[1].Rows.Add(new object[] {0, 0.0867678});
            dtTempData[1].Rows.Add(new object[] {0, 0.1014265});
            dtTempData[1].Rows.Add(new object[] {0, 0.1180637});
            dtTempData[1].Rows.Add(new object[] {0, 0.1367869});
            dtTempData[1].Rows.Add(new object[] {0, 0.158555});
            dtTempData[1].Rows.Add(new object[] {0, 0.1854486});
            dtTempData[1].Rows.Add(new object[] {0, 0.2139949});
            dtTempData[1].Rows.Add(new object[] {0, 0.2458149});
            dtTempData[1].Rows.Add(new object[] {0, 0.2822145});
            dtTempData[1].Rows.Add(new object[] {0, 0.3246915});
            dtTempData[1].Rows.Add(new object[] {0, 0.3705902});
            dtTempData[1].Rows.Add(new object[] {0, 0.423039});
            dtTempData[1].Rows.Add(new object[] {0, 0.4824298});
            dtTempData[1].Rows.Add(new object[] {0, 0.5479539});
            dtTempData[1].Rows.Add(new object[] {0, 0.623021});
            dtTempData[1].Rows.Add(new object[] {0, 0.7064763});
            dtTempData[1].Rows.Add(new object[] {0, 0.8009628});
            dtTempData[1].Rows.Add(new object[] {0, 0.9027379});
            dtTempData[1].Rows.Add(new object[] {0, 1.0223976});
            dtTempData[1].Rows.Add(new object[] {0, 1.1615506});
            dtTempData[1].Rows.Add(new object[] {0, 1.3109459});
            dtTempData[1].Rows.Add(new object[] {0, 1.4730503});

            // plus 50 C 
            dtTempData[2] = new DataTable();
            // The +50 C slopes are used both by ApplyTempCal and by populateCalTable's 2.5-degree
            // compensation.
            dcCalFactor = new DataColumn("CalFactor");
            dcRawADC = new DataColumn("RawADC");

            dcCalFactor.DataType = typeof(System.Single);
            dcRawADC.DataType = typeof(System.Single);

            dtTempData[2].Columns.Add(dcCalFactor);
            dtTempData[2].Columns.Add(dcRawADC);
            dtTempData[2].Rows.Add(new object[] {0, 0.0001769});
            dtTempData[2].Rows.Add(new object[] {0, 0.0002201});
            dtTempData[2].Rows.Add(new object[] {0, 0.000281});
            dtTempData[2].Rows.Add(new object[] {0, 0.0003538});
            dtTempData[2].Rows.Add(new object[] {0, 0.0004443});
            dtTempData[2].Rows.Add(new object[] {0, 0.000566});
            dtTempData[2].Rows.Add(new object[] {0, 0.0007072});
            dtTempData[2].Rows.Add(new object[] {0, 0.0008967});
            dtTempData[2].Rows.Add(new object[] {0, 0.0011274});
            dtTempData[2].Rows.Add(new object[] {0, 0.0014024});
            dtTempData[2].Rows.Add(new object[] {0, 0.001771});
            dtTempData[2].Rows.Add(new object[] {0, 0.0022225});
            dtTempData[2].Rows.Add(new object[] {0, 0.002791});
            dtTempData[2].Rows.Add(new object[] {0, 0.0034948});
            dtTempData[2].Rows.Add(new object[] {0, 0.0044277});
            dtTempData[2].Rows.Add(new object[] {0, 0.0055393});
            dtTempData[2].Rows.Add(new object[] {0, 0.0068986});
            dtTempData[2].Rows.Add(new object[] {0, 0.0085664});
            dtTempData[2].Rows.Add(new object[] {0, 0.0105881});
            dtTempData[2].Rows.Add(new object[] {0, 0.0130612});
            dtTempData[2].Rows.Add(new object[] {0, 0.0160714});
            dtTempData[2].Rows.Add(new object[] {0, 0.0195952});
            dtTempData[2].Rows.Add(new object[] {0, 0.0239312});
            dtTempData[2].Rows.Add(new object[] {0, 0.0290226});
            dtTempData[2].Rows.Add(new object[] {0, 0.035173});
            dtTempData[2].Rows.Add(new object[] {0, 0.0422473});
            dtTempData[2].Rows.Add(new object[] {0, 0.0504341});
            dtTempData[2].Rows.Add(new object[] {0, 0.059809});
            dtTempData[2].Rows.Add(new object[] {0, 0.0707031});
            dtTempData[2].Rows.Add(new object[] {0, 0.0829591});
            dtTempData[2].Rows.Add(new object[] {0, 0.0971736});
            dtTempData[2].Rows.Add(new object[] {0, 0.1133532});
            dtTempData[2].Rows.Add(new object[] {0, 0.1315321});
            dtTempData[2].Rows.Add(new object[] {0, 0.1526744});
            dtTempData[2].Rows.Add(new object[] {0, 0.1789602});
            dtTempData[2].Rows.Add(new object[] {0, 0.2067126});
            dtTempData[2].Rows.Add(new object[] {0, 0.2375974});
            dtTempData[2].Rows.Add(new object[] {0, 0.2728727});
            dtTempData[2].Rows.Add(new object[] {0, 0.314076});
            dtTempData[2].Rows.Add(new object[] {0, 0.3585867});
            dtTempData[2].Rows.Add(new object[] {0, 0.4094702});
            dtTempData[2].Rows.Add(new object[] {0, 0.4670024});
            dtTempData[2].Rows.Add(new object[] {0, 0.5304294});
            dtTempData[2].Rows.Add(new object[] {0, 0.6032143});
            dtTempData[2].Rows.Add(new object[] {0, 0.68407});
            dtTempData[2].Rows.Add(new object[] {0, 0.7755469});
            dtTempData[2].Rows.Add(new object[] {0, 0.8740767});
            dtTempData[2].Rows.Add(new object[] {0, 0.9898165});
            dtTempData[2].Rows.Add(new object[] {0, 1.1246798});
            dtTempData[2].Rows.Add(new object[] {0, 1.2688066});
            dtTempData[2].Rows.Add(new object[] {0, 1.4249471});

            // Calculate the temperature sensitivity from this data.
            for(int i=0; i< dtTempData[0].Rows.Count; i++)
            {
                // The -10 C slope is the voltage shift over 35 degrees below 25 C, negated so that
                // ApplyTempCal can add factor * |T - 25|. For example, rows 0.0001861 at -10 C and
                // 0.0002002 at 25 C give -(-0.0000141/35) = 4.03e-7.
                dtTempData[0].Rows[i][CAL_FACTOR] = -(((float)dtTempData[0].Rows[i][RAW_ADC]
                    - (float)dtTempData[1].Rows[i][RAW_ADC])/35);
                // The +50 C slope is the shift over 25 degrees above 25 C, negated in the same
                // way. For example, 0.0001769 against 0.0002002 gives -(-0.0000233/25) = 9.32e-7.
                dtTempData[2].Rows[i][CAL_FACTOR] = -(((float)dtTempData[2].Rows[i][RAW_ADC]
                    - (float)dtTempData[1].Rows[i][RAW_ADC])/25);
            }
        }

        /// <summary>
        /// Builds dtCalTable in one pass per row. It compensates RawADC with the +50 C slope over
        /// 2.5 degrees, converts the result to dB as RawPower, and stores CalFactor as
        /// InputCalPower minus RawPower. It then sorts the view by RawPower. The row count must
        /// match the temperature tables because rows are paired by index.
        /// </summary>
        private void populateCalTable()
        {
            DataColumn dcCalFactor;
            DataColumn dcRawADC;
            DataColumn dcRawADCTempComp;
            DataColumn dcRawPower;
            DataColumn dcInputCalPower;

            // This uses 27.5 as 25 in the original
            // non-temperature compensated version.
            float fTempSum = 27.5f;

            dtCalTable = new DataTable();
            dcCalFactor = new DataColumn("CalFactor");
            dcRawADC = new DataColumn("RawADC");
            dcRawADCTempComp = new DataColumn("TempCompRawADC");
            dcRawPower = new DataColumn("RawPower");
            dcInputCalPower = new DataColumn("InputCalPower");

            dcCalFactor.DataType = typeof(System.Single);
            // RawADC and TempCompRawADC are Double while the other columns are Single; the casts
            // in the loop below and in ApplyPowerCal must match these types exactly, since
            // unboxing to another numeric type throws InvalidCastException.
            dcRawADC.DataType = typeof(System.Double);
            dcRawADCTempComp.DataType = typeof(System.Double);
            dcRawPower.DataType = typeof(System.Single);
            dcInputCalPower.DataType=typeof(System.Single);

            dtCalTable.Columns.Add(dcCalFactor);
            dtCalTable.Columns.Add(dcRawADC);
            dtCalTable.Columns.Add(dcRawADCTempComp);
            dtCalTable.Columns.Add(dcRawPower);
            dtCalTable.Columns.Add(dcInputCalPower);

            // The zeros in CalFactor, TempCompRawADC and RawPower are filled by the loop below;
            // InputCalPower steps by 1 dB from -30 to 20, giving 51 rows.
            dtCalTable.Rows.Add(new object[] {0, 0.0001858, 0, 0, -30});
            dtCalTable.Rows.Add(new object[] {0, 0.0002426, 0, 0, -29});
            dtCalTable.Rows.Add(new object[] {0, 0.0003013, 0, 0, -28});
            dtCalTable.Rows.Add(new object[] {0, 0.0003677, 0, 0, -27});
            dtCalTable.Rows.Add(new object[] {0, 0.0004803, 0, 0, -26});
            dtCalTable.Rows.Add(new object[] {0, 0.0005967, 0, 0, -25});
            dtCalTable.Rows.Add(new object[] {0, 0.0007687, 0, 0, -24});
            dtCalTable.Rows.Add(new object[] {0, 0.0009617, 0, 0, -23});
            dtCalTable.Rows.Add(new object[] {0, 0.0011925, 0, 0, -22});
            dtCalTable.Rows.Add(new object[] {0, 0.0014904, 0, 0, -21});
            dtCalTable.Rows.Add(new object[] {0, 0.001889, 0, 0, -20});
            dtCalTable.Rows.Add(new object[] {0, 0.002359, 0, 0, -19});
            dtCalTable.Rows.Add(new object[] {0, 0.0029621, 0, 0, -18});
            dtCalTable.Rows.Add(new object[] {0, 0.0037155, 0, 0, -17});
            dtCalTable.Rows.Add(new object[] {0, 0.0047829, 0, 0, -16});
            dtCalTable.Rows.Add(new object[] {0, 0.0059784, 0, 0, -15});
            dtCalTable.Rows.Add(new object[] {0, 0.0074151, 0, 0, -14});
            dtCalTable.Rows.Add(new object[] {0, 0.0092026, 0, 0, -13});
            dtCalTable.Rows.Add(new object[] {0, 0.0113422, 0, 0, -12});
            dtCalTable.Rows.Add(new object[] {0, 0.0139588, 0, 0, -11});
            dtCalTable.Rows.Add(new object[] {0, 0.0171104, 0, 0, -10});
            dtCalTable.Rows.Add(new object[] {0, 0.0207875, 0, 0, -9});
            dtCalTable.Rows.Add(new object[] {0, 0.0252933, 0, 0, -8});
            dtCalTable.Rows.Add(new object[] {0, 0.0305496, 0, 0, -7});
            dtCalTable.Rows.Add(new object[] {0, 0.036895, 0, 0, -6});
            dtCalTable.Rows.Add(new object[] {0, 0.0441467, 0, 0, -5});
            dtCalTable.Rows.Add(new object[] {0, 0.0525002, 0, 0, -4});
            dtCalTable.Rows.Add(new object[] {0, 0.0620514, 0, 0, -3});
            dtCalTable.Rows.Add(new object[] {0, 0.0731842, 0, 0, -2});
            dtCalTable.Rows.Add(new object[] {0, 0.0856507, 0, 0, -1});
            dtCalTable.Rows.Add(new object[] {0, 0.1000958, 0, 0, 0});
            dtCalTable.Rows.Add(new object[] {0, 0.1165569, 0, 0, 1});
            dtCalTable.Rows.Add(new object[] {0, 0.1350487, 0, 0, 2});
            dtCalTable.Rows.Add(new object[] {0, 0.1565857, 0, 0, 3});
            dtCalTable.Rows.Add(new object[] {0, 0.1839947, 0, 0, 4});
            dtCalTable.Rows.Add(new object[] {0, 0.2123226, 0, 0, 5});
            dtCalTable.Rows.Add(new object[] {0, 0.2438912, 0, 0, 6});
            dtCalTable.Rows.Add(new object[] {0, 0.280019, 0, 0, 7});
            dtCalTable.Rows.Add(new object[] {0, 0.3221707, 0, 0, 8});
            dtCalTable.Rows.Add(new object[] {0, 0.3677055, 0, 0, 9});
            dtCalTable.Rows.Add(new object[] {0, 0.4197887, 0, 0, 10});
            dtCalTable.Rows.Add(new object[] {0, 0.4787274, 0, 0, 11});
            dtCalTable.Rows.Add(new object[] {0, 0.5437073, 0, 0, 12});
            dtCalTable.Rows.Add(new object[] {0, 0.6182765, 0, 0, 13});
            dtCalTable.Rows.Add(new object[] {0, 0.7012096, 0, 0, 14});
            dtCalTable.Rows.Add(new object[] {0, 0.7950527, 0, 0, 15});
            dtCalTable.Rows.Add(new object[] {0, 0.8960846, 0, 0, 16});
            dtCalTable.Rows.Add(new object[] {0, 1.0149255, 0, 0, 17});
            dtCalTable.Rows.Add(new object[] {0, 1.1529586, 0, 0, 18});
            dtCalTable.Rows.Add(new object[] {0, 1.3011005, 0, 0, 19});
            dtCalTable.Rows.Add(new object[] {0, 1.4616966, 0, 0, 20});
            // Temperature Compensate It
            for(int i=0; i<dtCalTable.Rows.Count; i++)
            {
            
                // The shift is the row's +50 C slope times 2.5 (27.5 - 25). Row 0: a slope of
                // 9.32e-7 gives 0.0001858 + 0.00000233 = 0.00018813.
                dtCalTable.Rows[i][TEMP_COMP_RAW_ADC] = 
                    (double)dtCalTable.Rows[i][RAW_ADC] + 
                    ((double)(float)dtTempData[PLUS50C].Rows[i][0] * (fTempSum - 25));
                // Convert to dBm
                dtCalTable.Rows[i][RAW_POWER] = 
                    20f * (float)Math.Log10((double)dtCalTable.Rows[i][TEMP_COMP_RAW_ADC]);
                // For row 0, RawPower is about 20·log10(0.00018813) = -74.51, so CalFactor is -30
                // - (-74.51) = 44.51.
                dtCalTable.Rows[i][CAL_FACTOR] = 
                    ((float)dtCalTable.Rows[i][INPUT_CAL_POWER] - 
                    (float)dtCalTable.Rows[i][RAW_POWER]);
            }
            // Sorting ensures the ascending order that ApplyPowerCal's edge tests and search rely
            // on, whatever order the rows were added in.
            dtCalTable.DefaultView.Sort = "RawPower";
            dvCalTable = dtCalTable.DefaultView;
        }
        #endregion
    }
}
