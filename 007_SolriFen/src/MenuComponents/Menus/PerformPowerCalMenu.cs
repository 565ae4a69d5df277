/*
 * Edits and saves power calibrations for one test port, in one of two modes chosen by the
 * application's sweep type: a flatness calibration with a single target power for frequency-type
 * sweeps, or a linear power calibration with start and stop powers for power sweeps.
 * SubscribeEvents and the two setters, IsFreqSweep and Port, attach handlers to whichever
 * calibration object and port collection fit the current mode and port, and detach them again.
 * Model events flow back into the menu items through the update* helpers. Port clicks are written
 * to the model's current-port number, and the menu's own Port changes only when the model raises
 * its current-port event.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    public partial class PerformPowerCalMenu : BaseMenuControl
    {
        /// <summary>
        /// Re-pointed at the calibration objects for the current port on every SubscribePortEvents
        /// call, so they track the port last subscribed or unsubscribed.
        /// </summary>
        private ILinearPowerCalibration linearPowerCal;
        private IFlatTestPortCalibration flatPowerCal;
        private PortNumberEnum port = PortNumberEnum.Port1;
        /// <summary>
        /// Starts true, so the first subscription in SubscribeEvents attaches the frequency-sweep
        /// handlers until updateLocalVariables sets the real mode.
        /// </summary>
        private bool isFreqSweep = true;

        public PerformPowerCalMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter detaches handlers under the old mode before storing the new one, then
        /// reattaches under the new mode. Swapping these steps would leave stale handlers on the
        /// objects for the other mode. Setting the same value twice detaches and reattaches, so
        /// handlers are not doubled.
        /// </summary>
        private bool IsFreqSweep
        {
            get
            {
                return isFreqSweep;
            }
            set
            {
                SubscribePortEvents(false, port);
                isFreqSweep = value;
                SubscribePortEvents(true, port);
            }
        }

        /// <summary>
        /// Changing the port moves the handlers from the old port's calibration objects to the new
        /// one's. It then refreshes the shown powers and the save button for the new port.
        /// </summary>
        private PortNumberEnum Port
        {
            get
            {
                return port;
            }
            set
            {
                SubscribePortEvents(false, port);
                port = value;
                SubscribePortEvents(true, port);
                if (IsFreqSweep)
                {
                    updateTargetPower();
                }
                else
                {
                    updateTargetStartPower();
                    updateTargetStopPower();
                }
                updateSaveButton();
            }
        }

        private ILinearPowerCalibration LinearPowerCal
        {
            get
            {
                return linearPowerCal;
            }
            set
            {
                linearPowerCal = value;
            }
        }

        private IFlatTestPortCalibration FlatPowerCal
        {
            get
            {
                return flatPowerCal;
            }
            set
            {
                flatPowerCal = value;
            }
        }

        /// <summary>
        /// Subscribing resolves the calibration objects for the stored port, attaches the port
        /// handlers under the stored mode, and then re-reads the mode from the sweep type. Because
        /// updateLocalVariables runs after the handlers are attached, it can move them to the other
        /// mode.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                linearPowerCal = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[port].LinearPowerCal;
                flatPowerCal = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort;
                SubscribePortEvents(subscribe, Port);

                updateLocalVariables();
                CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }
            else
            {
                // Detaching uses the current mode and port, so it removes the same handlers the
                // last subscription added.
                SubscribePortEvents(subscribe, Port);

                CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }
        }

        /// <summary>
        /// A sweep type change can switch modes, so all shown state is rebuilt.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<SweepTypeEnum> e)
        {
            updateLocalVariables();
        }

        /// <summary>
        /// Handles port changes in power-sweep mode; the Port setter is reached only from this
        /// handler and the frequency-sweep one below.
        /// </summary>
        private void PowerSweepPortPowerCollection_CurrentPortChangeEvent(object sender, ThreeParamEventArgs<PortNumberEnum> e)
        {
            Port = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum;
            updatePortSelection();
        }

        private void PortPowerCollection_CurrentPortChangeEvent(object sender, ThreeParamEventArgs<PortNumberEnum> e)
        {
            Port = CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum;
            updatePortSelection();
        }

        /// <summary>
        /// The port parameter is the one to attach or detach, and the calibration fields are set
        /// from it before the handlers are added or removed, so they point at the right objects.
        /// Removal works with a new delegate because delegates compare equal by target and method.
        /// </summary>
        void SubscribePortEvents(bool subscribe, PortNumberEnum port)
        {
            linearPowerCal = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[port].LinearPowerCal;
            flatPowerCal = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort;

            if (subscribe)
            {
                if (IsFreqSweep)
                {
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortChangeEvent += new EventHandler<ThreeParamEventArgs<PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                    FlatPowerCal.TargetPowerChangeEvent += new EventHandler<OneParamEventArg<float>>(FlatTestPort_TargetPowerChangeEvent);
                    FlatPowerCal.CalInfo.CalExistChangeEvent += new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else
                {
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortChangeEvent += new EventHandler<ThreeParamEventArgs<PortNumberEnum>>(PowerSweepPortPowerCollection_CurrentPortChangeEvent);
                    LinearPowerCal.TargetStartPowerChangeEvent += new EventHandler<OneParamEventArg<float>>(LinearPowerCal_TargetStartPowerChangeEvent);
                    LinearPowerCal.CalInfo.CalExistChangeEvent += new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
            }
            else
            {
                if (IsFreqSweep)
                {
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortChangeEvent -= new EventHandler<ThreeParamEventArgs<PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                    FlatPowerCal.TargetPowerChangeEvent -= new EventHandler<OneParamEventArg<float>>(FlatTestPort_TargetPowerChangeEvent);
                    FlatPowerCal.CalInfo.CalExistChangeEvent -= new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else
                {
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortChangeEvent -= new EventHandler<ThreeParamEventArgs<PortNumberEnum>>(PowerSweepPortPowerCollection_CurrentPortChangeEvent);
                    LinearPowerCal.TargetStartPowerChangeEvent -= new EventHandler<OneParamEventArg<float>>(LinearPowerCal_TargetStartPowerChangeEvent);
                    LinearPowerCal.CalInfo.CalExistChangeEvent -= new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
            }
        }

        /// <summary>
        /// The shown target power is refreshed from the flatness calibration whenever the model
        /// changes it.
        /// </summary>
        void FlatTestPort_TargetPowerChangeEvent(object sender, OneParamEventArg<float> e)
        {
            updateTargetPower();
            UpdateTextBox();
        }

        /// <summary>
        /// Only a start-power change is subscribed, but both start and stop values are re-read from
        /// the model.
        /// </summary>
        void LinearPowerCal_TargetStartPowerChangeEvent(object sender, OneParamEventArg<float> e)
        {
            updateTargetStartPower();
            updateTargetStopPower();
            UpdateTextBox();
        }

        void CalInfo_CalExistChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateSaveButton();
        }

        /// <summary>
        /// Save is enabled only when the calibration for the current mode and port reports that a
        /// calibration exists.
        /// </summary>
        void updateSaveButton()
        {
            if (IsFreqSweep)
            {
                if (CurrentApp.LinearFrequencySweep.PortPowerCollection[Port].FlatTestPort.CalInfo.CalExist)
                    saveCalFunc.Enabled = true;
                else
                    saveCalFunc.Enabled = false;
            }
            else
            {
                if (ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[Port].LinearPowerCal.CalInfo.CalExist)
                    saveCalFunc.Enabled = true;
                else
                    saveCalFunc.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the mode and the matching visible items from the sweep type, then syncs the port
        /// selection, text and save button before the base update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Cw, Linear, LogFrequency and Segment use the flatness calibration. LinearPower and
            // any other value fall to the linear power calibration.
            switch (CurrentApp.SweepType)
            {
                case SweepTypeEnum.Cw:
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.LogFrequency:
                case SweepTypeEnum.Segment:
                    
                    IsFreqSweep = true;

                    targetPowerPE.Visible = true;
                    targetStartPowerPE.Visible = false;
                    targetStartPowerPESeparator.Visible = false;
                    targetStopPowerPE.Visible = false;

                    updateTargetPower();
                    Title = "Flatness Cal";

                    // Writes the menu's port back to the collection for this mode, so the model
                    // and the toggle agree after a mode switch.
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = Port;

                    break;
                case SweepTypeEnum.LinearPower:
                default:
                    IsFreqSweep = false;

                    targetPowerPE.Visible = false;
                    targetStartPowerPE.Visible = true;
                    targetStartPowerPESeparator.Visible = true;
                    targetStopPowerPE.Visible = true;

                    updateTargetStartPower();
                    updateTargetStopPower();
                    Title = "Power Cal";

                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum = Port;

                    break;
            }
            // Runs after the mode branch so the toggle, text and save state reflect the mode just
            // chosen.
            updatePortSelection();
            UpdateTextBox();
            updateSaveButton();
            base.updateLocalVariables();
        }

        /// <summary>
        /// Any port other than these two leaves the toggle as it was.
        /// </summary>
        void updatePortSelection()
        {
            if (Port == PortNumberEnum.PortNum1)
                portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else if(Port == PortNumberEnum.PortNum2)
                portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
        }

        void updateTargetPower()
        {
            targetPowerPE.DNumericVal = FlatPowerCal.TargetPower;
        }

        void updateTargetStartPower()
        {
            targetStartPowerPE.DNumericVal = LinearPowerCal.TargetStartPower;
        }

        void updateTargetStopPower()
        {
            targetStopPowerPE.DNumericVal = LinearPowerCal.TargetStopPower;
        }

        /// <summary>
        /// Only the model's current-port number is written here. The menu's Port follows when the
        /// matching CurrentPortChangeEvent handler runs.
        /// </summary>
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
            // Any toggle value other than Selection1 is treated as port 2.
            if (sel == GUIEnum.ToggleSel.Selection1)
            {
                if (IsFreqSweep)
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = PortNumberEnum.PortNum1;
                else
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum = PortNumberEnum.PortNum1;
            }
            else
            {
                if (IsFreqSweep)
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = PortNumberEnum.PortNum2;
                else
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum = PortNumberEnum.PortNum2;
            }
        }

        /// <summary>
        /// The dialog name picks the flatness or linear calibration table for the current mode.
        /// </summary>
        private void beginCalFunc_Click(object sender, EventArgs e)
        {
            string tableName = "";
            if (IsFreqSweep)
                tableName = "FlatPwrCalDialog";
            else
                tableName = "LinearPwrCalDialog";

            TableDialogController.ChangeDialog(tableName);
        }

        /// <summary>
        /// The event arguments are cast to NumericItemEvent to read the new value, which is stored
        /// as a float on the flatness calibration.
        /// </summary>
        private void targetPowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                Events.NumericItemEvent numericItemEvent = (Events.NumericItemEvent)e;
                FlatPowerCal.TargetPower = (float)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                // A failed cast or a failed set is only written to the console, and the value
                // shown may then differ from the model.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Set in finally, so a commit is flagged whether or not the write succeeded.
                SendCommit = true;
            }
        }

        private void targetStartPowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                Events.NumericItemEvent numericItemEvent = (Events.NumericItemEvent)e;
                LinearPowerCal.TargetStartPower = (float)numericItemEvent.NumericVal;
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

        /// <summary>
        /// This property gets the path to the data folder.
        /// </summary>
        string DataPath
        {
            get
            {
                // The result is the default data path with "\Data" appended, used as both the
                // folder to create and the dialog's start folder.
                return (SystemControl.SystemPath.DefaultData + @"\Data");
            }
        }

        /// <summary>
        /// Makes sure the data folder exists, then offers a file name built from the active channel
        /// number and the port. For example, channel 1 on PortNum2 gives 1_PortNum2.xml. The
        /// calibration for the current mode is saved unless the dialog is cancelled.
        /// </summary>
        private void saveCalFunc_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(DataPath))
                System.IO.Directory.CreateDirectory(DataPath);

            saveFileDialog1.InitialDirectory = DataPath;
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.OverwritePrompt = true;

            try
            {
                DisplayOnScreenKeyboard();
                if (IsFreqSweep)
                {
                    saveFileDialog1.Filter = "FlatPowerCal Files (*.xml) |*.xml";
                    saveFileDialog1.FileName = activeChanNum.ToString() + "_" + Port.ToString() + ".xml";
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                        FlatPowerCal.SaveCal(saveFileDialog1.FileName);
                }
                else
                {
                    saveFileDialog1.Filter = "LinearPowerCal Files (*.xml) |*.xml";
                    saveFileDialog1.FileName = activeChanNum.ToString() + "_" + Port.ToString() + ".xml";
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                        LinearPowerCal.SaveCal(saveFileDialog1.FileName);
                }
            }
            catch (System.IO.IOException ex)
            {
                // An IO failure shows its own message to the user.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure shows a generic message and logs the details instead.
                MessageBox.Show(this, "Failed to save the file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // The on-screen keyboard is closed and a commit flagged on every path, including
                // cancel and errors.
                CloseOnScreenKeyboard();
                SendCommit = true;
            }
        }
    }
}
