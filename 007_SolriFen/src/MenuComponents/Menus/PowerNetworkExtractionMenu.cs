/*
 * Lets the user pick S2P files for network embedding and de-embedding on the current port's power
 * calibration, and switch each one on or off. NWExtPowerCal finds the calibration object again on
 * every access, from the sweep type and the current port. MoveCalEvents keeps the four
 * calibration-change handlers attached to whichever object is current, and subscribedPowerCal
 * records which object that is. Calibration changes, port changes and sweep-type changes all end
 * in updateLocalVariables, which redraws the check marks, the toggle enablement and the toggle
 * values from the calibration object. SubscribeEvents(true) must run before any of these events
 * reach the menu, and SubscribeEvents(false) detaches them.
 */
using AC_MiddleTierPublic;
using System;
using System.IO;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public partial class PowerNetworkExtractionMenu : BaseMenuControl
    {
        /// <summary>
        /// Holds the path last chosen in the dialog or reported by the calibration object; the
        /// menu's display is always read back from the calibration object, not from these two
        /// fields.
        /// </summary>
        private string nwFilePathEmbed = "";
        private string nwFilePathDeEmbed = "";
        /// <summary>
        /// One dialog is created in the constructor and reused for every selection, so
        /// GetRecallPathName resets its title, file name, folder and filter before each use.
        /// </summary>
        private OpenFileDialog nwExtractOpenFileDlg = null;
        /// <summary>
        /// The calibration object whose four change events currently point at this menu;
        /// MoveCalEvents compares against it to avoid attaching the handlers twice.
        /// </summary>
        private INetworkExtractPowerCal subscribedPowerCal = null;
        /// <summary>
        /// Static, so every instance of this menu opens the dialog in the folder of the last file
        /// picked in any of them.
        /// </summary>
        private static string lastDirectory = null;

        public PowerNetworkExtractionMenu()
        {
            // Must run first, because the menu items changed below are created inside
            // InitializeComponent.
            InitializeComponent();

            nwExtractOpenFileDlg =  new OpenFileDialog();

            // Replaces the single-line designer labels with two-line labels split at the newline.
            LoadNWExtractionEmbed.ParamLabel = "Load NW Extract" + System.Environment.NewLine + "- Embed File";
            LoadNWExtractionDeembed.ParamLabel = "Load NW Extract" + System.Environment.NewLine + "- De-embed File";

            LoadNWExtractionEmbed.Visible = true;
            LoadNWExtractionEmbedSeparator.Visible = true;
            NWExtractionEmbedTO.Visible = true;
            // Both toggles start disabled; UpdateFilePaths enables each one only once its file
            // path is non-empty.
            NWExtractionEmbedTO.Enabled = false;
            NWExtractionEmbedTOSeparator.Visible = true;
            LoadNWExtractionDeembed.Visible = true;
            LoadNWExtractionDeembedSeparator.Visible = true;
            NWExtractionDeembedTO.Visible = true;
            NWExtractionDeembedTO.Enabled = false;
            NWExtractionDeembedTOSeparator.Visible = true;
        }

        /// <summary>
        /// Not cached: each read goes through IsFreqSweepType and PortNum, so after a sweep-type or
        /// port change it returns a different object. Frequency sweeps use the application-wide
        /// LinearFrequencySweep collection, and the Power sweep uses the active channel's
        /// power-sweep collection.
        /// </summary>
        private INetworkExtractPowerCal NWExtPowerCal
        {
            get
            {
                INetworkExtractPowerCal networkExtPowCal = null;

                if (IsFreqSweepType())
                {
                    networkExtPowCal = CurrentApp.LinearFrequencySweep.PortPowerCollection[PortNum].NWExtractPowerCal;
                }
                else
                {
                    networkExtPowCal = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[PortNum].NWExtractPowerCal;
                }

                return networkExtPowCal;
            }
        }

        /// <summary>
        /// The default data folder with "\Data" appended; GetRecallPathName creates it when it is
        /// missing.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }
        #region Protected Methods

        /// <summary>
        /// On subscribe, hooks the two toggle clicks, the current calibration object's four events,
        /// sweep-type changes and current-port changes, then redraws the menu; on unsubscribe,
        /// detaches the same set.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            { 
                this.NWExtractionEmbedTO.Click += new System.EventHandler(this.NWExtractionEmbedTO_Click);
                this.NWExtractionDeembedTO.Click += new System.EventHandler(this.NWExtractionDeembedTO_Click);

                this.NWExtPowerCal.UpdateNetExtEmbedOnChangeEvent += new System.EventHandler<OneParamEventArg<bool>>(NWExtPowerCal_UpdateNetExtEmbedOnChangeEvent);
                this.NWExtPowerCal.UpdateNetExtDeembedOnChangeEvent += new System.EventHandler<OneParamEventArg<bool>>(NWExtPowerCal_UpdateNetExtDeembedOnChangeEvent);
                this.NWExtPowerCal.UpdateEmbedFilePathChangeEvent += new System.EventHandler(NWExtPowerCal_UpdateEmbedFilePathChangeEvent);
                this.NWExtPowerCal.UpdateDeembedFilePathChangeEvent += new System.EventHandler(NWExtPowerCal_UpdateDeembedFilePathChangeEvent);
                // Saved so that a later MoveCalEvents call can detach exactly this object's
                // handlers.
                subscribedPowerCal = this.NWExtPowerCal;

                this.CurrentApp.SweepTypeChangeEvent += new System.EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                // Which port collection gets hooked depends on the sweep type at the moment of
                // this call.
                SubscribePortEvents(subscribe, this.PortNum);
               
                // Brings the toggles and check marks in line with the calibration state straight
                // after hooking.
                updateLocalVariables(); 
            }
            else
            { 
                this.NWExtractionEmbedTO.Click -= new System.EventHandler(this.NWExtractionEmbedTO_Click);
                this.NWExtractionDeembedTO.Click -= new System.EventHandler(this.NWExtractionDeembedTO_Click);

                // Passing null detaches the handlers from subscribedPowerCal, clears it, and
                // attaches nothing new.
                MoveCalEvents(null);
                
                this.CurrentApp.SweepTypeChangeEvent -= new System.EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                SubscribePortEvents(subscribe, this.PortNum);
            }
        }

        /// <summary>
        /// Adds or removes the current-port handler on the frequency-sweep collection or on the
        /// power-sweep collection, chosen by IsFreqSweepType when the call runs.
        /// </summary>
        private void SubscribePortEvents(bool subscribe, MTEnum.PortNumberEnum port)
        {
            if (subscribe)
            {
                if (IsFreqSweepType())
                {
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortChangeEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                }
                else
                {
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortChangeEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(PowerSweepPortPowerCollection_CurrentPortChangeEvent);
                }
            }
            else
            {
                if (IsFreqSweepType())
                {
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortChangeEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                }
                else
                {
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortChangeEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(PowerSweepPortPowerCollection_CurrentPortChangeEvent);
                }
            }
        }

        /// <summary>
        /// The Port1 default is replaced in both branches; the port is read from the same
        /// collection that NWExtPowerCal indexes.
        /// </summary>
        private MTEnum.PortNumberEnum PortNum
        {
            get 
            {
                MTEnum.PortNumberEnum portnum = MTEnum.PortNumberEnum.Port1;

                if (IsFreqSweepType())
                {
                    portnum = CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum;
                }
                else
                {
                    portnum = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum;
                }

                return portnum;
            }
        }

        /// <summary>
        /// A port change means NWExtPowerCal now resolves to a different calibration object, so the
        /// handlers move to it before the menu redraws.
        /// </summary>
        private void PowerSweepPortPowerCollection_CurrentPortChangeEvent(object sender, ThreeParamEventArgs<MTEnum.PortNumberEnum> e)
        {
            MoveCalEvents(NWExtPowerCal);
            updateLocalVariables();
        }

        private void PortPowerCollection_CurrentPortChangeEvent(object sender, ThreeParamEventArgs<MTEnum.PortNumberEnum> e)
        {
            MoveCalEvents(NWExtPowerCal);
            updateLocalVariables();
        }

        /// <summary>
        /// Takes the new path from the calibration object, then redraws so the check mark and
        /// toggle enablement follow the path.
        /// </summary>
        private void NWExtPowerCal_UpdateDeembedFilePathChangeEvent(object sender, EventArgs e)
        {
            nwFilePathDeEmbed = NWExtPowerCal.DeembedFilePath;
            updateLocalVariables();
        }

        private void NWExtPowerCal_UpdateEmbedFilePathChangeEvent(object sender, EventArgs e)
        {
            nwFilePathEmbed = NWExtPowerCal.EmbedFilePath;
            updateLocalVariables();
        }

        private void NWExtPowerCal_UpdateNetExtDeembedOnChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateLocalVariables();
        }

        private void NWExtPowerCal_UpdateNetExtEmbedOnChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateLocalVariables();
        }

        /// <summary>
        /// After a sweep-type change NWExtPowerCal reads from the other collection, so the handlers
        /// are moved and the menu redraws.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            MoveCalEvents(NWExtPowerCal);
            updateLocalVariables();
        }

        /// <summary>
        /// Moves the four calibration handlers to newCal. If newCal is already the subscribed
        /// object it returns early, so a handler is never attached twice. Example: a port change
        /// from Port1 to Port2 detaches from Port1's object, stores Port2's object, then attaches
        /// to it. A null newCal only detaches.
        /// </summary>
        private void MoveCalEvents(INetworkExtractPowerCal newCal)
        {
            if (newCal != null && newCal == subscribedPowerCal)
                return;

            if (subscribedPowerCal != null)
            {
                subscribedPowerCal.UpdateNetExtEmbedOnChangeEvent -= new System.EventHandler<OneParamEventArg<bool>>(NWExtPowerCal_UpdateNetExtEmbedOnChangeEvent);
                subscribedPowerCal.UpdateNetExtDeembedOnChangeEvent -= new System.EventHandler<OneParamEventArg<bool>>(NWExtPowerCal_UpdateNetExtDeembedOnChangeEvent);
                subscribedPowerCal.UpdateEmbedFilePathChangeEvent -= new System.EventHandler(NWExtPowerCal_UpdateEmbedFilePathChangeEvent);
                subscribedPowerCal.UpdateDeembedFilePathChangeEvent -= new System.EventHandler(NWExtPowerCal_UpdateDeembedFilePathChangeEvent);
            }

            subscribedPowerCal = newCal;

            if (newCal != null)
            {
                newCal.UpdateNetExtEmbedOnChangeEvent += new System.EventHandler<OneParamEventArg<bool>>(NWExtPowerCal_UpdateNetExtEmbedOnChangeEvent);
                newCal.UpdateNetExtDeembedOnChangeEvent += new System.EventHandler<OneParamEventArg<bool>>(NWExtPowerCal_UpdateNetExtDeembedOnChangeEvent);
                newCal.UpdateEmbedFilePathChangeEvent += new System.EventHandler(NWExtPowerCal_UpdateEmbedFilePathChangeEvent);
                newCal.UpdateDeembedFilePathChangeEvent += new System.EventHandler(NWExtPowerCal_UpdateDeembedFilePathChangeEvent);
            }
        }

        /// <summary>
        /// Selection1 (labelled "OFF" in the designer) turns de-embedding off, and any other value
        /// turns it on. An exception from the setter is written to the console and is not shown to
        /// the user.
        /// </summary>
        private void NWExtractionDeembedTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel tog = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (tog == GUIEnum.ToggleSel.Selection1)
                    NWExtPowerCal.IsDeembedOn = false;
                else
                    NWExtPowerCal.IsDeembedOn = true;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Same mapping as the de-embed toggle, applied to IsEmbedOn.
        /// </summary>
        private void NWExtractionEmbedTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel tog = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (tog == GUIEnum.ToggleSel.Selection1)
                    NWExtPowerCal.IsEmbedOn = false;
                else
                    NWExtPowerCal.IsEmbedOn = true;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// File paths go first because they set each toggle's enablement; toggle values follow, and
        /// then the base class update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            UpdateFilePaths();
            UpdateToggleButtonStatus();
            base.updateLocalVariables();
        }

        /// <summary>
        /// Selection2 is the "ON" side of each toggle, so each toggle shows the calibration
        /// object's current on/off flag.
        /// </summary>
        private void UpdateToggleButtonStatus()
        {
            if (NWExtPowerCal.IsEmbedOn)
                NWExtractionEmbedTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                NWExtractionEmbedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;

            if (NWExtPowerCal.IsDeembedOn)
                NWExtractionDeembedTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                NWExtractionDeembedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        /// <summary>
        /// A null or empty path clears the load item's check mark and disables its toggle, so a
        /// network cannot be switched on without a file loaded.
        /// </summary>
        private void UpdateFilePaths()
        {

            if (!string.IsNullOrEmpty(NWExtPowerCal.EmbedFilePath))
            {
                LoadNWExtractionEmbed.ShowChecked = true;
                NWExtractionEmbedTO.Enabled = true;
            }
            else
            {
                LoadNWExtractionEmbed.ShowChecked = false;
                NWExtractionEmbedTO.Enabled = false;
            }

            if (!string.IsNullOrEmpty(NWExtPowerCal.DeembedFilePath))
            {
                LoadNWExtractionDeembed.ShowChecked = true;
                NWExtractionDeembedTO.Enabled = true;
            }
            else
            {
                LoadNWExtractionDeembed.ShowChecked = false;
                NWExtractionDeembedTO.Enabled = false;
            }


        }

        /// <summary>
        /// Only the two load items open the file dialog; every item, those two included, is then
        /// passed to the base handler.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item == LoadNWExtractionEmbed)
                GetS2pFilename(true);
            else if (item == LoadNWExtractionDeembed)
                GetS2pFilename(false);

            base.HandleSubClick(item);
        }

        /// <summary>
        /// Clears the chosen field, asks for a file, and on OK checks the file for warnings before
        /// giving the path to the calibration object. A cancelled dialog leaves the calibration
        /// path unchanged.
        /// </summary>
        private void GetS2pFilename(bool isEmbed)
        {
            bool ret = false;

            try
            {
                if (isEmbed)
                {
                    nwFilePathEmbed = "";
                    ret = GetRecallPathName("Select S2P File for Network Embedding", "(S2P Files)(*.s2p)|*.s2p", ref nwFilePathEmbed);
                    if (ret)
                    {
                        CheckForWarningsInSnpfile(nwFilePathEmbed);
                        NWExtPowerCal.EmbedFilePath = nwFilePathEmbed;
                    }
                }
                else
                {
                    nwFilePathDeEmbed = "";
                    ret = GetRecallPathName("Select S2P File for Network DeEmbedding", "(S2P Files)(*.s2p)|*.s2p", ref nwFilePathDeEmbed);
                    if (ret)
                    {
                        CheckForWarningsInSnpfile(nwFilePathDeEmbed);
                        NWExtPowerCal.DeembedFilePath = nwFilePathDeEmbed;
                    }
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                // Only these error codes show a message; a VNAArgumentException or
                // VNASystemException with any other code is caught without any message.
                if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.CannotCreateNetworkMapForCurrentSettings)
                    MessageBox.Show(this, "Freq range in S2P file should overlap with the current power cal frequency.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.FileDoesNotExistOrCannotBeRead)
                    MessageBox.Show(this, "Invalid S2P file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException ex)
            {
                if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.FileDoesNotExistOrCannotBeRead)
                    MessageBox.Show(this, "Calibration not applied.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                // Any other exception is logged and its message is shown in a plain message box.
                WriteErrorToEventLog("Exception caught on LoadNWExtraction of Power Network extraction menu.", exc);
                MessageBox.Show(exc.Message);
            }
            finally
            {
                // Runs after success, cancel and failure alike, so the check marks and toggles
                // always match the calibration object afterwards.
                updateLocalVariables();
            }
        }

        /// <summary>
        /// Asks the calibration object to validate the file. Only the extrapolation warning shows a
        /// message box; every result is returned as it is. A failed check can throw, which stops
        /// GetS2pFilename before the path is assigned.
        /// </summary>
        private MTEnum.PowCalEmbErrorEnum CheckForWarningsInSnpfile(string filename)
        {
            MTEnum.PowCalEmbErrorEnum powCalWarning = NWExtPowerCal.IsValidS2PFile(filename);
            if (powCalWarning == MTEnum.PowCalEmbErrorEnum.EmbPowCalWarning_ExtrapolateUsed)
            {
                MessageBox.Show(this, "Extrapolation process is used.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return powCalWarning;
        }

        /// <summary>
        /// Sets up the shared dialog and returns false when the user does not press OK; on OK it
        /// writes the chosen file into pathName.
        /// </summary>
        private bool GetRecallPathName(string title, string filterStr, ref string pathName)
        {            
            bool ret = true;
            try
            {
                nwExtractOpenFileDlg.Title = title;
             
                // Creates the data folder so that it can serve as a starting folder for the
                // dialog.
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                // Falls back to DataPath on first use, or when the remembered folder has since
                // been removed.
                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                nwExtractOpenFileDlg.FileName = "";
                nwExtractOpenFileDlg.InitialDirectory = lastDirectory;
                nwExtractOpenFileDlg.Filter = filterStr;
                nwExtractOpenFileDlg.FilterIndex = 2;
                // Makes the dialog put the process's current directory back when it closes, so
                // browsing does not change it.
                nwExtractOpenFileDlg.RestoreDirectory = true;

                if (nwExtractOpenFileDlg.ShowDialog() == DialogResult.OK)
                {
                    pathName = nwExtractOpenFileDlg.FileName;                    
                    // Passes the chosen file to the helper, which updates the shared lastDirectory
                    // by reference for the next dialog.
                    SolriFen.Globals.HelperClass.SetLastDirectoryPath(nwExtractOpenFileDlg.FileName, ref lastDirectory);                    
                }
                else
                {
                    ret = false;
                }
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("Error in obtaining data file.", ex);
            }

            return ret;
        }

        /// <summary>
        /// Linear, log, segment and FOM frequency sweeps count as frequency sweeps; Power and any
        /// other sweep-type value select the power-sweep collection.
        /// </summary>
        private bool IsFreqSweepType()
        {
            bool isFreqSweepType;

            switch (CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.LinearFrequency:
                case MTEnum.SweepTypeEnum.LogFrequency:
                case MTEnum.SweepTypeEnum.SegmentFrequency:
                case MTEnum.SweepTypeEnum.FomFrequency:
                    isFreqSweepType = true;
                    break;
                case MTEnum.SweepTypeEnum.Power:
                default:
                    isFreqSweepType = false;
                    break;
            }

            return isFreqSweepType;
        }
        #endregion
   }
}
