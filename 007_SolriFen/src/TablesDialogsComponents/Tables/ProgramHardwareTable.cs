/*
 * Shows one frequency-table entry of the troubleshooting middle tier in a WinForms panel and lets
 * the user edit it: a CW frequency in MHz, sixteen PLL register words, DAC, attenuation and
 * divider values, and a block of register flag check boxes. Values come in from FreqTable through
 * updateFreqValue and updateOtherTableParams. They go back out through the TextChanged and
 * CheckedChanged handlers, which write each edited control to the matching FreqTable property. The
 * public doNotUpdateMT flag is the shared guard: it is set around each programmatic refresh so the
 * handlers that refresh fires do not echo values back. SubscribeEvents hooks the middle-tier
 * frequency events and fills the view, and the Write, Read and Program buttons switch the
 * FreqTableControl mode. One NumericRMenuItem, shown through the ar tool strip, edits whichever
 * CustomTextBox last took focus.
 */
using System;
using SolriFen.MenuComponents;
using SolriFen.Events;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TextBoxComponents;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// User control that maps each named text box and check box onto one FreqTable property; the
    /// control Name strings in the switch statements below are the link, so renaming a control in
    /// the designer silently stops its value from being written.
    /// </summary>
    public class ProgramHardwareTable : BaseTableControl
    {
        /// <summary>
        /// string of Gain Ranging
        /// </summary>
        private const string STR_GAIN_RANGING = "Gain Ranging";

        #region Public Properties

        /// <summary>
        ///  program hardware table HBSA attenuation
        /// </summary>
        public Int32[] HBSAAtten
        {
            // Returns the array reference itself, so a caller that changes elements changes this
            // table's four-element array directly.
            get { return hbsaAtten; }
            set { hbsaAtten = value; }
        }

        /// <summary>
        /// diagnostics write latch
        /// </summary>
        public MTEnum.WriteLatchAddressEnum WriteLatchAddress
        {
            // Plain backing-field access with no event or validation; the default is LoAGain, set
            // in the field initializer below.
            get { return writeLatchAddress; }
            set { writeLatchAddress = value; }
        }

        /// <summary>
        /// diagnostics read latch
        /// </summary>
        public MTEnum.ReadLatchAddressEnum ReadLatchAddress
        {
            // Plain backing-field access; the default is BiasTees, set in the field initializer
            // below.
            get { return readLatchAddress; }
            set { readLatchAddress = value; }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Every access walks SystemControl.Diagnostics again rather than caching, so the getters
        /// built on it always see the current troubleshooting object.
        /// </summary>
        public ITroubleShooting Troubleshooting
        {
            get
            {
                return SystemControl.Diagnostics.TroubleShooting;
            }
        }

        public IGainRanging GainRanging
        {
            // Resolved through the active channel on each call, so the result follows whichever
            // channel is active at the moment of access.
            get { return Channels.ActiveChannel.CurrentApplication.GainRanging; }
        }

        public ITSProgramLatch LatchControl
        {
            // Latch control of the current troubleshooting object, re-read on every access.
            get { return Troubleshooting.LatchControl; }
        }

        public ITSFreqTableControl FreqTableControl
        {
            // Source of the frequency events hooked in SubscribeEvents and of the mode switches
            // run by the three buttons.
            get { return Troubleshooting.FreqTableControl; }
        }

        public ITSFreqTable FreqTable
        {
            // The object every register field, DAC value and flag check box reads from and writes
            // to; each use re-resolves the whole chain.
            get { return FreqTableControl.FreqTable; }
        }

        /// <summary>
        /// Backing field for WriteLatchAddress.
        /// </summary>
        private MTEnum.WriteLatchAddressEnum writeLatchAddress = MTEnum.WriteLatchAddressEnum.LoAGain;
        /// <summary>
        /// Backing field for ReadLatchAddress.
        /// </summary>
        private MTEnum.ReadLatchAddressEnum readLatchAddress = MTEnum.ReadLatchAddressEnum.BiasTees;
        /// <summary>
        /// Four zeros until a caller assigns a new array through HBSAAtten.
        /// </summary>
        private Int32[] hbsaAtten = new Int32[4];

        #endregion

        /// <summary>
        /// default if not update MT
        /// </summary>
        public bool doNotUpdateMT = false;

        /// <summary>
        /// One menu item shared by every text box; initilazeTexBoxToolStripForNumeric reloads its
        /// range and value on each focus change, and its NumericValueChanged event writes back into
        /// mActiveCustomTextBox.
        /// </summary>
        NumericRMenuItem msender = new NumericRMenuItem();
        /// <summary>
        /// The text box currently linked to msender and painted blue; null until the first text box
        /// gets focus.
        /// </summary>
        CustomTextBox mActiveCustomTextBox = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region Initialization and disposal
        /// <summary>
        /// Chains to the base constructor before building the designer controls.
        /// </summary>
        public ProgramHardwareTable()
            : base()
        {
            try
            {
                // Must run first, because the lines that follow change controls it creates.
                InitializeComponent();

                // Gives the tool strip the same caption the on-screen label shows for the CW box.
                CWFreqSel.DisplayLable = systemFreqIndexLabel.Text;
                // 6.0e9 Hz divided by 1e6 is 6000, so the CW box accepts at most 6000 MHz; this
                // replaces the designer maximum.
                CWFreqSel.Maximum = ConvertTOMHz((double) 6.0e9);
                // Lowest CW frequency is 10 MHz, the same value SubscribeEvents writes into
                // StartFreq as 1e7 Hz.
                CWFreqSel.Minimum = (decimal) 10;

                // Hides the tool strip close button, overriding the designer setting of true.
                ar.ShowCloseButton = false;
            }
            catch (Exception ef)
            {
                 // A failure during construction is only logged; the control is still created,
                 // possibly with these settings left partly applied.
                 WriteErrorToEventLog("ProgramHarwareTable: " + ef.Message);
            }
        }

        /// <summary>
        /// subcribe table events
        /// </summary>
        /// <param name="subscribe">true if subscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class gets its own subscribe or unsubscribe step before this table's
            // handlers are added or removed.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Sets the lower frequency bound checked by CWFreqSel_TextChanged: 10 MHz becomes
                // 1e7 Hz.
                FreqTableControl.StartFreq = writeFreq((decimal) 10);

                msender.NumericValueChanged += new System.EventHandler(msender_NumericValueChanged);

                FreqTableControl.FreqIndexToProgramChange += new EventHandler<OneParamEventArg<Int32>>(FreqTableControl_FreqIndexToProgramChange);
                FreqTableControl.FreqToProgramChange += new EventHandler<OneParamEventArg<double>>(FreqTableControl_FreqToProgramChange);

                // Raised before the refresh so the TextChanged and CheckedChanged events fired by
                // filling the controls do not write the same values back to FreqTable.
                doNotUpdateMT = true;

                // Clears the inherited preset flag whenever it is set; nothing else in this method
                // reads it.
                if (mIsPresetDone)
                {
                    mIsPresetDone = false;
                }
                // Fills every field from the middle tier while the guard is up; its own errors are
                // caught inside and shown in a message box.
                updateSourceLocalVariables();
                // Lowered again so later user edits reach FreqTable.
                doNotUpdateMT = false;

            }
            else
            {
                // Removal with a fresh delegate works because delegates compare equal by target
                // and method, so this removes the handler added above.
                msender.NumericValueChanged -= new System.EventHandler(msender_NumericValueChanged); 

                // Both frequency events are removed so a hidden table no longer refreshes itself.
                FreqTableControl.FreqIndexToProgramChange -= new EventHandler<OneParamEventArg<Int32>>(FreqTableControl_FreqIndexToProgramChange);
                FreqTableControl.FreqToProgramChange -= new EventHandler<OneParamEventArg<double>>(FreqTableControl_FreqToProgramChange);
            }
        }

        /// <summary>
        /// Runs when the middle tier reports a new frequency index to program; it pushes the CW box
        /// value to FreqTableControl but leaves the register fields as they are.
        /// </summary>
        void FreqTableControl_FreqIndexToProgramChange(object sender, OneParamEventArg<Int32> e)
        {
            // Middle-tier events may arrive on another thread; WinForms controls can only be
            // touched on the thread that created them.
            if (this.InvokeRequired)
            {
                // Queues the same handler on the UI thread and returns at once; on that second
                // pass InvokeRequired is false.
                this.BeginInvoke(new FreqTableControlFreqIndexToProgramChangeInvoke(FreqTableControl_FreqIndexToProgramChange),
                    new object[] { sender, e });
            }
            else
            {
                try
                {
                    doNotUpdateMT = true; // prevent unnecessary update from Middle Tier
                    // Only writes the CW frequency when the UI value in Hz differs from
                    // CwFrequency.
                    updateTSFreqValue();
                }
                catch (Exception ef)
                {
                    WriteErrorToEventLog(ef.Message);
                }
                finally
                {
                    // Cleared in finally so an exception cannot leave the table deaf to later user
                    // edits.
                    doNotUpdateMT = false;
                }
            }
        }

        /// <summary>
        /// Runs when the frequency to program changes; unlike the index event it also reloads every
        /// register, DAC and flag field from FreqTable.
        /// </summary>
        void FreqTableControl_FreqToProgramChange(object sender, OneParamEventArg<double> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FreqTableControlFreqToProgramChangeInvoke(FreqTableControl_FreqToProgramChange),
                    new object[] { sender, e });
            }
            else
            {
                try
                {
                    doNotUpdateMT = true; // prevent unnecessary update from Middle Tier
                    updateTSFreqValue();
                    // Runs under the same guard, so the CheckedChanged and TextChanged events
                    // fired by the reload are ignored.
                    updateOtherTableParams();
                }
                catch (Exception ef)
                {
                    WriteErrorToEventLog(ef.Message);
                }
                finally
                {
                    doNotUpdateMT = false;
                }
            }
        }

        /// <summary>
        /// Full refresh of the view from the middle tier, called from SubscribeEvents while
        /// doNotUpdateMT is true.
        /// </summary>
        private void updateSourceLocalVariables()
        {
            try
            {
                // The frequency goes first so the group box caption and tempValue are current
                // before the register fields are filled.
                updateFreqValue();
                updateOtherTableParams();
                
            }
            catch (Exception ex)
            {
                // Unlike the event handlers, which only log, a refresh failure here is shown to
                // the user.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "Fail to Update Table");
            }
            finally
            {
                // SendCommit is set whether or not the refresh succeeded.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Copies the current FreqTable entry into the controls; callers are expected to raise
        /// doNotUpdateMT first if the change events must not write back.
        /// </summary>
        private void updateOtherTableParams()
        {
            // Each PLL register assignment sits in its own try, so one value the text box rejects
            // or cannot convert leaves that box unchanged and the remaining registers still load.
            try
            {
                srcPLLRegister0.Value = Convert.ToDecimal(FreqTable.SrcPLLReg0);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister1.Value = Convert.ToDecimal(FreqTable.SrcPLLReg1);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister2.Value = Convert.ToDecimal(FreqTable.SrcPLLReg2);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister3.Value = Convert.ToDecimal(FreqTable.SrcPLLReg3);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister4.Value = Convert.ToDecimal(FreqTable.SrcPLLReg4);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister5.Value = Convert.ToDecimal(FreqTable.SrcPLLReg5);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister6.Value = Convert.ToDecimal(FreqTable.SrcPLLReg6);
            }
            catch (Exception)
            { }

            try
            {
            srcPLLRegister7.Value = Convert.ToDecimal(FreqTable.SrcPLLReg7);
            }
            catch (Exception)
            { }

            try
            {
            // LO PLL registers load the same way as the source PLL registers above, one guarded
            // assignment each.
            LOPLLRegister0.Value = Convert.ToDecimal(FreqTable.LOPLLReg0);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister1.Value = Convert.ToDecimal(FreqTable.LOPLLReg1);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister2.Value = Convert.ToDecimal(FreqTable.LOPLLReg2);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister3.Value = Convert.ToDecimal(FreqTable.LOPLLReg3);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister4.Value = Convert.ToDecimal(FreqTable.LOPLLReg4);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister5.Value = Convert.ToDecimal(FreqTable.LOPLLReg5);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister6.Value = Convert.ToDecimal(FreqTable.LOPLLReg6);
            }
            catch (Exception)
            { }

            try
            {
            LOPLLRegister7.Value = Convert.ToDecimal(FreqTable.LOPLLReg7);
            }
            catch (Exception)
            { }

            // From here on nothing is guarded individually, so the first exception skips the
            // remaining fields and goes to the caller's catch.
            srcOutputAttenValue.Value = FreqTable.SrcOuputAttenVal;
            srcPreesterDACValue.Value = FreqTable.SrcPreesterDACVal;
            LOPreesterDACValue.Value = FreqTable.LOPreesterDACVal;
            A1IFDACValue.Value = FreqTable.A1IFDACVal;
            B1IFDACValue.Value = FreqTable.B1IFDACVal;
            B2IFDACValue.Value = FreqTable.B2IFDACVal;
            RefPretuneDACValue.Value = FreqTable.RefPretuneDACVal;

            // FreqTable holds the hardware word; passing true maps it back to the divider the user
            // sees, e.g. a stored 16368 shows as 16, and a word not in the table shows as 0.
            srcPLDDividerValue.Value = GetDividerProgrammingWord(FreqTable.SrcPLDDivVal, true);
            LOPLDDividerValue.Value = GetDividerProgrammingWord(FreqTable.LOPLDDivVal, true);

            // Setting Checked raises CheckedChanged whenever the state changes, which reaches
            // srcTableCheckBox_CheckedChanged; that handler writes back only when doNotUpdateMT is
            // false.
            OUTGT4GCheckBox.Checked = FreqTable.EnableOUTGT4G;
            PLLDAC_SH_LOCheckBox.Checked = FreqTable.EnablePLLDAC_SH_LO;
            DBLR_ENCheckBox.Checked = FreqTable.EnableDBLR_EN;
            OUTGT1pt5GCheckBox.Checked = FreqTable.EnableOUTGT1pt5G;
            HIPWR_ENCheckBox.Checked = FreqTable.EnableHIPWR_EN;
            MEDPWR_ENCheckBox.Checked = FreqTable.EnableMEDPWR_EN;
            DIVA_ENCheckBox.Checked = FreqTable.EnableDIVA_EN;
            DIVA_SW1CheckBox.Checked = FreqTable.EnableDIVA_SW1;
            DIVB_ENCheckBox.Checked = FreqTable.EnableDIVB_EN;
            DIVB_SW1CheckBox.Checked = FreqTable.EnableDIVB_SW1;
            DIV1_DISCheckBox.Checked = FreqTable.EnableDIV1_DIS;
            DIVC_ENCheckBox.Checked = FreqTable.EnableDIVC_EN;
            REF_TUNE_SEL1CheckBox.Checked = FreqTable.EnableREF_TUNE_SEL1;
            // Reads the same FreqTable object through FreqTableControl, which is exactly what the
            // FreqTable property returns.
            PLLDAC_SH_RFCheckBox.Checked = FreqTableControl.FreqTable.EnablePLLDAC_SH_RF;
            A1B_10DB_LCheckBox.Checked = FreqTable.EnableA1B_10DB_L;
            A1B_20DB_LCheckBox.Checked = FreqTable.EnableA1B_20DB_L;
            B2_30DB_SELCheckBox.Checked = FreqTable.EnableB2_30DB_SEL;
            B1_SELCheckBox.Checked = FreqTable.EnableB1_SEL;
            B2_SELCheckBox.Checked = FreqTable.EnableB2_SEL;
            B1_B_10DB_LCheckBox.Checked = FreqTable.EnableB1_B_10DB_L;
            B1_B_20DB_LCheckBox.Checked = FreqTable.EnableB1_B_20DB_L;
            B2_B_10DB_LCheckBox.Checked = FreqTable.EnableB2_B_10DB_L;
            B2_B_20DB_LCheckBox.Checked = FreqTable.EnableB2_B_20DB_L;
            B1_30DB_SELCheckBox.Checked = FreqTable.EnableB1_30DB_SEL;
            REF_TUNE_SEL0CheckBox.Checked = FreqTable.EnableREF_TUNE_SEL0;
            A1_30DB_SELCheckBox.Checked = FreqTable.EnableA1_30DB_SEL;
            A1_SELCheckBox.Checked = FreqTable.EnableA1_SEL;

            
        }


        /// <summary>
        /// Hz to MHz as a decimal, e.g. 6.0e9 gives 6000 and 2.5e9 gives 2500.
        /// </summary>
        private decimal ConvertTOMHz(double freqValue)
        {
            return Convert.ToDecimal(freqValue / 1.0e6); 
        }

        /// <summary>
        /// MHz to Hz, the reverse of ConvertTOMHz, e.g. 10 gives 1e7.
        /// </summary>
        private double writeFreq(decimal sourceFreq)
        {
            return Convert.ToDouble(sourceFreq) * 1.0e6;
        }

        /// <summary>
        /// Convert.ToUInt16 rounds a fractional decimal to the nearest integer and throws
        /// OverflowException above 65535; callers clamp the DAC values first, and any throw lands
        /// in the handler's catch.
        /// </summary>
        private UInt16 writeDACNum(decimal sourceDAC)
        {
            return Convert.ToUInt16(sourceDAC);
        }

        
        /// <summary>
        /// Pulls the CW frequency from the middle tier into the CW box; tempValue keeps the same
        /// frequency in Hz as the value to return to when a later entry is refused.
        /// </summary>
        private void updateFreqValue()
        {
            // Stored in Hz; the box shows it in MHz on the next line.
            cwTSFrequency = FreqTableControl.CwFrequency;
            CWFreqSel.Value = ConvertTOMHz(cwTSFrequency);
            // Read back from the box rather than copied from cwTSFrequency, so it holds the value
            // after the box has applied its own range and decimal places.
            tempValue = writeFreq(CWFreqSel.Value);
            
            // The caption shows FreqToProgram, which can differ from the CW value, e.g. 2.5e9 Hz
            // shows as 2500 MHz after the inherited blanking helper formats it.
            freqTableGroupBox.Text = "Frequency Table ( System Freq = " + GetFreqValWithFreqBlankingCheck((double)ConvertTOMHz(FreqTableControl.FreqToProgram)) + " MHz )";
            
        }


        /// <summary>
        /// Last CW frequency in Hz that this table read from or wrote to the middle tier.
        /// </summary>
        private double cwTSFrequency;

        /// <summary>
        /// Rounds down in place and also returns the result. x is raised by one first so that a
        /// value already a power of two survives the first decrement: 64 becomes 65, then 64, and
        /// 64 &amp; 63 is 0. For 0 the loop stops at 0, because 0 &amp; (0 - 1) is 0.
        /// </summary>
        private UInt32 ConvertToPowerOfTwo(ref UInt32 x)
        {
            // rounds x down to the nearest power of two, e.g. 60 -> 32, 64 -> 64
            x = x + 1;
            do
            {
                x = x-1;
            } while ((x & (x - 1)) != 0);

            return x;
        }

        /// <summary>
        /// Shared TextChanged handler for every numeric register, DAC, attenuation and divider box;
        /// the sender's Name selects the FreqTable property, so a box whose Name is not listed is
        /// ignored.
        /// </summary>
        private void srcTablePE_TextChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new srcTablePETextChangedInvoke(srcTablePE_TextChanged),
                     new object[] { sender, e });
            }
            else
            {
                // The decimal-to-UInt32 cast drops any fractional part, e.g. 12.7 becomes 12.
                UInt32 tempU32 = (UInt32)((CustomTextBox)sender).Value;
                if (tempU32 < UInt32.MinValue) tempU32 = UInt32.MinValue;
                else if (tempU32 > UInt32.MaxValue) tempU32 = UInt32.MaxValue;

                try
                {
                    // Skipped while a programmatic refresh is filling the boxes, so loaded values
                    // are not sent straight back.
                    if (!doNotUpdateMT)
                    {
                        switch (((CustomTextBox)sender).Name)
                        {
                            case "srcPLLRegister0":
                                // PLL register words are passed through unchanged; the boxes allow
                                // 0 up to UInt32.MaxValue.
                                FreqTable.SrcPLLReg0 = tempU32;
                                break;
                            case "srcPLLRegister1":
                                FreqTable.SrcPLLReg1 = tempU32;
                                break;
                            case "srcPLLRegister2":
                                FreqTable.SrcPLLReg2 = tempU32;
                                break;
                            case "srcPLLRegister3":
                                FreqTable.SrcPLLReg3 = tempU32;
                                break;
                            case "srcPLLRegister4":
                                FreqTable.SrcPLLReg4 = tempU32;
                                break;
                            case "srcPLLRegister5":
                                FreqTable.SrcPLLReg5 = tempU32;
                                break;
                            case "srcPLLRegister6":
                                FreqTable.SrcPLLReg6 = tempU32;
                                break;
                            case "srcPLLRegister7":
                                FreqTable.SrcPLLReg7 = tempU32;
                                break;
                            case "LOPLLRegister0":
                                FreqTable.LOPLLReg0 = tempU32;
                                break;
                            case "LOPLLRegister1":
                                FreqTable.LOPLLReg1 = tempU32;
                                break;
                            case "LOPLLRegister2":
                                FreqTable.LOPLLReg2 = tempU32;
                                break;
                            case "LOPLLRegister3":
                                FreqTable.LOPLLReg3 = tempU32;
                                break;
                            case "LOPLLRegister4":
                                FreqTable.LOPLLReg4 = tempU32;
                                break;
                            case "LOPLLRegister5":
                                FreqTable.LOPLLReg5 = tempU32;
                                break;
                            case "LOPLLRegister6":
                                FreqTable.LOPLLReg6 = tempU32;
                                break;
                            case "LOPLLRegister7":
                                FreqTable.LOPLLReg7 = tempU32;
                                break;
                            case "srcOutputAttenValue":
                                // Integer division snaps the attenuation down to a multiple of 5,
                                // e.g. 317 becomes 315 and 12 becomes 10; the box is updated so it
                                // shows the value actually sent.
                                tempU32 = (tempU32 / 5) * 5;
                                // If this assignment raises TextChanged again, the value is
                                // already a multiple of 5, so the second pass sends the same
                                // number.
                                srcOutputAttenValue.Value = (decimal)tempU32;
                                FreqTable.SrcOuputAttenVal = writeDACNum((decimal)tempU32);
                                break;
                            case "srcPreesterDACValue":
                                // Clamped to 1023, the largest value the box allows and the
                                // largest any DAC field here takes.
                                if (tempU32 > 1023) tempU32 = 1023;
                                srcPreesterDACValue.Value = (decimal)tempU32;
                                FreqTable.SrcPreesterDACVal = writeDACNum((decimal)tempU32);
                                break;
                            case "LOPreesterDACValue":
                                if (tempU32 > 1023) tempU32 = 1023;
                                LOPreesterDACValue.Value = (decimal)tempU32;
                                FreqTable.LOPreesterDACVal = writeDACNum((decimal)tempU32);
                                break;
                            case "A1IFDACValue":
                                // The IF DAC fields are limited to 255, the same maximum the
                                // designer gives their boxes.
                                if (tempU32 > 255) tempU32 = 255;
                                A1IFDACValue.Value = (decimal)tempU32;
                                FreqTable.A1IFDACVal = writeDACNum((decimal)tempU32);
                                break;
                            case "B1IFDACValue":
                                if (tempU32 > 255) tempU32 = 255;
                                B1IFDACValue.Value = (decimal)tempU32;
                                FreqTable.B1IFDACVal = writeDACNum((decimal)tempU32);
                                break;
                            case "B2IFDACValue":
                                if (tempU32 > 255) tempU32 = 255;
                                B2IFDACValue.Value = (decimal)tempU32;
                                FreqTable.B2IFDACVal = writeDACNum((decimal)tempU32);
                                break;
                            case "RefPretuneDACValue":
                                // Same 1023 clamp as the preester DACs.
                                if (tempU32 > 1023) tempU32 = 1023;
                                RefPretuneDACValue.Value = (decimal)tempU32;
                                FreqTable.RefPretuneDACVal = writeDACNum((decimal)tempU32);
                                break;
                            case "srcPLDDividerValue":
                                // The divider is first rounded down to a power of two, e.g. 60
                                // becomes 32, and the box is rewritten to show it.
                                ConvertToPowerOfTwo(ref tempU32);
                                srcPLDDividerValue.Value = (decimal)tempU32;
                                // convert to PIC24 specified format
                                FreqTable.SrcPLDDivVal = writeDACNum((decimal)GetDividerProgrammingWord(tempU32, false));
                                break;
                            case "LOPLDDividerValue":
                                // Same rounding and translation as the source divider, written to
                                // the LO field.
                                ConvertToPowerOfTwo(ref tempU32);
                                LOPLDDividerValue.Value = (decimal)tempU32;
                                // convert to PIC24 specified format
                                FreqTable.LOPLDDivVal = writeDACNum((decimal)GetDividerProgrammingWord(tempU32, false));

                                break;
                        }
                    }
                }
                catch (Exception ef)
                {
                    // A failed write is only logged; the box keeps the text the user typed.
                    WriteErrorToEventLog(ef.Message);
                }
                finally
                {
                    // SendCommit is set after every handled change, including ignored ones and
                    // failed writes.
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Two-way lookup between a divider and the word FreqTable stores for it. With true the
        /// argument is a stored word and the divider is returned; with false the reverse. The two
        /// switches are mirror images, so a divider that goes out and comes back gives the same
        /// divider, e.g. 16 -&gt; 16368 -&gt; 16.
        /// </summary>
        private UInt32 GetDividerProgrammingWord(UInt32 DividerValue, bool NIOS2PC_Direction)
        {
                // Table 6, Datasheet
                UInt32 DivWord = 0;
                // true is used when reading FreqTable into the view (updateOtherTableParams),
                // false when writing an edit out (srcTablePE_TextChanged).
                if (NIOS2PC_Direction)
                {
                    // PIC24 -> NIOS2/PC
                    switch (DividerValue)
                    {
                        case 16368:
                            DivWord = 16;
                            break;
                        case 16352:
                            DivWord = 32;
                            break;
                        case 16320:
                            DivWord = 64;
                            break;
                        case 16256:
                            DivWord = 128;
                            break;
                        case 16128:
                            DivWord = 256;
                            break;
                        case 16382:
                            DivWord = 2;
                            break;
                        case 16380:
                            DivWord = 4;
                            break;
                        case 16376:
                            DivWord = 8;
                            break;
                    }
                }
                else
                {
                    // NIOS2/PC => PIC24
                    switch (DividerValue)
                    {
                        // Only 2, 4, 8, 16, 32, 64, 128 and 256 are listed; any other input leaves
                        // DivWord at 0.
                        case 16:
                            DivWord = 16368;
                            break;
                        case 32:
                            DivWord = 16352;
                            break;
                        case 64:
                            DivWord = 16320;
                            break;
                        case 128:
                            DivWord = 16256;
                            break;
                        case 256:
                            DivWord = 16128;
                            break;
                        case 2:
                            DivWord = 16382;
                            break;
                        case 4:
                            DivWord = 16380;
                            break;
                        case 8:
                            DivWord = 16376;
                            break;
                    }
                }

                // 0 means the input matched no case.
                return DivWord;
        }

        /// <summary>
        /// Shared CheckedChanged handler for every flag check box; the sender's Name picks the
        /// FreqTable Enable property to set.
        /// </summary>
        private void srcTableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new srcTableCheckBoxCheckedChangedInvoke(srcTableCheckBox_CheckedChanged),
                    new object[] { sender, e });
            }
            else
            {
                // Holds the new checked state for the switch below.
                bool tempU32 = ((CheckBox)sender).Checked;
                
                try
                {

                    // Skipped during programmatic refreshes, when updateOtherTableParams sets
                    // Checked on every box.
                    if (!doNotUpdateMT)
                    {
                        switch (((CheckBox)sender).Name)
                        {
                            case "OUTGT4GCheckBox":
                                // Each case copies the box state straight into one FreqTable flag;
                                // there is no cross-check between related flags.
                                FreqTable.EnableOUTGT4G = tempU32;
                                break;
                            case "PLLDAC_SH_LOCheckBox":
                                FreqTable.EnablePLLDAC_SH_LO = tempU32;
                                break;
                            case "DBLR_ENCheckBox":
                                FreqTable.EnableDBLR_EN = tempU32;
                                break;
                            case "OUTGT1pt5GCheckBox":
                                FreqTable.EnableOUTGT1pt5G = tempU32;
                                break;
                            case "HIPWR_ENCheckBox":
                                FreqTable.EnableHIPWR_EN = tempU32;
                                break;
                            case "MEDPWR_ENCheckBox":
                                FreqTable.EnableMEDPWR_EN = tempU32;
                                break;
                            case "DIVA_ENCheckBox":
                                FreqTable.EnableDIVA_EN = tempU32;
                                break;
                            case "DIVA_SW1CheckBox":
                                FreqTable.EnableDIVA_SW1 = tempU32;
                                break;
                            case "DIVB_ENCheckBox":
                                FreqTable.EnableDIVB_EN = tempU32;
                                break;
                            case "DIVB_SW1CheckBox":
                                FreqTable.EnableDIVB_SW1 = tempU32;
                                break;
                            case "DIV1_DISCheckBox":
                                FreqTable.EnableDIV1_DIS = tempU32;
                                break;
                            case "DIVC_ENCheckBox":
                                FreqTable.EnableDIVC_EN = tempU32;
                                break;
                            case "REF_TUNE_SEL1CheckBox":
                                FreqTable.EnableREF_TUNE_SEL1 = tempU32;
                                break;
                            case "PLLDAC_SH_RFCheckBox":
                                FreqTable.EnablePLLDAC_SH_RF = tempU32;
                                break;
                            case "A1B_10DB_LCheckBox":
                                FreqTable.EnableA1B_10DB_L = tempU32;
                                break;
                            case "A1B_20DB_LCheckBox":
                                FreqTable.EnableA1B_20DB_L = tempU32;
                                break;
                            case "B2_30DB_SELCheckBox":
                                FreqTable.EnableB2_30DB_SEL = tempU32;
                                break;
                            case "B1_SELCheckBox":
                                FreqTable.EnableB1_SEL = tempU32;
                                break;
                            case "B2_SELCheckBox":
                                FreqTable.EnableB2_SEL = tempU32;
                                break;
                            case "B1_B_10DB_LCheckBox":
                                FreqTable.EnableB1_B_10DB_L = tempU32;
                                break;
                            case "B1_B_20DB_LCheckBox":
                                FreqTable.EnableB1_B_20DB_L = tempU32;
                                break;
                            case "B2_B_10DB_LCheckBox":
                                FreqTable.EnableB2_B_10DB_L = tempU32;
                                break;
                            case "B2_B_20DB_LCheckBox":
                                FreqTable.EnableB2_B_20DB_L = tempU32;
                                break;
                            case "B1_30DB_SELCheckBox":
                                FreqTable.EnableB1_30DB_SEL = tempU32;
                                break;
                            case "REF_TUNE_SEL0CheckBox":
                                FreqTable.EnableREF_TUNE_SEL0 = tempU32;
                                break;
                            case "A1_30DB_SELCheckBox":
                                FreqTable.EnableA1_30DB_SEL = tempU32;
                                break;
                            case "A1_SELCheckBox":
                                FreqTable.EnableA1_SEL = tempU32;
                                break;
                        }
                    }

                }
                catch (Exception ef)
                {
                    // Logged only; the box stays in its new state even if FreqTable refused it.
                    WriteErrorToEventLog(ef.Message);
                }
                finally
                {
                    // Set in finally, as in the numeric handler.
                    SendCommit = true;
                }
            }
        }

        #region TextBoxToolStrip functions

        private String DataPath
        {
            // Default data directory with a Data subfolder appended using a Windows path
            // separator.
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }

        /// <summary>
        /// Runs when the tool strip changes the shared menu item's value; it writes formatted text
        /// into the active box, which fires that box's own TextChanged handler and so reaches
        /// FreqTable.
        /// </summary>
        void msender_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent tmpevent = (NumericItemEvent) e;
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.One;
            // Converts the raw value to the current unit and returns the prefix through the out
            // argument, e.g. a value with the Mega prefix yields text such as "2500 MHz" below.
            decimal convertedValue = UnitConversion.ConvertToCurrentUnit(tmpevent.NumericVal, msender.TerminatorType, out prefix);
            // When the controller label equals STR_GAIN_RANGING, the active box is left untouched.
            if (((NumericRMenuItem)sender).Settings.ParamLabel == STR_GAIN_RANGING)
            {
            }
            else
            {
                // Guarded because no text box may have taken focus yet.
                if (mActiveCustomTextBox != null)
                    mActiveCustomTextBox.Text = Convert.ToDouble(convertedValue).ToString() + " " + Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
            }

        }

        /// <summary>
        /// Moves the tool strip to a newly focused text box: restores the old box's colours,
        /// highlights the new one, then copies its value, range and step sizes into msender.
        /// </summary>
        private void initilazeTexBoxToolStripForNumeric(CustomTextBox customTextBox, String strLabel)
        {
            // Restores the previous box to black on white before changing the link.
            if (mActiveCustomTextBox != null)
            {
                mActiveCustomTextBox.BackColor = Color.White;
                mActiveCustomTextBox.ForeColor = Color.Black;
            }
            mActiveCustomTextBox = customTextBox;
            if (mActiveCustomTextBox != null)
            {
                // The focused box is shown white on blue so the user can see which field the tool
                // strip edits.
                mActiveCustomTextBox.BackColor = Color.Blue;
                mActiveCustomTextBox.ForeColor = Color.White;
            }


            // Every box, including plain register words, is edited with Hertz as the unit.
            msender.TerminatorType = Terminator.TerminatorType.Hertz;

            msender.DecimalPlaces = customTextBox.DecimalPlaces;
            if (customTextBox != null)
            {
                // Seeds the tool strip with the box's current value.
                msender.NumericVal = customTextBox.Value;

            }
            else
            {
                msender.NumericVal = 1;
            }

            // Done last so the tool strip gets msender only after it holds the new value and
            // settings.
            AssignCommonValuestoControl(customTextBox, strLabel);

        }

        /// <summary>
        /// assign common value to controller
        /// </summary>
        /// <param name="customTextBox">text box</param>
        /// <param name="strLabel">label name</param>
        private void AssignCommonValuestoControl(CustomTextBox customTextBox, String strLabel)
        {
            // Range and steps come from the box, e.g. the attenuation box gives 0..315 in steps of
            // 5 and the divider boxes 2..65535 in steps of 2.
            msender.MaximumVal = customTextBox.Maximum;
            msender.MinimumVal = customTextBox.Minimum;
            msender.SmallIncrement = customTextBox.SmallIncrement;
            msender.LargeIncrement = customTextBox.LargeIncrement;

            ar.Label = strLabel;
            msender.ParamLabel = strLabel;
            // Assigning the controller hands msender to the tool strip, which then drives it.
            ar.Controller = msender;
        }

        #endregion


        #endregion

        /// <summary>
        /// when a text box enter, show text box tool strip, selected text box will be set to blue back color and white text
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        
        private void customTextBox_Enter(object sender, EventArgs e)
        {
            // Enter can fire off the UI thread only if raised by code, so the handler re-queues
            // itself as the others do.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new customTextBoxEnterInvoke(customTextBox_Enter),
                    new Object[] { sender, e });
            }
            else
            {
                try
                {
                    // Enables the tool strip, which check boxes and the tab control disable again
                    // on their own Enter.
                    ar.Enabled = true;
                    // The box's DisplayLable becomes the tool strip caption, e.g. "Src PLL
                    // Register 0".
                    this.initilazeTexBoxToolStripForNumeric((CustomTextBox)sender, ((CustomTextBox)sender).DisplayLable);
                }
                catch (Exception)
                { }
            }
        }

        private void disableToolStripOn_Enter(object sender, EventArgs e)
        {
            // Check boxes and the tab control share this handler, so the tool strip cannot edit a
            // text box while a non-numeric control has focus.
            ar.Enabled = false;
        }

        /// <summary>
        /// write and program table
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void writeFreqTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches the troubleshooting frequency table into write mode; the view is not
                // reloaded afterwards.
                FreqTableControl.SetTSToWriteHWProgMode();
            }
            catch (Exception ff)
            {
                // A failure is shown to the user as well as logged.
                System.Windows.Forms.MessageBox.Show(this,"System fails when writing to frequency table.", "freq table write error",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ff.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// read button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void readButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches to read mode first, so the reload that follows sees the values the
                // middle tier now holds.
                FreqTableControl.SetTSToReadHWProgMode();
                // Runs without raising doNotUpdateMT, so the change events fired by the reload go
                // through the normal handler path.
                updateOtherTableParams();
            }
            catch (Exception ff)
            {
                System.Windows.Forms.MessageBox.Show(this, "System fails when reading to frequency table.", "freq table read error",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ff.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// program cw button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void programCWFreqTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the middle tier to program the current CW frequency; this button only
                // changes mode and sends no field values itself.
                FreqTableControl.SetTSToHWProgFreqMode();

            }
            catch (Exception ff)
            {
                System.Windows.Forms.MessageBox.Show(this, "System fails when programming frequency table.", "freq table programming error",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ff.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// update CW frequency from MT
        /// </summary>
        private void updateTSFreqValue()
        {
            // Compared in Hz; when the box already matches CwFrequency nothing is written and the
            // caption is not rebuilt.
            if (FreqTableControl.CwFrequency != writeFreq(CWFreqSel.Value))
            {
                cwTSFrequency = writeFreq(CWFreqSel.Value);
                // Saves the new value as the one CWFreqSel_TextChanged returns to after a refused
                // entry.
                tempValue = writeFreq(CWFreqSel.Value);

                // Writing CwFrequency may make the middle tier raise its frequency events, whose
                // handlers hold doNotUpdateMT while they run.
                FreqTableControl.CwFrequency = writeFreq(CWFreqSel.Value);
                // Rebuilds the caption from the value just sent, e.g. 1e9 Hz shows as 1000 MHz.
                freqTableGroupBox.Text = "Frequency Table ( System Freq = " + GetFreqValWithFreqBlankingCheck((double)ConvertTOMHz(cwTSFrequency)) + " MHz )";

            }
        }
        /// <summary>
        /// Last accepted CW frequency in Hz; CWFreqSel_TextChanged restores the box to it when the
        /// user enters a value below StartFreq.
        /// </summary>
        private double tempValue;

        /// <summary>
        /// CWFreq TextBox TextChanged event 
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void CWFreqSel_TextChanged(object sender, EventArgs e)
        {
            // Re-runs on the UI thread when raised from another thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CWFreqSelTextChangedInvoke(CWFreqSel_TextChanged),
                    new object[] { sender, e });
            }
            else
            {
                try
                {

                    // Ignored during programmatic refreshes such as updateFreqValue.
                    if (!doNotUpdateMT)
                    {
                        // Pulls the value into 10..6000 MHz, e.g. 7000 becomes 6000, before it is
                        // compared or sent.
                        if (CWFreqSel.Value < CWFreqSel.Minimum) CWFreqSel.Value = CWFreqSel.Minimum;
                        else if (CWFreqSel.Value > CWFreqSel.Maximum) CWFreqSel.Value = CWFreqSel.Maximum;

                        // StartFreq is in Hz, so the box value is converted first; with StartFreq
                        // at 1e7 a 10 MHz entry passes.
                        if (writeFreq(CWFreqSel.Value) < FreqTableControl.StartFreq)
                        {
                            DialogResult result = DialogResult.None;

                            // Warns the user with StartFreq shown in MHz; the returned result is
                            // not used afterwards.
                            result = System.Windows.Forms.MessageBox.Show(this, "Start Frequency is " + ConvertTOMHz(FreqTableControl.StartFreq) + " MHz!",
                                "Please change Start Frequency.", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            // Returns the box to the last accepted frequency; the refused value is
                            // never sent.
                            CWFreqSel.Value = ConvertTOMHz(tempValue);
                        }
                        else
                        {
                            // Only a value at or above StartFreq reaches the middle tier.
                            updateTSFreqValue();
                        }
                    }
                }
                catch (Exception ef)
                {
                    // Logged only; the box may keep the text the user typed.
                    WriteErrorToEventLog(ef.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never created in InitializeComponent, so this branch only runs if
            // something assigns it; child controls are released through the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, with the same flag, so the base class can release its own resources.
            base.Dispose(disposing);
        }

                #region Windows Form Designer generated code

                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ar = new SolriFen.TextBoxComponents.TextBoxToolStrip(0);
            this.panel2 = new System.Windows.Forms.Panel();
            this.programHardwareTabControl = new System.Windows.Forms.TabControl();
            this.sourcePage = new System.Windows.Forms.TabPage();
            this.CWFreqSel = new SolriFen.TextBoxComponents.CustomTextBox();
            this.readButton = new System.Windows.Forms.Button();
            this.unitNote = new System.Windows.Forms.Label();
            this.systemFreqIndexLabel = new System.Windows.Forms.Label();
            this.programCWFrequencyButton = new System.Windows.Forms.Button();
            this.freqTableGroupBox = new System.Windows.Forms.GroupBox();
            this.LOPLLRegister6 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister5 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister4 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister3 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister2 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister1 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister0 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegister7 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister6 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister5 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister4 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister3 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister2 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister1 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister0 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegister7 = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLDDividerValueLabel = new System.Windows.Forms.Label();
            this.LOPLDDividerValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLDDividerValueLabel = new System.Windows.Forms.Label();
            this.srcPLDDividerValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.RefPretuneDACValueLabel = new System.Windows.Forms.Label();
            this.RefPretuneDACValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.B2IFDACValueLabel = new System.Windows.Forms.Label();
            this.B2IFDACValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.B1IFDACValueLabel = new System.Windows.Forms.Label();
            this.B1IFDACValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.A1IFDACValueLabel = new System.Windows.Forms.Label();
            this.A1IFDACValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.checkBoxPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.DIVC_ENCheckBox = new System.Windows.Forms.CheckBox();
            this.A1_SELCheckBox = new System.Windows.Forms.CheckBox();
            this.A1_30DB_SELCheckBox = new System.Windows.Forms.CheckBox();
            this.REF_TUNE_SEL0CheckBox = new System.Windows.Forms.CheckBox();
            this.VNAControl3RegisterLabel = new System.Windows.Forms.Label();
            this.B1_30DB_SELCheckBox = new System.Windows.Forms.CheckBox();
            this.B2_B_20DB_LCheckBox = new System.Windows.Forms.CheckBox();
            this.B2_B_10DB_LCheckBox = new System.Windows.Forms.CheckBox();
            this.B1_B_20DB_LCheckBox = new System.Windows.Forms.CheckBox();
            this.B1_B_10DB_LCheckBox = new System.Windows.Forms.CheckBox();
            this.B2_SELCheckBox = new System.Windows.Forms.CheckBox();
            this.B1_SELCheckBox = new System.Windows.Forms.CheckBox();
            this.B2_30DB_SELCheckBox = new System.Windows.Forms.CheckBox();
            this.A1B_20DB_LCheckBox = new System.Windows.Forms.CheckBox();
            this.A1B_10DB_LCheckBox = new System.Windows.Forms.CheckBox();
            this.VNAControl2RegisterLabel = new System.Windows.Forms.Label();
            this.VNAControl1RegisterLabel = new System.Windows.Forms.Label();
            this.PLLDAC_SH_RFCheckBox = new System.Windows.Forms.CheckBox();
            this.REF_TUNE_SEL1CheckBox = new System.Windows.Forms.CheckBox();
            this.DIVB_SW1CheckBox = new System.Windows.Forms.CheckBox();
            this.DIVA_SW1CheckBox = new System.Windows.Forms.CheckBox();
            this.OUTGT4GCheckBox = new System.Windows.Forms.CheckBox();
            this.PLLDAC_SH_LOCheckBox = new System.Windows.Forms.CheckBox();
            this.DIVB_ENCheckBox = new System.Windows.Forms.CheckBox();
            this.DBLR_ENCheckBox = new System.Windows.Forms.CheckBox();
            this.OUTGT1pt5GCheckBox = new System.Windows.Forms.CheckBox();
            this.HIPWR_ENCheckBox = new System.Windows.Forms.CheckBox();
            this.MEDPWR_ENCheckBox = new System.Windows.Forms.CheckBox();
            this.DIVA_ENCheckBox = new System.Windows.Forms.CheckBox();
            this.DIV1_DISCheckBox = new System.Windows.Forms.CheckBox();
            this.LOPreesterDACValueLabel = new System.Windows.Forms.Label();
            this.LOPreesterDACValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.LOPLLRegisterLabel7 = new System.Windows.Forms.Label();
            this.LOPLLRegisterLabel6 = new System.Windows.Forms.Label();
            this.LOPLLRegisterLabel5 = new System.Windows.Forms.Label();
            this.LOPLLRegisterLabel4 = new System.Windows.Forms.Label();
            this.LOPLLRegisterLabel3 = new System.Windows.Forms.Label();
            this.LOPLLRegisterLabel2 = new System.Windows.Forms.Label();
            this.LOPLLRegisterLabel1 = new System.Windows.Forms.Label();
            this.LOPLLRegisteLabel0 = new System.Windows.Forms.Label();
            this.srcPreesterDACValueLabel = new System.Windows.Forms.Label();
            this.srcOutputAttenValueLabel = new System.Windows.Forms.Label();
            this.srcPreesterDACValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcOutputAttenValue = new SolriFen.TextBoxComponents.CustomTextBox();
            this.srcPLLRegisterLabel7 = new System.Windows.Forms.Label();
            this.srcPLLRegisterLabel6 = new System.Windows.Forms.Label();
            this.srcPLLRegisterLabel5 = new System.Windows.Forms.Label();
            this.srcPLLRegister4Label = new System.Windows.Forms.Label();
            this.srcPLLRegisterLabel3 = new System.Windows.Forms.Label();
            this.srcPLLRegisterLabel2 = new System.Windows.Forms.Label();
            this.srcPLLRegisterLabel1 = new System.Windows.Forms.Label();
            this.srcPLLRegisterLabel0 = new System.Windows.Forms.Label();
            this.writeFreqTableButton = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.programHardwareTabControl.SuspendLayout();
            this.sourcePage.SuspendLayout();
            this.freqTableGroupBox.SuspendLayout();
            this.checkBoxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 40);
            this.panel1.TabIndex = 4;
            // 
            // ar
            // 
            this.ar.Controller = null;
            this.ar.DecimalPlaces = 0;
            this.ar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ar.KeyBoardFilter = null;
            this.ar.Label = "";
            this.ar.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ar.Location = new System.Drawing.Point(0, 0);
            this.ar.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.ar.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ar.MinimumSize = new System.Drawing.Size(0, 35);
            this.ar.Name = "DGVTextBoxToolStrip";
            this.ar.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ar.ParamLabel = null;
            this.ar.ShowCloseButton = true;
            this.ar.Size = new System.Drawing.Size(762, 47);
            this.ar.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ar.Stretch = true;
            this.ar.TabIndex = 1;
            this.ar.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.One;
            this.ar.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hertz;
            this.ar.Text = "textBoxToolStrip1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.programHardwareTabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(860, 307);
            this.panel2.TabIndex = 3;
            // 
            // programHardwareTabControl
            // 
            this.programHardwareTabControl.Controls.Add(this.sourcePage);
            this.programHardwareTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programHardwareTabControl.Location = new System.Drawing.Point(0, 0);
            this.programHardwareTabControl.Multiline = true;
            this.programHardwareTabControl.Name = "programHardwareTabControl";
            this.programHardwareTabControl.SelectedIndex = 0;
            this.programHardwareTabControl.Size = new System.Drawing.Size(860, 307);
            this.programHardwareTabControl.TabIndex = 0;
            this.programHardwareTabControl.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            // 
            // sourcePage
            // 
            this.sourcePage.AutoScroll = true;
            this.sourcePage.BackColor = System.Drawing.Color.PapayaWhip;
            this.sourcePage.Controls.Add(this.CWFreqSel);
            this.sourcePage.Controls.Add(this.readButton);
            this.sourcePage.Controls.Add(this.unitNote);
            this.sourcePage.Controls.Add(this.systemFreqIndexLabel);
            this.sourcePage.Controls.Add(this.programCWFrequencyButton);
            this.sourcePage.Controls.Add(this.freqTableGroupBox);
            this.sourcePage.Controls.Add(this.writeFreqTableButton);
            this.sourcePage.Location = new System.Drawing.Point(4, 22);
            this.sourcePage.Name = "sourcePage";
            this.sourcePage.Padding = new System.Windows.Forms.Padding(3);
            this.sourcePage.Size = new System.Drawing.Size(852, 281);
            this.sourcePage.TabIndex = 0;
            this.sourcePage.Text = "Source ";
            // 
            // CWFreqSel
            // 
            this.CWFreqSel.DecimalPlaces = 0;
            this.CWFreqSel.DisplayLable = "";
            this.CWFreqSel.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.CWFreqSel.Location = new System.Drawing.Point(146, 15);
            this.CWFreqSel.Maximum = new decimal(new int[] {
            1705032704,
            1,
            0,
            0});
            this.CWFreqSel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CWFreqSel.Name = "CWFreqSel";
            this.CWFreqSel.Size = new System.Drawing.Size(120, 20);
            this.CWFreqSel.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CWFreqSel.TabIndex = 1;
            this.CWFreqSel.Text = "1";
            this.CWFreqSel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CWFreqSel.TextChanged += new System.EventHandler(this.CWFreqSel_TextChanged);
            this.CWFreqSel.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // readButton
            // 
            this.readButton.Location = new System.Drawing.Point(768, 91);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(77, 23);
            this.readButton.TabIndex = 6;
            this.readButton.Text = "Read";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // unitNote
            // 
            this.unitNote.AutoSize = true;
            this.unitNote.ForeColor = System.Drawing.Color.Red;
            this.unitNote.Location = new System.Drawing.Point(533, 17);
            this.unitNote.Name = "unitNote";
            this.unitNote.Size = new System.Drawing.Size(193, 13);
            this.unitNote.TabIndex = 3;
            this.unitNote.Text = "***** Note: All freq units are in MHz *****";
            // 
            // systemFreqIndexLabel
            // 
            this.systemFreqIndexLabel.AutoSize = true;
            this.systemFreqIndexLabel.Location = new System.Drawing.Point(59, 17);
            this.systemFreqIndexLabel.Name = "systemFreqIndexLabel";
            this.systemFreqIndexLabel.Size = new System.Drawing.Size(78, 13);
            this.systemFreqIndexLabel.TabIndex = 0;
            this.systemFreqIndexLabel.Text = "CW Frequency";
            // 
            // programCWFrequencyButton
            // 
            this.programCWFrequencyButton.Location = new System.Drawing.Point(272, 12);
            this.programCWFrequencyButton.Name = "programCWFrequencyButton";
            this.programCWFrequencyButton.Size = new System.Drawing.Size(138, 23);
            this.programCWFrequencyButton.TabIndex = 2;
            this.programCWFrequencyButton.Text = "Program CW Frequency";
            this.programCWFrequencyButton.UseVisualStyleBackColor = true;
            this.programCWFrequencyButton.Click += new System.EventHandler(this.programCWFreqTableButton_Click);
            // 
            // freqTableGroupBox
            // 
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister6);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister5);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister4);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister3);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister2);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister1);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister0);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegister7);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister6);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister5);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister4);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister3);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister2);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister1);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister0);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister7);
            this.freqTableGroupBox.Controls.Add(this.LOPLDDividerValueLabel);
            this.freqTableGroupBox.Controls.Add(this.LOPLDDividerValue);
            this.freqTableGroupBox.Controls.Add(this.srcPLDDividerValueLabel);
            this.freqTableGroupBox.Controls.Add(this.srcPLDDividerValue);
            this.freqTableGroupBox.Controls.Add(this.RefPretuneDACValueLabel);
            this.freqTableGroupBox.Controls.Add(this.RefPretuneDACValue);
            this.freqTableGroupBox.Controls.Add(this.B2IFDACValueLabel);
            this.freqTableGroupBox.Controls.Add(this.B2IFDACValue);
            this.freqTableGroupBox.Controls.Add(this.B1IFDACValueLabel);
            this.freqTableGroupBox.Controls.Add(this.B1IFDACValue);
            this.freqTableGroupBox.Controls.Add(this.A1IFDACValueLabel);
            this.freqTableGroupBox.Controls.Add(this.A1IFDACValue);
            this.freqTableGroupBox.Controls.Add(this.checkBoxPanel);
            this.freqTableGroupBox.Controls.Add(this.LOPreesterDACValueLabel);
            this.freqTableGroupBox.Controls.Add(this.LOPreesterDACValue);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel7);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel6);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel5);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel4);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel3);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel2);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisterLabel1);
            this.freqTableGroupBox.Controls.Add(this.LOPLLRegisteLabel0);
            this.freqTableGroupBox.Controls.Add(this.srcPreesterDACValueLabel);
            this.freqTableGroupBox.Controls.Add(this.srcOutputAttenValueLabel);
            this.freqTableGroupBox.Controls.Add(this.srcPreesterDACValue);
            this.freqTableGroupBox.Controls.Add(this.srcOutputAttenValue);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel7);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel6);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel5);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegister4Label);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel3);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel2);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel1);
            this.freqTableGroupBox.Controls.Add(this.srcPLLRegisterLabel0);
            this.freqTableGroupBox.Location = new System.Drawing.Point(18, 41);
            this.freqTableGroupBox.Name = "freqTableGroupBox";
            this.freqTableGroupBox.Size = new System.Drawing.Size(744, 273);
            this.freqTableGroupBox.TabIndex = 2;
            this.freqTableGroupBox.TabStop = false;
            this.freqTableGroupBox.Text = "Frequency Table (System Freq = 5 MHz)";
            // 
            // LOPLLRegister6
            // 
            this.LOPLLRegister6.DecimalPlaces = 0;
            this.LOPLLRegister6.DisplayLable = "LO PLL Register 6";
            this.LOPLLRegister6.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister6.Location = new System.Drawing.Point(296, 170);
            this.LOPLLRegister6.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister6.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister6.Name = "LOPLLRegister6";
            this.LOPLLRegister6.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister6.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister6.TabIndex = 82;
            this.LOPLLRegister6.Text = "0";
            this.LOPLLRegister6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister6.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister6.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister5
            // 
            this.LOPLLRegister5.DecimalPlaces = 0;
            this.LOPLLRegister5.DisplayLable = "LO PLL Register 5";
            this.LOPLLRegister5.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister5.Location = new System.Drawing.Point(296, 147);
            this.LOPLLRegister5.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister5.Name = "LOPLLRegister5";
            this.LOPLLRegister5.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister5.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister5.TabIndex = 81;
            this.LOPLLRegister5.Text = "0";
            this.LOPLLRegister5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister5.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister5.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister4
            // 
            this.LOPLLRegister4.DecimalPlaces = 0;
            this.LOPLLRegister4.DisplayLable = "LO PLL Register 4";
            this.LOPLLRegister4.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister4.Location = new System.Drawing.Point(296, 124);
            this.LOPLLRegister4.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister4.Name = "LOPLLRegister4";
            this.LOPLLRegister4.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister4.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister4.TabIndex = 80;
            this.LOPLLRegister4.Text = "0";
            this.LOPLLRegister4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister4.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister4.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister3
            // 
            this.LOPLLRegister3.DecimalPlaces = 0;
            this.LOPLLRegister3.DisplayLable = "LO PLL Register 3";
            this.LOPLLRegister3.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister3.Location = new System.Drawing.Point(296, 101);
            this.LOPLLRegister3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister3.Name = "LOPLLRegister3";
            this.LOPLLRegister3.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister3.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister3.TabIndex = 79;
            this.LOPLLRegister3.Text = "0";
            this.LOPLLRegister3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister3.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister3.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister2
            // 
            this.LOPLLRegister2.DecimalPlaces = 0;
            this.LOPLLRegister2.DisplayLable = "LO PLL Register 2";
            this.LOPLLRegister2.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister2.Location = new System.Drawing.Point(296, 78);
            this.LOPLLRegister2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister2.Name = "LOPLLRegister2";
            this.LOPLLRegister2.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister2.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister2.TabIndex = 78;
            this.LOPLLRegister2.Text = "0";
            this.LOPLLRegister2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister2.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister2.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister1
            // 
            this.LOPLLRegister1.DecimalPlaces = 0;
            this.LOPLLRegister1.DisplayLable = "LO PLL Register 1";
            this.LOPLLRegister1.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister1.Location = new System.Drawing.Point(296, 55);
            this.LOPLLRegister1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister1.Name = "LOPLLRegister1";
            this.LOPLLRegister1.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister1.TabIndex = 77;
            this.LOPLLRegister1.Text = "0";
            this.LOPLLRegister1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister1.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister1.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister0
            // 
            this.LOPLLRegister0.DecimalPlaces = 0;
            this.LOPLLRegister0.DisplayLable = "LO PLL Register 0";
            this.LOPLLRegister0.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister0.Location = new System.Drawing.Point(296, 32);
            this.LOPLLRegister0.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister0.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister0.Name = "LOPLLRegister0";
            this.LOPLLRegister0.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister0.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister0.TabIndex = 76;
            this.LOPLLRegister0.Text = "0";
            this.LOPLLRegister0.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister0.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister0.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegister7
            // 
            this.LOPLLRegister7.DecimalPlaces = 0;
            this.LOPLLRegister7.DisplayLable = "LO PLL Register 7";
            this.LOPLLRegister7.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister7.Location = new System.Drawing.Point(296, 193);
            this.LOPLLRegister7.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LOPLLRegister7.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister7.Name = "LOPLLRegister7";
            this.LOPLLRegister7.Size = new System.Drawing.Size(76, 20);
            this.LOPLLRegister7.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPLLRegister7.TabIndex = 75;
            this.LOPLLRegister7.Text = "0";
            this.LOPLLRegister7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLLRegister7.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLLRegister7.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister6
            // 
            this.srcPLLRegister6.DecimalPlaces = 0;
            this.srcPLLRegister6.DisplayLable = "Src PLL Register 6";
            this.srcPLLRegister6.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister6.Location = new System.Drawing.Point(108, 170);
            this.srcPLLRegister6.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister6.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister6.Name = "srcPLLRegister6";
            this.srcPLLRegister6.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister6.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister6.TabIndex = 74;
            this.srcPLLRegister6.Text = "0";
            this.srcPLLRegister6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister6.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister6.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister5
            // 
            this.srcPLLRegister5.DecimalPlaces = 0;
            this.srcPLLRegister5.DisplayLable = "Src PLL Register 5";
            this.srcPLLRegister5.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister5.Location = new System.Drawing.Point(108, 147);
            this.srcPLLRegister5.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister5.Name = "srcPLLRegister5";
            this.srcPLLRegister5.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister5.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister5.TabIndex = 73;
            this.srcPLLRegister5.Text = "0";
            this.srcPLLRegister5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister5.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister5.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister4
            // 
            this.srcPLLRegister4.DecimalPlaces = 0;
            this.srcPLLRegister4.DisplayLable = "Src PLL Register 4";
            this.srcPLLRegister4.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister4.Location = new System.Drawing.Point(108, 124);
            this.srcPLLRegister4.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister4.Name = "srcPLLRegister4";
            this.srcPLLRegister4.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister4.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister4.TabIndex = 72;
            this.srcPLLRegister4.Text = "0";
            this.srcPLLRegister4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister4.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister4.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister3
            // 
            this.srcPLLRegister3.DecimalPlaces = 0;
            this.srcPLLRegister3.DisplayLable = "Src PLL Register 3";
            this.srcPLLRegister3.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister3.Location = new System.Drawing.Point(108, 101);
            this.srcPLLRegister3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister3.Name = "srcPLLRegister3";
            this.srcPLLRegister3.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister3.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister3.TabIndex = 71;
            this.srcPLLRegister3.Text = "0";
            this.srcPLLRegister3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister3.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister3.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister2
            // 
            this.srcPLLRegister2.DecimalPlaces = 0;
            this.srcPLLRegister2.DisplayLable = "Src PLL Register 2";
            this.srcPLLRegister2.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister2.Location = new System.Drawing.Point(108, 78);
            this.srcPLLRegister2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister2.Name = "srcPLLRegister2";
            this.srcPLLRegister2.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister2.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister2.TabIndex = 70;
            this.srcPLLRegister2.Text = "0";
            this.srcPLLRegister2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister2.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister2.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister1
            // 
            this.srcPLLRegister1.DecimalPlaces = 0;
            this.srcPLLRegister1.DisplayLable = "Src PLL Register 1";
            this.srcPLLRegister1.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister1.Location = new System.Drawing.Point(108, 55);
            this.srcPLLRegister1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister1.Name = "srcPLLRegister1";
            this.srcPLLRegister1.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister1.TabIndex = 69;
            this.srcPLLRegister1.Text = "0";
            this.srcPLLRegister1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister1.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister1.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister0
            // 
            this.srcPLLRegister0.DecimalPlaces = 0;
            this.srcPLLRegister0.DisplayLable = "Src PLL Register 0";
            this.srcPLLRegister0.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister0.Location = new System.Drawing.Point(108, 32);
            this.srcPLLRegister0.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister0.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister0.Name = "srcPLLRegister0";
            this.srcPLLRegister0.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister0.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister0.TabIndex = 68;
            this.srcPLLRegister0.Text = "0";
            this.srcPLLRegister0.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister0.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister0.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegister7
            // 
            this.srcPLLRegister7.DecimalPlaces = 0;
            this.srcPLLRegister7.DisplayLable = "Src PLL Register 7";
            this.srcPLLRegister7.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister7.Location = new System.Drawing.Point(108, 193);
            this.srcPLLRegister7.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.srcPLLRegister7.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister7.Name = "srcPLLRegister7";
            this.srcPLLRegister7.Size = new System.Drawing.Size(76, 20);
            this.srcPLLRegister7.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPLLRegister7.TabIndex = 67;
            this.srcPLLRegister7.Text = "0";
            this.srcPLLRegister7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLLRegister7.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLLRegister7.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLDDividerValueLabel
            // 
            this.LOPLDDividerValueLabel.AutoSize = true;
            this.LOPLDDividerValueLabel.Location = new System.Drawing.Point(388, 218);
            this.LOPLDDividerValueLabel.Name = "LOPLDDividerValueLabel";
            this.LOPLDDividerValueLabel.Size = new System.Drawing.Size(111, 13);
            this.LOPLDDividerValueLabel.TabIndex = 49;
            this.LOPLDDividerValueLabel.Text = "LO PLD Divider Value";
            // 
            // LOPLDDividerValue
            // 
            this.LOPLDDividerValue.DecimalPlaces = 0;
            this.LOPLDDividerValue.DisplayLable = "LO PLD Divider Value";
            this.LOPLDDividerValue.LargeIncrement = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.LOPLDDividerValue.Location = new System.Drawing.Point(511, 215);
            this.LOPLDDividerValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LOPLDDividerValue.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.LOPLDDividerValue.Name = "LOPLDDividerValue";
            this.LOPLDDividerValue.Size = new System.Drawing.Size(55, 20);
            this.LOPLDDividerValue.SmallIncrement = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.LOPLDDividerValue.TabIndex = 50;
            this.LOPLDDividerValue.Text = "0";
            this.LOPLDDividerValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPLDDividerValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPLDDividerValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLDDividerValueLabel
            // 
            this.srcPLDDividerValueLabel.AutoSize = true;
            this.srcPLDDividerValueLabel.Location = new System.Drawing.Point(388, 196);
            this.srcPLDDividerValueLabel.Name = "srcPLDDividerValueLabel";
            this.srcPLDDividerValueLabel.Size = new System.Drawing.Size(113, 13);
            this.srcPLDDividerValueLabel.TabIndex = 47;
            this.srcPLDDividerValueLabel.Text = "Src PLD Divider Value";
            // 
            // srcPLDDividerValue
            // 
            this.srcPLDDividerValue.DecimalPlaces = 0;
            this.srcPLDDividerValue.DisplayLable = "Src PLD Divider Value";
            this.srcPLDDividerValue.LargeIncrement = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.srcPLDDividerValue.Location = new System.Drawing.Point(511, 192);
            this.srcPLDDividerValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.srcPLDDividerValue.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.srcPLDDividerValue.Name = "srcPLDDividerValue";
            this.srcPLDDividerValue.Size = new System.Drawing.Size(55, 20);
            this.srcPLDDividerValue.SmallIncrement = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.srcPLDDividerValue.TabIndex = 48;
            this.srcPLDDividerValue.Text = "0";
            this.srcPLDDividerValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPLDDividerValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPLDDividerValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // RefPretuneDACValueLabel
            // 
            this.RefPretuneDACValueLabel.AutoSize = true;
            this.RefPretuneDACValueLabel.Location = new System.Drawing.Point(388, 173);
            this.RefPretuneDACValueLabel.Name = "RefPretuneDACValueLabel";
            this.RefPretuneDACValueLabel.Size = new System.Drawing.Size(119, 13);
            this.RefPretuneDACValueLabel.TabIndex = 45;
            this.RefPretuneDACValueLabel.Text = "Ref Pretune DAC Value";
            // 
            // RefPretuneDACValue
            // 
            this.RefPretuneDACValue.DecimalPlaces = 0;
            this.RefPretuneDACValue.DisplayLable = "Ref Pretune DAC Value";
            this.RefPretuneDACValue.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RefPretuneDACValue.Location = new System.Drawing.Point(511, 169);
            this.RefPretuneDACValue.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.RefPretuneDACValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RefPretuneDACValue.Name = "RefPretuneDACValue";
            this.RefPretuneDACValue.Size = new System.Drawing.Size(55, 20);
            this.RefPretuneDACValue.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RefPretuneDACValue.TabIndex = 46;
            this.RefPretuneDACValue.Text = "0";
            this.RefPretuneDACValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RefPretuneDACValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.RefPretuneDACValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // B2IFDACValueLabel
            // 
            this.B2IFDACValueLabel.AutoSize = true;
            this.B2IFDACValueLabel.Location = new System.Drawing.Point(388, 150);
            this.B2IFDACValueLabel.Name = "B2IFDACValueLabel";
            this.B2IFDACValueLabel.Size = new System.Drawing.Size(87, 13);
            this.B2IFDACValueLabel.TabIndex = 43;
            this.B2IFDACValueLabel.Text = "B2 IF DAC Value";
            // 
            // B2IFDACValue
            // 
            this.B2IFDACValue.DecimalPlaces = 0;
            this.B2IFDACValue.DisplayLable = "B2 IF DAC Value";
            this.B2IFDACValue.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B2IFDACValue.Location = new System.Drawing.Point(511, 146);
            this.B2IFDACValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.B2IFDACValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.B2IFDACValue.Name = "B2IFDACValue";
            this.B2IFDACValue.Size = new System.Drawing.Size(55, 20);
            this.B2IFDACValue.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B2IFDACValue.TabIndex = 44;
            this.B2IFDACValue.Text = "0";
            this.B2IFDACValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.B2IFDACValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.B2IFDACValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // B1IFDACValueLabel
            // 
            this.B1IFDACValueLabel.AutoSize = true;
            this.B1IFDACValueLabel.Location = new System.Drawing.Point(388, 127);
            this.B1IFDACValueLabel.Name = "B1IFDACValueLabel";
            this.B1IFDACValueLabel.Size = new System.Drawing.Size(87, 13);
            this.B1IFDACValueLabel.TabIndex = 41;
            this.B1IFDACValueLabel.Text = "B1 IF DAC Value";
            // 
            // B1IFDACValue
            // 
            this.B1IFDACValue.DecimalPlaces = 0;
            this.B1IFDACValue.DisplayLable = "B1 IF DAC Value";
            this.B1IFDACValue.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B1IFDACValue.Location = new System.Drawing.Point(511, 123);
            this.B1IFDACValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.B1IFDACValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.B1IFDACValue.Name = "B1IFDACValue";
            this.B1IFDACValue.Size = new System.Drawing.Size(55, 20);
            this.B1IFDACValue.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B1IFDACValue.TabIndex = 42;
            this.B1IFDACValue.Text = "0";
            this.B1IFDACValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.B1IFDACValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.B1IFDACValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // A1IFDACValueLabel
            // 
            this.A1IFDACValueLabel.AutoSize = true;
            this.A1IFDACValueLabel.Location = new System.Drawing.Point(388, 104);
            this.A1IFDACValueLabel.Name = "A1IFDACValueLabel";
            this.A1IFDACValueLabel.Size = new System.Drawing.Size(87, 13);
            this.A1IFDACValueLabel.TabIndex = 39;
            this.A1IFDACValueLabel.Text = "A1 IF DAC Value";
            // 
            // A1IFDACValue
            // 
            this.A1IFDACValue.DecimalPlaces = 0;
            this.A1IFDACValue.DisplayLable = "A1 IF DAC Value";
            this.A1IFDACValue.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.A1IFDACValue.Location = new System.Drawing.Point(511, 100);
            this.A1IFDACValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.A1IFDACValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.A1IFDACValue.Name = "A1IFDACValue";
            this.A1IFDACValue.Size = new System.Drawing.Size(55, 20);
            this.A1IFDACValue.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.A1IFDACValue.TabIndex = 40;
            this.A1IFDACValue.Text = "0";
            this.A1IFDACValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.A1IFDACValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.A1IFDACValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // checkBoxPanel
            // 
            this.checkBoxPanel.AutoScroll = true;
            this.checkBoxPanel.Controls.Add(this.label1);
            this.checkBoxPanel.Controls.Add(this.DIVC_ENCheckBox);
            this.checkBoxPanel.Controls.Add(this.A1_SELCheckBox);
            this.checkBoxPanel.Controls.Add(this.A1_30DB_SELCheckBox);
            this.checkBoxPanel.Controls.Add(this.REF_TUNE_SEL0CheckBox);
            this.checkBoxPanel.Controls.Add(this.VNAControl3RegisterLabel);
            this.checkBoxPanel.Controls.Add(this.B1_30DB_SELCheckBox);
            this.checkBoxPanel.Controls.Add(this.B2_B_20DB_LCheckBox);
            this.checkBoxPanel.Controls.Add(this.B2_B_10DB_LCheckBox);
            this.checkBoxPanel.Controls.Add(this.B1_B_20DB_LCheckBox);
            this.checkBoxPanel.Controls.Add(this.B1_B_10DB_LCheckBox);
            this.checkBoxPanel.Controls.Add(this.B2_SELCheckBox);
            this.checkBoxPanel.Controls.Add(this.B1_SELCheckBox);
            this.checkBoxPanel.Controls.Add(this.B2_30DB_SELCheckBox);
            this.checkBoxPanel.Controls.Add(this.A1B_20DB_LCheckBox);
            this.checkBoxPanel.Controls.Add(this.A1B_10DB_LCheckBox);
            this.checkBoxPanel.Controls.Add(this.VNAControl2RegisterLabel);
            this.checkBoxPanel.Controls.Add(this.VNAControl1RegisterLabel);
            this.checkBoxPanel.Controls.Add(this.PLLDAC_SH_RFCheckBox);
            this.checkBoxPanel.Controls.Add(this.REF_TUNE_SEL1CheckBox);
            this.checkBoxPanel.Controls.Add(this.DIVB_SW1CheckBox);
            this.checkBoxPanel.Controls.Add(this.DIVA_SW1CheckBox);
            this.checkBoxPanel.Controls.Add(this.OUTGT4GCheckBox);
            this.checkBoxPanel.Controls.Add(this.PLLDAC_SH_LOCheckBox);
            this.checkBoxPanel.Controls.Add(this.DIVB_ENCheckBox);
            this.checkBoxPanel.Controls.Add(this.DBLR_ENCheckBox);
            this.checkBoxPanel.Controls.Add(this.OUTGT1pt5GCheckBox);
            this.checkBoxPanel.Controls.Add(this.HIPWR_ENCheckBox);
            this.checkBoxPanel.Controls.Add(this.MEDPWR_ENCheckBox);
            this.checkBoxPanel.Controls.Add(this.DIVA_ENCheckBox);
            this.checkBoxPanel.Controls.Add(this.DIV1_DISCheckBox);
            this.checkBoxPanel.Location = new System.Drawing.Point(579, 14);
            this.checkBoxPanel.Name = "checkBoxPanel";
            this.checkBoxPanel.Size = new System.Drawing.Size(159, 249);
            this.checkBoxPanel.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(13, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "VNA Control 1 Register";
            // 
            // DIVC_ENCheckBox
            // 
            this.DIVC_ENCheckBox.AutoSize = true;
            this.DIVC_ENCheckBox.Location = new System.Drawing.Point(12, 274);
            this.DIVC_ENCheckBox.Name = "DIVC_ENCheckBox";
            this.DIVC_ENCheckBox.Size = new System.Drawing.Size(72, 17);
            this.DIVC_ENCheckBox.TabIndex = 53;
            this.DIVC_ENCheckBox.Text = "DIVC_EN";
            this.DIVC_ENCheckBox.UseVisualStyleBackColor = true;
            this.DIVC_ENCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DIVC_ENCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // A1_SELCheckBox
            // 
            this.A1_SELCheckBox.AutoSize = true;
            this.A1_SELCheckBox.Location = new System.Drawing.Point(12, 660);
            this.A1_SELCheckBox.Name = "A1_SELCheckBox";
            this.A1_SELCheckBox.Size = new System.Drawing.Size(65, 17);
            this.A1_SELCheckBox.TabIndex = 52;
            this.A1_SELCheckBox.Text = "A1_SEL";
            this.A1_SELCheckBox.UseVisualStyleBackColor = true;
            this.A1_SELCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.A1_SELCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // A1_30DB_SELCheckBox
            // 
            this.A1_30DB_SELCheckBox.AutoSize = true;
            this.A1_30DB_SELCheckBox.Location = new System.Drawing.Point(12, 638);
            this.A1_30DB_SELCheckBox.Name = "A1_30DB_SELCheckBox";
            this.A1_30DB_SELCheckBox.Size = new System.Drawing.Size(98, 17);
            this.A1_30DB_SELCheckBox.TabIndex = 51;
            this.A1_30DB_SELCheckBox.Text = "A1_30DB_SEL";
            this.A1_30DB_SELCheckBox.UseVisualStyleBackColor = true;
            this.A1_30DB_SELCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.A1_30DB_SELCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // REF_TUNE_SEL0CheckBox
            // 
            this.REF_TUNE_SEL0CheckBox.AutoSize = true;
            this.REF_TUNE_SEL0CheckBox.Location = new System.Drawing.Point(12, 617);
            this.REF_TUNE_SEL0CheckBox.Name = "REF_TUNE_SEL0CheckBox";
            this.REF_TUNE_SEL0CheckBox.Size = new System.Drawing.Size(115, 17);
            this.REF_TUNE_SEL0CheckBox.TabIndex = 50;
            this.REF_TUNE_SEL0CheckBox.Text = "REF_TUNE_SEL0";
            this.REF_TUNE_SEL0CheckBox.UseVisualStyleBackColor = true;
            this.REF_TUNE_SEL0CheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.REF_TUNE_SEL0CheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // VNAControl3RegisterLabel
            // 
            this.VNAControl3RegisterLabel.AutoSize = true;
            this.VNAControl3RegisterLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.VNAControl3RegisterLabel.Location = new System.Drawing.Point(12, 597);
            this.VNAControl3RegisterLabel.Name = "VNAControl3RegisterLabel";
            this.VNAControl3RegisterLabel.Size = new System.Drawing.Size(116, 13);
            this.VNAControl3RegisterLabel.TabIndex = 49;
            this.VNAControl3RegisterLabel.Text = "VNA Control 3 Register";
            // 
            // B1_30DB_SELCheckBox
            // 
            this.B1_30DB_SELCheckBox.AutoSize = true;
            this.B1_30DB_SELCheckBox.Location = new System.Drawing.Point(12, 573);
            this.B1_30DB_SELCheckBox.Name = "B1_30DB_SELCheckBox";
            this.B1_30DB_SELCheckBox.Size = new System.Drawing.Size(98, 17);
            this.B1_30DB_SELCheckBox.TabIndex = 48;
            this.B1_30DB_SELCheckBox.Text = "B1_30DB_SEL";
            this.B1_30DB_SELCheckBox.UseVisualStyleBackColor = true;
            this.B1_30DB_SELCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B1_30DB_SELCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B2_B_20DB_LCheckBox
            // 
            this.B2_B_20DB_LCheckBox.AutoSize = true;
            this.B2_B_20DB_LCheckBox.Location = new System.Drawing.Point(12, 550);
            this.B2_B_20DB_LCheckBox.Name = "B2_B_20DB_LCheckBox";
            this.B2_B_20DB_LCheckBox.Size = new System.Drawing.Size(97, 17);
            this.B2_B_20DB_LCheckBox.TabIndex = 47;
            this.B2_B_20DB_LCheckBox.Text = "B2_B_20DB_L";
            this.B2_B_20DB_LCheckBox.UseVisualStyleBackColor = true;
            this.B2_B_20DB_LCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B2_B_20DB_LCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B2_B_10DB_LCheckBox
            // 
            this.B2_B_10DB_LCheckBox.AutoSize = true;
            this.B2_B_10DB_LCheckBox.Location = new System.Drawing.Point(12, 527);
            this.B2_B_10DB_LCheckBox.Name = "B2_B_10DB_LCheckBox";
            this.B2_B_10DB_LCheckBox.Size = new System.Drawing.Size(97, 17);
            this.B2_B_10DB_LCheckBox.TabIndex = 46;
            this.B2_B_10DB_LCheckBox.Text = "B2_B_10DB_L";
            this.B2_B_10DB_LCheckBox.UseVisualStyleBackColor = true;
            this.B2_B_10DB_LCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B2_B_10DB_LCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B1_B_20DB_LCheckBox
            // 
            this.B1_B_20DB_LCheckBox.AutoSize = true;
            this.B1_B_20DB_LCheckBox.Location = new System.Drawing.Point(12, 504);
            this.B1_B_20DB_LCheckBox.Name = "B1_B_20DB_LCheckBox";
            this.B1_B_20DB_LCheckBox.Size = new System.Drawing.Size(97, 17);
            this.B1_B_20DB_LCheckBox.TabIndex = 45;
            this.B1_B_20DB_LCheckBox.Text = "B1_B_20DB_L";
            this.B1_B_20DB_LCheckBox.UseVisualStyleBackColor = true;
            this.B1_B_20DB_LCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B1_B_20DB_LCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B1_B_10DB_LCheckBox
            // 
            this.B1_B_10DB_LCheckBox.AutoSize = true;
            this.B1_B_10DB_LCheckBox.Location = new System.Drawing.Point(12, 481);
            this.B1_B_10DB_LCheckBox.Name = "B1_B_10DB_LCheckBox";
            this.B1_B_10DB_LCheckBox.Size = new System.Drawing.Size(97, 17);
            this.B1_B_10DB_LCheckBox.TabIndex = 44;
            this.B1_B_10DB_LCheckBox.Text = "B1_B_10DB_L";
            this.B1_B_10DB_LCheckBox.UseVisualStyleBackColor = true;
            this.B1_B_10DB_LCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B1_B_10DB_LCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B2_SELCheckBox
            // 
            this.B2_SELCheckBox.AutoSize = true;
            this.B2_SELCheckBox.Location = new System.Drawing.Point(12, 458);
            this.B2_SELCheckBox.Name = "B2_SELCheckBox";
            this.B2_SELCheckBox.Size = new System.Drawing.Size(65, 17);
            this.B2_SELCheckBox.TabIndex = 43;
            this.B2_SELCheckBox.Text = "B2_SEL";
            this.B2_SELCheckBox.UseVisualStyleBackColor = true;
            this.B2_SELCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B2_SELCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B1_SELCheckBox
            // 
            this.B1_SELCheckBox.AutoSize = true;
            this.B1_SELCheckBox.Location = new System.Drawing.Point(12, 435);
            this.B1_SELCheckBox.Name = "B1_SELCheckBox";
            this.B1_SELCheckBox.Size = new System.Drawing.Size(65, 17);
            this.B1_SELCheckBox.TabIndex = 42;
            this.B1_SELCheckBox.Text = "B1_SEL";
            this.B1_SELCheckBox.UseVisualStyleBackColor = true;
            this.B1_SELCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B1_SELCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // B2_30DB_SELCheckBox
            // 
            this.B2_30DB_SELCheckBox.AutoSize = true;
            this.B2_30DB_SELCheckBox.Location = new System.Drawing.Point(12, 412);
            this.B2_30DB_SELCheckBox.Name = "B2_30DB_SELCheckBox";
            this.B2_30DB_SELCheckBox.Size = new System.Drawing.Size(98, 17);
            this.B2_30DB_SELCheckBox.TabIndex = 41;
            this.B2_30DB_SELCheckBox.Text = "B2_30DB_SEL";
            this.B2_30DB_SELCheckBox.UseVisualStyleBackColor = true;
            this.B2_30DB_SELCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.B2_30DB_SELCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // A1B_20DB_LCheckBox
            // 
            this.A1B_20DB_LCheckBox.AutoSize = true;
            this.A1B_20DB_LCheckBox.Location = new System.Drawing.Point(12, 389);
            this.A1B_20DB_LCheckBox.Name = "A1B_20DB_LCheckBox";
            this.A1B_20DB_LCheckBox.Size = new System.Drawing.Size(91, 17);
            this.A1B_20DB_LCheckBox.TabIndex = 40;
            this.A1B_20DB_LCheckBox.Text = "A1B_20DB_L";
            this.A1B_20DB_LCheckBox.UseVisualStyleBackColor = true;
            this.A1B_20DB_LCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.A1B_20DB_LCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // A1B_10DB_LCheckBox
            // 
            this.A1B_10DB_LCheckBox.AutoSize = true;
            this.A1B_10DB_LCheckBox.Location = new System.Drawing.Point(12, 366);
            this.A1B_10DB_LCheckBox.Name = "A1B_10DB_LCheckBox";
            this.A1B_10DB_LCheckBox.Size = new System.Drawing.Size(91, 17);
            this.A1B_10DB_LCheckBox.TabIndex = 39;
            this.A1B_10DB_LCheckBox.Text = "A1B_10DB_L";
            this.A1B_10DB_LCheckBox.UseVisualStyleBackColor = true;
            this.A1B_10DB_LCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.A1B_10DB_LCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // VNAControl2RegisterLabel
            // 
            this.VNAControl2RegisterLabel.AutoSize = true;
            this.VNAControl2RegisterLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.VNAControl2RegisterLabel.Location = new System.Drawing.Point(12, 345);
            this.VNAControl2RegisterLabel.Name = "VNAControl2RegisterLabel";
            this.VNAControl2RegisterLabel.Size = new System.Drawing.Size(116, 13);
            this.VNAControl2RegisterLabel.TabIndex = 38;
            this.VNAControl2RegisterLabel.Text = "VNA Control 2 Register";
            // 
            // VNAControl1RegisterLabel
            // 
            this.VNAControl1RegisterLabel.AutoSize = true;
            this.VNAControl1RegisterLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.VNAControl1RegisterLabel.Location = new System.Drawing.Point(15, -115);
            this.VNAControl1RegisterLabel.Name = "VNAControl1RegisterLabel";
            this.VNAControl1RegisterLabel.Size = new System.Drawing.Size(116, 13);
            this.VNAControl1RegisterLabel.TabIndex = 7;
            this.VNAControl1RegisterLabel.Text = "VNA Control 1 Register";
            // 
            // PLLDAC_SH_RFCheckBox
            // 
            this.PLLDAC_SH_RFCheckBox.AutoSize = true;
            this.PLLDAC_SH_RFCheckBox.Location = new System.Drawing.Point(12, 320);
            this.PLLDAC_SH_RFCheckBox.Name = "PLLDAC_SH_RFCheckBox";
            this.PLLDAC_SH_RFCheckBox.Size = new System.Drawing.Size(108, 17);
            this.PLLDAC_SH_RFCheckBox.TabIndex = 37;
            this.PLLDAC_SH_RFCheckBox.Text = "PLLDAC_SH_RF";
            this.PLLDAC_SH_RFCheckBox.UseVisualStyleBackColor = true;
            this.PLLDAC_SH_RFCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.PLLDAC_SH_RFCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // REF_TUNE_SEL1CheckBox
            // 
            this.REF_TUNE_SEL1CheckBox.AutoSize = true;
            this.REF_TUNE_SEL1CheckBox.Location = new System.Drawing.Point(12, 297);
            this.REF_TUNE_SEL1CheckBox.Name = "REF_TUNE_SEL1CheckBox";
            this.REF_TUNE_SEL1CheckBox.Size = new System.Drawing.Size(115, 17);
            this.REF_TUNE_SEL1CheckBox.TabIndex = 36;
            this.REF_TUNE_SEL1CheckBox.Text = "REF_TUNE_SEL1";
            this.REF_TUNE_SEL1CheckBox.UseVisualStyleBackColor = true;
            this.REF_TUNE_SEL1CheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.REF_TUNE_SEL1CheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // DIVB_SW1CheckBox
            // 
            this.DIVB_SW1CheckBox.AutoSize = true;
            this.DIVB_SW1CheckBox.Location = new System.Drawing.Point(12, 228);
            this.DIVB_SW1CheckBox.Name = "DIVB_SW1CheckBox";
            this.DIVB_SW1CheckBox.Size = new System.Drawing.Size(81, 17);
            this.DIVB_SW1CheckBox.TabIndex = 9;
            this.DIVB_SW1CheckBox.Text = "DIVB_SW1";
            this.DIVB_SW1CheckBox.UseVisualStyleBackColor = true;
            this.DIVB_SW1CheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DIVB_SW1CheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // DIVA_SW1CheckBox
            // 
            this.DIVA_SW1CheckBox.AutoSize = true;
            this.DIVA_SW1CheckBox.Location = new System.Drawing.Point(12, 181);
            this.DIVA_SW1CheckBox.Name = "DIVA_SW1CheckBox";
            this.DIVA_SW1CheckBox.Size = new System.Drawing.Size(81, 17);
            this.DIVA_SW1CheckBox.TabIndex = 11;
            this.DIVA_SW1CheckBox.Text = "DIVA_SW1";
            this.DIVA_SW1CheckBox.UseVisualStyleBackColor = true;
            this.DIVA_SW1CheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DIVA_SW1CheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // OUTGT4GCheckBox
            // 
            this.OUTGT4GCheckBox.AutoSize = true;
            this.OUTGT4GCheckBox.Location = new System.Drawing.Point(12, 21);
            this.OUTGT4GCheckBox.Name = "OUTGT4GCheckBox";
            this.OUTGT4GCheckBox.Size = new System.Drawing.Size(78, 17);
            this.OUTGT4GCheckBox.TabIndex = 1;
            this.OUTGT4GCheckBox.Text = "OUTGT4G";
            this.OUTGT4GCheckBox.UseVisualStyleBackColor = true;
            this.OUTGT4GCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.OUTGT4GCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // PLLDAC_SH_LOCheckBox
            // 
            this.PLLDAC_SH_LOCheckBox.AutoSize = true;
            this.PLLDAC_SH_LOCheckBox.Location = new System.Drawing.Point(12, 43);
            this.PLLDAC_SH_LOCheckBox.Name = "PLLDAC_SH_LOCheckBox";
            this.PLLDAC_SH_LOCheckBox.Size = new System.Drawing.Size(108, 17);
            this.PLLDAC_SH_LOCheckBox.TabIndex = 2;
            this.PLLDAC_SH_LOCheckBox.Text = "PLLDAC_SH_LO";
            this.PLLDAC_SH_LOCheckBox.UseVisualStyleBackColor = true;
            this.PLLDAC_SH_LOCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.PLLDAC_SH_LOCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // DIVB_ENCheckBox
            // 
            this.DIVB_ENCheckBox.AutoSize = true;
            this.DIVB_ENCheckBox.Location = new System.Drawing.Point(12, 205);
            this.DIVB_ENCheckBox.Name = "DIVB_ENCheckBox";
            this.DIVB_ENCheckBox.Size = new System.Drawing.Size(72, 17);
            this.DIVB_ENCheckBox.TabIndex = 8;
            this.DIVB_ENCheckBox.Text = "DIVB_EN";
            this.DIVB_ENCheckBox.UseVisualStyleBackColor = true;
            this.DIVB_ENCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DIVB_ENCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // DBLR_ENCheckBox
            // 
            this.DBLR_ENCheckBox.AutoSize = true;
            this.DBLR_ENCheckBox.Location = new System.Drawing.Point(12, 66);
            this.DBLR_ENCheckBox.Name = "DBLR_ENCheckBox";
            this.DBLR_ENCheckBox.Size = new System.Drawing.Size(76, 17);
            this.DBLR_ENCheckBox.TabIndex = 3;
            this.DBLR_ENCheckBox.Text = "DBLR_EN";
            this.DBLR_ENCheckBox.UseVisualStyleBackColor = true;
            this.DBLR_ENCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DBLR_ENCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // OUTGT1pt5GCheckBox
            // 
            this.OUTGT1pt5GCheckBox.AutoSize = true;
            this.OUTGT1pt5GCheckBox.Location = new System.Drawing.Point(12, 89);
            this.OUTGT1pt5GCheckBox.Name = "OUTGT1pt5GCheckBox";
            this.OUTGT1pt5GCheckBox.Size = new System.Drawing.Size(93, 17);
            this.OUTGT1pt5GCheckBox.TabIndex = 4;
            this.OUTGT1pt5GCheckBox.Text = "OUTGT1pt5G";
            this.OUTGT1pt5GCheckBox.UseVisualStyleBackColor = true;
            this.OUTGT1pt5GCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.OUTGT1pt5GCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // HIPWR_ENCheckBox
            // 
            this.HIPWR_ENCheckBox.AutoSize = true;
            this.HIPWR_ENCheckBox.Location = new System.Drawing.Point(12, 112);
            this.HIPWR_ENCheckBox.Name = "HIPWR_ENCheckBox";
            this.HIPWR_ENCheckBox.Size = new System.Drawing.Size(84, 17);
            this.HIPWR_ENCheckBox.TabIndex = 5;
            this.HIPWR_ENCheckBox.Text = "HIPWR_EN";
            this.HIPWR_ENCheckBox.UseVisualStyleBackColor = true;
            this.HIPWR_ENCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.HIPWR_ENCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // MEDPWR_ENCheckBox
            // 
            this.MEDPWR_ENCheckBox.AutoSize = true;
            this.MEDPWR_ENCheckBox.Location = new System.Drawing.Point(12, 135);
            this.MEDPWR_ENCheckBox.Name = "MEDPWR_ENCheckBox";
            this.MEDPWR_ENCheckBox.Size = new System.Drawing.Size(97, 17);
            this.MEDPWR_ENCheckBox.TabIndex = 6;
            this.MEDPWR_ENCheckBox.Text = "MEDPWR_EN";
            this.MEDPWR_ENCheckBox.UseVisualStyleBackColor = true;
            this.MEDPWR_ENCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.MEDPWR_ENCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // DIVA_ENCheckBox
            // 
            this.DIVA_ENCheckBox.AutoSize = true;
            this.DIVA_ENCheckBox.Location = new System.Drawing.Point(12, 158);
            this.DIVA_ENCheckBox.Name = "DIVA_ENCheckBox";
            this.DIVA_ENCheckBox.Size = new System.Drawing.Size(72, 17);
            this.DIVA_ENCheckBox.TabIndex = 7;
            this.DIVA_ENCheckBox.Text = "DIVA_EN";
            this.DIVA_ENCheckBox.UseVisualStyleBackColor = true;
            this.DIVA_ENCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DIVA_ENCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // DIV1_DISCheckBox
            // 
            this.DIV1_DISCheckBox.AutoSize = true;
            this.DIV1_DISCheckBox.Location = new System.Drawing.Point(12, 251);
            this.DIV1_DISCheckBox.Name = "DIV1_DISCheckBox";
            this.DIV1_DISCheckBox.Size = new System.Drawing.Size(74, 17);
            this.DIV1_DISCheckBox.TabIndex = 10;
            this.DIV1_DISCheckBox.Text = "DIV1_DIS";
            this.DIV1_DISCheckBox.UseVisualStyleBackColor = true;
            this.DIV1_DISCheckBox.Enter += new System.EventHandler(this.disableToolStripOn_Enter);
            this.DIV1_DISCheckBox.CheckedChanged += new System.EventHandler(this.srcTableCheckBox_CheckedChanged);
            // 
            // LOPreesterDACValueLabel
            // 
            this.LOPreesterDACValueLabel.AutoSize = true;
            this.LOPreesterDACValueLabel.Location = new System.Drawing.Point(388, 81);
            this.LOPreesterDACValueLabel.Name = "LOPreesterDACValueLabel";
            this.LOPreesterDACValueLabel.Size = new System.Drawing.Size(118, 13);
            this.LOPreesterDACValueLabel.TabIndex = 36;
            this.LOPreesterDACValueLabel.Text = "LO Preester DAC Value";
            // 
            // LOPreesterDACValue
            // 
            this.LOPreesterDACValue.DecimalPlaces = 0;
            this.LOPreesterDACValue.DisplayLable = "LO Preester DAC Value";
            this.LOPreesterDACValue.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPreesterDACValue.Location = new System.Drawing.Point(511, 77);
            this.LOPreesterDACValue.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.LOPreesterDACValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPreesterDACValue.Name = "LOPreesterDACValue";
            this.LOPreesterDACValue.Size = new System.Drawing.Size(55, 20);
            this.LOPreesterDACValue.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LOPreesterDACValue.TabIndex = 37;
            this.LOPreesterDACValue.Text = "0";
            this.LOPreesterDACValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOPreesterDACValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.LOPreesterDACValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // LOPLLRegisterLabel7
            // 
            this.LOPLLRegisterLabel7.AutoSize = true;
            this.LOPLLRegisterLabel7.Location = new System.Drawing.Point(196, 196);
            this.LOPLLRegisterLabel7.Name = "LOPLLRegisterLabel7";
            this.LOPLLRegisterLabel7.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel7.TabIndex = 34;
            this.LOPLLRegisterLabel7.Text = "LO PLL Register 7";
            // 
            // LOPLLRegisterLabel6
            // 
            this.LOPLLRegisterLabel6.AutoSize = true;
            this.LOPLLRegisterLabel6.Location = new System.Drawing.Point(196, 173);
            this.LOPLLRegisterLabel6.Name = "LOPLLRegisterLabel6";
            this.LOPLLRegisterLabel6.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel6.TabIndex = 32;
            this.LOPLLRegisterLabel6.Text = "LO PLL Register 6";
            // 
            // LOPLLRegisterLabel5
            // 
            this.LOPLLRegisterLabel5.AutoSize = true;
            this.LOPLLRegisterLabel5.Location = new System.Drawing.Point(196, 150);
            this.LOPLLRegisterLabel5.Name = "LOPLLRegisterLabel5";
            this.LOPLLRegisterLabel5.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel5.TabIndex = 30;
            this.LOPLLRegisterLabel5.Text = "LO PLL Register 5";
            // 
            // LOPLLRegisterLabel4
            // 
            this.LOPLLRegisterLabel4.AutoSize = true;
            this.LOPLLRegisterLabel4.Location = new System.Drawing.Point(196, 127);
            this.LOPLLRegisterLabel4.Name = "LOPLLRegisterLabel4";
            this.LOPLLRegisterLabel4.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel4.TabIndex = 28;
            this.LOPLLRegisterLabel4.Text = "LO PLL Register 4";
            // 
            // LOPLLRegisterLabel3
            // 
            this.LOPLLRegisterLabel3.AutoSize = true;
            this.LOPLLRegisterLabel3.Location = new System.Drawing.Point(196, 104);
            this.LOPLLRegisterLabel3.Name = "LOPLLRegisterLabel3";
            this.LOPLLRegisterLabel3.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel3.TabIndex = 26;
            this.LOPLLRegisterLabel3.Text = "LO PLL Register 3";
            // 
            // LOPLLRegisterLabel2
            // 
            this.LOPLLRegisterLabel2.AutoSize = true;
            this.LOPLLRegisterLabel2.Location = new System.Drawing.Point(196, 81);
            this.LOPLLRegisterLabel2.Name = "LOPLLRegisterLabel2";
            this.LOPLLRegisterLabel2.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel2.TabIndex = 24;
            this.LOPLLRegisterLabel2.Text = "LO PLL Register 2";
            // 
            // LOPLLRegisterLabel1
            // 
            this.LOPLLRegisterLabel1.AutoSize = true;
            this.LOPLLRegisterLabel1.Location = new System.Drawing.Point(196, 58);
            this.LOPLLRegisterLabel1.Name = "LOPLLRegisterLabel1";
            this.LOPLLRegisterLabel1.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisterLabel1.TabIndex = 22;
            this.LOPLLRegisterLabel1.Text = "LO PLL Register 1";
            // 
            // LOPLLRegisteLabel0
            // 
            this.LOPLLRegisteLabel0.AutoSize = true;
            this.LOPLLRegisteLabel0.Location = new System.Drawing.Point(196, 34);
            this.LOPLLRegisteLabel0.Name = "LOPLLRegisteLabel0";
            this.LOPLLRegisteLabel0.Size = new System.Drawing.Size(94, 13);
            this.LOPLLRegisteLabel0.TabIndex = 20;
            this.LOPLLRegisteLabel0.Text = "LO PLL Register 0";
            // 
            // srcPreesterDACValueLabel
            // 
            this.srcPreesterDACValueLabel.AutoSize = true;
            this.srcPreesterDACValueLabel.Location = new System.Drawing.Point(388, 59);
            this.srcPreesterDACValueLabel.Name = "srcPreesterDACValueLabel";
            this.srcPreesterDACValueLabel.Size = new System.Drawing.Size(120, 13);
            this.srcPreesterDACValueLabel.TabIndex = 18;
            this.srcPreesterDACValueLabel.Text = "Src Preester DAC Value";
            // 
            // srcOutputAttenValueLabel
            // 
            this.srcOutputAttenValueLabel.AutoSize = true;
            this.srcOutputAttenValueLabel.Location = new System.Drawing.Point(388, 36);
            this.srcOutputAttenValueLabel.Name = "srcOutputAttenValueLabel";
            this.srcOutputAttenValueLabel.Size = new System.Drawing.Size(116, 13);
            this.srcOutputAttenValueLabel.TabIndex = 16;
            this.srcOutputAttenValueLabel.Text = "Src Output Atten Value";
            // 
            // srcPreesterDACValue
            // 
            this.srcPreesterDACValue.DecimalPlaces = 0;
            this.srcPreesterDACValue.DisplayLable = "Src Preester DAC Value";
            this.srcPreesterDACValue.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPreesterDACValue.Location = new System.Drawing.Point(511, 55);
            this.srcPreesterDACValue.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.srcPreesterDACValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPreesterDACValue.Name = "srcPreesterDACValue";
            this.srcPreesterDACValue.Size = new System.Drawing.Size(55, 20);
            this.srcPreesterDACValue.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.srcPreesterDACValue.TabIndex = 19;
            this.srcPreesterDACValue.Text = "0";
            this.srcPreesterDACValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcPreesterDACValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcPreesterDACValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcOutputAttenValue
            // 
            this.srcOutputAttenValue.DecimalPlaces = 0;
            this.srcOutputAttenValue.DisplayLable = "Src Output Atten Value";
            this.srcOutputAttenValue.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.srcOutputAttenValue.Location = new System.Drawing.Point(511, 33);
            this.srcOutputAttenValue.Maximum = new decimal(new int[] {
            315,
            0,
            0,
            0});
            this.srcOutputAttenValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcOutputAttenValue.Name = "srcOutputAttenValue";
            this.srcOutputAttenValue.Size = new System.Drawing.Size(55, 20);
            this.srcOutputAttenValue.SmallIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.srcOutputAttenValue.TabIndex = 17;
            this.srcOutputAttenValue.Text = "0";
            this.srcOutputAttenValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srcOutputAttenValue.TextChanged += new System.EventHandler(this.srcTablePE_TextChanged);
            this.srcOutputAttenValue.Enter += new System.EventHandler(this.customTextBox_Enter);
            // 
            // srcPLLRegisterLabel7
            // 
            this.srcPLLRegisterLabel7.AutoSize = true;
            this.srcPLLRegisterLabel7.Location = new System.Drawing.Point(5, 196);
            this.srcPLLRegisterLabel7.Name = "srcPLLRegisterLabel7";
            this.srcPLLRegisterLabel7.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel7.TabIndex = 14;
            this.srcPLLRegisterLabel7.Text = "Src PLL Register 7";
            // 
            // srcPLLRegisterLabel6
            // 
            this.srcPLLRegisterLabel6.AutoSize = true;
            this.srcPLLRegisterLabel6.Location = new System.Drawing.Point(5, 173);
            this.srcPLLRegisterLabel6.Name = "srcPLLRegisterLabel6";
            this.srcPLLRegisterLabel6.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel6.TabIndex = 12;
            this.srcPLLRegisterLabel6.Text = "Src PLL Register 6";
            // 
            // srcPLLRegisterLabel5
            // 
            this.srcPLLRegisterLabel5.AutoSize = true;
            this.srcPLLRegisterLabel5.Location = new System.Drawing.Point(5, 150);
            this.srcPLLRegisterLabel5.Name = "srcPLLRegisterLabel5";
            this.srcPLLRegisterLabel5.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel5.TabIndex = 10;
            this.srcPLLRegisterLabel5.Text = "Src PLL Register 5";
            // 
            // srcPLLRegister4Label
            // 
            this.srcPLLRegister4Label.AutoSize = true;
            this.srcPLLRegister4Label.Location = new System.Drawing.Point(5, 127);
            this.srcPLLRegister4Label.Name = "srcPLLRegister4Label";
            this.srcPLLRegister4Label.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegister4Label.TabIndex = 8;
            this.srcPLLRegister4Label.Text = "Src PLL Register 4";
            // 
            // srcPLLRegisterLabel3
            // 
            this.srcPLLRegisterLabel3.AutoSize = true;
            this.srcPLLRegisterLabel3.Location = new System.Drawing.Point(5, 104);
            this.srcPLLRegisterLabel3.Name = "srcPLLRegisterLabel3";
            this.srcPLLRegisterLabel3.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel3.TabIndex = 6;
            this.srcPLLRegisterLabel3.Text = "Src PLL Register 3";
            // 
            // srcPLLRegisterLabel2
            // 
            this.srcPLLRegisterLabel2.AutoSize = true;
            this.srcPLLRegisterLabel2.Location = new System.Drawing.Point(5, 81);
            this.srcPLLRegisterLabel2.Name = "srcPLLRegisterLabel2";
            this.srcPLLRegisterLabel2.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel2.TabIndex = 4;
            this.srcPLLRegisterLabel2.Text = "Src PLL Register 2";
            // 
            // srcPLLRegisterLabel1
            // 
            this.srcPLLRegisterLabel1.AutoSize = true;
            this.srcPLLRegisterLabel1.Location = new System.Drawing.Point(5, 58);
            this.srcPLLRegisterLabel1.Name = "srcPLLRegisterLabel1";
            this.srcPLLRegisterLabel1.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel1.TabIndex = 2;
            this.srcPLLRegisterLabel1.Text = "Src PLL Register 1";
            // 
            // srcPLLRegisterLabel0
            // 
            this.srcPLLRegisterLabel0.AutoSize = true;
            this.srcPLLRegisterLabel0.Location = new System.Drawing.Point(6, 36);
            this.srcPLLRegisterLabel0.Name = "srcPLLRegisterLabel0";
            this.srcPLLRegisterLabel0.Size = new System.Drawing.Size(96, 13);
            this.srcPLLRegisterLabel0.TabIndex = 0;
            this.srcPLLRegisterLabel0.Text = "Src PLL Register 0";
            // 
            // writeFreqTableButton
            // 
            this.writeFreqTableButton.Location = new System.Drawing.Point(768, 60);
            this.writeFreqTableButton.Name = "writeFreqTableButton";
            this.writeFreqTableButton.Size = new System.Drawing.Size(77, 23);
            this.writeFreqTableButton.TabIndex = 5;
            this.writeFreqTableButton.Text = "Write";
            this.writeFreqTableButton.UseVisualStyleBackColor = true;
            this.writeFreqTableButton.Click += new System.EventHandler(this.writeFreqTableButton_Click);
            // 
            // ProgramHardwareTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ProgramHardwareTable";
            this.Size = new System.Drawing.Size(860, 347);
            this.panel2.ResumeLayout(false);
            this.programHardwareTabControl.ResumeLayout(false);
            this.sourcePage.ResumeLayout(false);
            this.sourcePage.PerformLayout();
            this.freqTableGroupBox.ResumeLayout(false);
            this.freqTableGroupBox.PerformLayout();
            this.checkBoxPanel.ResumeLayout(false);
            this.checkBoxPanel.PerformLayout();
            this.ResumeLayout(false);

        }

                #endregion

        /// <summary>
        /// Top panel docked to the top that holds the ar tool strip.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Fills the rest of the control and holds the tab control.
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// Tab control with a single source page; entering it disables the tool strip.
        /// </summary>
        private TabControl programHardwareTabControl;
        private TabPage sourcePage;
        /// <summary>
        /// CW frequency in MHz, limited by the constructor to 10..6000; its edits go through
        /// CWFreqSel_TextChanged instead of the shared register handler.
        /// </summary>
        private CustomTextBox CWFreqSel;
        private Button readButton;
        private Label unitNote;
        private Label systemFreqIndexLabel;
        private Button programCWFrequencyButton;
        /// <summary>
        /// Its caption is rebuilt with the current system frequency by updateFreqValue and
        /// updateTSFreqValue, replacing the designer text.
        /// </summary>
        private GroupBox freqTableGroupBox;
        /// <summary>
        /// Scrolling panel that holds the flag check boxes, grouped under the register caption
        /// labels.
        /// </summary>
        private Panel checkBoxPanel;
        private CheckBox REF_TUNE_SEL1CheckBox;
        private CheckBox DIVB_SW1CheckBox;
        private CheckBox DIVA_SW1CheckBox;
        private CheckBox OUTGT4GCheckBox;
        private CheckBox PLLDAC_SH_LOCheckBox;
        private CheckBox DIVB_ENCheckBox;
        private CheckBox DBLR_ENCheckBox;
        private CheckBox OUTGT1pt5GCheckBox;
        private CheckBox HIPWR_ENCheckBox;
        private CheckBox MEDPWR_ENCheckBox;
        private CheckBox DIVA_ENCheckBox;
        private CheckBox DIV1_DISCheckBox;
        /// <summary>
        /// Label beside LOPreesterDACValue.
        /// </summary>
        private Label LOPreesterDACValueLabel;
        private CustomTextBox LOPreesterDACValue;
        private Label LOPLLRegisterLabel7;
        private Label LOPLLRegisterLabel6;
        private Label LOPLLRegisterLabel5;
        private Label LOPLLRegisterLabel4;
        private Label LOPLLRegisterLabel3;
        private Label LOPLLRegisterLabel2;
        private Label LOPLLRegisterLabel1;
        private Label LOPLLRegisteLabel0;
        private Label srcPreesterDACValueLabel;
        private Label srcOutputAttenValueLabel;
        /// <summary>
        /// Source preester DAC, limited to 0..1023 both by the box and by srcTablePE_TextChanged.
        /// </summary>
        private CustomTextBox srcPreesterDACValue;
        /// <summary>
        /// Source output attenuation, 0..315 in steps of 5; edits are also snapped to multiples of
        /// 5 in code.
        /// </summary>
        private CustomTextBox srcOutputAttenValue;
        private Label srcPLLRegisterLabel7;
        private Label srcPLLRegisterLabel6;
        private Label srcPLLRegisterLabel5;
        private Label srcPLLRegister4Label;
        private Label srcPLLRegisterLabel3;
        private Label srcPLLRegisterLabel2;
        private Label srcPLLRegisterLabel1;
        private Label srcPLLRegisterLabel0;
        /// <summary>
        /// Runs writeFreqTableButton_Click.
        /// </summary>
        private Button writeFreqTableButton;
        private CheckBox PLLDAC_SH_RFCheckBox;
        private Label A1IFDACValueLabel;
        /// <summary>
        /// IF DAC value limited to 0..255 by the box and by the handler.
        /// </summary>
        private CustomTextBox A1IFDACValue;
        private Label B1IFDACValueLabel;
        private CustomTextBox B1IFDACValue;
        private Label LOPLDDividerValueLabel;
        /// <summary>
        /// Shows the divider, not the stored word; edits are rounded down to a power of two before
        /// translation.
        /// </summary>
        private CustomTextBox LOPLDDividerValue;
        private Label srcPLDDividerValueLabel;
        private CustomTextBox srcPLDDividerValue;
        private Label RefPretuneDACValueLabel;
        /// <summary>
        /// Reference pretune DAC, clamped to 1023 like the preester values.
        /// </summary>
        private CustomTextBox RefPretuneDACValue;
        private Label B2IFDACValueLabel;
        private CustomTextBox B2IFDACValue;
        /// <summary>
        /// Group caption placed by the designer at a negative vertical offset inside the scrolling
        /// panel; label1 at the panel's top shows the same text.
        /// </summary>
        private Label VNAControl1RegisterLabel;
        private Label VNAControl2RegisterLabel;
        private CheckBox A1B_10DB_LCheckBox;
        private CheckBox B2_30DB_SELCheckBox;
        private CheckBox A1B_20DB_LCheckBox;
        private CheckBox B1_30DB_SELCheckBox;
        private CheckBox B2_B_20DB_LCheckBox;
        private CheckBox B2_B_10DB_LCheckBox;
        private CheckBox B1_B_20DB_LCheckBox;
        private CheckBox B1_B_10DB_LCheckBox;
        private CheckBox B2_SELCheckBox;
        private CheckBox B1_SELCheckBox;
        private CheckBox A1_SELCheckBox;
        private CheckBox A1_30DB_SELCheckBox;
        private CheckBox REF_TUNE_SEL0CheckBox;
        private Label VNAControl3RegisterLabel;
        private CheckBox DIVC_ENCheckBox;
        private Label label1;
        /// <summary>
        /// The PLL register boxes range from 0 to UInt32.MaxValue (designer value -1 in the low
        /// word), matching the UInt32 cast in srcTablePE_TextChanged.
        /// </summary>
        private CustomTextBox srcPLLRegister7;
        private CustomTextBox srcPLLRegister6;
        private CustomTextBox srcPLLRegister5;
        private CustomTextBox srcPLLRegister4;
        private CustomTextBox srcPLLRegister3;
        private CustomTextBox srcPLLRegister2;
        private CustomTextBox srcPLLRegister1;
        private CustomTextBox srcPLLRegister0;
        /// <summary>
        /// LO PLL register boxes, declared in the same order as the source registers and handled
        /// the same way.
        /// </summary>
        private CustomTextBox LOPLLRegister6;
        private CustomTextBox LOPLLRegister5;
        private CustomTextBox LOPLLRegister4;
        private CustomTextBox LOPLLRegister3;
        private CustomTextBox LOPLLRegister2;
        private CustomTextBox LOPLLRegister1;
        private CustomTextBox LOPLLRegister0;
        private CustomTextBox LOPLLRegister7;

        #region Invoke delegates

        /// <summary>
        /// Delegate types with the signatures of the handlers they wrap, used with BeginInvoke to
        /// re-run a handler on the UI thread.
        /// </summary>
        private delegate void AntiAlisFilterPETextChangedInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort1RefAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort1TestAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort2RefAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort2TestAttenuatorChangeInvoke(object sender, EventArgs e);
        /// <summary>
        /// Used by CWFreqSel_TextChanged to marshal itself onto the UI thread.
        /// </summary>
        private delegate void CWFreqSelTextChangedInvoke(object sender, EventArgs e);
        /// <summary>
        /// Used by the frequency-index event handler when the middle tier raises it from another
        /// thread.
        /// </summary>
        private delegate void FreqTableControlFreqIndexToProgramChangeInvoke(object sender, OneParamEventArg<Int32> e);
        /// <summary>
        /// Used by the frequency-to-program event handler for the same thread hop.
        /// </summary>
        private delegate void FreqTableControlFreqToProgramChangeInvoke(object sender, OneParamEventArg<double> e);
        private delegate void FreqTableControlUpdateAllFreqTableInvoke(object sender, EventArgs e);
        private delegate void GainRangingAutoGainRangingEnabledChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void GainRangingIFAttenuatorChangedInvoke(object sender, TwoParamEventArgs<UInt16, MTEnum.GainRangingChannelEnum> e);
        private delegate void GainRangingIFGainRangingValueChangedInvoke(object sender, TwoParamEventArgs<UInt16, MTEnum.GainRangingChannelEnum> e);
        private delegate void HoldConditionBiasTeeInvoke(object sender, EventArgs e);
        private delegate void HoldConditionHoldRFInvoke(object sender, EventArgs e);
        private delegate void IFAmpLowGainRadioButtonCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void IFCalPathONcheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void IFDataGridViewCellValueChangedInvoke(object sender, DataGridViewCellEventArgs e);
        private delegate void RFBiasTeeOnCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void RFHSBACheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void RFRFONCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void RFSamplerBounceBitPETextChangedInvoke(object sender, EventArgs e);
        private delegate void TroubleshootingAntiAliasFilteringEnabledChangeInvoke(object sender, OneParamEventArg<bool> e);
        private delegate void TroubleshootingAntiAliasFilteringValueChangeInvoke(object sender, OneParamEventArg<UInt16> e);
        private delegate void TroubleshootingIFAmpLowGainEnabledChangeInvoke(object sender, OneParamEventArg<bool> e);
        private delegate void TroubleshootingIFAnalogDigitalFreqChangeInvoke(object sender, OneParamEventArg<MTEnum.IFAnalogDigitalFreqEnum> e);
        private delegate void TroubleshootingIFMeasMuxInputModeChangeInvoke(object sender, OneParamEventArg<MTEnum.IFMeasBandEnum> e);
        private delegate void TroubleshootingIFMeasPathEnabledChangeInvoke(object sender, OneParamEventArg<bool> e);
        private delegate void autoAntiAlisFilterRadioButtonCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void autoGainRangingCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        /// <summary>
        /// Used by customTextBox_Enter.
        /// </summary>
        private delegate void customTextBoxEnterInvoke(object sender, EventArgs e);
        private delegate void decimalRadioButtonCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void latchAddressSelTextChangedInvoke(object sender, EventArgs e);
        /// <summary>
        /// Used by srcTableCheckBox_CheckedChanged.
        /// </summary>
        private delegate void srcTableCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        /// <summary>
        /// Used by srcTablePE_TextChanged.
        /// </summary>
        private delegate void srcTablePETextChangedInvoke(object sender, EventArgs e);

        #endregion


        /// <summary>
        /// Numeric tool strip in the top panel; AssignCommonValuestoControl sets its controller to
        /// msender, text box Enter enables it and check box or tab Enter disables it.
        /// </summary>
        private SolriFen.TextBoxComponents.TextBoxToolStrip ar;
    }
}
