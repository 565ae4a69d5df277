/*
 * Builds the noise figure configuration menu and keeps it in step with the middle tier in both
 * directions. When the menu subscribes, it attaches handlers to middle tier events and calls
 * updateLocalVariables, which pulls the current sweep, CW, IFBW, RMS point and temperature values.
 * It also decides which items are shown or enabled from the device selection, the measurement type
 * and the sweep type. Middle tier events then push later changes into the menu items. The
 * NumericValueChanged and Click handlers wired in the designer write user edits back to CurrentApp
 * or the active noise figure, and most of them set SendCommit in a finally block. The cwMode,
 * rmsPoints and temperature fields hold local copies shared between the setup path and the event
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using SolriFen.Events;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    public partial class NoiseFigureConfigurationMenu : BaseMenuControl   //constructs the form/panel with all the NF configuration
    {
        public NoiseFigureConfigurationMenu()
        {
            InitializeComponent();
            // Environment.NewLine breaks each of these labels onto two lines, because the designer
            // gives every item a fixed width of 198 and turns AutoSize off.
            FrequencyConvertingSetupSelection.ParamLabel = "Frequency Converting" + System.Environment.NewLine + "Setup"; //Can't edit the designer code so need to modify the menu's here
            segmentedSweepActiveNote.Text = "Segmented Sweep " + System.Environment.NewLine + "Active";
            IFBWChangeWarningLabel.Text = "Note: Do not change" + System.Environment.NewLine + " after calibration"; 
            // The note stays hidden until updateLocalVariables finds a power-type sweep on a noise
            // figure channel.
            segmentedSweepActiveNote.Visible = false;
            //set default values
            TemperaturePE.DNumericVal = 290.0; //default
            // These defaults only hold until updateLocalVariables overwrites both items with the
            // middle tier's values.
            NumRmsPointsPE.DNumericVal = 3000d;

        }

        #region Private Variable Declarations
        private static AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
        #endregion


        #region Implementation
        /// <summary>
        /// The setter stores the flag and, only when CurrentApp is non-null, refreshes the toggle
        /// and point count through SetCwToggleAndNumPoints. Setting it before an application is
        /// attached records the flag and nothing else.
        /// </summary>
        [DefaultValue(false)]
        private bool CwMode
        {
            get { return cwMode; }
            set
            {
                cwMode = value;
                if (CurrentApp != null)
                {
                    //set the menus based on the cwMode
                    SetCwToggleAndNumPoints(cwMode);
                }
            }
        }

        // This private routine is called to setup the menu appropriately for the CW Mode and number of points. 
        // It does not transmit the values to the Middle Tier.

        private void SetCwToggleAndNumPoints(bool cwMode)
        {
            // Selection2 is the "ON" side of the toggle (ToggleSel2 in the designer). The single
            // "# of Points" item shows the CW point count in CW mode and the linear sweep count
            // otherwise, so the same item edits whichever count is active.
            if (cwMode)
            {
                CwTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                NumSweepPointsPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;

            }
            else
            {
                CwTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                NumSweepPointsPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
            }
        }

        #region Overridden Implementations



        /// <summary>
        /// Only the Frequency Converting Setup item opens a dialog. The dialog stored under
        /// "NoiseFigureDummy" is retitled before it is shown, and base.HandleSubClick still runs
        /// afterwards for every item, including this one.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            //if the click is on the Frequency Converting Setup, we will show the Frequency Converting Setup Dialog
            if (item == FrequencyConvertingSetupSelection)
            {
                ((NoiseFigureDummyDialog)this.TableDialogController.DialogControl.DialogCollection["NoiseFigureDummy"]).SetTitle("Frequency Converting Setup");
                DialogResult res = TableDialogController.DisplayDlgAndGetResult("NoiseFigureDummy");

               
            }
            base.HandleSubClick(item);

        }

       
    

        /// <summary>
        /// Subscribe the gui callbacks to the middle tier events
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes first. Subscribing goes further only when the menu applies
            // to NoiseFigureMeas; otherwise the menu unsubscribes and switches back to the
            // application menu.
            base.SubscribeEvents(subscribe);

            //subscribe to Middle Tier events
            if (subscribe)
            {
                //make sure to update every time button is shown
                if (IsMenuApplicable(ApplicationMeasurementEnum.NoiseFigureMeas))
                {

                    //these are in the order the menus appear, top to bottom
                    ActiveChannel.TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.NoiseFigureTemperatureEvent += new EventHandler<ThreeParamEventArgs<double>>(NoiseFigure_TemperatureEvent);
                    CurrentApp.LinearFrequencySweep.CwMode.NoiseFigureRMSNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(NoiseFigure_RMSNumPointsEvent);
                          
                    CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepEvent += new EventHandler<SweepRangeEventArgs<double>>(Frequency_FrequencySweepEvent);
                    CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent += new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);

                    CurrentApp.LinearFrequencySweep.CwMode.CwModeEvent += new EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                    CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);
                    CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(Frequency_FrequencySweepNumPointsEvent);
                    CurrentApp.LinearFrequencySweep.Frequency.StepSizeEvent += new EventHandler<ThreeParamEventArgs<double>>(Frequency_StepSizeEvent);
                    CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                    CurrentApp.IFBWValEvent += new EventHandler<ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                    // Values are read once, right after the handlers are attached, so the menu
                    // matches the current state. From then on, changes arrive through the events.
                    updateLocalVariables();

                }
                else
                    UnsubscribeEventAndChangeToAppMenu();
            }
            //unsubscribe to Middle Tier events
            else
            {
                // Removing a freshly created delegate works because delegate equality compares
                // target and method, so it matches the instance added when subscribing.
                ActiveChannel.TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.NoiseFigureTemperatureEvent -= new EventHandler<ThreeParamEventArgs<double>>(NoiseFigure_TemperatureEvent);
                CurrentApp.LinearFrequencySweep.CwMode.NoiseFigureRMSNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(NoiseFigure_RMSNumPointsEvent);

                CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepEvent -= new EventHandler<SweepRangeEventArgs<double>>(Frequency_FrequencySweepEvent);
                CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent -= new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);

                CurrentApp.LinearFrequencySweep.CwMode.CwModeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);

                CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(Frequency_FrequencySweepNumPointsEvent);
                CurrentApp.LinearFrequencySweep.Frequency.StepSizeEvent -= new EventHandler<ThreeParamEventArgs<double>>(Frequency_StepSizeEvent);
                CurrentApp.IFBWValEvent -= new EventHandler<ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);

            }
        }

        #endregion End Overridden Implementations


        #region GUI Updates from Middle Tier Events
        /// <summary>
        /// Updates the private vairables
        /// </summary>

        protected override void updateLocalVariables()
        {
            //Note: Instead of a Frequency Converting device, MT uses a Non-frequency Converting Device
            if (NoiseFigureMenusStatic.Device.NonFrequencyConverting == NoiseFigureMenusStatic.DeviceSelection)
            {
                // Non-frequency-converting device: the setup entry and its separator are hidden,
                // and the frequency, point count, temperature and CW group items are shown, with
                // Available Gain enabled.
                FrequencyConvertingSetupSelection.Visible = false;

                StartFrequencyPE.Visible = true;
                StartFrequencySeparator.Visible = true;

                StopFrequencyPE.Visible = true;
                StopFrequencySeparator.Visible = true;

                NumSweepPointsPE.Visible = true;
                NumSweepPointsSeparator.Visible = true;

                TemperaturePE.Visible = true;
                TemperatureSeperator.Visible = true;

                CwTopGroupSeparator.Visible = true;

                CwTO.Visible = true;
                CwToggleSeparator.Visible = true;

                CwFrequencyPE.Visible = true;
                CwFrequencySeparator.Visible = true;

                CwBottomGroupSeparator.Visible = true;

                AvailableGainSelection.Enabled = true;
                FrequencyConvertingSetupSeparator.Visible = false;    

            }
           
            else
            {
                // Any other device selection hides the frequency, point, temperature and CW group
                // items and disables Available Gain.
                StartFrequencyPE.Visible = false;
                StartFrequencySeparator.Visible = false;

                StopFrequencyPE.Visible = false;
                StopFrequencySeparator.Visible = false;

                NumSweepPointsPE.Visible = false;
                NumSweepPointsSeparator.Visible = false;

                TemperaturePE.Visible = false;
                TemperatureSeperator.Visible = false;

                CwTopGroupSeparator.Visible = false;

                CwTO.Visible = false;
                CwToggleSeparator.Visible = false;

                CwFrequencyPE.Visible = false;
                CwFrequencySeparator.Visible = false;

                CwBottomGroupSeparator.Visible = false;

                AvailableGainSelection.Enabled = false;

            }


            // Whatever the device, the IFBW separator and the whole gain selection group are
            // hidden on every refresh.
            IfbwSeparator.Visible = false;
            AvailableGainSelection.Visible = false;
            AvailableGainSeparator.Visible = false;
            InsertionGainSelection.Visible = false;
            InsertionGainSeparator.Visible = false;
            GainSelectBottomGroupSeparator.Visible = false;

            // Going through the RMSPoints property also writes the count into NumRmsPointsPE. The
            // temperature field is set directly and displayed further down, at the TemperaturePE
            // assignment.
            RMSPoints = CurrentApp.LinearFrequencySweep.CwMode.NoiseFigureRMSNumPoints;
            temperature = ActiveChannel.TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.NoiseFigureTemperature;

            StartFrequencyPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.StartFreq;
            StopFrequencyPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.StopFreq;

            // Assigning the property rather than the field runs SetCwToggleAndNumPoints, so the
            // toggle and the point count are refreshed here as well.
            CwMode = CurrentApp.LinearFrequencySweep.CwMode.IsCwOn;
            CwFrequencyPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;

            IfbwPE.DNumericVal = CurrentApp.IFBWVal;

            TemperaturePE.DNumericVal = temperature;

            // On a noise figure channel the RMS point count is editable, and the sweep type
            // decides the other items. A PowerSweep or iMXrangePower sweep shows the note and
            // locks the frequency items; any other sweep unlocks them. On other measurement types
            // everything here is disabled.
            if (this.ActiveChannel.ApplicationMeasurementType == ApplicationMeasurementEnum.NoiseFigureMeas)
            {
                NumRmsPointsPE.Enabled = true;
              
                // Set the noise figure options under special sweep types
                sweepType = this.CurrentApp.SweepType;

                if (sweepType == SweepTypeEnum.PowerSweep || sweepType == SweepTypeEnum.iMXrangePower)
                {
                    //noise figure frequency is not settable
                    segmentedSweepActiveNote.Visible = true; //this is the power sweep note
                    SetNoiseFigureItems(false);
                   
                }

                else
                {
                    segmentedSweepActiveNote.Visible = false;
                    SetNoiseFigureItems(true);
                 
                }
            }
            else
            {
                NumRmsPointsPE.Enabled = false;
                SetNoiseFigureItems(false);
            
            }


            base.updateLocalVariables();
        }

        /// <summary>
        /// Enables or disables the six frequency, CW, IFBW and point-count items together.
        /// NumRmsPointsPE and TemperaturePE are left as they are.
        /// </summary>
        private void SetNoiseFigureItems(bool val)
        {
            StartFrequencyPE.Enabled = val;
            StopFrequencyPE.Enabled = val;
            CwTO.Enabled = val;
            CwFrequencyPE.Enabled = val;
            IfbwPE.Enabled = val;
            NumSweepPointsPE.Enabled = val;
        }
        /// <summary>
        /// Mirrors the middle tier's IFBW value into the item and redraws it.
        /// </summary>
        private void CurrentApp_IFBWValEvent(object sender, ThreeParamEventArgs<double> e)
        {
            IfbwPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Acts only when the mode really changes. It writes the field rather than the property and
        /// refreshes the toggle and point count explicitly. The active display then receives the
        /// point count now shown; for example, switching into CW with a CW count of 201 sets
        /// NumPoint to 201.
        /// </summary>
        private void CwMode_CwModeEvent(object sender, ThreeParamEventArgs<bool> args)
        {
            //The new value does not equal the previous value
            if (cwMode != args.ParamValue)
            {
                cwMode = args.ParamValue;
                SetCwToggleAndNumPoints(cwMode);
                DisplayController.ActiveDisplay.NumPoint = (int)NumSweepPointsPE.NumericVal;
            }
        }

        private void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e)
        {
            CwFrequencyPE.DNumericVal = e.ParamValue;
            // Passes the item name so the redraw targets the CW frequency item.
            UpdateTextBox("CwFrequencyPE");
        }

        /// <summary>
        /// Start and stop come from the event, while the point count is read from the application.
        /// The CW small increment becomes span / (points − 1), with a floor of 1. For example, a
        /// 1,000,000,000 Hz span with 201 points gives 5,000,000 Hz; a 100 Hz span with 201 points
        /// gives 0.5, which is raised to 1.
        /// </summary>
        private void Frequency_FrequencySweepEvent(object sender, SweepRangeEventArgs<double> e)
        {
            StartFrequencyPE.DNumericVal = e.Start;
            StopFrequencyPE.DNumericVal = e.Stop;
            UpdateTextBox();

            //make sure small step is correct
            double smallStep = e.Span / (CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
            if (smallStep < 1.0) smallStep = 1.0;
            CwFrequencyPE.SmallIncrement = Convert.ToDecimal(smallStep);
        }

        void  CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<SweepTypeEnum> e)
        {
                    
        }
        /// <summary>
        /// The integer count is cast to decimal and shown as is; the middle tier is not written
        /// back here.
        /// </summary>
        private void NoiseFigure_RMSNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            this.NumRmsPointsPE.NumericVal = (decimal)e.ParamValue;
            UpdateTextBox();
        }
        private void NoiseFigure_TemperatureEvent(object sender, ThreeParamEventArgs<double> e)
        {
            this.TemperaturePE.NumericVal = (decimal)e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Ignored in CW mode, because the points item then shows the CW count, not the linear
        /// sweep count.
        /// </summary>
        private void Frequency_FrequencySweepNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            if (cwMode)
                return;

            NumSweepPointsPE.NumericVal = e.ParamValue;
            UpdateTextBox();

            //make sure small step is correct
            double smallStep = CurrentApp.LinearFrequencySweep.Frequency.SpanFreq / (CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
            if (smallStep < 1.0) smallStep = 1.0;
            CwFrequencyPE.SmallIncrement = Convert.ToDecimal(smallStep);
        }

        /// <summary>
        /// Only reaches the item in CW mode; the linear count event handles the other mode.
        /// </summary>
        private void CwMode_CwNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            if (cwMode)
            {
                NumSweepPointsPE.NumericVal = e.ParamValue;
                UpdateTextBox();
            }
        }

        private void Frequency_StepSizeEvent(object sender, ThreeParamEventArgs<double> e)
        {

        }

        private void IfbwPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A NumericItemEvent is expected here. Any other args type throws
                // InvalidCastException, which the catch below writes to the console.
                NumericItemEvent numericEvent = (NumericItemEvent)e;
                double newVal = Convert.ToDouble(numericEvent.NumericVal);
                Boolean isBtwnlimits = false;
                int numSteps = 1;

               
                if (isBtwnlimits)
                {           
                    CurrentApp.DecIncIFBW(numSteps);
                                        
                }
                else
                {
                    
                    CurrentApp.IFBWVal = newVal;
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Sits in finally, so SendCommit is set whether the write succeeded or threw.
                SendCommit = true;
            }
        }

        private void NumRmsPointsPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to
                // the even value; for example, 2.5 becomes 2 and 3.5 becomes 4.
                NumericItemEvent numericEvent = (NumericItemEvent)e;
                CurrentApp.LinearFrequencySweep.CwMode.NoiseFigureRMSNumPoints = Convert.ToInt32(numericEvent.NumericVal);
            }
            catch (VNAArgumentException ex)
            {
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// The setter keeps the field and the RMS points item in step; the getter returns only the
        /// local copy.
        /// </summary>
        private int RMSPoints
        {
            get { return rmsPoints; }
            set
            {
                rmsPoints = value;
                NumRmsPointsPE.NumericVal = (decimal)rmsPoints;
            }
        }
        private void TemperaturePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The typed value is written back to the item, stored in the temperature field and
                // then pushed to the active noise figure. If the cast or the write throws, the
                // item may already show the new value.
                NumericItemEvent numericEvent = (NumericItemEvent)e;
                //Save locally for future reference
                this.TemperaturePE.NumericVal = numericEvent.NumericVal;
                temperature = Convert.ToDouble(numericEvent.NumericVal);
                this.ActiveChannel.TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.NoiseFigureTemperature = temperature;
            }
            catch (VNAArgumentException ex)
            {
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
            }
        }
        /// <summary>
        /// The setter updates the local copy and redraws TemperaturePE in the same step.
        /// </summary>
        private double Temperature
        {
            get { return temperature; }
            set
            {
                temperature = value;
                TemperaturePE.NumericVal = (decimal)temperature;
            }
        }

        private void cwModeTO_Click(object sender, EventArgs e)
        {        
            try
            {  
                // The toggle value is read from the sender when the click handler runs. Selection2
                // turns CW on in the middle tier, and any other value turns it off.
                GUIEnum.ToggleSel selVal = ((ToggleRMenuItem)sender).ToggleValue;
                if (selVal == GUIEnum.ToggleSel.Selection2)
                {
                    CurrentApp.LinearFrequencySweep.CwMode.IsCwOn= true;
                }
                else
                {
                     CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = false;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        
        }

        private void NumericFrequencyValueChanged(object sender, EventArgs e)
        {
            // Both casts run before the try block, so an unexpected sender or args type throws out
            // of this handler instead of reaching the catch below.
            NumericItemEvent numericEvent = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;

            try
            {
                // Dispatches on the Name strings set in the designer. Renaming an item there
                // without changing these cases sends it to the default branch, which writes
                // nothing.
                switch (item.Name)
                {
                    case "StartFrequencyPE":
                        // When calibration status is on and the edit is a spin or page step, the
                        // start frequency jumps to the middle tier's StartFreqIncr or
                        // StartFreqDecr rather than the stepped value. An exact entry, or any edit
                        // while calibration status is off, writes the typed value. An increment
                        // mode that is neither exact, up nor down writes nothing.
                        if (TrApp.RFCalibrator.CalStatus && numericEvent.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinUp ||
                                numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StartFreq = CurrentApp.LinearFrequencySweep.Frequency.StartFreqIncr;
                            }
                            else if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinDown ||
                                numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StartFreq = CurrentApp.LinearFrequencySweep.Frequency.StartFreqDecr;
                            }
                           
                        }
                        else
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.StartFreq = numericEvent.DNumericVal;
                        }
                        break;
                    case "StopFrequencyPE":
                        // Same rule for the stop frequency, using StopFreqIncr and StopFreqDecr.
                        if (TrApp.RFCalibrator.CalStatus && numericEvent.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinUp ||
                                numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = CurrentApp.LinearFrequencySweep.Frequency.StopFreqIncr;
                            }
                            else if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinDown ||
                                numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = CurrentApp.LinearFrequencySweep.Frequency.StopFreqDecr;
                            }
                        }
                        else
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.StopFreq = numericEvent.DNumericVal;
                        }
                        break;
                    
                    case "CwFrequencyPE":
                        double val;
                        // CW frequency does not check calibration status. Exact entries pass
                        // straight through.
                        if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                        {
                            CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = numericEvent.DNumericVal;
                        }
                        else
                        {
                            val = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
                            double newVal = val;
                            // Steps by GetFreqStepSize and keeps the result within the linear
                            // sweep's start and stop. For example, at 1.000 GHz with a 5 MHz step
                            // and a 1.003 GHz stop, stepping up gives 1.005 GHz, which is above
                            // stop, so 1.000 GHz is written back unchanged.
                            double stepVal = CurrentApp.LinearFrequencySweep.CwMode.GetFreqStepSize();

                            if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageUp ||
                                numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinUp)
                            {
                                newVal += stepVal;
                                if (newVal <= CurrentApp.LinearFrequencySweep.Frequency.StopFreq)
                                    val = newVal;
                            }
                            else if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageDown ||
                                numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinDown)
                            {
                                newVal -= stepVal;
                                if (newVal >= CurrentApp.LinearFrequencySweep.Frequency.StartFreq)
                                    val = newVal;
                            }
                            CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = val;
                        }
                        break;
                    default:
                        break;

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
         
        }
        private void numPointSelection_NumericValueChanged(object sender, EventArgs e)  
        {
            
            try
            {
               
                NumericItemEvent numericEvent = (NumericItemEvent)e;
                // In CW mode the CW point count is set directly from the typed or stepped value,
                // whatever the calibration status.
                if (cwMode)
                {
                    CurrentApp.LinearFrequencySweep.CwMode.NumPoints = Convert.ToInt32(numericEvent.NumericVal);
                  
                }
                else
                {
                    // Outside CW mode this follows the same calibration rule as the start and stop
                    // frequencies, snapping to NumPointsIncr or NumPointsDecr. The item is redrawn
                    // afterwards because the written count can differ from the value the user
                    // stepped to.
                    if (TrApp.RFCalibrator.CalStatus && numericEvent.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                    {
                        if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinUp ||
                           numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.NumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPointsIncr;
                        }
                        else if (numericEvent.IncrementMode == GUIEnum.IncrementMode.mtSpinDown ||
                    numericEvent.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.NumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPointsDecr;
                        }
                        UpdateTextBox();
                    }
                    else
                    {
                        CurrentApp.LinearFrequencySweep.Frequency.NumPoints = Convert.ToInt32(numericEvent.NumericVal);
                    }
                }
               
            }
            catch (VNASystemException ex)
            {
                // Only the out-of-memory error code reaches the user, as a message box. Other
                // VNASystemException codes end here without any report.
                if (ex.ErrorCode == ExceptionEnum.ExOutofMemeory)
                {
                   
                    MessageBox.Show(this, ex.Message, "Out of Memory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (VNAArgumentException ex)
            {

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
         
        }
        #endregion
        #endregion

        #region Private Variable Declarations 
        /// <summary>
        /// Local copy of the CW state that the handlers check when choosing between the CW and
        /// linear point counts. It is written by the CwMode property and CwMode_CwModeEvent.
        /// </summary>
        bool cwMode = false;       
        /// <summary>
        /// Backing field for RMSPoints; it is replaced by the middle tier's count in
        /// updateLocalVariables.
        /// </summary>
        int rmsPoints = 1;        
        /// <summary>
        /// Holds 1.0 until updateLocalVariables or the temperature handler stores a real value.
        /// </summary>
        double temperature = 1.0;
        #endregion
    }
}
