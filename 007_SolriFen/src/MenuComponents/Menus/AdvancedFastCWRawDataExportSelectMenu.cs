/*
 * Shows a menu for picking how raw IF digitizer data is exported (Off, Binary or HDF5) and for
 * choosing the binary data folder, both stored on CurrentApp.AdvancedFastCWSetup. When the base
 * class asks the menu to subscribe, it first checks that the menu applies to the IF digitizer fast
 * CW measurement, then copies the setup's export type into the menu and listens for changes. Every
 * change to the export type, whether from a click or from the setup's event, goes through the
 * RawDataExportType property, which highlights the matching item. The subscribeEvent flag records
 * whether the handler is attached, so detaching happens at most once.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public partial class AdvancedFastCWRawDataExportSelectMenu : BaseMenuControl
    {
        public AdvancedFastCWRawDataExportSelectMenu()
        {
            // The two-line labels must be set after InitializeComponent, because the designer code
            // assigns single-line ParamLabel values that would otherwise replace them.
            InitializeComponent();
            binaryFilePath.ParamLabel = "Binary" + Environment.NewLine + "File Path";
            hdf5FormatFile.ParamLabel = "HDF5" + Environment.NewLine + "File Name";
            HDF5Selection.ParamLabel = "HDF5" + Environment.NewLine + "(.mat)";
        }

        /// <summary>
        /// Every assignment both stores the value and marks the matching menu item, so the display
        /// follows each update.
        /// </summary>
        private MTEnum.IFDigitizerDataExportType RawDataExportType
        {
            get { return rawDataExportType; }
            set
            {
                rawDataExportType = value;
                SetParam(value);
            }
        }

        private IAdvancedFastCWSetup Setup
        {
            get { return CurrentApp.AdvancedFastCWSetup; }
        }

        /// <summary>
        /// HDF5 and Binary mark their own items; any other value, including Off, marks the OFF
        /// item.
        /// </summary>
        private void SetParam(MTEnum.IFDigitizerDataExportType val)
        {
            switch (val)
            {
                case MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataHDF5:
                    HDF5Selection.ActiveItem = true;
                    break;
                case MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataBinary:
                    binarySelection.ActiveItem = true;
                    break;
                default:
                    offSelection.ActiveItem = true;
                    break;
            }
        }

        private bool IsMenuApplicable()
        {
            return IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.IFDigitizerFastCW);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // If the menu does not apply to the IFDigitizerFastCW measurement, it switches to
                // the application menu instead of attaching the handler.
                if (IsMenuApplicable())
                {
                    // The menu is synced from the setup before the handler is attached, so it
                    // starts out showing the current export type.
                    updateLocalVariables();
                    Setup.DataExportTypeChangeEvents += Setup_DataExportTypeChangeEvents;
                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu();
                }
            }
            else
            {
                UnsubscribeIfNeedTo();
            }
        }

        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent)
            {
                Setup.DataExportTypeChangeEvents -= Setup_DataExportTypeChangeEvents;
                subscribeEvent = false;
            }
        }

        private void Setup_DataExportTypeChangeEvents(object sender, ThreeParamEventArgs<MTEnum.IFDigitizerDataExportType> e)
        {
            // The event arguments are ignored and the value is read again from the setup.
            RawDataExportType = Setup.RawDataSavingType;
        }

        protected override void updateLocalVariables()
        {
            RawDataExportType = Setup.RawDataSavingType;
            base.updateLocalVariables();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Only radio-style SubRMenuItems change the export type; all other items are passed to
            // the base menu.
            if (item is SubRMenuItem && item.IsRadio)
            {
                HandleRadioSelection(item);
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// HAndles menus which are radio clicks here.  
        /// Revert back to previous screen
        /// </summary>
        /// <param name="item"></param>
        private void HandleRadioSelection(BaseRMenuItem item)
        {
            try
            {
                var selectedVal = MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataOff;
                string name = item.Name;

                switch (name)
                {
                    case "offSelection":
                        selectedVal = MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataOff;
                        break;
                    case "matlabSelection":
                        selectedVal = MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataHDF5;
                        break;
                    case "binarySelection":
                        selectedVal = MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataBinary;
                        break;
                }

                // If this setter throws VNAArgumentException, the invalid-path message is shown.
                // SendCommit and ReturnToPrevMenu are skipped, so the menu stays open.
                CurrentApp.AdvancedFastCWSetup.RawDataSavingType = selectedVal;
                SendCommit = true;
                ReturnToPrevMenu();
            }
            catch (VNAArgumentException)
            {
                MessageBox.Show(this, "Path provided is invalid.  Please check that the appropriate path is set.",
                "Invalid Path.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Any other failure is only written to the event log and is not shown to the user.
                WriteErrorToEventLog(e.Message);
            }
        }

        private void BinaryFilePath_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                // The dialog opens at the current path. Only an OK result writes the new folder
                // and sets SendCommit, so cancelling leaves the setup unchanged.
                folderBrowserDialog.SelectedPath = Setup.BinaryDataPath;
                DialogResult result = folderBrowserDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string dataPath = folderBrowserDialog.SelectedPath;
                    Setup.BinaryDataPath = dataPath;
                    SendCommit = true;
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }
    }
}
