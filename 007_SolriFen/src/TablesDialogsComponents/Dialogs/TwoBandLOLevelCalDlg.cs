/*
 * Runs the source LO level hardware calibration for one band, high or low, chosen through CalBand.
 * When events are subscribed, the instruction labels and title are rewritten for that band, and
 * the dialog hooks the primary source LO cal's power meter error event. startCal copies the
 * combo-selected meter channel into that band's channel property, then calls Perform for the band.
 * Failures become message boxes or event-log entries. SendCommit is set afterwards whether or not
 * the calibration succeeded.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoBandLOLevelCalDlg : BaseHardwareCalDialogControl
    {

        /// <summary>
        /// Set this before events are subscribed, because updateThisForm reads it at that moment;
        /// any value other than HighBand or LowBand leaves the designer text in place.
        /// </summary>
        public HardwareCalBand CalBand
        {
            get { return calBand; }
            set { calBand = value; }
        }

        private HardwareCalBand calBand;
        /// <summary>
        /// Starts at A to match the combo's initial "Use channel A" text; only a selection change
        /// alters it.
        /// </summary>
        private MTEnum.PowerMeterChannel meterChannel = MTEnum.PowerMeterChannel.A;
        /// <summary>
        /// Holds the error from the event so that the argument-less displayPowerMeterErrorMessage
        /// can read it after being marshalled to the UI thread.
        /// </summary>
        private MTEnum.PowerMeterError   powerMeterError;

        #region component initialization

        public TwoBandLOLevelCalDlg()
        {
 	         InitializeComponent();
        }

        #endregion
        #region Local Implementation

        protected override void  resetLocalVariables()
        {
            base.resetLocalVariables();
 	        allowAbort(false);
         
        }
        protected override void SubscribeEvents( bool subscribe)
          {
              base.SubscribeEvents(subscribe);
              // Relabelling happens on subscribe, so a later change to CalBand is not shown until
              // the next subscribe.
              if(subscribe) {
                  updateThisForm();
                  HardwareCal.LoCals[MTEnum.IntSrcEnum.Primary].PowerMeterErrorEvent += 
                      new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(TwoBandLOLevelCalDlg_PowerMeterErrorEvent);

              } else {
                  // Removing with a fresh delegate still detaches the handler, since delegate
                  // equality compares target and method.
                  HardwareCal.LoCals[MTEnum.IntSrcEnum.Primary].PowerMeterErrorEvent -=
                      new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(TwoBandLOLevelCalDlg_PowerMeterErrorEvent);
              }
          }

        /// <summary>
        /// The error is stored before the thread check so both paths see it; Invoke blocks the
        /// raising thread until the message box is dismissed.
        /// </summary>
        void TwoBandLOLevelCalDlg_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if(this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
                } else
                displayPowerMeterErrorMessage();
        }

        private void displayPowerMeterErrorMessage()
        {
            // Only these two errors produce a message; any other PowerMeterError value is ignored.
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.MeterNotFound:
                MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                allowAbort(false);

                break;
                case MTEnum.PowerMeterError.SensorOutOfRange:
                MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                allowAbort(false);

               break;
            }

        }
        private void updateThisForm()
        {
            
            switch (CalBand)
            {
                case HardwareCalBand.HighBand:
                    instrucLabel3.Text = "3.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";
                    instrucLabel3_5.Text   = "4.  Connect the sensor to high band LO."; 
                    this.Text = "Src LO Level Cal ( High Band )";
                    break;

                case HardwareCalBand.LowBand:
                    instrucLabel3.Text = "3.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";
                    instrucLabel3_5.Text = "4.  Connect the sensor to low band LO.";
                    this.Text = "Src LO Level Cal ( Low Band )";
                    break;
                
            }
        }
        protected override void  startCal()
        {
            try
            {
                  try
                  {
                      // Only the selected band's channel is written; the other band keeps whatever
                      // channel it had before.
                      if (CalBand == HardwareCalBand.HighBand)
                      {
                          HardwareCal.LoCals[MTEnum.IntSrcEnum.Primary].HighBandPowerMeterChannel = meterChannel; 
                      } else if ( CalBand == HardwareCalBand.LowBand)
                      {
                          HardwareCal.LoCals[MTEnum.IntSrcEnum.Primary].LowBandPowerMeterChannel = meterChannel; 
                      }
                        // Perform is still called when CalBand matches neither branch, with no
                        // channel assigned.
                        HardwareCal.LoCals[MTEnum.IntSrcEnum.Primary].Perform(CalBand);
                   }
                        catch(VNASystemException vnasysExcep)
                        {
                        // A terminated calibration passes true to allowAbort, while a missing
                        // meter passes false; every other code is only logged.
                        switch (vnasysExcep.ErrorCode)
                        { 
	                        case ExceptionEnum.CalibrationTerminated:
                            allowAbort(true);
				        break;
                            case ExceptionEnum.PowerMeterNotFound:
                                MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                allowAbort(false); 
                            break;
                        default:
                            WriteErrorToEventLog("Error When Trigger LO Cal:" + vnasysExcep.ToString( ));
                            break;
                        }
                         
                        }catch(VNAArgumentException vnaArgExcep)
                        {
                        // Any VNAArgumentException from the block above is reported to the user as
                        // needing a two-port power meter.
                        WriteErrorToEventLog("Error When Trigger LO Cal" + vnaArgExcep.ToString());
                        MessageBox.Show(this, "Cannot perfom both band calibration with the existing power meter.  A meter with two sensor ports is required.", "Wrong Power Meter", 
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                        }catch(Exception exp){
                            
                            // Only the message is logged here, not the exception type or stack
                            // trace.
                            WriteErrorToEventLog(exp.Message);
                        }
            }finally {
                // Runs after success and after every caught or uncaught exception from the block
                // above.
                SendCommit = true;  //automatically send commit command
   
            }
        }
        #endregion 

        #region GUI handlers

        private void powerSensorSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects channel A; every other index, including -1 when nothing is selected,
            // selects B.
            if(powerSensorSel.SelectedIndex == 0)
            {
                meterChannel = MTEnum.PowerMeterChannel.A;
            } else {
                meterChannel = MTEnum.PowerMeterChannel.B;
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
