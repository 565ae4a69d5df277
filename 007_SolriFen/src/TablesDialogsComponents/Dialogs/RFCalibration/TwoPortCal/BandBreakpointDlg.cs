/*
 * Computes a recommended breakpoint frequency, in GHz, between two adjacent calibration bands and
 * lets the user keep it or enter their own. The caller must set the line flags, lengths, sweep
 * limits, band ratio, kit data and BPFreqOnLoad before the dialog is shown, because all
 * calculation runs once from the Load handler through updateThisForm. calculateBreakPointFreq
 * picks a formula from which bands have Y lines, passes line-derived frequencies through the
 * line-type adjustment, and clamps to the sweep unless it is logarithmic. After the dialog closes,
 * BreakPointValue returns either the read-only recommended text or the spin box value.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal
{
    using System;
    using System.Windows.Forms;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using BrireZo;
    using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration;
    using AC_MiddleTierPublic;
    using System.Globalization;

    /// <summary>
    /// Dialog that recommends the breakpoint frequency between two calibration bands
    /// and lets the user accept it or define an own value.
    /// </summary>
    /// 
    public partial class BandBreakpointDlg : BaseDialogControl
    {
        /// <summary>
        /// Contains all Calibration related items for calibration.
        /// </summary>
        /// 
        private IRFCalibrator MTCalibrator;
        /// <summary>
        /// Together with isLowBandDevYLine this flag selects which of the four formulas
        /// calculateBreakPointFreq uses, and both must be true for the line-length warning in
        /// updateThisForm to be checked.
        /// </summary>
        private bool isHighBandDevYLine;
        /// <summary>
        /// High Band Development Y Line
        /// </summary>
        /// 
        public bool IsHighBandDevYLine
        {
            get { return this.isHighBandDevYLine; }
            set { this.isHighBandDevYLine = value; }
        }//IsHighBandDevYLine

        private bool isLowBandDevYLine;
        /// <summary>
        /// Low Band Development Y Line
        /// </summary>
        /// 
        public bool IsLowBandDevYLine
        {
            get { return this.isLowBandDevYLine; }
            set { this.isLowBandDevYLine = value; }    
        }//IsLowBandDevYLine

        private bool isLowBandDevXLine;
        /// <summary>
        /// Low Band Development X Line
        /// </summary>
        /// 
        public bool IsLowBandDevXLine
        {
            get { return this.isLowBandDevXLine; }
            set { this.isLowBandDevXLine = value; }      
        }//IsLowBandDevXLine

        private bool isHighBandDevXLine;
        /// <summary>
        /// High Band Development X Line
        /// </summary>
        /// 
        public bool IsHighBandDevXLine
        {
            get { return this.isHighBandDevXLine; }
            set { this.isHighBandDevXLine = value; }
        }//IsHighBandDevXLine

        /// <summary>
        /// Only the absolute difference between a band's Y and X lengths is used, so swapping the
        /// two values for a band gives the same result.
        /// </summary>
        private decimal highBandDevXLength;
        /// <summary>
        /// High Band Development X Length
        /// </summary>
        /// 
        public decimal HighBandDevXLength
        {
            get { return this.highBandDevXLength; }
            set { this.highBandDevXLength = value; }
        }//HighBandDevXLength

        private decimal lowBandDevXLength;
        /// <summary>
        /// Low Band Development X Length
        /// </summary>
        /// 
        public decimal LowBandDevXLength
        {
            get { return this.lowBandDevXLength; }
            set { this.lowBandDevXLength = value; }
        }//LowBandDevXLength

        private decimal highBandDevYLength;
        /// <summary>
        /// High Band Development Y Length
        /// </summary>
        /// 
        public decimal HighBandDevYLength
        {
            get { return this.highBandDevYLength; }
            set { this.highBandDevYLength = value; }
        }//HighBandDevYLength

        private decimal lowBandDevYLength;
        /// <summary>
        /// Get or set value of the data member.
        /// </summary>
        ///
        public decimal LowBandDevYLength
        {
            get { return this.lowBandDevYLength; }
            set { this.lowBandDevYLength = value; } 
        }//LowBandDevYLength

        /// <summary>
        /// Sets only the dialog caption, through GetBreakPointString in the constructor.
        /// </summary>
        private MTEnum.BandNum bandNum;
        /// <summary>
        /// Bnad Number
        /// </summary>
        /// 
        public MTEnum.BandNum BandNum
        {
            get { return this.bandNum; }
            set { this.bandNum = value; }
        }//BandNum

        private ITRXSubSet trxPort;
        /// <summary>
        /// TRX Port
        /// </summary>
        /// 
        public ITRXSubSet TRXPort
        {
            get { return this.trxPort; }
            set { this.trxPort = value; }
        }//TRXPort

        private string highBandDevXSel;
        /// <summary>
        /// High Band Development X Selection
        /// </summary>
        /// 
        public string HighBandDevXSel
        {
            get { return this.highBandDevXSel; }
            set { this.highBandDevXSel = value; }
        }//HighBandDevXSel

        /// <summary>
        /// Key into the calibrator's microstrip kit collection, read by
        /// GetFAdjustedInverse_Microstrip for the microstrip line type.
        /// </summary>
        private CalKitConst.MicrostripKitId microstripKitId;
        /// <summary>
        /// Microtsrip kid Id
        /// </summary>
        /// 
        public CalKitConst.MicrostripKitId MicrostripKitId
        {
            get { return this.microstripKitId; }
            set { this.microstripKitId = value; }
        }//MicrostripKitId

        /// <summary>
        /// Used as f00 in GetFAdjustedInverse_WaveGuide when the calibrator's line type is
        /// waveguide.
        /// </summary>
        private decimal cutoffFreqWG;
        /// <summary>
        /// Cut Off frequency WG
        /// </summary>
        /// 
        internal decimal CutoffFreqWG
        {
            get { return this.cutoffFreqWG; }
            set { this.cutoffFreqWG = value; }
        }//CutoffFreqWG

        private decimal dielectricWG;
        /// <summary>
        /// Dielectric WG
        /// </summary>
        /// 
        internal decimal DielectricWG
        {
            get { return this.dielectricWG; }
            set { this.dielectricWG = value; }
        }//DielectricWG

        /// <summary>
        /// Divided by 1e9 in calculateBreakPointFreq to give the lower sweep limit in the same
        /// scale as the GHz values shown in the dialog.
        /// </summary>
        private double startFreq;
        /// <summary>
        /// Start Frequency
        /// </summary>
        /// 
        internal double StartFreq
        {
            get { return this.startFreq; }
            set { this.startFreq = value; }

        }//StartFreq

        private double stopFreq;
        /// <summary>
        /// Stop Frequency
        /// </summary>
        /// 
        internal double StopFreq
        {
            get { return this.stopFreq; }
            set { this.stopFreq = value; }
        }//StopFreq

        /// <summary>
        /// Weight for the upper sweep limit when neither band has a Y line: 0 gives the start
        /// frequency and 1 the stop frequency.
        /// </summary>
        private double bandRatio;
        /// <summary>
        /// Band Ratio
        /// </summary>
        /// 
        internal double BandRatio
        {
            get { return this.bandRatio; }
            set { this.bandRatio = value; }
        }//BandRatio

        /// <summary>
        /// Define Own value
        /// </summary>
        /// 
        public NumericUpDown DefineOwnValuePE
        {
            get { return this.defineOwnValuePE; }
            set { this.defineOwnValuePE = value; }
        }//DefineOwnValuePE

        /// <summary>
        /// Breakpoint Value.
        /// </summary>
        /// 
        public decimal BreakPointValue
        {
            get
            {
                // With the recommended option selected, the read-only text box is parsed with the
                // invariant culture, which is the culture updateThisForm uses to write it.
                if (this.useRecommendValueRadioButton.Checked)
                {
                    decimal recommendedValue;
                    // TryParse leaves recommendedValue at 0 when the text is empty or not a
                    // number, so such text falls through to the decimal.MaxValue branch.
                    decimal.TryParse(this.bandBreakPtValueTextBox.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out recommendedValue);
                    if (recommendedValue != (decimal)(0.0))
                    {
                        return recommendedValue;
                    }//if
                    else
                    {
                        // A recommended value of 0, or one that could not be read, is reported as
                        // decimal.MaxValue instead of 0.
                        return decimal.MaxValue;
                    }//else
                }//if
                else
                {
                    // The spin box value is turned into text and parsed back with the current
                    // culture, so the result matches Value.
                    return decimal.Parse(this.defineOwnValuePE.Value.ToString());
                }//else

            }//get

        }//BreakPointValue

        /// <summary>
        /// Band Break point Value.
        /// </summary>
        /// 
        public TextBox BandBreakPtValueTextBox
        {
            get { return this.bandBreakPtValueTextBox; }
        }//BandBreakPtValueTextBox

        /// <summary>
        /// Breakpoint of the previous band.
        /// </summary>
        /// 
        private readonly double prevBandBreakPoint = 0;

        /// <summary>
        /// Upper Frequency
        /// </summary>
        /// 
        private double upperFreq = 0;
        private double UpperFreq
        {
            get { return this.upperFreq;}
        }//UpperFreq

        /// <summary>
        /// Lower Frequency
        /// </summary>
        /// 
        private double lowerFreq = 0;
        private double LowerFreq
        {
            get { return this.lowerFreq; }
        }//LowerFreq
       
        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// 
        public BandBreakpointDlg(IRFCalibrator rfCal, MTEnum.BandNum bandNum, ITRXSubSet trxPort, decimal prevBandBreakPoint)
        {
            // Designer setup must come first, because the caption assignment below replaces the
            // caption set there.
            this.InitializeComponent();
            this.TRXPort = trxPort;
            this.MTCalibrator = rfCal;
            this.BandNum = bandNum;
            this.Text = GetBreakPointString();
            // The previous band's breakpoint is stored as a double so updateThisForm can compare
            // it with the computed recommendation.
            this.prevBandBreakPoint = Convert.ToDouble(prevBandBreakPoint);
        }//BandBreakpointDlg

        /// <summary>
        /// The same dialog for an LRL band table, which holds an LRX sub-set.
        /// </summary>
        public BandBreakpointDlg(IRFCalibrator rfCal, MTEnum.BandNum bandNum, ILRXSubSet lrxPort, decimal prevBandBreakPoint)
            : this(rfCal, bandNum, (ITRXSubSet)null, prevBandBreakPoint)
        {
            // The null is cast to ITRXSubSet to pick the other constructor, so TRXPort stays null
            // and only LRXPort is set for this variant.
            this.LRXPort = lrxPort;
        }

        /// <summary>
        /// LRX Port
        /// </summary>
        public ILRXSubSet LRXPort { get; set; }

        /// <summary>
        /// Utility method to get the proper breakpoint string.
        /// </summary>
        /// 
        private string GetBreakPointString()
        {
            string temp = "Breakpoint";
            // BAND1, BAND2 and any other value all give the "Band 2-1" caption.
            switch (this.BandNum)
            {
                
                case MTEnum.BandNum.BAND1:
                case MTEnum.BandNum.BAND2:
                    return ("Band 2-1 " + temp);
                   
                case MTEnum.BandNum.BAND3:
                    return ("Band 3-2 " + temp);

                case MTEnum.BandNum.BAND4:
                    return ("Band 4-3 " + temp);

                case MTEnum.BandNum.BAND5:
                    return ("Band 5-4 " + temp);

                default:
                    return ("Band 2-1 " + temp);
                    
            }//switch
        }//GetBreakpointString

        /// <summary>
        /// Update thios from.
        /// </summary>
        /// 
        private void updateThisForm()
        {
            // The recommended option is selected first, and the branches below may switch to the
            // own-value option.
            this.useRecommendValueRadioButton.Checked = true;
           
            double breakpoint = this.calculateBreakPointFreq();
            // A recommendation below the previous band's breakpoint cannot be chosen: the
            // recommended option is disabled, the own-value option is forced on and label2
            // replaces label1 in the same spot. The text box is not filled in this case.
            if(breakpoint < prevBandBreakPoint)
            {
                this.useRecommendValueRadioButton.Enabled = false;
                this.DefineOwnValueRadioButton.Checked = true;
                this.label2.Visible = true;
                this.label1.Visible = false;
            }
            else
            {
                this.useRecommendValueRadioButton.Enabled = true;
                this.label2.Visible = false;
                this.label1.Visible = true;
                // The double values must be exactly equal for the recommended option to stay
                // selected, and otherwise the value from the last load is put into the spin box.
                if (this.BPFreqOnLoad == breakpoint)
                {

                    this.useRecommendValueRadioButton.Checked = true;
                    
                        
                        this.bandBreakPtValueTextBox.Text = Convert.ToDecimal(breakpoint).ToString(System.Globalization.CultureInfo.InvariantCulture);
                   
                }
                else
                {
                    this.DefineOwnValueRadioButton.Checked = true;
                    this.defineOwnValuePE.Value = Convert.ToDecimal(this.BPFreqOnLoad);
                    
                        
                        // F99 writes up to 99 decimals and the trims remove trailing zeros and
                        // then a bare point, so 7.5 is shown as "7.5" and 8 as "8".
                        this.bandBreakPtValueTextBox.Text = breakpoint.ToString("F99", CultureInfo.InvariantCulture).TrimEnd('0').TrimEnd('.');
                    
                }//else
            }
            // upperFreq and lowerFreq are only set when both bands have Y lines, which is the same
            // condition tested here. For lengths 1 and 20 the upper value is 400/60 ≈ 6.67 and the
            // lower is 25/3 ≈ 8.33, so the warning is shown.
            if (this.IsHighBandDevYLine)
            {
                if (this.IsLowBandDevYLine)
                {
                    if (this.UpperFreq < this.LowerFreq)
                        MessageBox.Show(this, "Line Length/Delay entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }//if
            }//if
           
        }//updateThisForm

        /// <summary>
        /// Adjusts the breakpoint frequency for the current line type.
        /// </summary>
        /// 
        public double getAdjustedBreakpointFreq(double freq)
        {
            // Used for a single Y line. Coaxial, finline and unknown line types return the
            // frequency unchanged.
            switch (this.MTCalibrator.LineType)
            {
                case MTEnum.LineType.COAXIAL:
                case MTEnum.LineType.FINLINE:
                    return freq;

                case MTEnum.LineType.MICROSTRIP:
                    return GetFAdjustedInverse_Microstrip(freq);

                case MTEnum.LineType.WAVEGUIDE:
                    return GetFAdjustedInverse_WaveGuide(freq);

                default:
                    return freq;
            }//switch
        }//getAdjustedBreakpointFreq

        /// <summary>
        /// Calculate Break point frequency from breakpointValue
        /// </summary>
        /// 
        public double calculateBreakPointFreq(double upper, double lower)
        {
            double upperFreq = upper;
            double lowerFreq = lower;

            // Both ends are passed through the same adjustment as getAdjustedBreakpointFreq before
            // they are combined.
            switch (this.MTCalibrator.LineType)
            {
                case MTEnum.LineType.MICROSTRIP:
                    upperFreq = GetFAdjustedInverse_Microstrip(upper);
                    lowerFreq = GetFAdjustedInverse_Microstrip(lower);
                    break;
                case MTEnum.LineType.WAVEGUIDE:
                    upperFreq = GetFAdjustedInverse_WaveGuide(upper);
                    lowerFreq = GetFAdjustedInverse_WaveGuide(lower);
                    break;
                case MTEnum.LineType.COAXIAL:
                    break;
                case MTEnum.LineType.FINLINE:
                    break;
            }//switch

            // The breakpoint is the geometric mean of the two adjusted ends. For coaxial with
            // upper 40 and lower 10, sqrt(400) gives 20.
            return Math.Sqrt(upperFreq * lowerFreq);

           
            
        }//calculateBreakPointFreq
       
        

        /// <summary>
        /// KitInfo
        /// </summary>
        /// 
        private IMicrostripKitCollection kitInfo
        {
            // Read through the calibrator on every access, so the kit comes from whatever
            // collection is current at call time.
            get { return this.MTCalibrator.CalKitAccess.MicrostripKits; }
        }//KitInfo

        /// <summary>
        /// Get F Adjusted inverse
        /// </summary>
        /// 
        private double GetFAdjustedInverse_Microstrip(double f)
        {
            double fdash = 0;
            try
            {
                // Any exception, whether from the kit lookup or from the arithmetic, is logged and
                // makes the method return 0.
                IMicroStripKit microstripKit = this.kitInfo[this.MicrostripKitId];
                double mu0 = 1.2566370614359173e-006;
                
                double ftm = microstripKit.Impedance / (2 * mu0 * microstripKit.SubstrateThickness) * 1e-9;
                double ah = 0.6 + .009 * microstripKit.Impedance;
                double erf = microstripKit.SubstrateDielectric / microstripKit.EffectiveDielectric;
                double k = erf - 1;
                // At f = 0, r is 1 and nerr is 1, so the result equals f. As f grows, r grows and
                // nerr approaches erf, so the result approaches f divided by sqrt(erf).
                double r = 1 + ah * Math.Pow((f / ftm), 2);
                double nerr = erf - (k / r);

                fdash = (f / Math.Sqrt(nerr));
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in GetFAdjustedInversion_Microstrip of BandBreakpointDlg.", ex);
            }//catch
            return fdash;
        }//GetFAdjustedInverse_Microstrip

        /// <summary>
        /// Get F Adjusted Inversion WAVEGUIDE
        /// </summary>
        /// 
        private double GetFAdjustedInverse_WaveGuide(double f)
        {
            double adjustedFreq = 0;
            double f00 = Convert.ToDouble(this.CutoffFreqWG);
           
            double temp = Math.Pow( f,2) + Math.Pow(f00,2);
            // The result is the root of the sum of squares. For f = 6 and f00 = 8 it gives 10, so
            // the result is never below f or f00.
            adjustedFreq = Math.Sqrt(temp);

            return adjustedFreq;
        }//GetFAdjustedInverse_WaveGuide

        protected double calculateBreakPointFreq()
        {
            double ret = 0.0;

            // The sweep limits are scaled by 1e9 so that the clamp and the interpolation below use
            // the dialog's GHz scale.
            double fLower = this.StartFreq / 1e9;
            double fUpper = this.StopFreq / 1e9;
            
            try
            {

                // Double division by a zero length difference does not throw but gives infinity,
                // which the clamp then limits to fUpper when the sweep is not logarithmic.
                double highBandLength  =  Convert.ToDouble(Math.Abs(this.HighBandDevYLength - this.HighBandDevXLength));
                double lowBandLength = Convert.ToDouble(Math.Abs(this.LowBandDevYLength - this.LowBandDevXLength));

               if (this.IsHighBandDevYLine && this.IsLowBandDevYLine)
                {

                    // After the swap, lowBandLength holds the longer length and highBandLength the
                    // shorter. For lengths 2 and 10: upper is 400/30 ≈ 13.333, lower is 25/6 ≈
                    // 4.167, and the coaxial breakpoint is sqrt(55.56) ≈ 7.454.
                    if (highBandLength > lowBandLength)
                    {
                        double temp = lowBandLength;
                        lowBandLength = highBandLength;
                        highBandLength = temp;
                    }//if
                    this.upperFreq = (400 / (3 * lowBandLength));
                    this.lowerFreq = (25 / (3 * highBandLength));
                    ret = this.calculateBreakPointFreq(this.upperFreq, this.lowerFreq);
                }//if
                else if (this.IsHighBandDevYLine && !this.IsLowBandDevYLine)
                {
                    
                    ret = getAdjustedBreakpointFreq(((25 / (3 * highBandLength))));
                }//if
                else if (!this.IsHighBandDevYLine && this.IsLowBandDevYLine)
                {
                    ret = getAdjustedBreakpointFreq((400 / (3 * lowBandLength)));
                }//if
                else
                {
                    // Linear interpolation across the sweep. With BandRatio 0.5, a start of 1e9
                    // and a stop of 9e9, the result is 5.
                    ret = this.BandRatio * fUpper + (1 - this.BandRatio) * fLower;
                }//if
                // With a logarithmic sweep the value is not clamped and can fall outside the start
                // and stop limits.
                if (SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType != MTEnum.SweepTypeEnum.LogFreq)
                {
                    if (ret < fLower)
                        ret = fLower;
                    else if (ret > fUpper)
                        ret = fUpper;
                }//if
                
            }//try
            catch (Exception ex)
            {
                // If this method throws, the error is logged and ret is returned as it stood. That
                // is 0 if the exception came before a value was assigned.
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.AC_ApplicationGUI, "Exception in the calculateBreakPointFreq method of BandBreakPointDlg" + ex.ToString());
            }//catch

            // Rounding to 9 decimals matches the 9 decimal places of the own-value spin box.
            return Math.Round(ret, 9);
        }//calculateBreakPointFreq

        /// <summary>
        /// OkBtn clicked.
        /// </summary>
        /// 
        private void OkBtn_Click(object sender, EventArgs e)
        {

            // Setting DialogResult closes the modal dialog. The caller then reads BreakPointValue.
            this.DialogResult = DialogResult.OK;

        }//OkBtn_Click

        /// <summary>
        /// cancelBtn clicked.
        /// </summary>
        /// 
        private void cancelBtn_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;

        }//cancelBtn_Click

        /// <summary>
        /// Form loaded.
        /// </summary>
        /// 
        private void BandBreakpointDlg_Load(object sender, EventArgs e)
        {
            try
            {
                 // Any exception during setup is logged and the dialog still opens, with the
                 // controls left as they were when the exception was thrown.
                 this.updateThisForm();

            }//try
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.AC_ApplicationGUI, "Exception in the BandBreakpointDlg_Load method of BandBreakPointDlg" + ex.ToString());

            }//catch

        }//BandBreakpointDlg_Load


        /// <summary>
        /// Compared for exact equality with the new recommendation in updateThisForm, so it must be
        /// set before the dialog loads.
        /// </summary>
        private double bpFreqOnLoad;
        /// <summary>
        /// Breakpoint frequency when the dialog is loaded.
        /// </summary>
        /// 
        public double BPFreqOnLoad
        {
            get { return this.bpFreqOnLoad; }
            set { this.bpFreqOnLoad = value; }
        }
    }//BandBreakpointDlg -end
}//name space
