using System;
using System.ComponentModel;

using SolriFen.MenuComponents.Menus;

using SolriFen.Events;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.PoppyMenus {
    public class LinLogFrequencyMenu : SolriFen.MenuComponents.Menus.LinLogFrequencyMenu {

        /// <summary>Is the measurement a transmission measurement.</summary>
        private bool isTransMeas = false;					//Flag to indicate type of measurement

        /// <summary>Required designer variable .</summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        ///		Default constructor
        /// </summary>
        public LinLogFrequencyMenu() {

        }
		
		
		
        /// <summary>
        ///		Checks if the measurement is transmission or reflection    
        /// </summary>
        private void GetIsTransMeas() {

            // Stops at the first trace in a transmission measurement. The flag is only ever set
            // here, never cleared back to false.
            foreach (ITrace trace in CurrentApp.TraceCollection) {
                if (trace.InTransmissionMeasurement) {
                    isTransMeas = true;
                    break;
                }
            }
        }
		
		
		/// <summary>
		///     Handles the CwModeEvent event.    
		/// </summary>
		/// <param name="sender"> The source of the event.</param>
		/// <param name="args"> Event Arguments</param>
        protected override void CwMode_CwModeEvent(object sender, ThreeParamEventArgs<bool> args) {

            // Acts only on a real change of mode, so repeated events do not overwrite the point
            // count shown.
            if (this.cwMode != args.ParamValue) {
                this.cwMode = args.ParamValue;

                if (this.cwMode) {
                    this.cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    // In CW mode the point entry shows the CW point count instead of the sweep
                    // count.
                    this.dataPointPE.DNumericVal = this.CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
                }
                else {
                    this.cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    this.dataPointPE.DNumericVal = this.CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                }

                // Keeps the active display's point count in step with whichever count is now
                // shown.
                this.DisplayController.ActiveDisplay.NumPoint = (int)this.dataPointPE.NumericVal;
            }
        }

		/// <summary>
		///     Handles the CwFrequencyEvent event.    
		/// </summary>
		/// <param name="sender"> The source of the event.</param>
		/// <param name="e"> Event Arguments</param>
        protected override void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e) {

            // Mirrors the new CW frequency into its entry and refreshes only that text box.
            this.cwFreqPE.DNumericVal = e.ParamValue;
            this.UpdateTextBox("cwFreqPE");
        }		
		
        /// <summary>
        ///     Frequency sweep
		///		Handles the Frequency_FrequencySweepEvent event.
		/// </summary>
		/// <param name="sender"> The source of the event.</param>
		/// <param name="e"> SweepRangeEventArgs</param>
        protected override void Frequency_FrequencySweepEvent(object sender, SweepRangeEventArgs<double> e) {

            this.startFreqPE.DNumericVal = e.Start;
            this.stopFreqPE.DNumericVal = e.Stop;
            this.centerFreqPE.DNumericVal = e.Center;
            this.spanFreqPE.DNumericVal = e.Span;

            this.UpdateTextBox();
            // The CW spin step is one sweep interval, clamped to at least 1. For example, a span
            // of 1000 over 11 points gives 1000 / 10 = 100. With one point the divisor is zero,
            // and the clamp only covers results below 1.
            double tmp = e.Span / (this.CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
            if (tmp < 1)
                tmp = 1;
            this.cwFreqPE.SmallIncrement = Convert.ToDecimal(tmp);
        }

        /// <summary>
        ///     Handles the Frequency_FrequencySweepNumPointsEvent event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"> Event Arguments</param>
        protected override void Frequency_FrequencySweepNumPointsEvent(object sender, ThreeParamEventArgs<int> e) {
            // The sweep point count is not shown while in CW mode, because that entry then holds
            // the CW count.
            if (this.cwMode)
                return;

            this.dataPointPE.NumericVal = e.ParamValue;
            this.UpdateTextBox();
            // Recomputes the CW spin step from the stored span and point count, in the same way as
            // for a sweep change.
            double tmp = this.CurrentApp.LinearFrequencySweep.Frequency.SpanFreq /
                            (this.CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
            if (tmp < 1)
                tmp = 1;
            this.cwFreqPE.SmallIncrement = Convert.ToDecimal(tmp);
        }

		
		
		
		/// <summary>
		///		Handles the CwMode_CwNumPointsEvent event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e"> Event Arguments</param>
        protected override void CwMode_CwNumPointsEvent(object sender, ThreeParamEventArgs<int> e) {
            // The entry shows the CW count only in CW mode; otherwise the event is ignored.
            if (this.cwMode) {
				this.dataPointPE.NumericVal = e.ParamValue;
				this.UpdateTextBox();
            }
        }

		/// <summary>
		///		Handles the Frequency_StepSizeEvent event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e"> EventArguments</param>
        protected override void Frequency_StepSizeEvent(object sender, ThreeParamEventArgs<double> e) {
            this.stepSizeLO.DNumericVal = e.ParamValue;
        }

		
		/// <summary>
		///     Handles the NumericValueChanged event of the numPointSelection Numeric Entry control.    
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e"> EventArguments</param>        
        protected override void numPointSelection_NumericValueChanged(object sender, EventArgs e) {
            try {
                NumericItemEvent args = (NumericItemEvent)e;

                // In CW mode the entry edits the CW point count; otherwise it edits the sweep
                // count.
                if (cwMode) {
                    this.CurrentApp.LinearFrequencySweep.CwMode.NumPoints = Convert.ToInt32(args.NumericVal);
                }
                else {
                    // With calibration on, spin and page steps move to the next or previous
                    // allowed count instead of adding to the value. The text box is refreshed
                    // because that count can differ from what was typed. Exact entries are applied
                    // as given.
                    if (TrApp.RFCalibrator.CalStatus && (args.IncrementMode != GUIEnum.IncrementMode.mtExactValue)) {
                        if ((args.IncrementMode == GUIEnum.IncrementMode.mtSpinUp) || (args.IncrementMode == GUIEnum.IncrementMode.mtPageUp))
                            this.CurrentApp.LinearFrequencySweep.Frequency.NumPoints = this.CurrentApp.LinearFrequencySweep.Frequency.NumPointsIncr;
                        else
                            if ((args.IncrementMode == GUIEnum.IncrementMode.mtSpinDown) || (args.IncrementMode == GUIEnum.IncrementMode.mtPageDown))
                                this.CurrentApp.LinearFrequencySweep.Frequency.NumPoints = this.CurrentApp.LinearFrequencySweep.Frequency.NumPointsDecr;

                        this.UpdateTextBox();
                    }
                    else
                        this.CurrentApp.LinearFrequencySweep.Frequency.NumPoints = Convert.ToInt32(args.NumericVal);
                }
            }
            catch (VNAException.VNASystemException vnaE) {
                // Only out-of-memory system errors are reported to the user; other system and
                // argument errors are swallowed silently.
                if (vnaE.ErrorCode == VNAException.ExceptionEnum.OUT_OF_MEMORY) {
                    System.Windows.Forms.MessageBox.Show(this, vnaE.Message, "Out of Memory", 
                                                        System.Windows.Forms.MessageBoxButtons.OK, 
                                                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (VNAException.VNAArgumentException) {
            }
            catch (Exception ex) {
                this.WriteErrorToEventLog(ex);
            }
            finally {
                // Commits in every case, including after an error.
                SendCommit = true;
            }
        }

		
		/// <summary>
		///	Update the local variables. The local variables do not have events
		///	to signal when they are updated so this will update them manually.
		/// </summary>	
        protected override void updateLocalVariables() {
            base.updateLocalVariables();
            // Refreshes the transmission flag, which has no change event of its own.
            GetIsTransMeas();
        }

        /// <summary>
        ///     Initialize the components of the menu.
        /// </summary>
        protected override void InitializeComponent() {
            base.InitializeComponent();

            // 
            // LinLogFrequencyMenu
            //
            this.MenuName = "LinLogFrequencyMenu";            
            this.Name = "LinLogFrequencyMenuPoppy";
            this.ResumeLayout(false);
        }
    }
}
