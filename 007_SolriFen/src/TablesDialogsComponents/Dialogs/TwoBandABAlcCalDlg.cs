/*
 * Builds the ALC calibration dialog for sensor pairs marked A and B, where each sensor covers the
 * low band, the high band or the full range. When events are subscribed, updateThisForm fills the
 * instruction labels and the sensor choices from Port, FreqRange and IsTwoPortPM. startALCCal
 * reads the chosen text and maps each port's low and high band to a power meter channel. It then
 * sets firstPerformBand, isFullBandSensorUsed and NumRepeatPort and starts one of the
 * HardwareCal.AlcCal routines. calculateCalWeight and UpdateCalStatusLabel read firstPerformBand,
 * NumRepeatPort and secondPort, so they rely on the values startALCCal left behind.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Works through members inherited from BaseALCCalDlg, such as Port, FreqRange, AlcCalPorts,
    /// calWeight and maxNumCal. It also overrides four base hooks to add the two-band and
    /// two-channel behaviour.
    /// </summary>
    public class TwoBandABAlcCalDlg : BaseALCCalDlg
    {
        #region private member variable declarations ...
        /// <summary>
        /// The band the full-band routines calibrate first. It is set in startALCCal and later
        /// decides the order of progress weights and which step counts as the last one for the
        /// status text.
        /// </summary>
        private MTEnum.LowHighCalBand firstPerformBand;
        #endregion

        private Label instrucLabel5;
        private Label instrucLabel1;
        private Label instrucLabel0;
        public Label instrucLabel4;
        /// <summary>
        /// The text of the selected item is the key that startALCCal switches on, so every string
        /// added here must match one of its case labels exactly.
        /// </summary>
        public ComboBox powerSensorSel;
        public Label instrucLabel3;
        public Label descripLabel2;
        public Label instrucLabel2;
        public Label descripLabel1;
        /// <summary>
        /// True when a full-range sensor covers both bands. It sends startALCCal to the routines
        /// that take a full-range power meter.
        /// </summary>
        private bool isFullBandSensorUsed = false;

        #region public member variable declarations ...
        #endregion

        #region constructors ...

        public TwoBandABAlcCalDlg()
        {
            InitializeComponent();
        }

        #endregion

        #region protected member functions ...

        /// <summary>
        /// Refreshes the form each time events are subscribed, so labels and choices follow the
        /// current Port and FreqRange.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // updateThisForm touches controls, so a call from another thread is marshalled
                // onto the UI thread with Invoke.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(updateThisForm));
                else
                    updateThisForm();
            }
        }

        #endregion

        #region private member functions ...
        /// <summary>
        /// Fills labels, title and sensor choices for the current Port, FreqRange and IsTwoPortPM.
        /// With a two-channel meter the list depends on the band. With a one-channel meter it
        /// always offers the low or high freq sensor on channel 1.
        /// </summary>
        private void updateThisForm()
        {
            // Runs before Descrip1 and Descrip2 are copied into the description labels below.
            getDialogDecrip();

            // For both ports, port 1 is the first port and port 2 is the second. A one-port run
            // overwrites both fields with the same port.
            if (Port == MTEnum.CalPort.Port1and2)
            {
                firstPort = MTEnum.PortNumberEnum.VNAPort1;
                secondPort = MTEnum.PortNumberEnum.VNAPort2;
            }

            // Choices for a full-band run on both ports with a two-channel meter. Each pair names
            // the sensor on channel A and on channel B.
            string[] strA = { "A-Low freq power sensor; B-High freq power sensor", 
                            "A-High freq power sensor; B-Low freq power sensor",
                            "A-Full range power sensor; B-Full range power sensor"};

            // Choices for a full-band run on one port. A full-range sensor sits on a single
            // channel, so A and B are offered one at a time.
            string[] strB = { "A-Low freq power sensor; B-High freq power sensor", 
                            "A-High freq power sensor; B-Low freq power sensor",
                            "A-Full range power sensor",
                            "B-Full range power sensor"};

            // Choices for a low-band or high-band-only run; each names the meter channel that
            // holds the sensor.
            string[] strLow = { "A-Low freq power sensor", "B-Low freq power sensor" };
            string[] strHigh = { "A-High freq power sensor", "B-High freq power sensor" };
            // Used when the meter has one channel. The two entries only pick which band the
            // full-band run does first.
            string[] strFull = { "Low freq power sensor", "High freq power sensor" };


            // Any other CalPort value leaves the step-4 text, title and descriptions as they were.
            switch (Port)
            {
                case MTEnum.CalPort.Port1and2:
                    instrucLabel4.Text = "4.  Connect the sensor on A to VNA port 1, and the sensor on B to VNA port 2.";
                    this.Text = "ALC Cal Both Ports" + " (" + calType + ")";
                    descripLabel1.Text = Descrip1;
                    descripLabel2.Text = Descrip2;
                    break;

                case MTEnum.CalPort.Port1:
                case MTEnum.CalPort.Port2:
                    // The sensor is named as A only when a full-band run uses a two-channel meter.
                    if (FreqRange == MTEnum.HardwareCalBand.Full && IsTwoPortPM)
                        instrucLabel4.Text = "4.  Connect the sensor on A to VNA " + Port + ".";
                    else
                        instrucLabel4.Text = "4.  Connect the sensor to VNA " + Port + ".";

                    this.Text = Port + " ALC Cal" + " (" + calType + ")";
                    descripLabel1.Text = Descrip1;
                    descripLabel2.Text = Descrip2;
                    break;
            }

            // Each branch clears the list before adding items, so subscribing again does not
            // duplicate entries. Setting SelectedIndex to 0 makes the first item's text the
            // default key for startALCCal.
            if (IsTwoPortPM)
            {
                switch (FreqRange)
                {
                    case MTEnum.HardwareCalBand.Full:
                        powerSensorSel.Items.Clear();
                        if (Port == MTEnum.CalPort.Port1and2)
                            powerSensorSel.Items.AddRange(strA);
                        else
                            powerSensorSel.Items.AddRange(strB);
                        powerSensorSel.SelectedIndex = 0;

                        instrucLabel2.Text = "2.  Select power sensors for power meter output channels:";
                        instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensors specified above.";
                        break;

                    case MTEnum.HardwareCalBand.High:
                        powerSensorSel.Items.Clear();
                        powerSensorSel.Items.AddRange(strHigh);
                        powerSensorSel.SelectedIndex = 0;

                        instrucLabel2.Text = "2.  Select power sensor for power meter output channel:";
                        instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";

                        break;

                    case MTEnum.HardwareCalBand.Low:
                        powerSensorSel.Items.Clear();
                        powerSensorSel.Items.AddRange(strLow);
                        powerSensorSel.SelectedIndex = 0;

                        instrucLabel2.Text = "2.  Select power sensor for power meter output channel:";
                        instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";

                        break;

                    // Any other FreqRange falls back to the both-ports pair list.
                    default:
                        powerSensorSel.Items.Clear();
                        powerSensorSel.Items.AddRange(strA);
                        powerSensorSel.SelectedIndex = 0;

                        instrucLabel2.Text = "2.  Select power sensors for power meter output channels:";
                        instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensors specified above.";
                        break;
                }
            }
            else
            {
                // One-channel meter: the step text is singular whatever the band.
                instrucLabel2.Text = "2.  Select power sensor for power meter output channel:";
                instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";

                powerSensorSel.Items.Clear();
                powerSensorSel.Items.AddRange(strFull);
                powerSensorSel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns the selected sensor text into channel assignments in AlcCalPorts, then picks the
        /// calibration routine from Port, FreqRange and isFullBandSensorUsed. NumRepeatPort is set
        /// here and read by calculateCalWeight. base.startALCCal runs last, after all of this is in
        /// place.
        /// </summary>
        protected override void startALCCal()
        {
            MTEnum.PortNumberEnum onePort = decodeCalPort(Port);
            // This value is passed only to the LowOrHighBand routines. The full-band routines take
            // firstPerformBand instead.
            MTEnum.LowHighCalBand freqRange = decodeFreqRange(FreqRange);

            // Resets per-run state so a full-range choice from an earlier run does not carry over.
            tempValue = 0.0;
            isFullBandSensorUsed = false;

            // Text that matches no case assigns no channels. firstPerformBand then keeps its value
            // from an earlier run.
            switch (powerSensorSel.Text)
            {
                        // When it's dual-port-full-band cal, the available options are as follow 
                        // when the first performed channel is LowBand.
                case "A-Low freq power sensor; B-High freq power sensor":

                    // A channel uses LowBand power meter channel, so actual channel is digit 0.
                    AlcCalPorts[firstPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;

                    // B channel uses HighBand power meter channel, so actual channel is digit 1.
                    AlcCalPorts[firstPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;

                    // The second port gets the same band-to-channel mapping as the first port.
                    AlcCalPorts[secondPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    AlcCalPorts[secondPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;

                    firstPerformBand = MTEnum.LowHighCalBand.Low;
                    break;

                        // When it's dual-port-full-band cal, the available options are as follow 
                        // when the first performed channel is HighBand.
                case "A-High freq power sensor; B-Low freq power sensor":

                    // The reverse of the pair above: low band reads channel 2 and high band reads
                    // channel 1, and the high band runs first.
                    AlcCalPorts[firstPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;

                    AlcCalPorts[firstPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;

                    AlcCalPorts[secondPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    AlcCalPorts[secondPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    firstPerformBand = MTEnum.LowHighCalBand.High;
                    break;

                // Each full-range sensor covers both bands of its own port. Port 1 uses channel 1
                // and port 2 uses channel 2, and the low band runs first.
                case "A-Full range power sensor; B-Full range power sensor":
                    AlcCalPorts[firstPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    AlcCalPorts[firstPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    AlcCalPorts[secondPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    AlcCalPorts[secondPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    firstPerformBand = MTEnum.LowHighCalBand.Low;
                    isFullBandSensorUsed = true;
                    break;

                // The single-sensor low or high options set only the channel for that band.
                // firstPerformBand is left unchanged because the LowOrHighBand routines do not
                // take it.
                case "A-Low freq power sensor":
                    AlcCalPorts[onePort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    break;

                case "B-Low freq power sensor":
                    AlcCalPorts[onePort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    break;

                case "A-High freq power sensor":
                    AlcCalPorts[onePort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    break;

                case "B-High freq power sensor":
                    AlcCalPorts[onePort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    break;

                // One-channel meter: the band stays on channel 1, and the choice only sets which
                // band runs first.
                case "Low freq power sensor":
                    AlcCalPorts[onePort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    firstPerformBand = MTEnum.LowHighCalBand.Low;
                    break;

                case "High freq power sensor":
                    AlcCalPorts[onePort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    firstPerformBand = MTEnum.LowHighCalBand.High;
                    break;

                // A full-range sensor on channel 1 serves both bands of the one port being
                // calibrated.
                case "A-Full range power sensor":
                    AlcCalPorts[onePort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    AlcCalPorts[onePort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel1;
                    firstPerformBand = MTEnum.LowHighCalBand.Low;
                    isFullBandSensorUsed = true;
                    break;

                case "B-Full range power sensor":
                    AlcCalPorts[onePort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    AlcCalPorts[onePort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.Channel2;
                    firstPerformBand = MTEnum.LowHighCalBand.Low;
                    isFullBandSensorUsed = true;
                    break;
            }

            switch (Port)
            {
                case MTEnum.CalPort.Port1and2:
                    // Reset here because a one-port run sets firstPort and secondPort to the same
                    // port.
                    firstPort = MTEnum.PortNumberEnum.VNAPort1;
                    secondPort = MTEnum.PortNumberEnum.VNAPort2;

                    if (isFullBandSensorUsed)
                        HardwareCal.AlcCal.PerformBothPortsFullBandWithFullRangePowerMeter(CalStep, firstPort, secondPort, firstPerformBand, PowerMeterAddress);
                    else
                    {
                        // Without a full-range sensor, FreqRange decides between the full-band
                        // routine, which needs a first band and the meter address, and the
                        // single-band routine.
                        if (FreqRange == MTEnum.HardwareCalBand.Full)
                            HardwareCal.AlcCal.PerformBothPortsFullBand(CalStep, firstPort, secondPort, firstPerformBand, PowerMeterAddress);
                        else
                            HardwareCal.AlcCal.PerformBothPortsLowOrHighBand(CalStep, firstPort, secondPort, freqRange);
                    }
                    // Two ports are calibrated; calculateCalWeight splits the per-band weights by
                    // this count.
                    NumRepeatPort = 2;
                    break;

                case MTEnum.CalPort.Port1:
                case MTEnum.CalPort.Port2:
                    if (isFullBandSensorUsed)
                        HardwareCal.AlcCal.PerformOnePortFullBandWithFullRangePowerMeter(CalStep, onePort, firstPerformBand);
                    else
                    {
                        if (FreqRange == MTEnum.HardwareCalBand.Full)
                            HardwareCal.AlcCal.PerformOnePortFullBand(CalStep, onePort, firstPerformBand);
                        else
                            HardwareCal.AlcCal.PerformOnePortLowOrHighBand(CalStep, onePort, freqRange);
                    }
                    // One port: the weights are not split.
                    NumRepeatPort = 1;

                    // Even though we are performing only one port, for status update purpose, 
                    // both firstPort and secondPort should be the same port.
                    firstPort = secondPort = onePort;
                    break;
            }

            base.startALCCal();
        }

        /// <summary>
        /// Sets each sub-calibration's share of the progress bar, but only for a full-band step
        /// over the full range. Other cases keep what base.calculateCalWeight set. The high band
        /// gets 0.875 of each port's share and the low band gets 0.125, in the order the bands run.
        /// </summary>
        protected override void calculateCalWeight()
        {
            // The two entries add up to 1.0, so the band weights of one port together make one
            // whole share.
            double[] selfCalWeight = { 0.125, 0.875 };

            // The base values, including individualCalWeight, are set first and then some are
            // overwritten below.
            base.calculateCalWeight();

            if (CalStep == MTEnum.ALCPartialType.FullBand)
            {
                if (FreqRange == MTEnum.HardwareCalBand.Full)
                {
                    if (NumRepeatPort == 1)
                    {
                        // When an offset cal already exists, only the per-band calibrations run.
                        // Otherwise a dual-port coupling offset cal runs first and takes
                        // individualCalWeight[0].
                        if (HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist)
                        {
                            // Low-first example: weights 0.125 and 0.875, which sum to 1.0.
                            maxNumCal = 2;

                            if (firstPerformBand == MTEnum.LowHighCalBand.Low)
                            {
                                calWeight[0] = 1.0 * selfCalWeight[0];                          // LowBand Individual coupling offset cal
                                calWeight[1] = 1.0 * selfCalWeight[1];                          // HighBand Individual coupling offset cal
                            }
                            else
                            {
                                calWeight[0] = 1.0 * selfCalWeight[1];                          // HighBand Individual coupling offset cal
                                calWeight[1] = 1.0 * selfCalWeight[0];                          // LowBand Individual coupling offset cal
                            }
                        }
                        else
                        {
                            // Example: if individualCalWeight held 0.2 and 0.8, low-first gives
                            // 0.2, then 0.8 × 0.125 = 0.1, then 0.8 × 0.875 = 0.7.
                            maxNumCal = 3;

                            if (firstPerformBand == MTEnum.LowHighCalBand.Low)
                            {
                                calWeight[0] = individualCalWeight[0];                          // Dual Port Coupling Offset cal    
                                calWeight[1] = individualCalWeight[1] * selfCalWeight[0];       // LowBand Individual coupling offset cal
                                calWeight[2] = individualCalWeight[1] * selfCalWeight[1];       // HighBand Individual coupling offset cal
                            }
                            else
                            {
                                calWeight[0] = individualCalWeight[0];                          // Dual Port Coupling Offset cal    
                                calWeight[1] = individualCalWeight[1] * selfCalWeight[1];       // HighBand Individual coupling offset cal
                                calWeight[2] = individualCalWeight[1] * selfCalWeight[0];       // LowBand Individual coupling offset cal
                            }
                        }
                    }
                    else if (NumRepeatPort == 2)
                    {
                        // Port 2 runs its bands in the reverse order of port 1, so the weights
                        // mirror: low-first gives 0.0625, 0.4375, 0.4375, 0.0625.
                        if (HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist)
                        {
                            maxNumCal = 4;

                            if (firstPerformBand == MTEnum.LowHighCalBand.Low)
                            {
                                calWeight[0] = 1.0 * (selfCalWeight[0] / NumRepeatPort);        // VNAPort 1, LowBand Individual coupling offset cal
                                calWeight[1] = 1.0 * (selfCalWeight[1] / NumRepeatPort);        // VNAPort 1, HighBand Individual coupling offset cal
                                calWeight[2] = 1.0 * (selfCalWeight[1] / NumRepeatPort);        // VNAPort 2, HighBand Individual coupling offset cal
                                calWeight[3] = 1.0 * (selfCalWeight[0] / NumRepeatPort);        // VNAPort 2, LowBand Individual coupling offset cal
                            }
                            else
                            {
                                calWeight[0] = 1.0 * (selfCalWeight[1] / NumRepeatPort);        // VNAPort 1, HighBand Individual coupling offset cal
                                calWeight[1] = 1.0 * (selfCalWeight[0] / NumRepeatPort);        // VNAPort 1, LowBand Individual coupling offset cal
                                calWeight[2] = 1.0 * (selfCalWeight[0] / NumRepeatPort);        // VNAPort 2, LowBand Individual coupling offset cal
                                calWeight[3] = 1.0 * (selfCalWeight[1] / NumRepeatPort);        // VNAPort 2, HighBand Individual coupling offset cal
                            }
                        }
                        else
                        {
                            // The first slot again goes to the dual-port coupling offset cal. The
                            // remaining four follow the mirrored per-port order, each scaled by
                            // individualCalWeight[1].
                            maxNumCal = 5;

                            if (firstPerformBand == MTEnum.LowHighCalBand.Low)
                            {
                                calWeight[0] = individualCalWeight[0];                          // Dual Port Coupling Offset cal    
                                calWeight[1] = individualCalWeight[1] * (selfCalWeight[0] / NumRepeatPort);     // VNAPort 1, LowBand Individual coupling offset cal
                                calWeight[2] = individualCalWeight[1] * (selfCalWeight[1] / NumRepeatPort);     // VNAPort 1, HighBand Individual coupling offset cal
                                calWeight[3] = individualCalWeight[1] * (selfCalWeight[1] / NumRepeatPort);     // VNAPort 2, HighBand Individual coupling offset cal
                                calWeight[4] = individualCalWeight[1] * (selfCalWeight[0] / NumRepeatPort);     // VNAPort 2, LowBand Individual coupling offset cal
                            }
                            else
                            {
                                calWeight[0] = individualCalWeight[0];                          // Dual Port Coupling Offset cal    
                                calWeight[1] = individualCalWeight[1] * (selfCalWeight[1] / NumRepeatPort);     // VNAPort 1, HighBand Individual coupling offset cal
                                calWeight[2] = individualCalWeight[1] * (selfCalWeight[0] / NumRepeatPort);     // VNAPort 1, LowBand Individual coupling offset cal
                                calWeight[3] = individualCalWeight[1] * (selfCalWeight[0] / NumRepeatPort);     // VNAPort 2, LowBand Individual coupling offset cal
                                calWeight[4] = individualCalWeight[1] * (selfCalWeight[1] / NumRepeatPort);     // VNAPort 2, HighBand Individual coupling offset cal
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the status text from the current step, port and band. In every branch it then
        /// disables abort.
        /// </summary>
        protected override void UpdateCalStatusLabel()
        {
            // A power meter error takes priority over progress text.
            if (IsPowerMeterError)
            {
                UpdatePowerMeterErrorStatusLabel();
            }
            else                            // This else loop prevents the function from getting called while power meter is being setup.
            {
                
                // Do not allow user to abort while each band is being calibrated.
                if (currentCalStep == MTEnum.ALCPartialType.Final && HardwareCal.AlcCal.CurrentAlcStep == MTEnum.ALCPartialType.Final)
                    UpdateALCCalStatus();

                else if (FreqRange == MTEnum.HardwareCalBand.Full)
                {
                    // With both ports, port 2 runs its bands in reverse, so its firstPerformBand
                    // step comes last. With one port, the band that did not run first comes last.
                    if (Port == MTEnum.CalPort.Port1and2 && currentCalPort == secondPort &&
                        currentCalBand == firstPerformBand)
                    {
                        // This is the last one to be calibrated.
                        UpdateLastCalStatus();
                    }
                    else if ((Port == MTEnum.CalPort.Port1 || Port == MTEnum.CalPort.Port2) &&
                            currentCalBand != firstPerformBand)
                    {
                        // This is the last one to be calibrated.
                        UpdateLastCalStatus();
                    }
                    else
                    {
                        // Any earlier step in a full-band run.
                        UpdateAllOtherCalStatus();
                    }
                }
                else
                {
                    // Single-band runs use the base class status logic.
                    base.UpdateCalStatusLabel();
                }
            }

            // Runs after every branch, so abort stays off while the status is shown.
            allowAbort(false);
        }
        #endregion

        #region Component Designer generated code ...

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.warningLabel.TabIndex = 0;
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
            this.calStatusLabel.TabIndex = 0;
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(474, 282);
            this.percentageLabel.TabIndex = 0;
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(71, 272);
            this.calProgressBar.TabIndex = 0;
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
            // 
            // toolStripContainer.ContentPanel
            // 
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
            this.powerSensorSel.FormattingEnabled = true;
            this.powerSensorSel.Items.AddRange(new object[] {
            "A- Low freq sensor;  B- High freq sensor",
            "A- High freq sensor;  B- Low freq sensor",
            "A- Full range sensor;  B- Full range sensor"});
            this.powerSensorSel.Location = new System.Drawing.Point(120, 157);
            this.powerSensorSel.Name = "powerSensorSel";
            this.powerSensorSel.Size = new System.Drawing.Size(281, 21);
            this.powerSensorSel.TabIndex = 1;
            this.powerSensorSel.Text = "A- Low freq sensor;  B- High freq sensor";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(22, 191);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(387, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Preset, Zero, and Calibrate the power meter with the sensors specified above." +
                "";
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
            // TwoBandABAlcCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 376);
            this.Name = "TwoBandABAlcCalDlg";
            this.Text = "ALC Cal Both Ports";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
