/*
 * A WinForms panel sets up a two-port LRL/LRM coaxial calibration with one or two bands, and edits
 * the LRX parameter set that LRXport reads from MTCalibrator. When the base class subscribes
 * events, updateThisForm copies the model into the controls. Along the way it turns metres into
 * millimetres, hertz into gigahertz and per-metre loss into per-millimetre loss. The
 * SelectedIndexChanged handlers then rebuild item lists and show or hide fields to match the
 * chosen device and reflection types. calculateBreakPointFreq derives a recommended band break
 * point from line-length differences. On OK, ValidateEntries checks that the lines within a band
 * differ, and updateMTVariables writes the visible fields back in an order that lets a reused
 * device 3 copy the new device 1 or device 2 values.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    /// <summary>
    /// Relies on the base class for MTCalibrator, CurrentApp, IsKrakatoa, DialogCollections,
    /// SendCommit and the sub-dialog switch. updateThisForm, ValidateEntries and updateMTVariables
    /// are virtual, and most controls are protected so derived dialogs can reach them.
    /// </summary>
    public class TwoPortCalSetupLRLCoaxialDlgVectorStar : BaseRFCalDialogControl2
    {
        private Label devider;
        protected GroupBox referencePlanLocationGroupBox;
        protected RadioButton middleOfBand1RadioButton;
        protected RadioButton endOfBand1RadioButton;
        protected ComboBox numberOfBandSel;
        protected Label numberOfBandLabel;
        protected ComboBox device2TypeSel;
        protected Label device2Label;
        protected Label device1Label;
        protected ComboBox device4TypeSel;
        protected Label device4Label;
        protected Label device3Label;
        protected GroupBox reflectionComponentGroupBox;
        protected Button device4MatchInfoButton;
        protected Button device2MatchInfoButton;
        protected NumericUpDown openOffsetLengthPE;
        protected Label openOffsetLengthLabel;
        protected ComboBox typeOfReflectionSel1;
        protected Label typeOfReflectionLabel1;
        protected Button cancelButton;
        protected Button okButton;
        protected NumericUpDown device1LossFreqPE;
        protected Label device1LossFreqLabel;
        protected NumericUpDown device1LineLossPE;
        protected Label device1LineLossLabel;
        protected NumericUpDown device1LineLengthPE;
        protected Label device1LineLengthLabel;
        protected NumericUpDown device4LineLengthPE;
        protected Label device4LineLengthLabel;
        protected NumericUpDown device3LineLengthPE;
        protected Label device3LineLengthLabel;
        protected NumericUpDown device2LineLengthPE;
        protected Label device2LineLengthLabel;
        protected GroupBox bandBreakPointGroupBox;
        protected Label band1Label;
        protected Label band2Label;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected NumericUpDown device3LossFreqPE;
        protected Label device3LossFreqLabel;
        protected NumericUpDown device3LineLossPE;
        protected Label device3LineLossLabel;
        protected TextBox device1Line;
        protected NumericUpDown defineOwnValuePE;
        protected TextBox bandBreakPtValueTextBox;
        protected RadioButton DefineOwnValueRadioButton;
        protected RadioButton useRecommendValueRadioButton;
        protected NumericUpDown shortOffsetLengthPE;
        protected Label shortOffsetLengthLabel;
        private GroupBox useMatchGroupBox1;
        private RadioButton usePort2MatchRadioButton;
        private RadioButton usePort1MatchRadioButton;
        private GroupBox useMatchGroupBox2;
        private RadioButton usePort2MatchRadioButton2;
        private RadioButton usePort1MatchRadioButton2;
        protected ComboBox typeOfReflectionSel2;
        protected Label typeOfReflectionLabel2;
        protected ComboBox device3TypeSel;
        private Button calculateButton;
        protected internal GroupBox LineMatchDeviceGroupBox;
        private ColorDialog colorDialog1;

        /// <summary>
        /// Set only by calculateBreakPointFreq in its branch where device 2 and device 4 are both
        /// lines; the other branches leave the last values in place.
        /// </summary>
        private double upperFreq                                                             = 0.0;
        private double lowerFreq                                                             = 0.0;
        private System.ComponentModel.IContainer                            components       = null;

        public TwoPortCalSetupLRLCoaxialDlgVectorStar()
        {
            InitializeComponent();

            // Replaces the designer's "(ohms)" label text with the Greek omega symbol supplied by
            // Terminator.
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
           
        }

        #region internal methods
        /// <summary>
        /// ValidateEntries may commit and close the dialog itself when the user accepts a duplicate
        /// line-length warning, and then returns false. So the commit here runs only for entries
        /// that passed without any warning.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateEntries())
                {
                    updateMTVariables();
                    Close();
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vae)
            {
                // Only the out-of-range enumeration code shows a message box, titled with the
                // parameter name. A VNAArgumentException with any other code ends here without a
                // message, and other exception types are not caught here.
                if (vae.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.MTVAE_ENUMERATION_OUT_OF_RANGE)
                {
                    MessageBox.Show(this, vae.Message, vae.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                } 
            }
        }
        /// <summary>
        /// Tells the shared match sub-dialog which device it edits before the base switch opens it.
        /// The same UserDefineMatchDlg instance serves device 2 and device 4, so DeviceNum is set
        /// on every click.
        /// </summary>
        private void device2MatchInfoButtom_Click(object sender, EventArgs e)
        {
            this.subDialogName = "UserDefineMatchDialog";
            ((UserDefineMatchDlg)DialogCollections[subDialogName]).DeviceNum = AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2;
            changeDialog_Click(sender, e);

        }
        /// <summary>
        /// Same hand-over as for device 2, with DeviceNum set to Device4.
        /// </summary>
        void device4MatchInfoButton_Click(object sender, EventArgs e)
        {
            this.subDialogName = "UserDefineMatchDialog";
            ((UserDefineMatchDlg)DialogCollections[subDialogName]).DeviceNum = AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4;
            changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Forwards unchanged to the base switch, which uses the subDialogName set just before by
        /// the Match Info handlers.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Shows the recommendation and warns about the line choice. With both devices as lines,
        /// the warning fires when 400/(3L) &lt; 25/(3S), which reduces to L &gt; 16·S for the
        /// longer difference L and the shorter S. For L = 10 and S = 2 the values are 13.33 against
        /// 4.17, so no warning. A Match on device 4 always warns, while a Match on device 2 with a
        /// line on device 4 gives no message.
        /// </summary>
        private void calculateButton_Click(object sender, EventArgs e)
        {
            bandBreakPtValueTextBox.Text = calculateBreakPointFreq().ToString();
            if (device4TypeSel.SelectedIndex == 0)
            {
                if (device2TypeSel.SelectedIndex == 0)
                {
                    if (UpperFreq < LowerFreq ) MessageBox.Show(this, "Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                    }
                }
                else
                {
                }
            }
            else
            {
                MessageBox.Show(this, "Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
                       
        }
        /// <summary>
        /// Returns the recommended break point rounded to nine decimals, on the scale that callers
        /// multiply by 1e9 before storing it in BreakPointFrequency. The band 2 difference is
        /// device 4's length minus device 3's effective length, taken as an absolute value.
        /// </summary>
        protected double calculateBreakPointFreq()
        {
            double result = 0.0;

            if (device4TypeSel.SelectedIndex == 0)
            {
                decimal dev3LineLength = 0;
                // Index 1 means Use device 1 and any other non-zero index takes device 2's length,
                // following the item order built by device2TypeSel_SelectedIndexChanged.
                if (device3TypeSel.SelectedIndex == 0) { dev3LineLength = device3LineLengthPE.Value; }
                else if (device3TypeSel.SelectedIndex == 1) { dev3LineLength = device1LineLengthPE.Value; }
                else { dev3LineLength = device2LineLengthPE.Value; }
                double shortLength = System.Convert.ToDouble(Math.Abs(device4LineLengthPE.Value - dev3LineLength));

                if (device2TypeSel.SelectedIndex == 0)
                {
                    double longLength = System.Convert.ToDouble(Math.Abs(device2LineLengthPE.Value - device1LineLengthPE.Value));

                    // The swap makes longLength the larger of the two band differences, whichever
                    // band holds it. A band 1 difference of 10 and a band 2 difference of 2 keep
                    // longLength at 10 and shortLength at 2.
                    if ( shortLength > longLength)
                    {
                        double temp = longLength;
                        longLength =  shortLength;
                         shortLength = temp;
                    }
                    else { }
                    // Worked: L = 10 and S = 2 give upperFreq = 400/30 ≈ 13.333 and lowerFreq =
                    // 25/6 ≈ 4.167, so the geometric mean is √55.56 ≈ 7.454. Equal lengths within
                    // a band make a divisor zero, and the double result becomes infinite.
                    upperFreq = 400.0 / (3.0 * longLength);
                    lowerFreq = 25.0 / (3.0 * shortLength);


                    result = Math.Sqrt(upperFreq * lowerFreq);
                }
                else
                {
                    // With device 2 a Match, only band 2 has a length difference; S = 2 gives 25/6
                    // ≈ 4.167.
                    result = 25.0 / (3.0 * shortLength);
                }
            }
            else
            {
                // With device 4 a Match, the sweep's center frequency is used, divided by 1e9 to
                // match the scale of the other branches.
                result = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
            }
            return Math.Round(result, 9);
        }

        /// <summary>
        /// Read by calculateButton_Click right after calculateBreakPointFreq has refreshed the
        /// backing fields.
        /// </summary>
        private double UpperFreq
        {
            get { return upperFreq; }
        }
        private double LowerFreq
        {
            get { return lowerFreq; }
        }
        private void numberOfBandSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means one band: the band 2 rows, the device 3 and 4 fields and the second
            // match box are hidden. The band 1 reflection handler then decides again which offset
            // fields to show, now that typeOfReflectionSel2 is hidden.
            if (numberOfBandSel.SelectedIndex == 0)
            {
                setBand2Visible(false);
                
                device3LineLengthLabel.Visible = false;
                device3LineLengthPE.Visible = false;
                device3LineLossLabel.Visible = false;
                device3LineLossPE.Visible = false;
                device3LossFreqLabel.Visible = false;
                device3LossFreqPE.Visible = false;

                device4LineLengthLabel.Visible = false;
                device4LineLengthPE.Visible = false;
                device4MatchInfoButton.Visible = false;

                useMatchGroupBox2.Visible = false;

                typeOfReflectionSel1_SelectedIndexChanged(sender, e);
            }
            else
            {
                // For two bands, the device 3, device 4 and band 2 reflection handlers run again
                // so that their fields reappear according to their current selections.
                setBand2Visible(true);

                device3TypeSel_SelectedIndexChanged(sender, e);
                device4TypeSel_SelectedIndexChanged(sender, e);
                typeOfReflectionSel2_SelectedIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// Rebuilds the device 3 and band 1 reflection lists, whose contents depend on device 2. As
        /// a line, device 2 can be reused by device 3 (three items), and band 1 offers two
        /// reflection choices. As a Match, device 3 loses Use device 2, and band 1 gains Use both
        /// unless IsKrakatoa is set.
        /// </summary>
        private void device2TypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index3;
            // A saved index of 2 always falls back to 0, even when the new list still has a third
            // item. For example, device 3 on Use device 2 becomes Use new line.
            if(device3TypeSel.SelectedIndex == 2) index3 = 0;
            else index3 = device3TypeSel.SelectedIndex;
            
            int index1;
            if (typeOfReflectionSel1.SelectedIndex == 2) index1 = 0;
            else index1 = typeOfReflectionSel1.SelectedIndex;
 
            if (device2TypeSel.SelectedIndex == 0)
            {
                setDevice2Line(true);
                // Clearing the items resets the selection, so the saved indexes are restored after
                // the lists are refilled.
                device3TypeSel.Items.Clear();
                typeOfReflectionSel1.Items.Clear();
                device3TypeSel.Items.AddRange(new object[] {"Use new line", "Use device 1", "Use device 2"});
                typeOfReflectionSel1.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component"});
            }
            else
            {
                setDevice2Line(false);
                device3TypeSel.Items.Clear();
                typeOfReflectionSel1.Items.Clear();
                device3TypeSel.Items.AddRange(new object[] { "Use new line", "Use device 1"});
                if (IsKrakatoa)
                {
                    typeOfReflectionSel1.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component" });
                }
                else
                {
                    typeOfReflectionSel1.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component", "Use both" });
                }
            }   
            // Restoring the indexes fires the device 3 and band 1 reflection handlers when the
            // index changes, and the band-count handler then applies visibility again for the
            // current band count.
            device3TypeSel.SelectedIndex = index3;
            typeOfReflectionSel1.SelectedIndex = index1;
            numberOfBandSel_SelectedIndexChanged(sender, e);

        }
        /// <summary>
        /// The band 2 counterpart rebuilds only the band 2 reflection list. It offers Use both only
        /// when device 4 is a Match and IsKrakatoa is false, and it restores the earlier choice
        /// with index 2 mapped to 0. Unlike the device 2 handler, it does not run the band-count
        /// handler again.
        /// </summary>
        private void device4TypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index2;
            if(typeOfReflectionSel2.SelectedIndex == 2) index2 = 0;
            else index2 = typeOfReflectionSel2.SelectedIndex;

            if (device4TypeSel.SelectedIndex == 0)
            {
                
                setDevice4Line(true);
                typeOfReflectionSel2.Items.Clear();
                typeOfReflectionSel2.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component" });
            } 
            else
            {
               
                setDevice4Line(false);
                typeOfReflectionSel2.Items.Clear();
                if (IsKrakatoa)
                {
                    typeOfReflectionSel2.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component" });
                }
                else
                {
                    typeOfReflectionSel2.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component", "Use both" });
                }
            }

            typeOfReflectionSel2.SelectedIndex = index2;        

        }
        private void device3TypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Use new line shows device 3's own length, loss and frequency fields. Reusing device
            // 1 or device 2 hides them and copies that device's length into the hidden box.
            if (device3TypeSel.SelectedIndex == 0)
            {
                setDevice3NewLine(true);
            }
            else
            {
                setDevice3NewLine(false);
                if (device3TypeSel.SelectedIndex == 1) device3LineLengthPE.Value = device1LineLengthPE.Value;
                else device3LineLengthPE.Value = device2LineLengthPE.Value;
            }
        }
        private void typeOfReflectionSel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Short (0) or open (1) alone shows only that offset field. The exception is when band
            // 2 is visible with a different choice: both components are then in use, so both
            // fields show.
            if (typeOfReflectionSel1.SelectedIndex == 0)
            {
                if (typeOfReflectionSel2.Visible == true && typeOfReflectionSel2.SelectedIndex != typeOfReflectionSel1.SelectedIndex)
                {
                    setOpenShortLikeComp();                    
                }
                else
                {
                    setShortLikeComponent(true);
                }
                useMatchGroupBox1.Visible = false;
            } 
            else if (typeOfReflectionSel1.SelectedIndex == 1)
            {
                if (typeOfReflectionSel2.Visible == true && typeOfReflectionSel2.SelectedIndex != typeOfReflectionSel1.SelectedIndex)
                {
                    setOpenShortLikeComp();                    
                }
                else
                {
                    setShortLikeComponent(false);
                }
                useMatchGroupBox1.Visible = false;
            }
            else
            {
                // Use both shows both offset fields and the band 1 port-match choice.
                useMatchGroupBox1.Visible = true;    
                setOpenShortLikeComp();
            }
         
            

        }
        private void typeOfReflectionSel2_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Unlike the band 1 handler, this one does not check whether band 2 is visible before
            // comparing with the band 1 choice.
            if (typeOfReflectionSel2.SelectedIndex == 0)
            {
                useMatchGroupBox2.Visible = false;

                if (!(typeOfReflectionSel2.SelectedIndex == typeOfReflectionSel1.SelectedIndex))
                {    
                    setOpenShortLikeComp();
                }
                else
                {
                    setShortLikeComponent(true);
                }
            }
            else if (typeOfReflectionSel2.SelectedIndex == 1)
            {
                useMatchGroupBox2.Visible = false;
                if (!(typeOfReflectionSel2.SelectedIndex == typeOfReflectionSel1.SelectedIndex))
                {
                    setOpenShortLikeComp();
                }
                else
                {
                    setShortLikeComponent(false);
                }
            }
            else
            {
                useMatchGroupBox2.Visible = true;
                setOpenShortLikeComp();
            }
        }
        /// <summary>
        /// Shows or hides the band 2 rows, the break-point group and the band 2 reflection
        /// selector; the device 3 and 4 value fields are handled by their own helpers.
        /// </summary>
        private void setBand2Visible(bool isVisible)
        {
            band2Label.Visible = isVisible;

            device3Label.Visible = isVisible;
            device3TypeSel.Visible = isVisible;
            device4Label.Visible = isVisible;
            device4TypeSel.Visible = isVisible;
            bandBreakPointGroupBox.Visible = isVisible;
            typeOfReflectionLabel2.Visible = isVisible;
            typeOfReflectionSel2.Visible = isVisible;
        
        }
        /// <summary>
        /// A line shows its length field; a Match shows the Match Info button and the port-match
        /// choice instead.
        /// </summary>
        private void setDevice2Line(bool isLine)
        {
            device2LineLengthLabel.Visible = isLine;
            device2LineLengthPE.Visible = isLine;
            device2MatchInfoButton.Visible = !isLine;
            useMatchGroupBox1.Visible = !isLine;           
         
        }
        private void setDevice4Line(bool isLine)
        {
            device4LineLengthLabel.Visible = isLine;
            device4LineLengthPE.Visible = isLine;
            device4MatchInfoButton.Visible = !isLine;
            useMatchGroupBox2.Visible = !isLine;
        }
        /// <summary>
        /// The three device 3 line fields share one visibility, and updateMTVariables writes them
        /// only while they are visible.
        /// </summary>
        private void setDevice3NewLine(bool isNewLine)
        {
            device3LineLengthLabel.Visible = isNewLine;
            device3LineLengthPE.Visible = isNewLine;
            device3LineLossLabel.Visible = isNewLine;
            device3LineLossPE.Visible = isNewLine;
            device3LossFreqLabel.Visible = isNewLine;
            device3LossFreqPE.Visible = isNewLine;
        }
        /// <summary>
        /// Shows exactly one of the two offset fields.
        /// </summary>
        private void setShortLikeComponent(bool isShortLike)
        {
            openOffsetLengthLabel.Visible = !isShortLike;
            openOffsetLengthPE.Visible = !isShortLike;

            shortOffsetLengthLabel.Visible = isShortLike;
            shortOffsetLengthPE.Visible = isShortLike;
        }
        /// <summary>
        /// Shows both offset fields whenever both reflect components take part.
        /// </summary>
        private void setOpenShortLikeComp()
        {
            openOffsetLengthLabel.Visible = true;
            openOffsetLengthPE.Visible = true;

            shortOffsetLengthLabel.Visible = true;
            shortOffsetLengthPE.Visible = true;
        }
        /// <summary>
        /// Each access reads MTCalibrator.LRXParams again, so every read and write reaches the
        /// object the calibrator holds at that moment.
        /// </summary>
        private ILRXCal LRXport
        {
            get
            {
                return MTCalibrator.LRXParams;
            }
        }
        /// <summary>
        /// On subscribe, the form is refreshed from the model; unsubscribing runs only the base
        /// logic.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe == true)
            {
                updateThisForm();
            }
            else
            {
            }
        }
        /// <summary>
        /// Order matters here: the numeric boxes load first, then the device types. Their handlers
        /// rebuild the reflection lists before the reflection indexes go into those lists, and the
        /// band count comes last.
        /// </summary>
        protected virtual void updateThisForm()
        {
            // With IsKrakatoa set, the box is disabled and keeps its current value, which
            // updateMTVariables still writes back to RefImpedance.
            if (IsKrakatoa) refImpedancePE.Enabled = false;
            else refImpedancePE.Value = System.Convert.ToDecimal(MTCalibrator.RefImpedance);

            if (LRXport.RefPlaneLocation == AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation.END_OF_BAND1)
                endOfBand1RadioButton.Checked = true;
            else middleOfBand1RadioButton.Checked = true;

            // Model lengths are shown in millimetres, at 1000 times the model value; for example,
            // 0.01 becomes 10.
            device1LineLengthPE.Value = updateLineLength(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1);
            device2LineLengthPE.Value = updateLineLength(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2);
            device3LineLengthPE.Value = updateLineLength(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3);
            device4LineLengthPE.Value = updateLineLength(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4);

            device1LineLossPE.Value = updateLineLoss(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1);
            device1LossFreqPE.Value = updateLossFreq(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1);

            device3LineLossPE.Value = updateLineLoss(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3);
            device3LossFreqPE.Value = updateLossFreq(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3);

            // Match types other than PORT1_MATCH and PORT2_MATCH leave the radio buttons as they
            // were.
            switch (LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].MatchModel.MatchUseInALRM)
            {
                case AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT1_MATCH: usePort1MatchRadioButton.Checked = true; break;
                case AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT2_MATCH: usePort2MatchRadioButton.Checked = true; break;
            }
            switch (LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4].MatchModel.MatchUseInALRM)
            {
                case AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT1_MATCH: usePort1MatchRadioButton2.Checked = true; break;
                case AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT2_MATCH: usePort2MatchRadioButton2.Checked = true; break;
            }

            // Setting these indexes fires the type handlers, which rebuild the reflection lists
            // before the reflection indexes below are applied.
            device2TypeSel.SelectedIndex = decodeDeviceType(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2);
            device3TypeSel.SelectedIndex = decodeDeviceType(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3);
            device4TypeSel.SelectedIndex = decodeDeviceType(AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4);

            // Index 2 is the Use both entry, which exists only in the three-item lists.
            switch (LRXport.Band1ReflectionTypeToUse)
            {
                case AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_SHORT:
                    typeOfReflectionSel1.SelectedIndex = 0; break;
                case AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN:
                    typeOfReflectionSel1.SelectedIndex = 1; break;
                case AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN_AND_SHORT:
                    typeOfReflectionSel1.SelectedIndex = 2; break;
            }
            switch (LRXport.Band2ReflectionTypeToUse)
            {
                case AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_SHORT:
                    typeOfReflectionSel2.SelectedIndex = 0; break;
                case AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN:
                    typeOfReflectionSel2.SelectedIndex = 1; break;
                case AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN_AND_SHORT:
                    typeOfReflectionSel2.SelectedIndex = 2; break;
            }
            // The stored hertz value is compared exactly with the recalculated recommendation
            // scaled by 1e9, and only an exact match ticks the recommended option. For example, a
            // stored 7.453559925e9 matches a recommendation of 7.453559925. Otherwise the stored
            // value goes into the own-value box, and the text box still shows the fresh
            // recommendation.
            if (LRXport.BreakPointFrequency == calculateBreakPointFreq() * 1e9)
            {
                useRecommendValueRadioButton.Checked = true;
                bandBreakPtValueTextBox.Text = System.Convert.ToString(LRXport.BreakPointFrequency / 1e9);
            }
            else
            {
                DefineOwnValueRadioButton.Checked = true;
                defineOwnValuePE.Value = System.Convert.ToDecimal(LRXport.BreakPointFrequency / 1e9);
                bandBreakPtValueTextBox.Text = calculateBreakPointFreq().ToString();
            }
            // Offset lengths are shown in millimetres, at 1000 times the model value.
            shortOffsetLengthPE.Value = System.Convert.ToDecimal(LRXport.ReflectComponent.ShortLike.OffsetLength * 1000.0);
            openOffsetLengthPE.Value = System.Convert.ToDecimal(LRXport.ReflectComponent.OpenLike.OffsetLength * 1000.0); 
            
            // NumBands 1 or 2 maps to index 0 or 1. This runs last so that, when it changes the
            // index, numberOfBandSel_SelectedIndexChanged applies the final visibility.
            numberOfBandSel.SelectedIndex = (LRXport.NumBands - 1);
            SendCommit = true;
        }
        /// <summary>
        /// Override point for derived dialogs; here only the line lengths are checked.
        /// </summary>
        protected virtual bool ValidateEntries()
        {
            return ValidateLineLength();
        }

        /// <summary>
        /// Returns false when a band holds two equal line lengths. If the user presses OK on the
        /// warning, this method commits and closes the dialog itself, so the caller must not commit
        /// again on false. Cancel leaves the dialog open for editing.
        /// </summary>
        bool ValidateLineLength()
        {
            bool isValidate = true;
            if (device2LineLengthPE.Visible == true)
            {
                if (device1LineLengthPE.Value == device2LineLengthPE.Value)
                {
                    isValidate = false; 
                    if (MessageBox.Show(this, "Line length should not be the same within a band.  To continue anyway press <OK>, \nor press <Cancel> to modify the entries.", "Invalid Entries", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        updateMTVariables();
                        Close();
                    }
                    else
                    {
                    }
                }
            }
            if (isValidate == true)
            {
                if (device3TypeSel.Visible == true)
                {
                    // Before comparing, device 3's box is refreshed from the device it reuses. For
                    // example, Use device 1 with device 1 at 10 mm and device 4 at 10 mm triggers
                    // the warning.
                    switch (device3TypeSel.SelectedIndex)
                    {
                        case 1:
                            device3LineLengthPE.Value = device1LineLengthPE.Value;
                            break;
                        case 2:
                            device3LineLengthPE.Value = device2LineLengthPE.Value;
                            break;
                    }
                    // Band 2 is checked only if band 1 passed, so at most one warning shows per
                    // OK.
                    if (device4LineLengthPE.Visible == true)
                    {
                        if (device3LineLengthPE.Value == device4LineLengthPE.Value)
                        {
                            isValidate = false;
                            if (MessageBox.Show(this, "Line length should not be the same within a band.  To continue anyway press <OK>, \nor press <Cancel> to modify the entries.", "Invalid Entries", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                updateMTVariables();
                                Close();
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
            return isValidate;
        }
        protected decimal updateLineLength(AC_MiddleTierPublic.MTEnum.LRXDevicesNum deviceNum)
        {
            return System.Convert.ToDecimal(LRXport.LRXDevice[deviceNum].LineModel.Length * 1000.0);                     
        }
        /// <summary>
        /// Dividing by 1000 turns the model's per-metre loss into the dB/mm shown on the label;
        /// updateMTVariables multiplies it back.
        /// </summary>
        protected decimal updateLineLoss(AC_MiddleTierPublic.MTEnum.LRXDevicesNum deviceNum)
        {
            return System.Convert.ToDecimal(LRXport.LRXDevice[deviceNum].LineModel.LineLoss / 1000.0);           
        }
        /// <summary>
        /// The model frequency in hertz is shown in gigahertz.
        /// </summary>
        protected decimal updateLossFreq(AC_MiddleTierPublic.MTEnum.LRXDevicesNum deviceNum)
        {
            return System.Convert.ToDecimal(LRXport.LRXDevice[deviceNum].LineModel.RefFrequency / 1e9);
        }
        /// <summary>
        /// Maps the model type to the combo index. For Device2 or Device4, Line is 0 and Match is
        /// 1; for Device3, Line is 0, DEVICE1_IN_BAND2 is 1 and DEVICE2_IN_BAND2 is 2. Device1 and
        /// any unlisted type give 0.
        /// </summary>
        protected int decodeDeviceType(AC_MiddleTierPublic.MTEnum.LRXDevicesNum deviceNum)
        {
            int result = 0;
            if (deviceNum == AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2 || deviceNum == AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4)
            {
                switch (LRXport.LRXDevice[deviceNum].Type)
                {
                    case AC_MiddleTierPublic.MTEnum.LRXDeviceType.LINE: result = 0; break;
                    case AC_MiddleTierPublic.MTEnum.LRXDeviceType.MATCH: result = 1; break;                    
                }
            }
            else if (deviceNum == AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3)
            {
                switch (LRXport.LRXDevice[deviceNum].Type)
                {
                    case AC_MiddleTierPublic.MTEnum.LRXDeviceType.LINE: result = 0; break;
                    case AC_MiddleTierPublic.MTEnum.LRXDeviceType.DEVICE1_IN_BAND2: result = 1; break;
                    case AC_MiddleTierPublic.MTEnum.LRXDeviceType.DEVICE2_IN_BAND2: result = 2; break;                   
                }            
            }
            return result;
        }
        /// <summary>
        /// Writes the controls into the model, skipping hidden fields so that their model values
        /// stay as they were. An exception is logged through WriteErrorToEventLog and the remaining
        /// writes are skipped, but SendCommit is set either way.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.RefImpedance = System.Convert.ToDouble(refImpedancePE.Value);
                if (endOfBand1RadioButton.Checked) LRXport.RefPlaneLocation = AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation.END_OF_BAND1;
                else LRXport.RefPlaneLocation = AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation.MIDDLE_OF_BAND1;

                // Index 0 or 1 becomes 1 or 2 bands.
                LRXport.NumBands = (short)(numberOfBandSel.SelectedIndex + 1);

                // Devices 1 and 2 are written before encodeDeviceType so that device 3, when it
                // reuses device 1 or device 2, copies the new values.
                LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1].LineModel.Length = System.Convert.ToDouble(device1LineLengthPE.Value) / 1000.0;
                // Loss in dB/mm is multiplied by 1000 and frequency in GHz by 1e9, the inverses of
                // updateLineLoss and updateLossFreq.
                LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1].LineModel.LineLoss = System.Convert.ToDouble(device1LineLossPE.Value) * 1000.0;
                LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1].LineModel.RefFrequency = System.Convert.ToDouble(device1LossFreqPE.Value) * 1e9;

                if (device2LineLengthPE.Visible == true)
                    LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].LineModel.Length = System.Convert.ToDouble(device2LineLengthPE.Value) / 1000.0;

                // For a reused device, device 3's encoding copies that device's line model. The
                // device 3 boxes are then hidden, so the block below does not overwrite the copy.
                encodeDeviceType(device2TypeSel.SelectedIndex, AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2);
                encodeDeviceType(device3TypeSel.SelectedIndex, AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3);
                encodeDeviceType(device4TypeSel.SelectedIndex, AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4);
                
                if (device3LineLengthPE.Visible == true)
                {
                    LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3].LineModel.Length = System.Convert.ToDouble(device3LineLengthPE.Value) / 1000.0;
                    LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3].LineModel.LineLoss = System.Convert.ToDouble(device3LineLossPE.Value) * 1000.0;
                    LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3].LineModel.RefFrequency = System.Convert.ToDouble(device3LossFreqPE.Value) * 1e9;
                }
                if (device4LineLengthPE.Visible == true)
                    LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4].LineModel.Length = System.Convert.ToDouble(device4LineLengthPE.Value) / 1000.0;

                switch(typeOfReflectionSel1.SelectedIndex)
                {
                    case 0: LRXport.Band1ReflectionTypeToUse = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_SHORT; break;
                    case 1: LRXport.Band1ReflectionTypeToUse = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN; break;
                    case 2: LRXport.Band1ReflectionTypeToUse = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN_AND_SHORT; break;
                }
                switch (typeOfReflectionSel2.SelectedIndex)
                {
                    case 0: LRXport.Band2ReflectionTypeToUse = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_SHORT; break;
                    case 1: LRXport.Band2ReflectionTypeToUse = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN; break;
                    case 2: LRXport.Band2ReflectionTypeToUse = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.USE_OPEN_AND_SHORT; break;
                }
                // Port-match choices are stored only when their group is visible, and leaving both
                // radios unchecked leaves the model unchanged.
                if (useMatchGroupBox1.Visible == true)
                {
                    if (usePort1MatchRadioButton.Checked) LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT1_MATCH;
                    else if (usePort2MatchRadioButton.Checked) LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT2_MATCH;

                }
                if (useMatchGroupBox2.Visible == true)
                {
                    if (usePort1MatchRadioButton2.Checked) LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT1_MATCH;
                    else if (usePort2MatchRadioButton2.Checked) LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = AC_MiddleTierPublic.MTEnum.LRXMatchType.PORT2_MATCH;

                }
                // The recommended value is parsed from the text box in the current culture and
                // scaled to hertz; for example, 7.453559925 becomes 7.453559925e9.
                if (useRecommendValueRadioButton.Checked) LRXport.BreakPointFrequency = System.Convert.ToDouble(bandBreakPtValueTextBox.Text) * 1e9;
                else if(DefineOwnValueRadioButton.Checked) LRXport.BreakPointFrequency = System.Convert.ToDouble(defineOwnValuePE.Value) * 1e9;

                // Offsets are converted back from millimetres, and only for the fields currently
                // shown.
                if (shortOffsetLengthPE.Visible == true) LRXport.ReflectComponent.ShortLike.OffsetLength = System.Convert.ToDouble(shortOffsetLengthPE.Value) / 1000.0;
                if (openOffsetLengthPE.Visible == true) LRXport.ReflectComponent.OpenLike.OffsetLength = System.Convert.ToDouble(openOffsetLengthPE.Value) / 1000.0;
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in updating TwoPortLRLCoax params: " + err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }        
        /// <summary>
        /// The inverse of decodeDeviceType. An index outside the listed cases, such as -1, leaves
        /// the type unchanged. For device 3 reuse it also copies length, loss and reference
        /// frequency from the reused device, so that device must be written first.
        /// </summary>
        protected void encodeDeviceType(int index, AC_MiddleTierPublic.MTEnum.LRXDevicesNum deviceNum)
        {
            if (deviceNum == AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2 || deviceNum == AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device4)
            {
                switch (index)
                {
                    case 0: LRXport.LRXDevice[deviceNum].Type = AC_MiddleTierPublic.MTEnum.LRXDeviceType.LINE; break;
                    case 1: LRXport.LRXDevice[deviceNum].Type = AC_MiddleTierPublic.MTEnum.LRXDeviceType.MATCH; break;
                }
            }
            else if (deviceNum == AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device3)
            {
                switch (index)
                {
                    case 0: LRXport.LRXDevice[deviceNum].Type = AC_MiddleTierPublic.MTEnum.LRXDeviceType.LINE; break;
                    case 1:
                        LRXport.LRXDevice[deviceNum].Type = AC_MiddleTierPublic.MTEnum.LRXDeviceType.DEVICE1_IN_BAND2;
                        LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1].LineModel.Length;
                        LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1].LineModel.LineLoss;
                        LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device1].LineModel.RefFrequency;
                        break;
                    case 2:
                        LRXport.LRXDevice[deviceNum].Type = AC_MiddleTierPublic.MTEnum.LRXDeviceType.DEVICE2_IN_BAND2;
                        LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].LineModel.Length;
                        LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].LineModel.LineLoss;
                        LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.Device2].LineModel.RefFrequency;

                        break;
                }
            }
        }
        /// <summary>
        /// Forwards to the base handler, which the designer wires to the Leave event of most
        /// numeric boxes.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);		
        }
        #endregion
                
        #region Designer methods
        /// <summary>
        /// Disposes the designer container when it is present, then the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.referencePlanLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.middleOfBand1RadioButton = new System.Windows.Forms.RadioButton();
            this.endOfBand1RadioButton = new System.Windows.Forms.RadioButton();
            this.LineMatchDeviceGroupBox = new System.Windows.Forms.GroupBox();
            this.device3TypeSel = new System.Windows.Forms.ComboBox();
            this.device4LineLengthPE = new System.Windows.Forms.NumericUpDown();
            this.device4LineLengthLabel = new System.Windows.Forms.Label();
            this.device2LineLengthPE = new System.Windows.Forms.NumericUpDown();
            this.device2LineLengthLabel = new System.Windows.Forms.Label();
            this.typeOfReflectionSel2 = new System.Windows.Forms.ComboBox();
            this.useMatchGroupBox1 = new System.Windows.Forms.GroupBox();
            this.usePort2MatchRadioButton = new System.Windows.Forms.RadioButton();
            this.usePort1MatchRadioButton = new System.Windows.Forms.RadioButton();
            this.typeOfReflectionSel1 = new System.Windows.Forms.ComboBox();
            this.typeOfReflectionLabel2 = new System.Windows.Forms.Label();
            this.typeOfReflectionLabel1 = new System.Windows.Forms.Label();
            this.device1Line = new System.Windows.Forms.TextBox();
            this.device3LossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.device3LossFreqLabel = new System.Windows.Forms.Label();
            this.bandBreakPointGroupBox = new System.Windows.Forms.GroupBox();
            this.calculateButton = new System.Windows.Forms.Button();
            this.useRecommendValueRadioButton = new System.Windows.Forms.RadioButton();
            this.DefineOwnValueRadioButton = new System.Windows.Forms.RadioButton();
            this.bandBreakPtValueTextBox = new System.Windows.Forms.TextBox();
            this.defineOwnValuePE = new System.Windows.Forms.NumericUpDown();
            this.device3LineLossPE = new System.Windows.Forms.NumericUpDown();
            this.device3LineLossLabel = new System.Windows.Forms.Label();
            this.band2Label = new System.Windows.Forms.Label();
            this.band1Label = new System.Windows.Forms.Label();
            this.devider = new System.Windows.Forms.Label();
            this.device3LineLengthPE = new System.Windows.Forms.NumericUpDown();
            this.device3LineLengthLabel = new System.Windows.Forms.Label();
            this.device1LossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.device1LossFreqLabel = new System.Windows.Forms.Label();
            this.device1LineLossPE = new System.Windows.Forms.NumericUpDown();
            this.device1LineLossLabel = new System.Windows.Forms.Label();
            this.device1LineLengthPE = new System.Windows.Forms.NumericUpDown();
            this.device1LineLengthLabel = new System.Windows.Forms.Label();
            this.device4MatchInfoButton = new System.Windows.Forms.Button();
            this.device2MatchInfoButton = new System.Windows.Forms.Button();
            this.device4TypeSel = new System.Windows.Forms.ComboBox();
            this.device4Label = new System.Windows.Forms.Label();
            this.device3Label = new System.Windows.Forms.Label();
            this.device2TypeSel = new System.Windows.Forms.ComboBox();
            this.device2Label = new System.Windows.Forms.Label();
            this.device1Label = new System.Windows.Forms.Label();
            this.numberOfBandSel = new System.Windows.Forms.ComboBox();
            this.numberOfBandLabel = new System.Windows.Forms.Label();
            this.useMatchGroupBox2 = new System.Windows.Forms.GroupBox();
            this.usePort2MatchRadioButton2 = new System.Windows.Forms.RadioButton();
            this.usePort1MatchRadioButton2 = new System.Windows.Forms.RadioButton();
            this.reflectionComponentGroupBox = new System.Windows.Forms.GroupBox();
            this.shortOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.referencePlanLocationGroupBox.SuspendLayout();
            this.LineMatchDeviceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthPE)).BeginInit();
            this.useMatchGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqPE)).BeginInit();
            this.bandBreakPointGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthPE)).BeginInit();
            this.useMatchGroupBox2.SuspendLayout();
            this.reflectionComponentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.reflectionComponentGroupBox);
            this.scrollablePanel.Controls.Add(this.LineMatchDeviceGroupBox);
            this.scrollablePanel.Controls.Add(this.referencePlanLocationGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(673, 556);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(673, 556);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(673, 581);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // referencePlanLocationGroupBox
            // 
            this.referencePlanLocationGroupBox.Controls.Add(this.middleOfBand1RadioButton);
            this.referencePlanLocationGroupBox.Controls.Add(this.endOfBand1RadioButton);
            this.referencePlanLocationGroupBox.Location = new System.Drawing.Point(34, 40);
            this.referencePlanLocationGroupBox.Name = "referencePlanLocationGroupBox";
            this.referencePlanLocationGroupBox.Size = new System.Drawing.Size(600, 44);
            this.referencePlanLocationGroupBox.TabIndex = 2;
            this.referencePlanLocationGroupBox.TabStop = false;
            this.referencePlanLocationGroupBox.Text = "Reference Plane Location";
            // 
            // middleOfBand1RadioButton
            // 
            this.middleOfBand1RadioButton.AutoSize = true;
            this.middleOfBand1RadioButton.Location = new System.Drawing.Point(265, 19);
            this.middleOfBand1RadioButton.Name = "middleOfBand1RadioButton";
            this.middleOfBand1RadioButton.Size = new System.Drawing.Size(100, 17);
            this.middleOfBand1RadioButton.TabIndex = 2;
            this.middleOfBand1RadioButton.Text = "Middle of Line 1";
            this.middleOfBand1RadioButton.UseVisualStyleBackColor = true;
            // 
            // endOfBand1RadioButton
            // 
            this.endOfBand1RadioButton.AutoSize = true;
            this.endOfBand1RadioButton.Checked = true;
            this.endOfBand1RadioButton.Location = new System.Drawing.Point(10, 19);
            this.endOfBand1RadioButton.Name = "endOfBand1RadioButton";
            this.endOfBand1RadioButton.Size = new System.Drawing.Size(93, 17);
            this.endOfBand1RadioButton.TabIndex = 1;
            this.endOfBand1RadioButton.TabStop = true;
            this.endOfBand1RadioButton.Text = "Ends of Line 1";
            this.endOfBand1RadioButton.UseVisualStyleBackColor = true;
            // 
            // LineMatchDeviceGroupBox
            // 
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3TypeSel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device4LineLengthPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device4LineLengthLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device2LineLengthPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device2LineLengthLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.typeOfReflectionSel2);
            this.LineMatchDeviceGroupBox.Controls.Add(this.useMatchGroupBox1);
            this.LineMatchDeviceGroupBox.Controls.Add(this.typeOfReflectionSel1);
            this.LineMatchDeviceGroupBox.Controls.Add(this.typeOfReflectionLabel2);
            this.LineMatchDeviceGroupBox.Controls.Add(this.typeOfReflectionLabel1);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1Line);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3LossFreqPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3LossFreqLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.bandBreakPointGroupBox);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3LineLossPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3LineLossLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.band2Label);
            this.LineMatchDeviceGroupBox.Controls.Add(this.band1Label);
            this.LineMatchDeviceGroupBox.Controls.Add(this.devider);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3LineLengthPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3LineLengthLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1LossFreqPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1LossFreqLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1LineLossPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1LineLossLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1LineLengthPE);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1LineLengthLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device4MatchInfoButton);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device2MatchInfoButton);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device4TypeSel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device4Label);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device3Label);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device2TypeSel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device2Label);
            this.LineMatchDeviceGroupBox.Controls.Add(this.device1Label);
            this.LineMatchDeviceGroupBox.Controls.Add(this.numberOfBandSel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.numberOfBandLabel);
            this.LineMatchDeviceGroupBox.Controls.Add(this.useMatchGroupBox2);
            this.LineMatchDeviceGroupBox.Location = new System.Drawing.Point(34, 90);
            this.LineMatchDeviceGroupBox.Name = "LineMatchDeviceGroupBox";
            this.LineMatchDeviceGroupBox.Size = new System.Drawing.Size(600, 379);
            this.LineMatchDeviceGroupBox.TabIndex = 3;
            this.LineMatchDeviceGroupBox.TabStop = false;
            this.LineMatchDeviceGroupBox.Text = "Band Definition";
            // 
            // device3TypeSel
            // 
            this.device3TypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device3TypeSel.FormattingEnabled = true;
            this.device3TypeSel.Items.AddRange(new object[] {
            "Use device 1",
            "Use device 2",
            "Use new line"});
            this.device3TypeSel.Location = new System.Drawing.Point(125, 191);
            this.device3TypeSel.Name = "device3TypeSel";
            this.device3TypeSel.Size = new System.Drawing.Size(96, 21);
            this.device3TypeSel.TabIndex = 11;
            this.device3TypeSel.SelectedIndexChanged += new System.EventHandler(this.device3TypeSel_SelectedIndexChanged);
            // 
            // device4LineLengthPE
            // 
            this.device4LineLengthPE.DecimalPlaces = 4;
            this.device4LineLengthPE.Location = new System.Drawing.Point(336, 273);
            this.device4LineLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device4LineLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device4LineLengthPE.Name = "device4LineLengthPE";
            this.device4LineLengthPE.Size = new System.Drawing.Size(63, 20);
            this.device4LineLengthPE.TabIndex = 18;
            this.device4LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device4LineLengthLabel
            // 
            this.device4LineLengthLabel.AutoSize = true;
            this.device4LineLengthLabel.Location = new System.Drawing.Point(238, 275);
            this.device4LineLengthLabel.Name = "device4LineLengthLabel";
            this.device4LineLengthLabel.Size = new System.Drawing.Size(88, 13);
            this.device4LineLengthLabel.TabIndex = 0;
            this.device4LineLengthLabel.Text = "Line Length (mm)";
            // 
            // device2LineLengthPE
            // 
            this.device2LineLengthPE.DecimalPlaces = 4;
            this.device2LineLengthPE.Location = new System.Drawing.Point(336, 143);
            this.device2LineLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device2LineLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device2LineLengthPE.Name = "device2LineLengthPE";
            this.device2LineLengthPE.Size = new System.Drawing.Size(63, 20);
            this.device2LineLengthPE.TabIndex = 9;
            // 
            // device2LineLengthLabel
            // 
            this.device2LineLengthLabel.AutoSize = true;
            this.device2LineLengthLabel.Location = new System.Drawing.Point(238, 145);
            this.device2LineLengthLabel.Name = "device2LineLengthLabel";
            this.device2LineLengthLabel.Size = new System.Drawing.Size(88, 13);
            this.device2LineLengthLabel.TabIndex = 0;
            this.device2LineLengthLabel.Text = "Line Length (mm)";
            // 
            // typeOfReflectionSel2
            // 
            this.typeOfReflectionSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionSel2.FormattingEnabled = true;
            this.typeOfReflectionSel2.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionSel2.Location = new System.Drawing.Point(336, 243);
            this.typeOfReflectionSel2.Name = "typeOfReflectionSel2";
            this.typeOfReflectionSel2.Size = new System.Drawing.Size(231, 21);
            this.typeOfReflectionSel2.TabIndex = 17;
            this.typeOfReflectionSel2.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionSel2_SelectedIndexChanged);
            // 
            // useMatchGroupBox1
            // 
            this.useMatchGroupBox1.Controls.Add(this.usePort2MatchRadioButton);
            this.useMatchGroupBox1.Controls.Add(this.usePort1MatchRadioButton);
            this.useMatchGroupBox1.Location = new System.Drawing.Point(241, 137);
            this.useMatchGroupBox1.Name = "useMatchGroupBox1";
            this.useMatchGroupBox1.Size = new System.Drawing.Size(326, 26);
            this.useMatchGroupBox1.TabIndex = 10;
            this.useMatchGroupBox1.TabStop = false;
            // 
            // usePort2MatchRadioButton
            // 
            this.usePort2MatchRadioButton.AutoSize = true;
            this.usePort2MatchRadioButton.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchRadioButton.Name = "usePort2MatchRadioButton";
            this.usePort2MatchRadioButton.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchRadioButton.TabIndex = 2;
            this.usePort2MatchRadioButton.Text = "Use Port 2 Match";
            this.usePort2MatchRadioButton.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchRadioButton
            // 
            this.usePort1MatchRadioButton.AutoSize = true;
            this.usePort1MatchRadioButton.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchRadioButton.Name = "usePort1MatchRadioButton";
            this.usePort1MatchRadioButton.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchRadioButton.TabIndex = 1;
            this.usePort1MatchRadioButton.Text = "Use Port 1 Match";
            this.usePort1MatchRadioButton.UseVisualStyleBackColor = true;
            // 
            // typeOfReflectionSel1
            // 
            this.typeOfReflectionSel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionSel1.FormattingEnabled = true;
            this.typeOfReflectionSel1.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionSel1.Location = new System.Drawing.Point(336, 114);
            this.typeOfReflectionSel1.Name = "typeOfReflectionSel1";
            this.typeOfReflectionSel1.Size = new System.Drawing.Size(231, 21);
            this.typeOfReflectionSel1.TabIndex = 8;
            this.typeOfReflectionSel1.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionSel1_SelectedIndexChanged);
            // 
            // typeOfReflectionLabel2
            // 
            this.typeOfReflectionLabel2.AutoSize = true;
            this.typeOfReflectionLabel2.Location = new System.Drawing.Point(238, 246);
            this.typeOfReflectionLabel2.Name = "typeOfReflectionLabel2";
            this.typeOfReflectionLabel2.Size = new System.Drawing.Size(94, 13);
            this.typeOfReflectionLabel2.TabIndex = 19;
            this.typeOfReflectionLabel2.Text = "Type of Reflection";
            // 
            // typeOfReflectionLabel1
            // 
            this.typeOfReflectionLabel1.AutoSize = true;
            this.typeOfReflectionLabel1.Location = new System.Drawing.Point(238, 117);
            this.typeOfReflectionLabel1.Name = "typeOfReflectionLabel1";
            this.typeOfReflectionLabel1.Size = new System.Drawing.Size(94, 13);
            this.typeOfReflectionLabel1.TabIndex = 0;
            this.typeOfReflectionLabel1.Text = "Type of Reflection";
            // 
            // device1Line
            // 
            this.device1Line.Location = new System.Drawing.Point(126, 61);
            this.device1Line.Name = "device1Line";
            this.device1Line.ReadOnly = true;
            this.device1Line.Size = new System.Drawing.Size(95, 20);
            this.device1Line.TabIndex = 2;
            this.device1Line.Text = "Line";
            // 
            // device3LossFreqPE
            // 
            this.device3LossFreqPE.DecimalPlaces = 4;
            this.device3LossFreqPE.Location = new System.Drawing.Point(498, 215);
            this.device3LossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LossFreqPE.Name = "device3LossFreqPE";
            this.device3LossFreqPE.Size = new System.Drawing.Size(69, 20);
            this.device3LossFreqPE.TabIndex = 14;
            this.device3LossFreqPE.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.device3LossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device3LossFreqLabel
            // 
            this.device3LossFreqLabel.AutoSize = true;
            this.device3LossFreqLabel.Location = new System.Drawing.Point(396, 217);
            this.device3LossFreqLabel.Name = "device3LossFreqLabel";
            this.device3LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.device3LossFreqLabel.TabIndex = 0;
            this.device3LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // bandBreakPointGroupBox
            // 
            this.bandBreakPointGroupBox.Controls.Add(this.calculateButton);
            this.bandBreakPointGroupBox.Controls.Add(this.useRecommendValueRadioButton);
            this.bandBreakPointGroupBox.Controls.Add(this.DefineOwnValueRadioButton);
            this.bandBreakPointGroupBox.Controls.Add(this.bandBreakPtValueTextBox);
            this.bandBreakPointGroupBox.Controls.Add(this.defineOwnValuePE);
            this.bandBreakPointGroupBox.Location = new System.Drawing.Point(21, 300);
            this.bandBreakPointGroupBox.Name = "bandBreakPointGroupBox";
            this.bandBreakPointGroupBox.Size = new System.Drawing.Size(559, 73);
            this.bandBreakPointGroupBox.TabIndex = 20;
            this.bandBreakPointGroupBox.TabStop = false;
            this.bandBreakPointGroupBox.Text = "Band Break Point";
            // 
            // calculateButton
            // 
            this.calculateButton.Location = new System.Drawing.Point(22, 28);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new System.Drawing.Size(165, 31);
            this.calculateButton.TabIndex = 21;
            this.calculateButton.Text = "Calculate Recommend Value";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new System.EventHandler(this.calculateButton_Click);
            // 
            // useRecommendValueRadioButton
            // 
            this.useRecommendValueRadioButton.AutoSize = true;
            this.useRecommendValueRadioButton.Checked = true;
            this.useRecommendValueRadioButton.Location = new System.Drawing.Point(219, 19);
            this.useRecommendValueRadioButton.Name = "useRecommendValueRadioButton";
            this.useRecommendValueRadioButton.Size = new System.Drawing.Size(202, 17);
            this.useRecommendValueRadioButton.TabIndex = 22;
            this.useRecommendValueRadioButton.TabStop = true;
            this.useRecommendValueRadioButton.Text = "Use Recommended Frequency (GHz)";
            this.useRecommendValueRadioButton.UseVisualStyleBackColor = true;
            // 
            // DefineOwnValueRadioButton
            // 
            this.DefineOwnValueRadioButton.AutoSize = true;
            this.DefineOwnValueRadioButton.Location = new System.Drawing.Point(219, 42);
            this.DefineOwnValueRadioButton.Name = "DefineOwnValueRadioButton";
            this.DefineOwnValueRadioButton.Size = new System.Drawing.Size(164, 17);
            this.DefineOwnValueRadioButton.TabIndex = 23;
            this.DefineOwnValueRadioButton.Text = "Define New Frequency (GHz)";
            this.DefineOwnValueRadioButton.UseVisualStyleBackColor = true;
            // 
            // bandBreakPtValueTextBox
            // 
            this.bandBreakPtValueTextBox.Location = new System.Drawing.Point(419, 19);
            this.bandBreakPtValueTextBox.Name = "bandBreakPtValueTextBox";
            this.bandBreakPtValueTextBox.ReadOnly = true;
            this.bandBreakPtValueTextBox.Size = new System.Drawing.Size(126, 20);
            this.bandBreakPtValueTextBox.TabIndex = 2;
            // 
            // defineOwnValuePE
            // 
            this.defineOwnValuePE.DecimalPlaces = 9;
            this.defineOwnValuePE.Location = new System.Drawing.Point(384, 42);
            this.defineOwnValuePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.defineOwnValuePE.Name = "defineOwnValuePE";
            this.defineOwnValuePE.Size = new System.Drawing.Size(161, 20);
            this.defineOwnValuePE.TabIndex = 24;
            this.defineOwnValuePE.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.defineOwnValuePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device3LineLossPE
            // 
            this.device3LineLossPE.DecimalPlaces = 4;
            this.device3LineLossPE.Location = new System.Drawing.Point(498, 191);
            this.device3LineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLossPE.Name = "device3LineLossPE";
            this.device3LineLossPE.Size = new System.Drawing.Size(69, 20);
            this.device3LineLossPE.TabIndex = 13;
            this.device3LineLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device3LineLossLabel
            // 
            this.device3LineLossLabel.AutoSize = true;
            this.device3LineLossLabel.Location = new System.Drawing.Point(406, 194);
            this.device3LineLossLabel.Name = "device3LineLossLabel";
            this.device3LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.device3LineLossLabel.TabIndex = 0;
            this.device3LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // band2Label
            // 
            this.band2Label.AutoSize = true;
            this.band2Label.Location = new System.Drawing.Point(24, 193);
            this.band2Label.Name = "band2Label";
            this.band2Label.Size = new System.Drawing.Size(41, 13);
            this.band2Label.TabIndex = 0;
            this.band2Label.Text = "Band 2";
            // 
            // band1Label
            // 
            this.band1Label.AutoSize = true;
            this.band1Label.Location = new System.Drawing.Point(24, 61);
            this.band1Label.Name = "band1Label";
            this.band1Label.Size = new System.Drawing.Size(41, 13);
            this.band1Label.TabIndex = 0;
            this.band1Label.Text = "Band 1";
            // 
            // devider
            // 
            this.devider.AutoSize = true;
            this.devider.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.devider.Location = new System.Drawing.Point(24, 166);
            this.devider.Name = "devider";
            this.devider.Size = new System.Drawing.Size(556, 13);
            this.devider.TabIndex = 0;
            this.devider.Text = "---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // device3LineLengthPE
            // 
            this.device3LineLengthPE.DecimalPlaces = 4;
            this.device3LineLengthPE.Location = new System.Drawing.Point(328, 191);
            this.device3LineLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLengthPE.Name = "device3LineLengthPE";
            this.device3LineLengthPE.Size = new System.Drawing.Size(63, 20);
            this.device3LineLengthPE.TabIndex = 12;
            this.device3LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device3LineLengthLabel
            // 
            this.device3LineLengthLabel.AutoSize = true;
            this.device3LineLengthLabel.Location = new System.Drawing.Point(238, 194);
            this.device3LineLengthLabel.Name = "device3LineLengthLabel";
            this.device3LineLengthLabel.Size = new System.Drawing.Size(88, 13);
            this.device3LineLengthLabel.TabIndex = 0;
            this.device3LineLengthLabel.Text = "Line Length (mm)";
            // 
            // device1LossFreqPE
            // 
            this.device1LossFreqPE.DecimalPlaces = 4;
            this.device1LossFreqPE.Location = new System.Drawing.Point(498, 86);
            this.device1LossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LossFreqPE.Name = "device1LossFreqPE";
            this.device1LossFreqPE.Size = new System.Drawing.Size(69, 20);
            this.device1LossFreqPE.TabIndex = 5;
            this.device1LossFreqPE.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.device1LossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device1LossFreqLabel
            // 
            this.device1LossFreqLabel.AutoSize = true;
            this.device1LossFreqLabel.Location = new System.Drawing.Point(396, 88);
            this.device1LossFreqLabel.Name = "device1LossFreqLabel";
            this.device1LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.device1LossFreqLabel.TabIndex = 0;
            this.device1LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // device1LineLossPE
            // 
            this.device1LineLossPE.DecimalPlaces = 4;
            this.device1LineLossPE.Location = new System.Drawing.Point(498, 61);
            this.device1LineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLossPE.Name = "device1LineLossPE";
            this.device1LineLossPE.Size = new System.Drawing.Size(69, 20);
            this.device1LineLossPE.TabIndex = 4;
            this.device1LineLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device1LineLossLabel
            // 
            this.device1LineLossLabel.AutoSize = true;
            this.device1LineLossLabel.Location = new System.Drawing.Point(406, 62);
            this.device1LineLossLabel.Name = "device1LineLossLabel";
            this.device1LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.device1LineLossLabel.TabIndex = 0;
            this.device1LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // device1LineLengthPE
            // 
            this.device1LineLengthPE.DecimalPlaces = 4;
            this.device1LineLengthPE.Location = new System.Drawing.Point(328, 61);
            this.device1LineLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLengthPE.Name = "device1LineLengthPE";
            this.device1LineLengthPE.Size = new System.Drawing.Size(64, 20);
            this.device1LineLengthPE.TabIndex = 3;
            this.device1LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device1LineLengthLabel
            // 
            this.device1LineLengthLabel.AutoSize = true;
            this.device1LineLengthLabel.Location = new System.Drawing.Point(238, 62);
            this.device1LineLengthLabel.Name = "device1LineLengthLabel";
            this.device1LineLengthLabel.Size = new System.Drawing.Size(88, 13);
            this.device1LineLengthLabel.TabIndex = 0;
            this.device1LineLengthLabel.Text = "Line Length (mm)";
            // 
            // device4MatchInfoButton
            // 
            this.device4MatchInfoButton.Location = new System.Drawing.Point(125, 270);
            this.device4MatchInfoButton.Name = "device4MatchInfoButton";
            this.device4MatchInfoButton.Size = new System.Drawing.Size(96, 23);
            this.device4MatchInfoButton.TabIndex = 16;
            this.device4MatchInfoButton.Text = "Match Info";
            this.device4MatchInfoButton.UseVisualStyleBackColor = true;
            this.device4MatchInfoButton.Click += new System.EventHandler(this.device4MatchInfoButton_Click);
            // 
            // device2MatchInfoButton
            // 
            this.device2MatchInfoButton.Location = new System.Drawing.Point(126, 140);
            this.device2MatchInfoButton.Name = "device2MatchInfoButton";
            this.device2MatchInfoButton.Size = new System.Drawing.Size(95, 23);
            this.device2MatchInfoButton.TabIndex = 7;
            this.device2MatchInfoButton.Text = "Match Info";
            this.device2MatchInfoButton.UseVisualStyleBackColor = true;
            this.device2MatchInfoButton.Click += new System.EventHandler(this.device2MatchInfoButtom_Click);
            // 
            // device4TypeSel
            // 
            this.device4TypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device4TypeSel.FormattingEnabled = true;
            this.device4TypeSel.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device4TypeSel.Location = new System.Drawing.Point(126, 243);
            this.device4TypeSel.Name = "device4TypeSel";
            this.device4TypeSel.Size = new System.Drawing.Size(95, 21);
            this.device4TypeSel.TabIndex = 15;
            this.device4TypeSel.SelectedIndexChanged += new System.EventHandler(this.device4TypeSel_SelectedIndexChanged);
            // 
            // device4Label
            // 
            this.device4Label.AutoSize = true;
            this.device4Label.Location = new System.Drawing.Point(70, 246);
            this.device4Label.Name = "device4Label";
            this.device4Label.Size = new System.Drawing.Size(50, 13);
            this.device4Label.TabIndex = 0;
            this.device4Label.Text = "Device 4";
            // 
            // device3Label
            // 
            this.device3Label.AutoSize = true;
            this.device3Label.Location = new System.Drawing.Point(70, 194);
            this.device3Label.Name = "device3Label";
            this.device3Label.Size = new System.Drawing.Size(50, 13);
            this.device3Label.TabIndex = 0;
            this.device3Label.Text = "Device 3";
            // 
            // device2TypeSel
            // 
            this.device2TypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device2TypeSel.FormattingEnabled = true;
            this.device2TypeSel.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device2TypeSel.Location = new System.Drawing.Point(126, 114);
            this.device2TypeSel.Name = "device2TypeSel";
            this.device2TypeSel.Size = new System.Drawing.Size(95, 21);
            this.device2TypeSel.TabIndex = 6;
            this.device2TypeSel.SelectedIndexChanged += new System.EventHandler(this.device2TypeSel_SelectedIndexChanged);
            // 
            // device2Label
            // 
            this.device2Label.AutoSize = true;
            this.device2Label.Location = new System.Drawing.Point(70, 117);
            this.device2Label.Name = "device2Label";
            this.device2Label.Size = new System.Drawing.Size(50, 13);
            this.device2Label.TabIndex = 0;
            this.device2Label.Text = "Device 2";
            // 
            // device1Label
            // 
            this.device1Label.AutoSize = true;
            this.device1Label.Location = new System.Drawing.Point(70, 62);
            this.device1Label.Name = "device1Label";
            this.device1Label.Size = new System.Drawing.Size(50, 13);
            this.device1Label.TabIndex = 0;
            this.device1Label.Text = "Device 1";
            // 
            // numberOfBandSel
            // 
            this.numberOfBandSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfBandSel.FormattingEnabled = true;
            this.numberOfBandSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.numberOfBandSel.Location = new System.Drawing.Point(118, 22);
            this.numberOfBandSel.Name = "numberOfBandSel";
            this.numberOfBandSel.Size = new System.Drawing.Size(50, 21);
            this.numberOfBandSel.TabIndex = 1;
            this.numberOfBandSel.SelectedIndexChanged += new System.EventHandler(this.numberOfBandSel_SelectedIndexChanged);
            // 
            // numberOfBandLabel
            // 
            this.numberOfBandLabel.AutoSize = true;
            this.numberOfBandLabel.Location = new System.Drawing.Point(24, 25);
            this.numberOfBandLabel.Name = "numberOfBandLabel";
            this.numberOfBandLabel.Size = new System.Drawing.Size(89, 13);
            this.numberOfBandLabel.TabIndex = 0;
            this.numberOfBandLabel.Text = "Number of Bands";
            // 
            // useMatchGroupBox2
            // 
            this.useMatchGroupBox2.Controls.Add(this.usePort2MatchRadioButton2);
            this.useMatchGroupBox2.Controls.Add(this.usePort1MatchRadioButton2);
            this.useMatchGroupBox2.Location = new System.Drawing.Point(241, 267);
            this.useMatchGroupBox2.Name = "useMatchGroupBox2";
            this.useMatchGroupBox2.Size = new System.Drawing.Size(326, 26);
            this.useMatchGroupBox2.TabIndex = 19;
            this.useMatchGroupBox2.TabStop = false;
            // 
            // usePort2MatchRadioButton2
            // 
            this.usePort2MatchRadioButton2.AutoSize = true;
            this.usePort2MatchRadioButton2.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchRadioButton2.Name = "usePort2MatchRadioButton2";
            this.usePort2MatchRadioButton2.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchRadioButton2.TabIndex = 2;
            this.usePort2MatchRadioButton2.Text = "Use Port 2 Match";
            this.usePort2MatchRadioButton2.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchRadioButton2
            // 
            this.usePort1MatchRadioButton2.AutoSize = true;
            this.usePort1MatchRadioButton2.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchRadioButton2.Name = "usePort1MatchRadioButton2";
            this.usePort1MatchRadioButton2.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchRadioButton2.TabIndex = 1;
            this.usePort1MatchRadioButton2.Text = "Use Port 1 Match";
            this.usePort1MatchRadioButton2.UseVisualStyleBackColor = true;
            // 
            // reflectionComponentGroupBox
            // 
            this.reflectionComponentGroupBox.Controls.Add(this.shortOffsetLengthPE);
            this.reflectionComponentGroupBox.Controls.Add(this.shortOffsetLengthLabel);
            this.reflectionComponentGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.reflectionComponentGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.reflectionComponentGroupBox.Location = new System.Drawing.Point(34, 475);
            this.reflectionComponentGroupBox.Name = "reflectionComponentGroupBox";
            this.reflectionComponentGroupBox.Size = new System.Drawing.Size(600, 55);
            this.reflectionComponentGroupBox.TabIndex = 4;
            this.reflectionComponentGroupBox.TabStop = false;
            this.reflectionComponentGroupBox.Text = "Reflection Component ";
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.DecimalPlaces = 4;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(431, 24);
            this.shortOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(89, 20);
            this.shortOffsetLengthPE.TabIndex = 2;
            this.shortOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(284, 26);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabel.TabIndex = 2;
            this.shortOffsetLengthLabel.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.DecimalPlaces = 4;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(167, 24);
            this.openOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthPE.TabIndex = 1;
            this.openOffsetLengthPE.Visible = false;
            this.openOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(20, 26);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Open-like Offset Length (mm)";
            this.openOffsetLengthLabel.Visible = false;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(242, 543);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(351, 543);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(151, 14);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(31, 16);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.refImpedanceLabel.TabIndex = 0;
            this.refImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // TwoPortCalSetupLRLCoaxialDlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(673, 581);
            this.Name = "TwoPortCalSetupLRLCoaxialDlgVectorStar";
            this.SubDialogName = "UserDefineMatchDialog";
            this.Text = "Two Port Cal Setup (LRL/LRM, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.referencePlanLocationGroupBox.ResumeLayout(false);
            this.referencePlanLocationGroupBox.PerformLayout();
            this.LineMatchDeviceGroupBox.ResumeLayout(false);
            this.LineMatchDeviceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthPE)).EndInit();
            this.useMatchGroupBox1.ResumeLayout(false);
            this.useMatchGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqPE)).EndInit();
            this.bandBreakPointGroupBox.ResumeLayout(false);
            this.bandBreakPointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthPE)).EndInit();
            this.useMatchGroupBox2.ResumeLayout(false);
            this.useMatchGroupBox2.PerformLayout();
            this.reflectionComponentGroupBox.ResumeLayout(false);
            this.reflectionComponentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
