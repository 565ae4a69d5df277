/*
 * Shows and edits the frequency settings of a linear, log or trace sweep: start, stop, center,
 * span, point count, CW mode, CW frequency and a read-only step size. User edits on the menu items
 * flow through NumericFrequencyValueChanged, numPointSelection_NumericValueChanged and
 * cwModeTO_Click into CurrentApp.LinearFrequencySweep. Changes made by the sweep model come back
 * as events, and their handlers refresh the items. SubscribeEvents first checks that this menu
 * suits the current sweep type and calibration. If it does, it wires the handlers, fills the items
 * through updateLocalVariables and sets subscribeEvent; if not, it switches to another menu.
 * UnsubscribeIfNeeded uses that flag so the handlers are removed only when they were added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using AC_MiddleTierPublic;
using BrireZo;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using SolriFen.MenuComponents;
using SolriFen.Events;
using SolriFen;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// The menu items are built in InitializeComponent. The two step-size items only display values
	/// and accept no edits.
	/// </summary>
	public class LinLogFrequencyMenu : BaseMenuControl
	{
		//MenuComponents
        protected NumericRMenuItem startFreqPE;
        private ToolStripSeparator startFreqPESeparator;
        protected NumericRMenuItem stopFreqPE;
        private ToolStripSeparator stopFreqPESeparator;
        protected NumericRMenuItem centerFreqPE;
        private ToolStripSeparator centerFreqPESeparator;
        protected NumericRMenuItem spanFreqPE;
        private ToolStripSeparator spanFreqPESeparator;
        /// <summary>
        /// Group separators draw a dark blue line between the frequency, point, step-size and CW
        /// groups.
        /// </summary>
        private GroupSeparator freqRelatedGroupSeparator;

        /// <summary>
        /// Shows the CW point count while cwMode is true and the normal sweep point count
        /// otherwise.
        /// </summary>
        protected NumericRMenuItem dataPointPE;
        private ToolStripSeparator dataPointPESeparator;
        private GroupSeparator dataPointGroupSeparator;

        /// <summary>
        /// Selection2 means CW on and Selection1 means off, matching ToggleSel2 "ON" and ToggleSel1
        /// "OFF".
        /// </summary>
        protected ToggleRMenuItem cwModeTO;
        private ToolStripSeparator cwModeTOSeparator;
        protected NumericRMenuItem cwFreqPE;
        private ToolStripSeparator cwFreqPESeparator;
        private GroupSeparator cwRelatedGroupSeparator;

        /// <summary>
        /// Visible for linear and trace sweeps. For log sweeps it is hidden, and logSweepStepSizeLO
        /// shows fixed text in its place.
        /// </summary>
        protected NumericRMenuItem stepSizeLO;
		private ToolStripSeparator stepSizeLOSeparator;
        private SelectionRMenuItem logSweepStepSizeLO;
          
        //MenuComponents

		//Store Value
		protected bool cwMode = false;
        /// <summary>
        /// True only between a successful subscribe in SubscribeEvents and the next
        /// UnsubscribeIfNeeded, so handlers are never removed twice.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// Read by the SweepType setter to pick the menu to switch to.
        /// </summary>
        private MTEnum.SweepTypeEnum sweepType = MTEnum.SweepTypeEnum.Linear;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		//Store Value

        public LinLogFrequencyMenu()
        {
            // Must run first, because it creates the items that the following lines configure.
            InitializeComponent();
            stepSizeLO.Enabled = false;
            logSweepStepSizeLO.Enabled = false;
            // Lets the control take keyboard focus and join the tab order.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
            this.TabIndex = 1;
            this.BackColor = ProfessionalColors.RaftingContainerGradientEnd;
        }

		#region Property
        [DefaultValue(false)]
        private bool CwMode
        {
            get { return cwMode; }
            set
            {
                cwMode = value;
                // Without an app only the flag changes, and the items keep their old values.
                if (CurrentApp != null)
                {
                    if (cwMode)
                    {
                        dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
                        cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                    else
                    {
                        dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                        cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                }
            }
        }

		/// <summary>
		/// Works from the stored sweepType field. For any type other than Linear it detaches the
		/// handlers and switches to the menu that GetCorrectFreqMenu chooses.
		/// </summary>
		private MTEnum.SweepTypeEnum SweepType
		{
			set
			{
                if (sweepType != MTEnum.SweepTypeEnum.Linear)
                {
                    string menuName = GetCorrectFreqMenu(sweepType);
                    // Handlers are removed before the switch so the hidden menu no longer reacts
                    // to sweep events.
                    UnsubscribeIfNeeded();
                    changeMenu(menuName);
                }
			}
		}

		#endregion Property

		#region Event Handler

		#region CW

        /// <summary>
        /// Refreshes only when the model's CW state differs from the local flag, so repeated events
        /// with the same value do nothing.
        /// </summary>
        protected virtual void CwMode_CwModeEvent(object sender, ThreeParamEventArgs<bool> args)
        {   
            
            if (!cwMode.Equals(args.ParamValue))
            {
                
                cwMode = args.ParamValue;
                if (cwMode)
                {
                    cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
                }
                else
                {
                    cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    //Goto normal display
                    dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                }
                // Pushes the point count now shown to the active display, so the display matches
                // whichever sweep (CW or normal) is in use.
                DisplayController.ActiveDisplay.NumPoint = (int)dataPointPE.NumericVal;
            }
            
        }

        /// <summary>
        /// Mirrors the model's CW frequency into its item and redraws that item by name.
        /// </summary>
        protected virtual void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e)
        {
            cwFreqPE.DNumericVal = e.ParamValue;
            UpdateTextBox("cwFreqPE");
        }

        /// <summary>
        /// Applies only while CW is on. The normal-sweep count arrives through
        /// Frequency_FrequencySweepNumPointsEvent, which has the opposite guard, so the two counts
        /// never overwrite each other.
        /// </summary>
        protected virtual void CwMode_CwNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            if (cwMode)
            {
                dataPointPE.NumericVal = e.ParamValue;
                UpdateTextBox();
            }
        }
        #endregion CW

        /// <summary>
        /// Copies the four range values from the event, then recomputes the CW frequency spin step
        /// as the span divided by the number of intervals.
        /// </summary>
        protected virtual void Frequency_FrequencySweepEvent(object sender, SweepRangeEventArgs<double> e)
        {
            startFreqPE.DNumericVal = e.Start;
            stopFreqPE.DNumericVal = e.Stop;
            centerFreqPE.DNumericVal = e.Center;
            spanFreqPE.DNumericVal = e.Span;
            UpdateTextBox();

            // For example, a span of 1000 with 201 points gives 1000 / 200 = 5 per step.
            double stepSize = e.Span / (CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
            // A span of 100 with 201 points gives 0.5, and a zero span gives 0. Both are raised to
            // 1.0, so the spin step is never below 1.
            if (stepSize < 1.0)
            {
                stepSize = 1.0;
            }
            cwFreqPE.SmallIncrement = Convert.ToDecimal(stepSize);
        }

        protected virtual void Frequency_FrequencySweepNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            if (!cwMode)
            {
                dataPointPE.NumericVal = e.ParamValue;
                UpdateTextBox();

                // Uses the same formula as Frequency_FrequencySweepEvent. The span is read from
                // the model because this event carries only the point count.
                double stepSize = CurrentApp.LinearFrequencySweep.Frequency.SpanFreq / (CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
                if (stepSize < 1.0)
                {
                    stepSize = 1.0;
                }
                cwFreqPE.SmallIncrement = Convert.ToDecimal(stepSize);
            }
        }

        /// <summary>
        /// Display only: stepSizeLO has no change handler.
        /// </summary>
        protected virtual void Frequency_StepSizeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            stepSizeLO.DNumericVal = e.ParamValue;
        }

		/// <summary>
		/// Routes a new point count to the CW sweep or the normal sweep, depending on cwMode.
		/// </summary>
		protected virtual void numPointSelection_NumericValueChanged(object sender, EventArgs e)
		{
			//A new number of data point has been selected
			try
			{
				// A different EventArgs type throws here, and the general catch below logs it.
				NumericItemEvent eventNumeric = (NumericItemEvent)e;
				if(cwMode)
				{
					// In CW mode the typed or spun value is used directly, with no calibration
					// stepping.
					CurrentApp.LinearFrequencySweep.CwMode.NumPoints = Convert.ToInt32(eventNumeric.NumericVal);
				}
				else
				{
					// With calibration on, a spin or page change takes the model's NumPointsIncr
					// or NumPointsDecr instead of the item's own value. Exact entry always uses
					// the typed value.
					if(TrApp.RFCalibrator.CalStatus && eventNumeric.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
					{
						//This mean spin button or pageup are used
						if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinUp || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
						{
							CurrentApp.LinearFrequencySweep.Frequency.NumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPointsIncr;
						}
						else if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinDown || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
						{
							CurrentApp.LinearFrequencySweep.Frequency.NumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPointsDecr;
						}
						// The model's stepped value can differ from what the item spun to, so the
						// text is redrawn from the model.
						UpdateTextBox(); //Go to Parent's update
					}
					else
					{
						CurrentApp.LinearFrequencySweep.Frequency.NumPoints = Convert.ToInt32(eventNumeric.NumericVal);
					}
				}
			}
			catch (VNASystemException eSys)
			{
                // Only out-of-memory system errors reach the user. Other system errors are dropped
                // here.
                if (eSys.ErrorCode == ExceptionEnum.OutOfMemory)
				{
					MessageBox.Show(this, eSys.Message, "Out of Memory", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (VNAArgumentException) { /*Ignore Exception for numarical entry out of range*/}
			catch (Exception errEx)
			{
				WriteErrorToEventLog(errEx);
			}
			finally
			{
				// Runs on success and on every caught failure, so a commit is always requested.
				SendCommit = true;
			}
		}

		/// <summary>
		/// Turns CW on when the toggle reads Selection2 and off otherwise. The menu's own display
		/// is updated later by CwMode_CwModeEvent.
		/// </summary>
		private void cwModeTO_Click(object sender, EventArgs e)
		{
			//New Cw Mode selected
			try
			{
				GUIEnum.ToggleSel toggleSetting = ((ToggleRMenuItem)sender).ToggleValue;
				if (toggleSetting == GUIEnum.ToggleSel.Selection2)
				{
					CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = true;
				}
				else
				{
					CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = false;
				}
			}
			catch (Exception errEx)
			{
				// Failures are only written to the console.
				Console.WriteLine(errEx.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}
		#endregion Event Handler

        #region NumericFrequency

        /// <summary>
        /// Start, Stop Center and Span
        /// </summary>
        private void NumericFrequencyValueChanged(object sender, EventArgs e)
        {
            // These casts sit outside the try, so an exception from them is not caught here and
            // SendCommit stays unset.
            NumericItemEvent eventNumeric = (NumericItemEvent)e;
            NumericRMenuItem termSender = (NumericRMenuItem)sender;
            try
            {
                // Routing depends on the item Name strings set in InitializeComponent. A name
                // matching no case falls through the switch with no change, but still commits.
                string FrequencyName = termSender.Name;
                switch (FrequencyName)
                {
                    case "startFreqPE":
                        // Start, stop, center and span share one rule. With calibration on, spin
                        // or page steps take the model's Incr or Decr value; otherwise the entered
                        // value is used.
                        if (TrApp.RFCalibrator.CalStatus && eventNumeric.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            //This mean spin button or pageup are used
                            if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinUp || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StartFreq = CurrentApp.LinearFrequencySweep.Frequency.StartFreqIncr;
                            }
                            else if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinDown || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StartFreq = CurrentApp.LinearFrequencySweep.Frequency.StartFreqDecr;
                            }
                        }
                        else
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.StartFreq = eventNumeric.DNumericVal;
                        }
                        break;
                    case "stopFreqPE":
                        if (TrApp.RFCalibrator.CalStatus && eventNumeric.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            //This mean spin button or pageup are used
                            if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinUp || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = CurrentApp.LinearFrequencySweep.Frequency.StopFreqIncr;
                            }
                            else if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinDown || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = CurrentApp.LinearFrequencySweep.Frequency.StopFreqDecr;
                            }
                        }
                        else
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.StopFreq = eventNumeric.DNumericVal;
                        }
                        break;
                    case "centerFreqPE":
                        if (TrApp.RFCalibrator.CalStatus && eventNumeric.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            //This mean spin button or pageup are used
                            if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinUp || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.CenterFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreqIncr;
                            }
                            else if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinDown || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.CenterFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreqDecr;
                            }
                        }
                        else
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.CenterFreq = eventNumeric.DNumericVal;
                        }
                        break;
                    case "spanFreqPE":
                        if (TrApp.RFCalibrator.CalStatus && eventNumeric.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            //This mean spin button or pageup are used
                            if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinUp || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.SpanFreq = CurrentApp.LinearFrequencySweep.Frequency.SpanFreqIncr;
                            }
                            else if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinDown || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
                            {
                                CurrentApp.LinearFrequencySweep.Frequency.SpanFreq = CurrentApp.LinearFrequencySweep.Frequency.SpanFreqDecr;
                            }
                        }
                        else
                        {
                            CurrentApp.LinearFrequencySweep.Frequency.SpanFreq = eventNumeric.DNumericVal;
                        }
                        break;
                    case "cwFreqPE":
                        // The CW frequency is not gated by calibration. Spin or page moves it by
                        // GetFreqStepSize, but only if the result stays within the sweep's start
                        // and stop.
                        if (eventNumeric.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
                        {
                            double CwFreq = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
                            double nextCwFreq = CwFreq;
                            double stepSize = CurrentApp.LinearFrequencySweep.CwMode.GetFreqStepSize();
                            if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageUp || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinUp)
                            {
                                nextCwFreq = nextCwFreq + stepSize;
                                // For example, with stop 10, CW 9.5 and step 1, the next value
                                // 10.5 exceeds stop, so CwFreq stays 9.5.
                                if (nextCwFreq <= CurrentApp.LinearFrequencySweep.Frequency.StopFreq)
                                    CwFreq = nextCwFreq;
                            }
                            else if (eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtPageDown || eventNumeric.IncrementMode == GUIEnum.IncrementMode.mtSpinDown)
                            {
                                nextCwFreq = nextCwFreq - stepSize;
                                if (nextCwFreq >= CurrentApp.LinearFrequencySweep.Frequency.StartFreq)
                                    CwFreq = nextCwFreq;
                            }
                            // Written back even when unchanged, so the model still receives the
                            // current value.
                            CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = CwFreq;
                        }
                        else
                        {
                            // An exact entry is passed to the model without any range check here.
                            CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = eventNumeric.DNumericVal;
                        }
                        break;
                }
            }
            catch (Exception errEx)
            {
                Console.WriteLine(errEx.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion NumericFrequency

		#region Other Event

        /// <summary>
        /// Acts only for transmission-reflection, and only when calibration turns on. If the
        /// calibration calls for the single-CW menu, this menu leaves.
        /// </summary>
        private void RFCalibrator_CalStatusEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
            {
                if (e.ParamValue)
                {
                    string menuName = CheckIFSingleCw();
                    if (menuName.CompareTo(MenuName) != 0)
                    {
                        //Wrong Menu
                        UnsubscribeIfNeeded();
                        changeMenu(menuName);
                    }
                }
            }
        }

		private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
		{
		
		}
		#endregion Other Event

		#region SubscribeEvents
		/// <summary>
		/// Calls the base class first, then either wires this menu to the sweep model or hands over
		/// to the menu suited to the current sweep type.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{			
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				// Besides choosing a name, this call also sets the visibility of the two step-size
				// items.
				string menuName = GetCorrectFreqMenu(CurrentApp.SweepType);
				if (menuName.CompareTo(MenuName) == 0)
				{
                    CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepEvent += new EventHandler<SweepRangeEventArgs<double>>(Frequency_FrequencySweepEvent);
					
					CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent += new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
					
					CurrentApp.LinearFrequencySweep.CwMode.CwModeEvent += new EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                                        
                    CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);

                    CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(Frequency_FrequencySweepNumPointsEvent);

                    CurrentApp.LinearFrequencySweep.Frequency.StepSizeEvent += new EventHandler<ThreeParamEventArgs<double>>(Frequency_StepSizeEvent);

                    CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
					// The removal in UnsubscribeIfNeeded repeats this test, so both depend on
					// ActiveChannel's application type at the time of each call.
					if (ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
					{
						TrApp.RFCalibrator.CalStatusEvent += new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
					}
					// The items are filled after the handlers are wired, so a model change that
					// happens after this point is still delivered to them.
					updateLocalVariables();
                
                    // Set last, so the flag is true only once every handler is attached.
                    subscribeEvent = true;
				}
				else
				{
					// Makes sure this menu holds no handlers before it opens another menu in its
					// place.
					UnsubscribeIfNeeded();

					changeMenu(menuName, true);
					NextMenuName = "";
					// The replacement menu's PrevMenuName is set to "MainMenu" instead of this
					// menu.
					MenuCollections[menuName].PrevMenuName = "MainMenu";
				}
			}
			else
			{
				UnsubscribeIfNeeded();
			}
		}

		/// <summary>
		/// Removing a new delegate still works, because delegate removal matches on target and
		/// method.
		/// </summary>
		private void UnsubscribeIfNeeded()
		{
			if (subscribeEvent)
			{
                CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepEvent -= new EventHandler<SweepRangeEventArgs<double>>(Frequency_FrequencySweepEvent);
				
				CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent -= new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
				
				CurrentApp.LinearFrequencySweep.CwMode.CwModeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                
                CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);

                CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(Frequency_FrequencySweepNumPointsEvent);

                CurrentApp.LinearFrequencySweep.Frequency.StepSizeEvent -= new EventHandler<ThreeParamEventArgs<double>>(Frequency_StepSizeEvent);

                CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
				
                if (ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
                {
                    TrApp.RFCalibrator.CalStatusEvent -= new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
                }

                subscribeEvent = false;
			}
		}

        #region Updates
        /// <summary>
        /// Pulls every value from the model into the items. It goes through the CwMode property so
        /// the point count and toggle follow the CW state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            startFreqPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.StartFreq;
            stopFreqPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.StopFreq;
            spanFreqPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.SpanFreq;
            centerFreqPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq;
            this.CwMode = CurrentApp.LinearFrequencySweep.CwMode.IsCwOn;
            this.cwFreqPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
            this.stepSizeLO.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.StepSize;

            // Uses the same 1.0 floor as the event handlers, so the CW spin step agrees however
            // the menu was refreshed.
            double stepSize = CurrentApp.LinearFrequencySweep.Frequency.SpanFreq / (CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
            if (stepSize < 1.0)
            {
                stepSize = 1.0;
            }
            cwFreqPE.SmallIncrement = Convert.ToDecimal(stepSize);

            base.updateLocalVariables();

            // The whole menu is disabled during a hybrid calibration that can measure thru, and
            // re-enabled otherwise. This is decided after the base refresh.
            if (ActiveChannel.TransmisionReflection.RFCalibrator.InHybridCal && ActiveChannel.TransmisionReflection.RFCalibrator.HybridCal.CanMeasureThru)
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// Returns "SingleCwFrequencyMenu" only for transmission-reflection with calibration on and
        /// an existing CW calibration. Otherwise it returns this menu's name.
        /// </summary>
        private string CheckIFSingleCw()
		{
			string menuName = "LinLogFrequencyMenu";
			if(Channels.ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
			{
				if(TrApp.RFCalibrator.CalStatus && TrApp.RFCalibrator.ExistingCal.CwMode)
					menuName = "SingleCwFrequencyMenu";
			}
			return menuName;
		}
		/// <summary>
		/// Maps a sweep type to the menu name that should handle it. Linear, log and trace defer to
		/// CheckIFSingleCw; segmented and power sweeps map to fixed names.
		/// </summary>
		private string GetCorrectFreqMenu(MTEnum.SweepTypeEnum type)
		{
			string menuName ="";
			switch(type)
			{
				case MTEnum.SweepTypeEnum.Linear:
				case MTEnum.SweepTypeEnum.Log:
				case MTEnum.SweepTypeEnum.Trace:
					menuName = "LinLogFrequencyMenu";
					menuName = CheckIFSingleCw();
					// Side effect: any call for log hides stepSizeLO and shows the log text item,
					// and the other types reverse this.
					if(type == MTEnum.SweepTypeEnum.Log)
					{
						logSweepStepSizeLO.Visible = true;
						stepSizeLO.Visible = false;
					}
					else
					{
						logSweepStepSizeLO.Visible = false;
						stepSizeLO.Visible = true;
					}
					break;
				case MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep:
					menuName = "LinSegSweepFrequencyMenu";
					break;
				case MTEnum.SweepTypeEnum.LinearIndexBasedSegmentedSweep:
					menuName = "LinIndexedSegSweepFrequencyMenu";
					break;
				case MTEnum.SweepTypeEnum.PowerSweep:
					menuName = "PowerSweepFrequencyMenu";
					break;
			}
			return menuName;
		}
		#endregion SubscribeEvents



		#region DisposeTool
		/// <summary>
		/// Releases the components container, then lets the base class dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion DisposeTool

        /// <summary>
        /// Creates the items and adds them to rMenuStrip in display order, with the step-size items
        /// after the point count. Layout is suspended until all properties are set. Each frequency
        /// item and cwFreqPE reports to NumericFrequencyValueChanged, and dataPointPE reports to
        /// numPointSelection_NumericValueChanged. The Name values must match the switch cases in
        /// NumericFrequencyValueChanged.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.startFreqPE = new NumericRMenuItem();
            this.startFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopFreqPE = new NumericRMenuItem();
            this.stopFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.centerFreqPE = new NumericRMenuItem();
            this.centerFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.spanFreqPE = new NumericRMenuItem();
            this.spanFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqRelatedGroupSeparator = new GroupSeparator();
            this.dataPointPE = new NumericRMenuItem();
            this.dataPointPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataPointGroupSeparator = new GroupSeparator();
            this.cwModeTO = new ToggleRMenuItem();
            this.cwModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cwFreqPE = new NumericRMenuItem();
            this.cwFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cwRelatedGroupSeparator = new GroupSeparator();
            this.stepSizeLO = new NumericRMenuItem();
            this.stepSizeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logSweepStepSizeLO = new SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Frequency";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startFreqPE,
            this.startFreqPESeparator,
            this.stopFreqPE,
            this.stopFreqPESeparator,
            this.centerFreqPE,
            this.centerFreqPESeparator,
            this.spanFreqPE,
            this.spanFreqPESeparator,
            this.freqRelatedGroupSeparator,
            this.dataPointPE,
            this.dataPointPESeparator,
            this.stepSizeLO,
            this.logSweepStepSizeLO,
            this.stepSizeLOSeparator,
            this.dataPointGroupSeparator,
            this.cwModeTO,
            this.cwModeTOSeparator,
            this.cwFreqPE,
            this.cwFreqPESeparator,
            this.cwRelatedGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 617);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 598);
            // 
            // startFreqPE
            // 
            this.startFreqPE.ActiveItem = false;
            this.startFreqPE.AutoSize = false;
            this.startFreqPE.DecimalPlaces = 9;
            this.startFreqPE.DecimalPlacesStr = "N9";
            this.startFreqPE.DielectricVal = 1.000649;
            this.startFreqPE.DNumericVal = 1;
            this.startFreqPE.HasAssociatedTable = false;
            this.startFreqPE.LabelTrailingString = "";
            this.startFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.startFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startFreqPE.Name = "startFreqPE";
            this.startFreqPE.NumericVal = new decimal(new int[] {
            276447232,
            23283,
            0,
            917504});
            this.startFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startFreqPE.ParamLabel = "Start";
            this.startFreqPE.ParamLabelVal = "";
            this.startFreqPE.PreceedingString = "";
            this.startFreqPE.RadioGroupName = null;
            this.startFreqPE.RadioSelected = false;
            this.startFreqPE.Rollover = false;
            this.startFreqPE.ShowChecked = false;
            this.startFreqPE.ShowHasSubMenu = false;
            this.startFreqPE.Size = new System.Drawing.Size(198, 58);
            this.startFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startFreqPE.SubMenuName = null;
            this.startFreqPE.TableName = null;
            this.startFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.startFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency_GHz;
            this.startFreqPE.Text = "Start";
            this.startFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startFreqPE.TrailingString = "";
            this.startFreqPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // startFreqPESeparator
            // 
            this.startFreqPESeparator.Name = "startFreqPESeparator";
            this.startFreqPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // stopFreqPE
            // 
            this.stopFreqPE.ActiveItem = false;
            this.stopFreqPE.AutoSize = false;
            this.stopFreqPE.DecimalPlaces = 9;
            this.stopFreqPE.DecimalPlacesStr = "N9";
            this.stopFreqPE.DielectricVal = 1.000649;
            this.stopFreqPE.DNumericVal = 80;
            this.stopFreqPE.HasAssociatedTable = false;
            this.stopFreqPE.LabelTrailingString = "";
            this.stopFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.stopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stopFreqPE.Name = "stopFreqPE";
            this.stopFreqPE.NumericVal = new decimal(new int[] {
            640942080,
            1862645,
            0,
            917504});
            this.stopFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopFreqPE.ParamLabel = "Stop";
            this.stopFreqPE.ParamLabelVal = "";
            this.stopFreqPE.PreceedingString = "";
            this.stopFreqPE.RadioGroupName = null;
            this.stopFreqPE.RadioSelected = false;
            this.stopFreqPE.Rollover = false;
            this.stopFreqPE.ShowChecked = false;
            this.stopFreqPE.ShowHasSubMenu = false;
            this.stopFreqPE.Size = new System.Drawing.Size(198, 58);
            this.stopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopFreqPE.SubMenuName = null;
            this.stopFreqPE.TableName = null;
            this.stopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.stopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency_GHz;
            this.stopFreqPE.Text = "Stop";
            this.stopFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopFreqPE.TrailingString = "";
            this.stopFreqPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // stopFreqPESeparator
            // 
            this.stopFreqPESeparator.Name = "stopFreqPESeparator";
            this.stopFreqPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // centerFreqPE
            // 
            this.centerFreqPE.ActiveItem = false;
            this.centerFreqPE.AutoSize = false;
            this.centerFreqPE.DecimalPlaces = 9;
            this.centerFreqPE.DecimalPlacesStr = "N9";
            this.centerFreqPE.DielectricVal = 1.000649;
            this.centerFreqPE.DNumericVal = 0;
            this.centerFreqPE.HasAssociatedTable = false;
            this.centerFreqPE.LabelTrailingString = "";
            this.centerFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.centerFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.centerFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.centerFreqPE.Name = "centerFreqPE";
            this.centerFreqPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.centerFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.centerFreqPE.ParamLabel = "Center";
            this.centerFreqPE.ParamLabelVal = "";
            this.centerFreqPE.PreceedingString = "";
            this.centerFreqPE.RadioGroupName = null;
            this.centerFreqPE.RadioSelected = false;
            this.centerFreqPE.Rollover = false;
            this.centerFreqPE.ShowChecked = false;
            this.centerFreqPE.ShowHasSubMenu = false;
            this.centerFreqPE.Size = new System.Drawing.Size(198, 58);
            this.centerFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.centerFreqPE.SubMenuName = null;
            this.centerFreqPE.TableName = null;
            this.centerFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.centerFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency_GHz;
            this.centerFreqPE.Text = "Center";
            this.centerFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.centerFreqPE.TrailingString = "";
            this.centerFreqPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // centerFreqPESeparator
            // 
            this.centerFreqPESeparator.Name = "centerFreqPESeparator";
            this.centerFreqPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // spanFreqPE
            // 
            this.spanFreqPE.ActiveItem = false;
            this.spanFreqPE.AutoSize = false;
            this.spanFreqPE.DecimalPlaces = 9;
            this.spanFreqPE.DecimalPlacesStr = "N9";
            this.spanFreqPE.DielectricVal = 1.000649;
            this.spanFreqPE.DNumericVal = 0;
            this.spanFreqPE.HasAssociatedTable = false;
            this.spanFreqPE.LabelTrailingString = "";
            this.spanFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spanFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.spanFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spanFreqPE.Name = "spanFreqPE";
            this.spanFreqPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.spanFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.spanFreqPE.ParamLabel = "Span";
            this.spanFreqPE.ParamLabelVal = "";
            this.spanFreqPE.PreceedingString = "";
            this.spanFreqPE.RadioGroupName = null;
            this.spanFreqPE.RadioSelected = false;
            this.spanFreqPE.Rollover = false;
            this.spanFreqPE.ShowChecked = false;
            this.spanFreqPE.ShowHasSubMenu = false;
            this.spanFreqPE.Size = new System.Drawing.Size(198, 58);
            this.spanFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spanFreqPE.SubMenuName = null;
            this.spanFreqPE.TableName = null;
            this.spanFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.spanFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency_GHz;
            this.spanFreqPE.Text = "Span";
            this.spanFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.spanFreqPE.TrailingString = "";
            this.spanFreqPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // spanFreqPESeparator
            // 
            this.spanFreqPESeparator.Name = "spanFreqPESeparator";
            this.spanFreqPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // freqRelatedGroupSeparator
            // 
            this.freqRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.freqRelatedGroupSeparator.Name = "freqRelatedGroupSeparator";
            this.freqRelatedGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dataPointPE
            // 
            this.dataPointPE.ActiveItem = false;
            this.dataPointPE.AutoSize = false;
            this.dataPointPE.DecimalPlaces = 0;
            this.dataPointPE.DecimalPlacesStr = "N0";
            this.dataPointPE.DielectricVal = 1.000649;
            this.dataPointPE.DNumericVal = 201;
            this.dataPointPE.HasAssociatedTable = false;
            this.dataPointPE.LabelTrailingString = "";
            this.dataPointPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dataPointPE.MaximumVal = new decimal(new int[] {
            100001,
            0,
            0,
            0});
            this.dataPointPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataPointPE.Name = "dataPointPE";
            this.dataPointPE.NumericVal = new decimal(new int[] {
            201000,
            0,
            0,
            196608});
            this.dataPointPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataPointPE.ParamLabel = "# of Points";
            this.dataPointPE.ParamLabelVal = "";
            this.dataPointPE.PreceedingString = "";
            this.dataPointPE.RadioGroupName = null;
            this.dataPointPE.RadioSelected = false;
            this.dataPointPE.Rollover = false;
            this.dataPointPE.ShowChecked = false;
            this.dataPointPE.ShowHasSubMenu = false;
            this.dataPointPE.Size = new System.Drawing.Size(198, 58);
            this.dataPointPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataPointPE.SubMenuName = null;
            this.dataPointPE.TableName = null;
            this.dataPointPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.dataPointPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Points;
            this.dataPointPE.Text = "# of Points";
            this.dataPointPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.dataPointPE.TrailingString = "";
            this.dataPointPE.NumericValueChanged += new System.EventHandler(this.numPointSelection_NumericValueChanged);
            // 
            // dataPointPESeparator
            // 
            this.dataPointPESeparator.Name = "dataPointPESeparator";
            this.dataPointPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dataPointGroupSeparator
            // 
            this.dataPointGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.dataPointGroupSeparator.Name = "dataPointGroupSeparator";
            this.dataPointGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // cwModeTO
            // 
            this.cwModeTO.ActiveItem = false;
            this.cwModeTO.AutoSize = false;
            this.cwModeTO.HasAssociatedTable = false;
            this.cwModeTO.Name = "cwModeTO";
            this.cwModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cwModeTO.ParamLabel = "CW Mode";
            this.cwModeTO.RadioGroupName = null;
            this.cwModeTO.RadioSelected = false;
            this.cwModeTO.Rollover = false;
            this.cwModeTO.ShowChecked = false;
            this.cwModeTO.ShowHasSubMenu = false;
            this.cwModeTO.Size = new System.Drawing.Size(198, 58);
            this.cwModeTO.SubMenuName = null;
            this.cwModeTO.TableName = null;
            this.cwModeTO.Text = "CW Mode";
            this.cwModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.cwModeTO.ToggleSel1 = "OFF";
            this.cwModeTO.ToggleSel2 = "ON";
            this.cwModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.cwModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.cwModeTO.ToolTipText = "Turn CW mode ON/OFF";
            this.cwModeTO.Click += new System.EventHandler(this.cwModeTO_Click);
            // 
            // cwModeTOSeparator
            // 
            this.cwModeTOSeparator.Name = "cwModeTOSeparator";
            this.cwModeTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // cwFreqPE
            // 
            this.cwFreqPE.ActiveItem = false;
            this.cwFreqPE.AutoSize = false;
            this.cwFreqPE.DecimalPlaces = 9;
            this.cwFreqPE.DecimalPlacesStr = "N9";
            this.cwFreqPE.DielectricVal = 1.000649;
            this.cwFreqPE.DNumericVal = 1;
            this.cwFreqPE.HasAssociatedTable = false;
            this.cwFreqPE.LabelTrailingString = "";
            this.cwFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.cwFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.cwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cwFreqPE.Name = "cwFreqPE";
            this.cwFreqPE.NumericVal = new decimal(new int[] {
            276447232,
            23283,
            0,
            917504});
            this.cwFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cwFreqPE.ParamLabel = "CW Frequency";
            this.cwFreqPE.ParamLabelVal = "";
            this.cwFreqPE.PreceedingString = "";
            this.cwFreqPE.RadioGroupName = null;
            this.cwFreqPE.RadioSelected = false;
            this.cwFreqPE.Rollover = false;
            this.cwFreqPE.ShowChecked = false;
            this.cwFreqPE.ShowHasSubMenu = false;
            this.cwFreqPE.Size = new System.Drawing.Size(198, 58);
            this.cwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cwFreqPE.SubMenuName = null;
            this.cwFreqPE.TableName = null;
            this.cwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.cwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency_GHz;
            this.cwFreqPE.Text = "CW Frequency";
            this.cwFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.cwFreqPE.TrailingString = "";
            this.cwFreqPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // cwFreqPESeparator
            // 
            this.cwFreqPESeparator.Name = "cwFreqPESeparator";
            this.cwFreqPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // cwRelatedGroupSeparator
            // 
            this.cwRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.cwRelatedGroupSeparator.Name = "cwRelatedGroupSeparator";
            this.cwRelatedGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // stepSizeLO
            // 
            this.stepSizeLO.ActiveItem = false;
            this.stepSizeLO.AutoSize = false;
            this.stepSizeLO.DecimalPlaces = 9;
            this.stepSizeLO.DecimalPlacesStr = "N9";
            this.stepSizeLO.DielectricVal = 1.000649;
            this.stepSizeLO.DNumericVal = 0;
            this.stepSizeLO.HasAssociatedTable = false;
            this.stepSizeLO.LabelTrailingString = "";
            this.stepSizeLO.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stepSizeLO.MaximumVal = new decimal(new int[] {
            -589934592,
            1,
            0,
            0});
            this.stepSizeLO.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.stepSizeLO.Name = "stepSizeLO";
            this.stepSizeLO.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.stepSizeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stepSizeLO.ParamLabel = "StepSize";
            this.stepSizeLO.ParamLabelVal = "";
            this.stepSizeLO.PreceedingString = "";
            this.stepSizeLO.RadioGroupName = null;
            this.stepSizeLO.RadioSelected = false;
            this.stepSizeLO.Rollover = false;
            this.stepSizeLO.ShowChecked = false;
            this.stepSizeLO.ShowHasSubMenu = false;
            this.stepSizeLO.Size = new System.Drawing.Size(198, 58);
            this.stepSizeLO.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stepSizeLO.SubMenuName = null;
            this.stepSizeLO.TableName = null;
            this.stepSizeLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.stepSizeLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency_GHz;
            this.stepSizeLO.Text = "StepSize";
            this.stepSizeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stepSizeLO.TrailingString = "";
            // 
            // stepSizeLOSeparator
            // 
            this.stepSizeLOSeparator.Name = "stepSizeLOSeparator";
            this.stepSizeLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // logSweepStepSizeLO
            // 
            this.logSweepStepSizeLO.ActiveItem = false;
            this.logSweepStepSizeLO.AutoSize = false;
            this.logSweepStepSizeLO.HasAssociatedTable = false;
            this.logSweepStepSizeLO.Name = "logSweepStepSizeLO";
            this.logSweepStepSizeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logSweepStepSizeLO.ParamLabel = "StepSize";
            this.logSweepStepSizeLO.RadioGroupName = null;
            this.logSweepStepSizeLO.RadioSelected = false;
            this.logSweepStepSizeLO.Rollover = false;
            this.logSweepStepSizeLO.Selection = "N/A in Log Sweep";
            this.logSweepStepSizeLO.ShowChecked = false;
            this.logSweepStepSizeLO.ShowHasSubMenu = false;
            this.logSweepStepSizeLO.Size = new System.Drawing.Size(198, 58);
            this.logSweepStepSizeLO.SubMenuName = null;
            this.logSweepStepSizeLO.TableName = null;
            this.logSweepStepSizeLO.Text = "StepSize";
            this.logSweepStepSizeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LinLogFrequencyMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Frequency;
            this.MenuName = "LinLogFrequencyMenu";
            this.Name = "LinLogFrequencyMenu";
            this.Size = new System.Drawing.Size(200, 674);
            this.Title = "Frequency";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
