/*
 * Drives a menu for flat power calibration: it picks port 1 or 2, edits that port's target power,
 * opens the calibration dialog and saves an existing calibration to an XML file. The Port setter
 * is the hub. It moves the per-port event handlers from the old port's flat test port object to
 * the new one, then refreshes the target power field and the Save Cal item. SubscribeEvents(true)
 * takes the collection's current port and listens for changes to it, while the port toggle writes
 * back to the collection, so the menu and the collection follow each other. The flatTestPort field
 * is shared state that the handlers and refresh methods read, and each SubscribePortEvents call
 * reassigns it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using SolriFen.Events;
using SolriFen;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// This menu is accessed by selecting Flat Power Cal from the Test Port Calibration menu.
    /// Selecting "Save Cal" will save Flat Power Cal to an xml file. 
    /// This class also has Properties for Port and flatTestPort.
    /// </summary>
    public class PerformFlatnessCalMenu : BaseMenuControl
    {
        /// <summary>
        /// Holds the flat test port object of the port last passed to SubscribePortEvents. After a
        /// Port change it refers to the new port, because the subscribe call runs last.
        /// </summary>
        private AC_MiddleTierPublic.IFlatTestPortCalibration flatTestPort;
        /// <summary>
        /// The port associated with this menu
        /// </summary>
        private PortNumberEnum port = PortNumberEnum.Port1;

        /// <summary>
        /// The port associated with this menu.
        /// </summary>
        private PortNumberEnum Port
        {
            get { return port; }
            set
            {
                // unsubscribe to current port events.
                SubscribePortEvents(false, port);
                // The order matters: unsubscribing has to use the old port before it is
                // overwritten, or the handlers would stay attached to the old port's object and
                // keep firing for it.
                port = value;
                // subscribe to the new port events.
                SubscribePortEvents(true, port);

                // These refreshes come after subscribing, because updateTargetPower reads
                // FlatTestPort, which only now refers to the new port's object.
                updateTargetPower();
                updateSaveButton();
            }
        }

        /// <summary>
        /// The flatTestPort for this menu
        /// </summary>
        private IFlatTestPortCalibration FlatTestPort
        {
            get { return flatTestPort; }
            set
            {
                flatTestPort = value;
            }
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public PerformFlatnessCalMenu()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Subscribes and unsubscribes to events.
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Assigning Port attaches the per-port handlers as a side effect, and
            // updateLocalVariables then brings every control in line with that port.
            if (subscribe == true)
            {
                Port = CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum;
                updateLocalVariables();

                CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortChangeEvent +=
                    new EventHandler<ThreeParamEventArgs<PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortChangeEvent -=
                    new EventHandler<ThreeParamEventArgs<PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);

                // Unsubscribe from the current port events.
                SubscribePortEvents(subscribe, Port);
            }
        }

        /// <summary>
        /// Event handler for the PortPowerCollections CurrentPortChangeEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortPowerCollection_CurrentPortChangeEvent(object sender, ThreeParamEventArgs<PortNumberEnum> e)
        {
            // Update the port setting.
            Port = CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum;
            // Update the port selection control.
            updatePortSelection();
        }

        /// <summary>
        /// This method subscribes and unsubscribes to the current ports event listeners.
        /// </summary>
        /// <param name="subscribe"></param>
        /// <param name="port"></param>
        private void SubscribePortEvents(bool subscribe, PortNumberEnum port)
        {
            // Both branches look up the object fresh from the collection by the given port, so
            // afterwards the field always refers to that port's flat test port.
            if (subscribe == true)
            {
                // Subscribe to current port events.
                flatTestPort = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort;
                // A target power change refreshes the numeric field, and a change in whether a
                // calibration exists refreshes the Save Cal item.
                FlatTestPort.TargetPowerChangeEvent +=
                    new EventHandler<OneParamEventArg<float>>(FlatTestPort_TargetPowerChangeEvent);

                FlatTestPort.CalInfo.CalExistChangeEvent += 
                    new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
            }
            else
            {
                // Unsubscribe to current port events.
                flatTestPort = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort;
                FlatTestPort.TargetPowerChangeEvent -=
                    new EventHandler<OneParamEventArg<float>>(FlatTestPort_TargetPowerChangeEvent);

                FlatTestPort.CalInfo.CalExistChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
            }
        }

        /// <summary>
        /// The Cal Exist event helper
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalInfo_CalExistChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            // Keeps Save Cal in step with whether a calibration exists for the current port.
            updateSaveButton();
        }

        /// <summary>
        /// The target power event helper
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlatTestPort_TargetPowerChangeEvent(object sender, OneParamEventArg<float> e)
        {
            // Copies the new target power into the numeric field first, then calls UpdateTextBox.
            updateTargetPower();
            UpdateTextBox();
        }

        /// <summary>
        /// Updates the save button.
        /// </summary>
        private void updateSaveButton()
        {
            // Reads through the collection by Port rather than through the cached field; once Port
            // has been set, both give the same port.
            if (CurrentApp.LinearFrequencySweep.PortPowerCollection[Port].FlatTestPort.CalInfo.CalExist)
            {
                saveCalFunc.Enabled = true;
            }
            else
            {
                saveCalFunc.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Refreshes the toggle, the target power, the text box and the Save Cal item before
            // the base class does its own update.
            updatePortSelection();
            updateTargetPower();
            UpdateTextBox();
            updateSaveButton();

            base.updateLocalVariables();
        }

        /// <summary>
        /// Updates the port selection.
        /// </summary>
        private void updatePortSelection()
        {
            // Only Port1 and Port2 map to the toggle; any other port value leaves the toggle as it
            // was.
            if (Port == PortNumberEnum.Port1)
            {
                portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else if (Port == PortNumberEnum.Port2)
            {
                portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// The target power updater.
        /// </summary>
        private void updateTargetPower()
        {
            // Shows the stored float target power in the numeric item, so the field reflects the
            // flat test port and not the last value typed in.
            targetPowerPE.DNumericVal = FlatTestPort.TargetPower;
        }

        #region Event Handlers

        /// <summary>
        /// Event handler for the port selection radio button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            // Any selection other than Selection1 is treated as Port2.
            GUIEnum.ToggleSel TOsel = ((ToggleRMenuItem)sender).ToggleValue;

            if (TOsel == GUIEnum.ToggleSel.Selection1)
            {
                Port = PortNumberEnum.Port1;
            }
            else
            {
                Port = PortNumberEnum.Port2;
            }
            // Pushes the choice to the shared collection so the rest of the application sees the
            // same current port. If this raises CurrentPortChangeEvent, the handler assigns the
            // same Port again and syncs the toggle.
            CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = Port;
        }


        /// <summary>
        /// Switches to the Power Cal Dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void beginCalFunc_Click(object sender, EventArgs e)
        {
            // The string names the dialog table that TableDialogController switches to.
            string tableName = "FlatPwrCalDialog";
            TableDialogController.ChangeDialog(tableName);
        }

        /// <summary>
        /// Event handler for the target power numeric value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void targetPowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If e is not a NumericItemEvent, the cast throws and the catch below only writes
                // the message to the console, so the target power stays unchanged.
                NumericItemEvent nie = (NumericItemEvent)e;
                // Convert.ToSingle keeps the hundredths entered in the control. The control's range of
                // -10000 to 10000 fits in a float.
                FlatTestPort.TargetPower = Convert.ToSingle(nie.NumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // SendCommit is set whether or not the new target power was stored.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Returns the default storage path for flatness data.
        /// </summary>
        private string DataPath
        {
            get
            {
                // Appends a Data folder to the default data path; for example, a DefaultData of
                // "D" gives "D\Data".
                return SystemControl.SystemPath.DefaultData + "\\" + "Data";
            }
        }

        /// <summary>
        /// Save the calibration to file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveCalFunc_Click(object sender, EventArgs e)
        {
            // Creates the folder first so the dialog's initial directory exists.
            if (Directory.Exists(DataPath) == false)
            {
                Directory.CreateDirectory(DataPath);
            }

            this.saveFileDialog1.InitialDirectory = DataPath;
            saveFileDialog1.Filter = "FlatPowerCal Files (*.xml) |*.xml";
            // The suggested name joins activeChanNum and the port's enum name; with activeChanNum
            // 1 on Port2 it is "1_Port2.xml".
            saveFileDialog1.FileName = activeChanNum.ToString() + "_" + Port.ToString() + ".xml";

            saveFileDialog1.FilterIndex = 1;
            // Asks the user to confirm before an existing file is replaced.
            saveFileDialog1.OverwritePrompt = true;
            try
            {
                // The on-screen keyboard is opened before the modal dialog, and the finally block
                // closes it after a save, a cancel or an error.
                DisplayOnScreenKeyboard();
                // Only Cancel skips the save; any other result writes the calibration to the
                // chosen file name.
                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    FlatTestPort.SaveCal(saveFileDialog1.FileName);
                }
            }
            catch (IOException ex)
            {
                // An IOException shows its own message to the user; any other exception shows a
                // generic message and is written to the event log.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Failed to save the file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                CloseOnScreenKeyboard();
                // Closes the keyboard and sets SendCommit on every path out of the save.
                SendCommit = true;
            }
        }
        #endregion

        #region Designer created code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            portSelectionTO = new ToggleRMenuItem();
            portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            targetPowerPE = new NumericRMenuItem();
            targetPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            beginCalGrpSeparator = new GroupSeparator();
            beginCalFunc = new SubRMenuItem();
            beginCalFunSeparator = new System.Windows.Forms.ToolStripSeparator();
            saveCalFunc = new SubRMenuItem();
            saveCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            beginCalGroupSeparator = new GroupSeparator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Flat Power Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            portSelectionTO,
            portSelectionTOSeparator,
            targetPowerPE,
            targetPowerPESeparator,
            beginCalGrpSeparator,
            beginCalFunc,
            beginCalFunSeparator,
            beginCalGroupSeparator,
            saveCalFunc,
            saveCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 282);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 570);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Port Selection";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Port Selection";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetPowerPE
            // 
            this.targetPowerPE.ActiveItem = false;
            this.targetPowerPE.AutoSize = false;
            this.targetPowerPE.DecimalPlaces = 2;
            this.targetPowerPE.DecimalPlacesStr = "N2";
            this.targetPowerPE.DielectricVal = 1.000649D;
            this.targetPowerPE.DNumericVal = 0;
            this.targetPowerPE.HasAssociatedTable = false;
            this.targetPowerPE.LabelTrailingString = "";
            this.targetPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.targetPowerPE.MaximumVal = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.targetPowerPE.MinimumVal = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.targetPowerPE.Name = "targetPowerPE";
            this.targetPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.targetPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetPowerPE.ParamLabel = "Target Power ";
            this.targetPowerPE.ParamLabelVal = "";
            this.targetPowerPE.PreceedingString = "";
            this.targetPowerPE.RadioGroupName = null;
            this.targetPowerPE.RadioSelected = false;
            this.targetPowerPE.Rollover = false;
            this.targetPowerPE.ShowChecked = false;
            this.targetPowerPE.ShowHasSubMenu = false;
            this.targetPowerPE.Size = new System.Drawing.Size(198, 58);
            this.targetPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.targetPowerPE.SubMenuName = null;
            this.targetPowerPE.TableName = null;
            this.targetPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MilliWatts;
            this.targetPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.targetPowerPE.Text = "Target Power ";
            this.targetPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.targetPowerPE.TrailingString = "";
            this.targetPowerPE.NumericValueChanged += new System.EventHandler(this.targetPowerPE_NumericValueChanged);
            // 
            // targetPowerPESeparator
            // 
            this.targetPowerPESeparator.Name = "targetPowerPESeparator";
            this.targetPowerPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // beginCalGrpSeparator
            // 
            this.beginCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.beginCalGrpSeparator.Name = "beginCalGrpSeparator";
            this.beginCalGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // beginCalFunc
            // 
            this.beginCalFunc.ActiveItem = false;
            this.beginCalFunc.AutoSize = false;
            this.beginCalFunc.HasAssociatedTable = false;
            this.beginCalFunc.Name = "beginCalFunc";
            this.beginCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginCalFunc.ParamLabel = "Begin Cal";
            this.beginCalFunc.RadioGroupName = null;
            this.beginCalFunc.RadioSelected = false;
            this.beginCalFunc.Rollover = false;
            this.beginCalFunc.ShowChecked = false;
            this.beginCalFunc.ShowHasSubMenu = false;
            this.beginCalFunc.Size = new System.Drawing.Size(198, 58);
            this.beginCalFunc.SubMenuName = null;
            this.beginCalFunc.TableName = null;
            this.beginCalFunc.Text = "Begin Cal";
            this.beginCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.beginCalFunc.Click += new System.EventHandler(this.beginCalFunc_Click);
            // 
            // beginCalFunSeparator
            // 
            this.beginCalFunSeparator.Name = "beginCalFunSeparator";
            this.beginCalFunSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // saveCalFunc
            // 
            this.saveCalFunc.ActiveItem = false;
            this.saveCalFunc.AutoSize = false;
            this.saveCalFunc.HasAssociatedTable = false;
            this.saveCalFunc.Name = "saveCalFunc";
            this.saveCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveCalFunc.ParamLabel = "Save Cal";
            this.saveCalFunc.RadioGroupName = null;
            this.saveCalFunc.RadioSelected = false;
            this.saveCalFunc.Rollover = false;
            this.saveCalFunc.ShowChecked = false;
            this.saveCalFunc.ShowHasSubMenu = false;
            this.saveCalFunc.Size = new System.Drawing.Size(198, 58);
            this.saveCalFunc.SubMenuName = null;
            this.saveCalFunc.TableName = null;
            this.saveCalFunc.Text = "Save Cal";
            this.saveCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveCalFunc.Click += new System.EventHandler(this.saveCalFunc_Click);
            // 
            // saveCalFuncSeparator
            // 
            this.saveCalFuncSeparator.Name = "saveCalFuncSeparator";
            this.saveCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // beginCalGroupSeparator
            // 
            this.beginCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.beginCalGroupSeparator.Name = "beginCalGroupSeparator";
            this.beginCalGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // PerformFlatnessCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PerformFlatnessCalMenu";
            this.Name = "PerformFlatnessCalMenu";
            this.Size = new System.Drawing.Size(200, 646);
            this.Title = "Flat Power Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The port selection toggle.
        /// </summary>
        private ToggleRMenuItem portSelectionTO;

        /// <summary>
        /// The separator after the port selection.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator portSelectionTOSeparator;

        /// <summary>
        /// The target power.
        /// </summary>
        private NumericRMenuItem targetPowerPE;

        /// <summary>
        /// The separator after the target power.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator targetPowerPESeparator;

        /// <summary>
        /// The separators and the Begin Cal item form the group that opens the calibration dialog.
        /// </summary>
        private GroupSeparator beginCalGrpSeparator;
        private SubRMenuItem beginCalFunc;
        private System.Windows.Forms.ToolStripSeparator beginCalFunSeparator;

        private GroupSeparator beginCalGroupSeparator;
        /// <summary>
        /// Save Cal is enabled only through updateSaveButton, depending on whether a calibration
        /// exists for the current port.
        /// </summary>
        private SubRMenuItem saveCalFunc;
        private System.Windows.Forms.ToolStripSeparator saveCalFuncSeparator;


        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The initial folder, filter and default file name are set again on each Save Cal click,
        /// so settings from an earlier save do not carry over.
        /// </summary>
        private SaveFileDialog saveFileDialog1;


        #endregion
    }
}
