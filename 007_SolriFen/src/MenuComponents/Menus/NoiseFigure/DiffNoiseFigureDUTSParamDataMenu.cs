/*
 * Lets the user pick the DUT data file type, load S-parameter or VNA receiver gain-offset files
 * into the active noise figure's device characterization, or reassign the file's ports.
 * HandleSubClick routes item clicks: radio items swap which load items are visible, load items
 * open a file prompt filtered by the selected type, and the reassign item opens a port dialog
 * whose choices are written back to S4PPortsAssignment. SubscribeEvents keeps the handlers only
 * for the DiffNoiseFigureDUT application in the SPara DUT configuration, and otherwise calls
 * UnsubscribeEventAndChangeToAppMenu. The characterization's SnP type event drives the radio
 * selection.
 */
using SolriFen.Globals;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    /// <summary>
    /// The DiffNoiseFigureDUTSParamDataMenu can be used to:
    /// 1. Get Device Characterization data file name and push it to the MW.
    /// 2. User swap Port assignments used during cal.
    /// </summary>
    public partial class DiffNoiseFigureDUTSParamDataMenu : BaseMenuControl
    {
        /// <summary>
        /// When true, the next port dialog starts from an identity routing instead of the stored
        /// assignment; ShowSwapPortsDialog clears it after use.
        /// </summary>
        private bool isFileTypeChanged;

        /// <summary>
        /// Initializes a new instance of the DiffNoiseFigureDUTSParamDataMenu class.
        /// </summary>
        public DiffNoiseFigureDUTSParamDataMenu()
            : base()
        {
            InitializeComponent();
            isFileTypeChanged = false;
        }

        /// <summary>
        /// Handles clicks on the items of this menu.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Items are matched by reference, and a click on any item not listed here does nothing
            // in this method.
            if (item == reassignPortsBtn)
            {
                ShowSwapPortsDialog();
            }
            else if (item == loadSnpFileBtn)       //SnP measurement
            {
                GetDutGainData("snp");
            }
            else if (item == loadVNAB1FileBtn)     // NF receiver data
            {
                GetDutGainData("txtVNAB1");
            }
            else if (item == loadVNAB2FileBtn)     //  NF Opt receiver data
            {
                GetDutGainData("txtVNAB2");
            }
            else if (item == s3pRadioBtn || item == s4pRadioBtn)
            {
                // The .s3p and .s4p radios both map to the "snp" tag, so they show the same SnP
                // items; only the .txt radio swaps in the VNA receiver items.
                FileTypeChanged("snp");
            }
            else if (item == txtRadioBtn)
            {
                FileTypeChanged("txt");
            }
        }

        /// <summary>
        /// Shows the ReassignPortsSelectionDlg.
        /// </summary>
        private void ShowSwapPortsDialog()
        {
            DialogResult result = DialogResult.None;
            TablesDialogsComponents.Dialogs.Utilities.ReassignPortsSelectionDlg dlg =
                new TablesDialogsComponents.Dialogs.Utilities.ReassignPortsSelectionDlg();

            // The four-port layout is the default; a selected .s3p radio switches the dialog to
            // three-port mode and replaces the port note.
            dlg.IsS3PCharFile = false;
            string comment = "Inputs are Ports 1&&2. Outputs are Ports 3&&4. ";
            if (s3pRadioBtn.RadioSelected)
            {
                dlg.IsS3PCharFile = true;
                comment = "Input is Port 1. Outputs are Ports 2&&3. ";

            }

            dlg.PortReassignmentNote = comment + "If the SnP file was \r" +
                "saved with different port configuration then reassign ports here.";


            System.Collections.Generic.IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> initialPortsRouting =
              new System.Collections.Generic.Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>();

            // With the flag set, the dialog gets the identity map Port 1→1 through Port 4→4;
            // otherwise it gets the assignment the characterization currently holds.
            if (isFileTypeChanged)
            {
                for (MTEnum.PortNumberEnum i = MTEnum.PortNumberEnum.PortNumber_1; i <= MTEnum.PortNumberEnum.PortNumber_4; i++)
                {
                    initialPortsRouting.Add(i, i);
                }
                isFileTypeChanged = false;
            }
            else initialPortsRouting = DeviceCharacterization.S4PPortsAssignment;

            dlg.AssignInitialPort(initialPortsRouting);

            result = dlg.ShowDialog();

            // After the dialog closes, the four reassigned ports are read back and stored under
            // Port 1 to Port 4 of S4PPortsAssignment.
            DeviceCharacterization.S4PPortsAssignment[MTEnum.PortNumberEnum.PortNumber_1] = dlg.Port1Reassigned;
            DeviceCharacterization.S4PPortsAssignment[MTEnum.PortNumberEnum.PortNumber_2] = dlg.Port2Reassigned;
            DeviceCharacterization.S4PPortsAssignment[MTEnum.PortNumberEnum.PortNumber_3] = dlg.Port3Reassigned;
            DeviceCharacterization.S4PPortsAssignment[MTEnum.PortNumberEnum.PortNumber_4] = dlg.Port4Reassigned;
        }


        /// <summary>
        /// Returns the path name where Device Char. file is found.
        /// </summary>
        private string DataPath
        {
            get
            {
                // Appends a Data subfolder to SystemControl.SystemPath.DefaultData; both file
                // prompts below start in this folder.
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        private INoiseFigureDeviceChar4PortDUT DeviceCharacterization
        {
            get
            {
                // Resolved again on every access from the currently active noise figure and cast
                // to the four-port DUT interface, so loads, events and the port map all go to
                // whichever object it returns at that moment.
                return (INoiseFigureDeviceChar4PortDUT)TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization();
            }
        }

        /// <summary>
        /// Gets Data and notifies the middle tier.
        /// </summary>
        private void GetDutGainData(string fileType)
        {
            try
            {
                string path = "";
                bool retVal = false;

                if (NoiseFigureMenusStatic.DeviceSelection == NoiseFigureMenusStatic.Device.NonFrequencyConverting)
                {
                    // The filter follows the radio selection: .s3p if s3p is selected, else .txt
                    // if txt is, else .s4p. For example, s3p gives "(S-Param Data
                    // Files)(*.s3p)|*.s3p".
                    string fetchType = ".s4p";
                    if (s3pRadioBtn.RadioSelected) fetchType = ".s3p";
                    else if (txtRadioBtn.RadioSelected) fetchType = ".txt";

                    retVal = HelperClass.GetRecallPathName("DUT S-Param Data",
                       "(S-Param Data Files)(*" + fetchType + ")|*" + fetchType, ref path, DataPath, "DiffNoiseFigureDUTSParamDataMenu");
                    // A cancelled or failed prompt leaves the characterization untouched and stays
                    // on this menu; only a completed load returns to the previous menu.
                    if (retVal)
                    {
                        if (fileType.Equals("snp"))
                            ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).LoadSParameterUserData(path, true);
                        else
                        {
                            // The receiver type comes from the tag: "txtVNAB1" contains VNAB1 and
                            // maps to VNAReceiverB1, while "txtVNAB2" and any other tag keep the
                            // VNAReceiverB2 default.
                            MTEnum.DiffNoiseFigureReceiverTypeEnum type = MTEnum.DiffNoiseFigureReceiverTypeEnum.VNAReceiverB2;
                            if (fileType.Contains("VNAB1"))
                                type = MTEnum.DiffNoiseFigureReceiverTypeEnum.VNAReceiverB1;

                            DeviceCharacterization.LoadGainOffsetUserData(path, true, type);
                        }
                        ReturnToPrevMenu();
                    }
                }
                else
                {
                    // Other device selections prompt for a .txt conversion gain file, starting in
                    // the same folder and passing the same menu key.
                    retVal = HelperClass.GetRecallPathName("DUT Conversion Gain Data",
                        "(Gain Data Files)(*.txt)|*.txt", ref path, DataPath, "DiffNoiseFigureDUTSParamDataMenu");
                }

            }
            catch (Exception ex)
            {
                // Any exception from the prompt or the load shows the recall failure message and
                // logs the error together with the exception.
                HelperClass.ShowUnsuccessfulRecall("Recall Unsuccessful.");
                WriteErrorToEventLog("Error in obtaining data file.", ex);

            }
        }

        private void snpFileTypeToggleBtn_Click(object sender, EventArgs e)
        {
            isFileTypeChanged = true;
      
        }

        protected override void SubscribeEvents(bool subscribe)
        {

            base.SubscribeEvents(subscribe);

            // Make sure this is the appropriate application
            if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.DiffNoiseFigureDUT))
            {
                // if DUT configuration is set to "S-Parameter", then show relevant menus
                if (TrApp.NoiseFigureCollection.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.SPara)
                {
                    if (subscribe)
                    {
                        // The handler is attached only in the SPara configuration, and is detached
                        // under the same condition when unsubscribing.
                        DeviceCharacterization.DUTSnpFileTypeEvent +=
                                new EventHandler<OneParamEventArg<MTEnum.SnPType>>(DeviceCharacterization_DUTSnpFileTypeChangeEvent);
                    }
                    else
                    {
                        DeviceCharacterization.DUTSnpFileTypeEvent -=
                         new EventHandler<OneParamEventArg<MTEnum.SnPType>>(DeviceCharacterization_DUTSnpFileTypeChangeEvent);
                    }
                    // Runs on both subscribe and unsubscribe, setting item visibility from the
                    // current radio selection.
                    updateLocalVariables();
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu("NoiseFigureSetupMenu", "ApplicationMenu"); // Select previous menu(ApplicationMenu)
                }
            }
            else
            {
                UnsubscribeEventAndChangeToAppMenu(); // Select previous menu(ApplicationMenu)
            }
        }

        /// <summary>
        /// Selects the file type radio button matching the DUT SnP file type reported by the MW.
        /// </summary>        
        private void DeviceCharacterization_DUTSnpFileTypeChangeEvent(object sender, OneParamEventArg<MTEnum.SnPType> e)
        {
            // s4pType and s3pType select their matching radios; every other SnP type falls through
            // to the .txt radio.
            if (e.Arg1 == MTEnum.SnPType.s4pType) s4pRadioBtn.RadioSelected = true;
            else if (e.Arg1 == MTEnum.SnPType.s3pType) s3pRadioBtn.RadioSelected = true;
            else txtRadioBtn.RadioSelected = true;
        }

        /// <summary>
        /// Any tag other than "snp" counts as text. The SnP items (reassign, load SnP) and the text
        /// items (VNA B1, B2) are always shown as opposite sets.
        /// </summary>
        private void FileTypeChanged(string fileType)
        {
            if (fileType.Equals("snp"))
            {
                DisplaySnpFileItems(true);
                DisplayTextFileItems(false);
            }
            else
            {
                DisplaySnpFileItems(false);
                DisplayTextFileItems(true);
            }
        }

        private void DisplaySnpFileItems(bool isVisible)
        {
            reassignPortsBtn.Visible = isVisible;
            reassignPortsSeparator.Visible = isVisible;
            loadSnpFileBtn.Visible = isVisible;
            loadSnpFileSeparator.Visible = isVisible;
        }

        private void DisplayTextFileItems(bool isVisible)
        {
            loadVNAB1FileBtn.Visible = isVisible;
            loadVNAB1FileSeparator.Visible = isVisible;
            loadVNAB2FileBtn.Visible = isVisible;
            loadVNAB2FileSeparator.Visible = isVisible;
        }

        /// <summary>
        /// Visibility follows the .txt radio alone. For example, with the designer default of .s4p
        /// selected, the SnP items show and the VNA receiver items are hidden.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            // Update necessary flags
            bool isTextFileSelected = false;
            if (txtRadioBtn.RadioSelected) isTextFileSelected = true;
            DisplaySnpFileItems(!isTextFileSelected);
            DisplayTextFileItems(isTextFileSelected);

        }

    }
}
