/*
 * Runs the ALC calibration dialog for a power meter with A and B sensor channels, on one VNA port
 * or both. When events are subscribed, updateThisForm fills the title, the instruction steps and
 * the sensor choices from Port, FreqRange and IsTwoPortPM. startALCCal turns the chosen sensor
 * text into power meter channels in AlcCalPorts. It also sets firstPerformBand,
 * isFullBandSensorUsed, firstPort, secondPort and NumRepeatPort, then starts the matching
 * HardwareCal.AlcCal routine before handing over to the base class. calculateCalWeight and
 * UpdateCalStatusLabel read the values that startALCCal sets, to share out progress and to pick
 * the status text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    public class TwoBandABAlcCalDlgKrakatoa : BaseALCCalDlg
    {
        /// <summary>
        /// Builds the designer controls; the sensor list and most label texts set here are replaced
        /// by updateThisForm once events are subscribed.
        /// </summary>
        public TwoBandABAlcCalDlgKrakatoa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Band run first in a two-band calibration. Only the combined, full-range and unlettered
        /// sensor cases in startALCCal set it; the lettered low-only and high-only cases leave the
        /// value they find.
        /// </summary>
        LowHighCalBand firstPerformBand;
        /// <summary>
        /// Cleared at the start of every startALCCal and set only for full-range sensor choices; it
        /// selects the Perform...WithFullRangePowerMeter routines.
        /// </summary>
        bool isFullBandSensorUsed         = false;       
        /// <summary>
        /// Unsubscribing only reaches the base class. Subscribing also refreshes the form, queued
        /// with BeginInvoke when called off the UI thread so controls are touched only on their own
        /// thread.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(updateThisForm));
                }
                else
                {
                    updateThisForm();
                }
            }
        }

        // This installment will allow full-range power sensor to run two band
        private void updateThisForm()
        {
            // Runs ahead of the switch below, which copies Descrip1 and Descrip2 into the
            // description labels.
            getDialogDecrip();
            // Gives the combined sensor cases in startALCCal two distinct AlcCalPorts keys, port 1
            // and port 2.
            if (Port == CalPort.BothPorts)
            {
                this.firstPort = PortNumberEnum.Port1;
                this.secondPort = PortNumberEnum.Port2;
            }
            // Each text must match a case label in startALCCal exactly, because that method maps
            // channels by switching on powerSensorSel.Text. A text with no matching case sets no
            // channel.
            string[] bothTwoPortsCombo     = { "A-Full range power sensor; B-Full range power sensor" };
            string[] CommonCombo           = { "A-Full range power sensor", "B-Full range power sensor" };
            string[] lowBandCombo          = { "A-Low freq power sensor", "B-Low freq power sensor" };
            string[] highBandCombo         = { "A-High freq power sensor", "B-High freq power sensor" };
            string[] fullBandCombo         = { "A-Full range power sensor", "B-Full range power sensor" };
       
            // A Port value other than the three handled here leaves the title and step 4 as they
            // were.
            switch (Port)
            {
                case CalPort.BothPorts:
                    instrucLabel4.Text = @"4.  Connect the sensor on A to VNA port 1, and the sensor on B to VNA port 2.";
                    this.Text = "ALC Cal Both Ports (" + calType + ")";                    
                    descripLabel1.Text = Descrip1; descripLabel2.Text = Descrip2;
                    break;
                case CalPort.Port1:
                case CalPort.Port2:
                    // Sensor A is named only for a two-port meter on the full range, since that
                    // list offers sensors on both A and B.
                    if (FreqRange == HardwareCalBand.FullRangeBand && IsTwoPortPM)
                    {
                        instrucLabel4.Text = @"4.  Connect the sensor on A to VNA " + Port.ToString() + ".";
                    }
                    else
                    {
                        instrucLabel4.Text = @"4.  Connect the sensor to VNA " + Port.ToString() + ".";
                    }
                    this.Text = Port.ToString() + " ALC Cal (" + calType + ")";
                    descripLabel1.Text = Descrip1; descripLabel2.Text = Descrip2;
                    break;
            }
            // Every branch resets the list and selects index 0, so the first entry is the default
            // choice that startALCCal will read.
            if (IsTwoPortPM)
            {
                switch(FreqRange)
                {
                    case HardwareCalBand.FullRangeBand:
                        powerSensorSel.Items.Clear();
                        if (Port == CalPort.BothPorts)
                        {
                            powerSensorSel.Items.AddRange(bothTwoPortsCombo);
                        }
                        else
                        {
                            powerSensorSel.Items.AddRange(CommonCombo);
                        }
                        powerSensorSel.SelectedIndex = 0;
                        instrucLabel2.Text = @"2.  Select power sensors for power meter output channels:";
                        instrucLabel3.Text = @"3.  Preset, Zero, and Calibrate the power meter with the sensors specified above.";
                        break;
                    case HardwareCalBand.HighBand:
                        powerSensorSel.Items.Clear();
                        powerSensorSel.Items.AddRange(highBandCombo);
                        powerSensorSel.SelectedIndex = 0;
                        instrucLabel2.Text = @"2.  Select power sensor for power meter output channel:";
                        instrucLabel3.Text = @"3.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";
                        break;
                    case HardwareCalBand.LowBand:
                        powerSensorSel.Items.Clear();
                        powerSensorSel.Items.AddRange(lowBandCombo);
                        powerSensorSel.SelectedIndex = 0;
                        instrucLabel2.Text = @"2.  Select power sensor for power meter output channel:";
                        instrucLabel3.Text = @"3.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";
                        break;
                    // Any other range falls back to the both-ports list in Simple style, where the
                    // list is shown as an open box rather than a drop-down.
                    default:
                        powerSensorSel.Items.Clear();
                        powerSensorSel.Items.AddRange(bothTwoPortsCombo);
                        powerSensorSel.DropDownStyle = ComboBoxStyle.Simple;
                        powerSensorSel.SelectedIndex = 0;
                        instrucLabel2.Text = @"2.  Select power sensors for power meter output channels:";
                        instrucLabel3.Text = @"3.  Preset, Zero, and Calibrate the power meter with the sensors specified above.";
                        break;
                }
            }
            else
            {
                // Without a two-port meter, the full-range pair is offered whatever FreqRange is.
                instrucLabel2.Text = @"2.  Select power sensor for power meter output channel:";
                instrucLabel3.Text = @"3.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";
                powerSensorSel.Items.Clear();
                powerSensorSel.Items.AddRange(fullBandCombo);
                powerSensorSel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only the sensor selector is switched here; the base class handles the other controls.
        /// </summary>
        protected override void EnablePowerMeterOptions(bool EnDis)
        {
            powerSensorSel.Enabled = EnDis;
        }

        /// <summary>
        /// The local Port is the decoded PortNumberEnum used to index AlcCalPorts, and it hides the
        /// CalPort property, which is read as this.Port. Band is used only by the low-or-high-band
        /// routines.
        /// </summary>
        protected override void startALCCal()
        {
            PortNumberEnum Port = decodeCalPort(this.Port);
            LowHighCalBand Band = decodeFreqRange(this.FreqRange);
            tempValue = 0;
            isFullBandSensorUsed = false;
            // Maps the selected text to meter channels per port and band. For example, "A-Full
            // range power sensor; B-Full range power sensor" puts both bands of port 1 on Channel1
            // and both bands of port 2 on Channel2, with the low band first. Text that matches no
            // case changes nothing.
            switch (powerSensorSel.Text)
            {
                
                // The low sensor is on Channel1 and the high sensor on Channel2 for both ports, so
                // each port is measured by both sensors, the low band first.
                case "A-Low freq power sensor; B-High freq power sensor":
                    this.AlcCalPorts[firstPort].LowBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    this.AlcCalPorts[firstPort].HighBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    this.AlcCalPorts[secondPort].LowBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    this.AlcCalPorts[secondPort].HighBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    firstPerformBand = LowHighCalBand.Low;
                    break;
                case "A-High freq power sensor; B-Low freq power sensor":
                    this.AlcCalPorts[firstPort].LowBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    this.AlcCalPorts[firstPort].HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    this.AlcCalPorts[secondPort].LowBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    this.AlcCalPorts[secondPort].HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    firstPerformBand = LowHighCalBand.High;
                    break;
                case "A-Full range power sensor; B-Full range power sensor":
                    this.AlcCalPorts[firstPort].LowBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    this.AlcCalPorts[firstPort].HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    this.AlcCalPorts[secondPort].LowBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    this.AlcCalPorts[secondPort].HighBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    firstPerformBand = LowHighCalBand.Low;
                    isFullBandSensorUsed = true;
                    break;
                // These lettered single-band cases set one band's channel on the decoded port and
                // leave firstPerformBand and the other band untouched.
                case "A-Low freq power sensor":
                    this.AlcCalPorts[Port].LowBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    break;
                case "B-Low freq power sensor":
                    this.AlcCalPorts[Port].LowBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    break;
                case "A-High freq power sensor":
                    this.AlcCalPorts[Port].HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    break;
                case "B-High freq power sensor":
                    this.AlcCalPorts[Port].HighBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    break;
                case "Low freq power sensor":
                    this.AlcCalPorts[Port].LowBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    firstPerformBand = LowHighCalBand.Low;
                    break;
                case "High freq power sensor":
                    this.AlcCalPorts[Port].HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    firstPerformBand = LowHighCalBand.High;

                    break;
                // A full-range sensor covers both bands, so both bands share one channel.
                case "A-Full range power sensor":
                    this.AlcCalPorts[Port].LowBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    this.AlcCalPorts[Port].HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                    firstPerformBand = LowHighCalBand.Low;
                    isFullBandSensorUsed = true;
                    break;
                case "B-Full range power sensor":
                    this.AlcCalPorts[Port].LowBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    this.AlcCalPorts[Port].HighBandPowerMeterChannel = PowerMeterChannel.Channel2;
                    firstPerformBand = LowHighCalBand.Low;
                    isFullBandSensorUsed = true;
                    break;    
            }
            switch (this.Port)
            {
                case CalPort.BothPorts:
                    // Set again because the single-port branch of an earlier run may have set both
                    // fields to the same port.
                    this.firstPort = PortNumberEnum.Port1;
                    this.secondPort = PortNumberEnum.Port2;

                    if (isFullBandSensorUsed == true)
                    {
                        HardwareCal.AlcCal.PerformBothPortsFullBandWithFullRangePowerMeter(this.CalStep, firstPort, secondPort, firstPerformBand, this.PowerMeterAddress);
                    }
                    else
                    {
                        if(FreqRange== HardwareCalBand.FullRangeBand)
                        {                        
                            HardwareCal.AlcCal.PerformBothPortsFullBand(this.CalStep, firstPort, secondPort, firstPerformBand, this.PowerMeterAddress);
                        }
                        else
                        {
                            HardwareCal.AlcCal.PerformBothPortsLowOrHighBand(this.CalStep, firstPort, secondPort, Band);
                        }
                    }
                    // calculateCalWeight reads this count to decide how to split the progress
                    // weights between ports.
                    this.NumRepeatPort = 2;
                    break;
                case CalPort.Port1:
                case CalPort.Port2:
                    if (isFullBandSensorUsed == true)
                    {
                        // The low-band channel stands for the sensor here, since the full-range
                        // cases give both bands the same channel.
                        HardwareCal.AlcCal.PerformOnePortFullBandWithFullRangePowerMeter(this.CalStep, Port, firstPerformBand, this.AlcCalPorts[Port].LowBandPowerMeterChannel, this.PowerMeterAddress);
                    }
                    else
                    {
                        if (FreqRange == HardwareCalBand.FullRangeBand)
                        {                        
                            HardwareCal.AlcCal.PerformOnePortFullBand(this.CalStep, Port, firstPerformBand);
                        }
                        else
                        {                        
                            HardwareCal.AlcCal.PerformOnePortLowOrHighBand(this.CalStep, Port, Band);
                        }
                    }
                    this.NumRepeatPort = 1;
                    // Both fields point at the one port, so the status logic that compares
                    // currentCalPort with secondPort still works for a single port.
                    firstPort = secondPort = Port;
                    break;
            }

            base.startALCCal();
        }

        /// <summary>
        /// Only the Power_Loss step on the full range is reweighted; otherwise the base weights
        /// stand. bandWeight gives the low band 12.5% and the high band 87.5%, and the entries sum
        /// to 1.
        /// </summary>
        protected override void  calculateCalWeight()
        {
            double[] bandWeight = { 0.125, 0.875 };
            base.calculateCalWeight();
            if (CalStep == ALCPartialType.Power_Loss) 
            {
                if (FreqRange == HardwareCalBand.FullRangeBand)
                {
                    if (NumRepeatPort == 1)
                    {
                        // With an offset cal present there are two steps, one per band, in run
                        // order. With the low band first, the weights are 0.125 then 0.875.
                        if(SystemControl.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist==true)
                        {
                            maxNumCal = 2;
                            if(firstPerformBand==LowHighCalBand.Low)
                            {
                                calWeight[0] = 1.0 * bandWeight[0];
                                calWeight[1] = 1.0 * bandWeight[1];
                            }
                            else
                            {
                                calWeight[0] = 1.0 * bandWeight[1];
                                calWeight[1] = 1.0 * bandWeight[0];
                            }
    
                        }
                        else
                        {
                            // Without an offset cal there is an extra first step, which keeps
                            // individualCalWeight[0]. The second base weight is split by band; for
                            // example, individualCalWeight[1] = 0.8 gives 0.1 for the low band and
                            // 0.7 for the high band.
                            maxNumCal = 3;
                            if (firstPerformBand == LowHighCalBand.Low)
                            {
                                calWeight[0] = individualCalWeight[0];
                                calWeight[1] = individualCalWeight[1] * bandWeight[0];
                                calWeight[2] = individualCalWeight[1] * bandWeight[1];
                            }
                            else
                            {
                                calWeight[0] = individualCalWeight[0];
                                calWeight[1] = individualCalWeight[1] * bandWeight[1];
                                calWeight[2] = individualCalWeight[1] * bandWeight[0];
                            }
                        }                                     
                    }
                    else if(NumRepeatPort==2)
                    {
                        // Both ports with an offset cal give four steps, halved per port and
                        // ordered low, high, high, low when the low band runs first: 0.0625,
                        // 0.4375, 0.4375, 0.0625, which sum to 1.
                        if (SystemControl.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist == true)
                        {
                            maxNumCal = 4;
                            if (firstPerformBand == LowHighCalBand.Low)
                            {
                                calWeight[0] = 1.0 * bandWeight[0] / 2.0;
                                calWeight[1] = 1.0 * bandWeight[1] / 2.0;
                                calWeight[2] = 1.0 * bandWeight[1] / 2.0;
                                calWeight[3] = 1.0 * bandWeight[0] / 2.0;
                            }
                            else
                            {
                                calWeight[0] = 1.0 * bandWeight[1] / 2.0;
                                calWeight[1] = 1.0 * bandWeight[0] / 2.0;
                                calWeight[2] = 1.0 * bandWeight[0] / 2.0;
                                calWeight[3] = 1.0 * bandWeight[1] / 2.0;
                            }
  
                        }
                        else
                        {
                            // Same as above with a first step added for individualCalWeight[0],
                            // and the band-split share of individualCalWeight[1] halved across the
                            // two ports.
                            maxNumCal = 5;
                            if (firstPerformBand == LowHighCalBand.Low)
                            {
                                calWeight[0] = individualCalWeight[0];
                                calWeight[1] = individualCalWeight[1] * bandWeight[0] / 2.0;
                                calWeight[2] = individualCalWeight[1] * bandWeight[1] / 2.0;
                                calWeight[3] = individualCalWeight[1] * bandWeight[1] / 2.0;
                                calWeight[4] = individualCalWeight[1] * bandWeight[0] / 2.0;
                            }
                            else
                            {
                                calWeight[0] = individualCalWeight[0];
                                calWeight[1] = individualCalWeight[1] * bandWeight[1] / 2.0;
                                calWeight[2] = individualCalWeight[1] * bandWeight[0] / 2.0;
                                calWeight[3] = individualCalWeight[1] * bandWeight[0] / 2.0;
                                calWeight[4] = individualCalWeight[1] * bandWeight[1] / 2.0;
                            }
                        }
                    }                    
                }
            }
        }
      
        /// <summary>
        /// A power meter error takes precedence. Then the ALC state measurement is reported only
        /// when both the dialog and the hardware are on that step. On the full range the last
        /// status is shown for the final band: on both ports that is secondPort back on
        /// firstPerformBand, and on one port it is the band other than firstPerformBand.
        /// </summary>
        protected override void UpdateCalStatusLabel()
        {
            if (IsPowerMeterError == true)
            {
                UpdatePowerMeterErrorStatusLabel();
            }
            else
            {
                if (currentCalStep == ALCPartialType.Measure_ALC_State && HardwareCal.AlcCal.CurrentAlcStep == ALCPartialType.Measure_ALC_State)
                {
                    UpdateALCCalStatus();
                }
                else if (FreqRange == HardwareCalBand.FullRangeBand)
                {
                    if (Port == CalPort.BothPorts && currentCalPort == secondPort && currentCalBand == firstPerformBand)
                    {
                        UpdateLastCalStatus();
                    }
                    else if ((Port == CalPort.Port1 || Port == CalPort.Port2) && currentCalBand != firstPerformBand)
                    {
                        UpdateLastCalStatus();
                    }
                    else
                    {
                        UpdateAllOtherCalStatus();
                    }
                }
                else
                {
                    base.UpdateCalStatusLabel();
                }
            }
            // Runs after every label update, whichever branch was taken.
            allowAbort(false);
        }

        /// <summary>
        /// Releases the designer container when it exists, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null unless the designer adds components, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region InitializeComponent
        /// <summary>
        /// Sets the designer layout. Each SetChildIndex(…, 0) moves a control to the front, so the
        /// last one called, abortCalButton, ends up topmost. The three sensor items and most label
        /// texts are replaced by updateThisForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.instrucLabel5 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.descripLabel2 = new System.Windows.Forms.Label();
            this.descripLabel1 = new System.Windows.Forms.Label();
            this.powerSensorSel = new System.Windows.Forms.ComboBox();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Location = new System.Drawing.Point(68, 256);
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(176, 325);
            this.startCalButton.TabIndex = 2;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(445, 325);
            this.closeButton.TabIndex = 4;
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(257, 325);
            this.abortCalButton.TabIndex = 3;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(68, 298);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(474, 282);
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(71, 272);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.descripLabel2);
            this.scrollablePanel.Controls.Add(this.descripLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.powerSensorSel);
            this.scrollablePanel.Controls.Add(this.instrucLabel5);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Size = new System.Drawing.Size(559, 351);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel5, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.powerSensorSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel4, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(559, 351);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(559, 376);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instrucLabel5
            // 
            this.instrucLabel5.AutoSize = true;
            this.instrucLabel5.Location = new System.Drawing.Point(22, 237);
            this.instrucLabel5.Name = "instrucLabel5";
            this.instrucLabel5.Size = new System.Drawing.Size(225, 13);
            this.instrucLabel5.TabIndex = 0;
            this.instrucLabel5.Text = "5.  Press <Start Cal> to perform the calibration.";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(24, 108);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(296, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.  Connect the power meter to the dedicated GPIB interface.";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(24, 131);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(261, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Select power sensors for power meter output ports:";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(24, 84);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // descripLabel2
            // 
            this.descripLabel2.AutoSize = true;
            this.descripLabel2.Location = new System.Drawing.Point(24, 52);
            this.descripLabel2.Name = "descripLabel2";
            this.descripLabel2.Size = new System.Drawing.Size(50, 13);
            this.descripLabel2.TabIndex = 0;
            this.descripLabel2.Text = "stability.  ";
            // 
            // descripLabel1
            // 
            this.descripLabel1.AutoSize = true;
            this.descripLabel1.Location = new System.Drawing.Point(24, 30);
            this.descripLabel1.Name = "descripLabel1";
            this.descripLabel1.Size = new System.Drawing.Size(504, 13);
            this.descripLabel1.TabIndex = 0;
            this.descripLabel1.Text = "ALC Calibration consists of serveral sub calibrations that ensure accurate output" +
                " power and overall system";
            // 
            // powerSensorSel
            // 
            this.powerSensorSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.powerSensorSel.FormattingEnabled = true;
            this.powerSensorSel.Items.AddRange(new object[] {
            "A- Low freq sensor;  B- High freq sensor",
            "A- High freq sensor;  B- Low freq sensor",
            "A- Full range sensor;  B- Full range sensor"});
            this.powerSensorSel.Location = new System.Drawing.Point(134, 157);
            this.powerSensorSel.Name = "powerSensorSel";
            this.powerSensorSel.Size = new System.Drawing.Size(282, 21);
            this.powerSensorSel.TabIndex = 1;
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(22, 191);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(387, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensors specified above.";
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(22, 214);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(405, 13);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "4.  Connect power sensor on A to VNA port 1, and power sensor on B to VNA port 2.";
            // 
            // TwoBandABAlcCalDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 376);
            this.Name = "TwoBandABAlcCalDlgKrakatoa";
            this.Text = "ALC Cal Both Ports";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label instrucLabel5;
        private System.Windows.Forms.Label instrucLabel1;
        private System.Windows.Forms.Label instrucLabel0;
        /// <summary>
        /// These controls are public, so code outside the dialog can reach them; the private labels
        /// above it are fixed designer text.
        /// </summary>
        public System.Windows.Forms.Label instrucLabel4;
        public System.Windows.Forms.ComboBox powerSensorSel;
        public System.Windows.Forms.Label instrucLabel3;
        public System.Windows.Forms.Label descripLabel2;
        public System.Windows.Forms.Label instrucLabel2;
        public System.Windows.Forms.Label descripLabel1;

    }
}
