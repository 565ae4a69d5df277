/*
 * Saves and recalls instrument setups, calibrations, measurement data and screen images through
 * the shared save and recall file dialogs. Before each save, the chosen kind is written to a temp
 * file in the system temp folder. That file's size is compared with the free space on the target
 * drive, the temp file is deleted, and only then is the user's file written, so every accepted
 * save is written twice unless the path is a network share. The Vesuvius setup recall runs a
 * marquee progress dialog on a thread pool thread and closes it once the recall returns or fails;
 * the two share the progressDlg and recallMsg fields. Setup saves and data recalls end by
 * committing the active channel's application, while the Vesuvius setup recall commits every
 * display channel's application when channels all sweep.
 */
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
namespace SolriFen.TablesDialogsComponents
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Formatters.Soap;
    using System.Threading;
    using AC_MiddleTierPublic;
    using SolriFen.Utilities;

    using SolriFen.MenuComponents.Menus;


    /// <summary>
    /// Handles save/recall algorithms for Table collections. Also saves/recalls setup, data, text
    /// </summary>
    public partial class DialogController : IDialogCollections
    {
        #region private methods

        /// <summary>
        /// Saves the chosen setup kind to a temp file in the temp folder, then checks that the drive of
        /// strUserFileName has at least that many bytes free. Returns true straight away for UNC
        /// paths. Returns false, after showing a message, when space is short or the temp save
        /// throws.
        /// </summary>
        private bool CheckAvailableDiskSpaceForSetup(string strUserFileName, int iFilterIndex)
        {
            bool bRetVal = false;
            try
            {
                // A path that starts with two slashes is accepted at once, so no temp file is
                // written for it and no drive is read.
                if (IsUncPath(strUserFileName))//For UNC paths really can't check disk space.
                    return true;
                // Create a temp file to make sure there's enough available disk space to save
                // the setup file before using the users file name.

                string userTempFile = Path.GetTempPath() + "tempfile.tmp";
                // The folder is created if missing so that the temp save below has somewhere to
                // write; an existing folder is left as it is.
                bool folderExists = System.IO.Directory.Exists(Path.GetTempPath());
                if (!folderExists)
                {
                    System.IO.Directory.CreateDirectory(Path.GetTempPath());
                }

                // The filter index picks the same save the caller will make: 1 writes the active
                // channel's setup and cal, 2 its setup only, 3 and 4 do the same for all channels,
                // and 5 writes the RF calibrator's cal. Any other index writes nothing, so
                // CheckFreeSpace waits its full ten seconds and returns false, unless an earlier
                // tempfile.tmp is still there.
                if (iFilterIndex == 1)
                    this.Channels.ActiveChannel.SaveChannelSetupAndCal(userTempFile);
                else if (iFilterIndex == 2)
                    this.Channels.ActiveChannel.SaveChannelSetup(userTempFile);
                // This starts a new if rather than an else-if, but indices 1 and 2 cannot match
                // any branch below, so at most one save runs per call.
                if (iFilterIndex == 3)
                    this.SystemControl.SaveAllChannelSetupAndCal(userTempFile);
                else if (iFilterIndex == 4)
                    this.SystemControl.SaveAllChannelSetup(userTempFile);
                else if (iFilterIndex == 5)
                    this.Channels.ActiveChannel.TransmisionReflection.RFCalibrator.SaveCal(userTempFile);

                // bDelete is true, so the temp file is removed once it has been measured; its size
                // stands in as the space the user's file will need.
                bRetVal = this.CheckFreeSpace(userTempFile,
                                              strUserFileName, true);
                return bRetVal;
            }
            catch (Exception exx)
            {
                // The exception is kept in the exx field and turned into a false result after the
                // message, so callers never see an exception from the temp save or from
                // CheckFreeSpace rethrowing.
                this.exx = exx;
                //	Display message
                string strTemp = "Unable to save setup";
                MessageBox.Show(strTemp, "Save Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
        }
        //If the tempFilePath file doesn't exist wait up to 10 seconds for it
        //to be written by the save operation.  Once the save has completed
        //compare the size of the tempFilePath to the free space available on the drive 
        //saveUserFile or saveUserFile server is going to reside on.  If there is
        //not enough space tell the user to pick a different drive and return false,
        //else
        //result = file was approved!
        //The temp file name is deleted 
        private bool CheckFreeSpace(string strFileName,
            string strUserFileName,
            bool bDelete)
        {
            bool result = false;
            double numBytes = 0;
            int seconds = 0;

            try
            {
                // Polls once a second for up to ten tries. A file the save has already written is
                // found on the first pass without any sleep.
                while (seconds < 10)
                {
                    //Make sure we've allocated enough time for the temporary setup file to be
                    //written to.  I may not need this, since it's probably in memory.
                    if (File.Exists(strFileName) == true)
                    {
                        FileInfo fi = new FileInfo(strFileName);
                        // Length is a long; it is held in a double for the comparison and for the
                        // message text.
                        numBytes = fi.Length;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(1000);
                        seconds++;
                    }
                }
                //If the temp file never showed up within 10 seconds something is wrong.
                if (numBytes == 0)
                {
                    // numBytes is still 0 either when the file never appeared or when it exists
                    // but is empty. In both cases false is returned with no message shown and the
                    // temp file left in place.
                    return false;
                }

                // Only the first character is kept as the drive name; for D:\Data\a.chx that is D.
                string drive = strUserFileName.Substring(0, 1);

                // DriveInfo takes a bare drive letter. A first character that is not a letter
                // makes it throw, and that goes to the outer catch.
                System.IO.DriveInfo dinfo = new System.IO.DriveInfo(drive);
                // The comparison is strictly greater, so a file exactly as large as the free space
                // is refused. For example, 2,000,000 bytes free and a 1,500,000 byte temp file
                // give true.
                result = (dinfo.AvailableFreeSpace > numBytes);
                string strTemp = "There is not enough space on the drive chosen to save this file. " +
                    "At least " + numBytes + " bytes of free space is required.";

                //Tell them to pick another drive...
                if (result == false)
                    MessageBox.Show(strTemp, "Save Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //Delete the temporary setupfilepath
                try
                {
                    // A failed delete is only logged, so a leftover temp file never changes the
                    // result returned.
                    if (bDelete)
                        File.Delete(strFileName);
                }
                catch (Exception delExcp)
                {
                    WriteInfoToEventLog("Could not delete the temp file" + delExcp.Message +
                                     " " + strFileName + " " + strUserFileName);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Logs the message with both paths, then rethrows. The two CheckAvailableDiskSpace
                // callers catch the exception and show their own message.
                WriteErrorToEventLog("Failed the save operation: " + ex.Message +
                    " " + strFileName +
                    " " + strUserFileName);
                throw (ex);
            }
        }
        /// <summary>
        /// Data counterpart of CheckAvailableDiskSpaceForSetup. It writes the chosen data kind to
        /// tempfile.txt in the temp folder, whatever that kind's real extension, then hands the
        /// file to CheckFreeSpace. UNC paths pass without a check, and any exception shows a
        /// message and yields false.
        /// </summary>
        private bool CheckAvailableDiskSpaceForData(string strUserFileName, SaveDataFilterType filterindex, bool bFileMenuNotDropDown)
        {
            bool bRetVal = false;
            try
            {
                if (IsUncPath(strUserFileName))//For UNC paths really can't check disk space.
                    return true;
                // Create a temp file to make sure there's enough available disk space to save
                // the setup file before using the users file name.

                string userTempFile = Path.GetTempPath() + "tempfile.txt";
                bool folderExists = System.IO.Directory.Exists(Path.GetTempPath());
                if (!folderExists)
                {
                    System.IO.Directory.CreateDirectory(Path.GetTempPath());
                }
                // Every kind handleSaveDataDialog offers has a case here that makes the same save
                // call, so the temp file should match the user's file in size.
                switch (filterindex)
                {
                    case SaveDataFilterType.TXT:
                        this.Channels.ActiveChannel.CurrentApplication.SaveTXTFile(userTempFile, true);
                        break;
                    case SaveDataFilterType.S1P:
                        this.Channels.ActiveChannel.CurrentApplication.SaveSXPFile(userTempFile, MTEnum.SXPFileType.S1P);
                        break;
                    case SaveDataFilterType.S2P:
                        this.Channels.ActiveChannel.CurrentApplication.SaveS2PFile(userTempFile);
                        break;
                    case SaveDataFilterType.CSV:
                        this.Channels.ActiveChannel.CurrentApplication.SaveTXTFile(userTempFile, MTEnum.TXTformat.CSV);
                        break;
                    case SaveDataFilterType.S3P:
                        this.Channels.ActiveChannel.CurrentApplication.SaveSXPFile(userTempFile, MTEnum.SXPFileType.S3P);
                        break;
                    case SaveDataFilterType.S4P:
                        this.Channels.ActiveChannel.CurrentApplication.SaveSXPFile(userTempFile, MTEnum.SXPFileType.S4P);
                        break;
                    case SaveDataFilterType.M2P:
                        this.Channels.ActiveChannel.CurrentApplication.SaveMXPFile(userTempFile, MTEnum.MXPFileType.m2p);
                        break;
                    case SaveDataFilterType.M3P:
                        this.Channels.ActiveChannel.CurrentApplication.SaveMXPFile(userTempFile, MTEnum.MXPFileType.m3p);
                        break;
                    case SaveDataFilterType.M4PTwoDiff:
                        this.Channels.ActiveChannel.CurrentApplication.SaveMXPFile(userTempFile, MTEnum.MXPFileType.m4p_1difft);
                        break;
                    case SaveDataFilterType.M4POneDiff:
                        this.Channels.ActiveChannel.CurrentApplication.SaveMXPFile(userTempFile, MTEnum.MXPFileType.m4p_2difft);
                        break;
                    case SaveDataFilterType.BMP:
                        // Only a call from the drop-down menu writes a fresh screen bitmap to
                        // DataPath before the image save. The later real save in
                        // handleSaveDataDialog does not repeat this step.
                        if (!bFileMenuNotDropDown)
                        {
                            MainFrame.MainForm.write_bitmap(this.DataPath, !SystemControl.MarkerController.MarkerTable); //If magnified tbl is displayed
                        }
                        this.Channels.ActiveChannel.CurrentApplication.SaveBMPFile(userTempFile);
                        break;
                    case SaveDataFilterType.PNG:
                        if (!bFileMenuNotDropDown)
                        {
                            MainFrame.MainForm.write_bitmap(this.DataPath, !SystemControl.MarkerController.MarkerTable); //If magnified tbl is displayed
                        }
                        this.Channels.ActiveChannel.CurrentApplication.SavePNGFile(userTempFile);
                        break;
                    case SaveDataFilterType.JPEG:
                        if (!bFileMenuNotDropDown)
                        {
                            MainFrame.MainForm.write_bitmap(this.DataPath, !SystemControl.MarkerController.MarkerTable); //If magnified tbl is displayed
                        }
                        this.Channels.ActiveChannel.CurrentApplication.SaveJPGFile(userTempFile);
                        break;
                    case SaveDataFilterType.TDFTrace:
                        // The last argument is false for the active trace and true, in the memory
                        // cases below, for its memory, matching the Memory entries in the save
                        // filter.
                        this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceFormattedData(userTempFile, true, false);
                        break;
                    case SaveDataFilterType.TDUTrace:
                        this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceUnFormattedData(userTempFile, true, false);
                        break;
                    case SaveDataFilterType.TDFMemoryTrace:
                        this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceFormattedData(userTempFile, true, true);
                        break;
                    case SaveDataFilterType.TDUMemoryTrace:
                        this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceUnFormattedData(userTempFile, true, true);
                        break;
                }
                bRetVal = this.CheckFreeSpace(userTempFile,
                                              strUserFileName, true);
                return bRetVal;
            }
            catch (Exception exx)
            {
                this.exx = exx;
                //	Display message
                string strTemp = "Unable to save data";
                MessageBox.Show(strTemp, "Save Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Setup save for the instrument kinds that handleSaveSetupDialog routes here. It offers
        /// four setup kinds and a numbered default name in the last used folder. The front panel is
        /// disabled while the chosen kind is checked and written, and the chosen folder is kept for
        /// the next save.
        /// </summary>
        private void handleSaveSetupDialogForVesuvius()
        {
            this.saveDialog.Title = "Save Setup";
            this.saveDialog.Filter = "Active Channel Setup & Cal (*.chx)|*.chx|Active Channel Setup(*.stx)|*.stx";
            this.saveDialog.Filter += "|All Channels Setup & Cal (*.cha)|*.cha|All Channels Setup(*.sta)|*.sta";
            saveDialog.FilterIndex = 1;
            this.saveDialog.RestoreDirectory = false;
            // InitialDirectory carries over between saves. When that folder is gone, or was never
            // set so that the value is empty, DataPath is used instead.
            if (!Directory.Exists(this.saveDialog.InitialDirectory))
                this.saveDialog.InitialDirectory = DataPath;
            // The number is chosen against the same folder the dialog opens in, so the offered
            // name is unused there.
            this.saveDialog.FileName = SynthesizeFileName(true, this.saveDialog.InitialDirectory, "SetupFile#");
            DialogResult result = this.saveDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                //Close KeyBoard
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
                try
                {
                    // Front panel input stays off through the space check and the save; the
                    // finally turns it back on even after an exception.
                    systemControl.DisableFrontPanel(true);
                    if (this.saveDialog.FilterIndex == 1)
                    {
                        // A false result means a message has already been shown, or the temp file
                        // never appeared, so nothing is written.
                        if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                        {
                            // Detached trace forms are serialized only once the space check has
                            // passed, and before the setup itself is written.
                            TraceMenu.SerializeDetachedForms();
                            this.Channels.ActiveChannel.SaveChannelSetupAndCal(this.saveDialog.FileName);
                        }
                    }
                    else if (this.saveDialog.FilterIndex == 2)
                    {
                        if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                        {
                            TraceMenu.SerializeDetachedForms();
                            this.Channels.ActiveChannel.SaveChannelSetup(this.saveDialog.FileName);
                        }
                    }
                    else if (this.saveDialog.FilterIndex == 3)
                    {
                        if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                        {
                            TraceMenu.SerializeDetachedForms();
                            this.SystemControl.SaveAllChannelSetupAndCal(this.saveDialog.FileName);
                        }
                    }
                    else if (this.saveDialog.FilterIndex == 4)
                    {
                        if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                        {
                            TraceMenu.SerializeDetachedForms();
                            this.SystemControl.SaveAllChannelSetup(this.saveDialog.FileName);
                        }
                    }
                    // Remembers the folder for the next save: D:\Setups\a.chx has its last
                    // backslash at index 9, which gives D:\Setups\. A name with no backslash gives
                    // an empty string, which the Exists check above replaces with DataPath next
                    // time.
                    int index = this.saveDialog.FileName.LastIndexOf('\\');
                    this.saveDialog.InitialDirectory = this.saveDialog.FileName.Substring(0, index + 1);
                }
                catch (Exception ex)
                {
                    // Any exception from the space check, the form serialization or the save lands
                    // here, is logged, and is reported once to the user.
                    WriteErrorToEventLog("Error in Saving file.", ex);
                    DialogResult result2 = MessageBox.Show("Saving file was unsuccessful.", "Unsuccesful Saving.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs in every case: whether the save ran, was skipped by the space check, or
                    // threw.
                    this.Channels.ActiveChannel.CurrentApplication.Commit();
                    systemControl.DisableFrontPanel(false);
                }
            }
            else if (result == DialogResult.Cancel)
            {
                //Close KeyBoard
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }
        #endregion

        /// <summary>
        /// Reads the instrument type stored as a number in application settings and casts it
        /// straight to the enum, without any range check.
        /// </summary>
        protected GUIEnum.InstrumentType InstrumentType
        {
            get { return (GUIEnum.InstrumentType)Properties.Settings.Default.InstrumentType; }
        }

        /// <summary>
        /// Setup save entry point. The four listed ValleNor kinds go to
        /// handleSaveSetupDialogForVesuvius. All others get a dialog that always opens with a name
        /// numbered against DataPath, with no front panel lock and no detached form step.
        /// </summary>
        private void handleSaveSetupDialog()
        {
            if (this.systemControl.ValleNor == MTEnum.ValleNor.XV ||
                this.systemControl.ValleNor == MTEnum.ValleNor.VTR||
                this.systemControl.ValleNor == MTEnum.ValleNor.EvolutionThruMM||
                this.systemControl.ValleNor == MTEnum.ValleNor.EvolutionMM)
            {
                handleSaveSetupDialogForVesuvius();
            }
            else
            {
                this.saveDialog.Title = "Save Setup";
                this.saveDialog.Filter = "Active Channel Setup & Cal (*.chx)|*.chx|Active Channel Setup(*.stx)|*.stx|All Channel Setup & Cal (*.cha)|*.cha|All Channel Setup (*.sta)|*.sta";
                saveDialog.FilterIndex = 1;
                this.saveDialog.RestoreDirectory = false;
                // The number is chosen against DataPath, not against the folder the dialog last
                // used.
                this.saveDialog.FileName = SynthesizeFileName(true, DataPath, "SetupFile#");
                DialogResult result = this.saveDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    //Close KeyBoard
                    OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
                    try
                    {
                        // Each branch first runs the space check, which writes the same kind to
                        // the temp folder, and only then makes the real save to the chosen name.
                        if (this.saveDialog.FilterIndex == 1)
                        {
                            if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                            {
                                this.Channels.ActiveChannel.SaveChannelSetupAndCal(this.saveDialog.FileName);
                            }
                        }
                        else if (this.saveDialog.FilterIndex == 2)
                        {
                            if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                            {
                                this.Channels.ActiveChannel.SaveChannelSetup(this.saveDialog.FileName);
                            }
                        }
                        // A new if chain starts here; indices 1 and 2 cannot match it, so at most
                        // one branch runs.
                        if (this.saveDialog.FilterIndex == 3)
                        {
                            if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                            {
                                this.SystemControl.SaveAllChannelSetupAndCal(this.saveDialog.FileName);
                            }
                        }
                        else if (this.saveDialog.FilterIndex == 4)
                        {
                            if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                            {
                                this.SystemControl.SaveAllChannelSetup(this.saveDialog.FileName);
                            }
                        }
                        else if (this.saveDialog.FilterIndex == 5)
                        {
                            // Index 5 writes only the RF calibrator's cal, with the same space
                            // check first.
                            if (this.CheckAvailableDiskSpaceForSetup(this.saveDialog.FileName, this.saveDialog.FilterIndex))
                            {
                                this.Channels.ActiveChannel.TransmisionReflection.RFCalibrator.SaveCal(this.saveDialog.FileName);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Error in Saving file.", ex);
                        DialogResult result2 = MessageBox.Show("Saving file was unsuccessful.", "Unsuccesful Saving.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Commits the active channel's application whether or not the save
                        // succeeded; the front panel is not touched on this path.
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    //Close KeyBoard
                    OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
                }
            }
        }

        /// <summary>
        /// Data save: the save dialog offers the kinds CheckAvailableDiskSpaceForData writes (S3P and
        /// S4P only with the external ports test set on, as the data recall does); the chosen one is
        /// checked for space, then written to the user's file. bFileMenuNotDropDown is true from the
        /// File soft-key menu, false from the top drop-down menu.
        /// </summary>
        private void handleSaveDataDialog(bool bFileMenuNotDropDown)
        {
            // types grows in step with the Filter string, one entry per filter pair, so the
            // 1-based FilterIndex maps to types[FilterIndex - 1].
            List<SaveDataFilterType> types = new List<SaveDataFilterType>();
            types.Add(SaveDataFilterType.S1P);
            types.Add(SaveDataFilterType.S2P);
            this.saveDialog.Filter = "Active Channel S1P (*.s1p)|*.s1p|Active Channel S2P (*.s2p)|*.s2p";
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                types.Add(SaveDataFilterType.S3P);
                types.Add(SaveDataFilterType.S4P);
                this.saveDialog.Filter += "|Active Channel S3P (*.s3p)|*.s3p|Active Channel S4P (*.s4p)|*.s4p";
            }
            types.AddRange(new SaveDataFilterType[] { SaveDataFilterType.CSV, SaveDataFilterType.TXT, SaveDataFilterType.BMP, SaveDataFilterType.PNG, SaveDataFilterType.JPEG,
                SaveDataFilterType.TDFTrace, SaveDataFilterType.TDUTrace, SaveDataFilterType.TDFMemoryTrace, SaveDataFilterType.TDUMemoryTrace });
            this.saveDialog.Filter += "|Active Channel CSV (*.csv)|*.csv|Active Channel Text (*.txt)|*.txt|Screen Image (*.bmp)|*.bmp|Screen Image (*.png)|*.png|Screen Image (*.jpg)|*.jpg" +
                "|Formatted Active Trace (*.tdf)|*.tdf|Unformatted Active Trace (*.tdu)|*.tdu|Formatted Active Trace Memory (*.tdf)|*.tdf|Unformatted Active Trace Memory (*.tdu)|*.tdu";
            this.saveDialog.Title = "Save Data";
            this.saveDialog.FilterIndex = 1;
            this.saveDialog.RestoreDirectory = false;
            this.saveDialog.FileName = SynthesizeFileName(true, DataPath, "DataFile#");
            if (this.saveDialog.ShowDialog() != DialogResult.OK)
                return;
            string fileName = this.saveDialog.FileName;
            // Example: with the test set off, the third filter is CSV and types[2] is CSV; with it
            // on, the third filter is S3P and types[2] is S3P.
            SaveDataFilterType type = types[this.saveDialog.FilterIndex - 1];
            IApplication app = this.Channels.ActiveChannel.CurrentApplication;
            try
            {
                // A false result has already been reported to the user, or came from a temp file
                // that never appeared, so the method returns without writing.
                if (!this.CheckAvailableDiskSpaceForData(fileName, type, bFileMenuNotDropDown))
                    return;
                // These are the same calls as the temp write in CheckAvailableDiskSpaceForData,
                // now aimed at the user's path.
                switch (type)
                {
                    case SaveDataFilterType.TXT: app.SaveTXTFile(fileName, true); break;
                    case SaveDataFilterType.S1P: app.SaveSXPFile(fileName, MTEnum.SXPFileType.S1P); break;
                    case SaveDataFilterType.S2P: app.SaveS2PFile(fileName); break;
                    case SaveDataFilterType.S3P: app.SaveSXPFile(fileName, MTEnum.SXPFileType.S3P); break;
                    case SaveDataFilterType.S4P: app.SaveSXPFile(fileName, MTEnum.SXPFileType.S4P); break;
                    case SaveDataFilterType.CSV: app.SaveTXTFile(fileName, MTEnum.TXTformat.CSV); break;
                    case SaveDataFilterType.BMP: app.SaveBMPFile(fileName); break;
                    case SaveDataFilterType.PNG: app.SavePNGFile(fileName); break;
                    case SaveDataFilterType.JPEG: app.SaveJPGFile(fileName); break;
                    case SaveDataFilterType.TDFTrace: app.TraceCollection.ActiveTrace.SaveTraceFormattedData(fileName, true, false); break;
                    case SaveDataFilterType.TDUTrace: app.TraceCollection.ActiveTrace.SaveTraceUnFormattedData(fileName, true, false); break;
                    case SaveDataFilterType.TDFMemoryTrace: app.TraceCollection.ActiveTrace.SaveTraceFormattedData(fileName, true, true); break;
                    case SaveDataFilterType.TDUMemoryTrace: app.TraceCollection.ActiveTrace.SaveTraceUnFormattedData(fileName, true, true); break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the setup saves, this path does not commit the application afterwards.
                WriteErrorToEventLog("Error in Saving file.", ex);
                MessageBox.Show("Saving file was unsuccessful.", "Unsuccesful Saving.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the thread started by BeginInvoke in the setup recall. It builds the marquee
        /// dialog from recallMsg and blocks that thread in ShowDialog until CloseForm ends it.
        /// Errors are only logged, which lets the thread finish so CloseProgressBar stops waiting.
        /// </summary>
        private void ShowProgressBar()
        {
            try
            {
                // progressDlg is assigned before ShowDialog, so the recall thread can see the
                // object while its window handle is still being created.
                progressDlg = new MarqueProgress(recallMsg, "Recalling File");
                progressDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in ShowProgressBar() of RecallHardwareCalMenu.", ex);
            }
        }

        /// <summary>
        /// Waits until the progress thread has created the dialog's window, or has ended without
        /// one, then closes that dialog.
        /// </summary>
        private void CloseProgressBar(System.IAsyncResult result)
        {
            // Polls every 10 ms. If the dialog failed to build, progressDlg stays null but the
            // async call completes, which ends the loop with nothing to close.
            while ((progressDlg == null || !progressDlg.IsHandleCreated) && !result.IsCompleted)
                System.Threading.Thread.Sleep(10);
            if (progressDlg != null) progressDlg.CloseForm();
        }

        /// <summary>
        /// Routes a recall request. Setups go to handleRecallSetupDialog. Data goes to the dialog
        /// with S3P and S4P entries when the external ports test set is on, and otherwise to the
        /// two-port data dialog.
        /// </summary>
        private void OpenRecallDialog(SaveRecallType type)
        {
            ShowProgressDelegateHandler handler = new ShowProgressDelegateHandler(ShowProgressBar);
            if (type == SaveRecallType.Setup)
            {
                handleRecallSetupDialog();
            }
            else
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    handleRecallDataWithExtTestSetDialog();
                else
                    handleRecallDataDialog();
            }
        }
        /// <summary>
        /// Data recall with eight filters: S1P to S4P, then formatted and unformatted data into the
        /// active trace or into its memory. The filter index picks the recall call. Failures are
        /// logged and shown, and the active channel's application is committed in every case,
        /// cancel included.
        /// </summary>
        private void handleRecallDataWithExtTestSetDialog()
        {
            try
            {
                DialogResult result;
                try
                {
                    //Set up dialog settings
                    this.recallDialog.Title = "Recall Data";
                    this.recallDialog.Filter = "(Active Channel S1P Files)(*.s1p)|*.s1p|(Active Channel S2P Files)(*.s2p)|*.s2p";
                    this.recallDialog.Filter += "|(Active Channel S3P Files)(*.s3p)|*.s3p|(Active Channel S4P Files)(*.s4p)|*.s4p";
                    this.recallDialog.Filter += "|(Formatted Data into Active Trace)(*.tdf)|*.tdf|(UnFormatted Data into Active Trace)(*.tdu)|*.tdu";
                    this.recallDialog.Filter += "|(Formatted Data into Active Trace Memory)(*.tdf)|*.tdf|(Unformatted Data into Active Trace Memory)(*.tdu)|*.tdu";
                    this.recallDialog.RestoreDirectory = false;
                    // Cleared so the dialog opens with no file name filled in.
                    this.recallDialog.FileName = "";

                    //Open the dialog box 
                    if (this.recallDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            if (this.recallDialog.FilterIndex == 1)
                            {
                                this.Channels.ActiveChannel.CurrentApplication.RecallSXPFile(this.recallDialog.FileName, MTEnum.SXPFileType.S1P);
                            }
                            else if (this.recallDialog.FilterIndex == 2)
                            {
                                this.Channels.ActiveChannel.CurrentApplication.RecallS2PFile(this.recallDialog.FileName);
                            }
                            else if (this.recallDialog.FilterIndex == 3)
                            {
                                this.Channels.ActiveChannel.CurrentApplication.RecallSXPFile(this.recallDialog.FileName, MTEnum.SXPFileType.S3P);
                            }
                            else if (this.recallDialog.FilterIndex == 4)
                            {
                                this.Channels.ActiveChannel.CurrentApplication.RecallSXPFile(recallDialog.FileName, MTEnum.SXPFileType.S4P);
                            }
                            else if (this.recallDialog.FilterIndex == 5)
                            {
                                //Display dlg box
                                DialogResult res = MessageBox.Show("Note that recalling formatted data is for display purpose only. Must be on hold to maintain data.",
                                                       "Recalling Formatted Data", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                // Cancel on this note skips the recall, but the finally still
                                // commits.
                                if (res == DialogResult.OK)//Recall formatted trace
                                {
                                    // The second argument is false for the active trace and true,
                                    // at index 7, for its memory, matching the filter labels.
                                    this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallFormattedData(this.recallDialog.FileName, false);
                                }
                            }
                            else if (this.recallDialog.FilterIndex == 6)//Recall Unformatted trace
                            {
                                this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallUnformattedData(this.recallDialog.FileName, false);
                            }
                            else if (this.recallDialog.FilterIndex == 7)//Recall Formatted trace to mem
                            {

                                //Display dlg box
                                DialogResult res = MessageBox.Show("Note that recalling formatted data into trace memory is for display purpose only. Trace Math will be unavailable.  Memory data will be lost on exiting, recalling, changing graphtype,....",
                                                       "Recalling Formatted Data", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (res == DialogResult.OK)//Recall formatted trace
                                {
                                    this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallFormattedData(this.recallDialog.FileName, true);
                                }
                            }
                            else if (this.recallDialog.FilterIndex == 8)//Recall Unformatted trace
                            {
                                this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallUnformattedData(this.recallDialog.FileName, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from the recall calls are caught here, so the outer catch
                            // sees only failures in setting up or showing the dialog.
                            WriteErrorToEventLog("Error in Recalling file.", ex);
                            result = MessageBox.Show("Recalling file was unsuccessful.",
                                                "Unsuccesful Recall.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Reached only when setting up or showing the file dialog throws.
                    WriteErrorToEventLog("Error in recalling.", ex);
                    result = MessageBox.Show("Recalling file was unsuccessful.",
                                        "Unsuccesful Recall.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Commits even when the user cancels the file dialog or the formatted data note.
                this.Channels.ActiveChannel.CurrentApplication.Commit();
            }

        }
        /// <summary>
        /// Same flow as handleRecallDataWithExtTestSetDialog without the S3P and S4P entries, so
        /// the trace filters move down to indices 3 to 6.
        /// </summary>
        private void handleRecallDataDialog()
        {
            try
            {
                DialogResult result;
                try
                {
                    //Set up dialog settings
                    this.recallDialog.Title = "Recall Data";
                    this.recallDialog.Filter = "(Active Channel S1P Files)(*.s1p)|*.s1p|(Active Channel S2P Files)(*.s2p)|*.s2p";
                    this.recallDialog.Filter += "|(Formatted Data into Active Trace)(*.tdf)|*.tdf|(UnFormatted Data into Active Trace)(*.tdu)|*.tdu";
                    this.recallDialog.Filter += "|(Formatted Data into Active Trace Memory)(*.tdf)|*.tdf|(Unformatted Data into Active Trace Memory)(*.tdu)|*.tdu";
                    this.recallDialog.RestoreDirectory = false;
                    this.recallDialog.FileName = "";

                    //Open the dialog box 
                    if (this.recallDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            if (this.recallDialog.FilterIndex == 1)
                            {
                                this.Channels.ActiveChannel.CurrentApplication.RecallSXPFile(this.recallDialog.FileName, MTEnum.SXPFileType.S1P);
                            }
                            else if (this.recallDialog.FilterIndex == 2)
                            {
                                this.Channels.ActiveChannel.CurrentApplication.RecallS2PFile(this.recallDialog.FileName);
                            }
                            else if (this.recallDialog.FilterIndex == 3)
                            {
                                //Display dlg box
                                DialogResult res = MessageBox.Show("Note that recalling formatted data is for display purpose only. Must be on hold to maintain data.",
                                                       "Recalling Formatted Data", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (res == DialogResult.OK)//Recall formatted trace
                                {
                                    this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallFormattedData(this.recallDialog.FileName, false);
                                }
                            }
                            else if (this.recallDialog.FilterIndex == 4)//Recall Unformatted trace
                            {
                                this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallUnformattedData(this.recallDialog.FileName, false);
                            }
                            else if (this.recallDialog.FilterIndex == 5)//Recall Formatted trace to mem
                            {

                                //Display dlg box
                                DialogResult res = MessageBox.Show("Note that recalling formatted data into trace memory is for display purpose only. Trace Math will be unavailable.  Memory data will be lost on exiting, recalling, changing graphtype,....",
                                                       "Recalling Formatted Data", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (res == DialogResult.OK)//Recall formatted trace
                                {
                                    this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallFormattedData(this.recallDialog.FileName, true);
                                }
                            }
                            else if (this.recallDialog.FilterIndex == 6)//Recall Unformatted trace
                            {
                                this.Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.RecallUnformattedData(this.recallDialog.FileName, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteErrorToEventLog("Error in Recalling file.", ex);
                            result = MessageBox.Show("Recalling file was unsuccessful.",
                                                "Unsuccesful Recall.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Error in recalling.", ex);
                    result = MessageBox.Show("Recalling file was unsuccessful.",
                                        "Unsuccesful Recall.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Commits the active channel's application in every case, cancel and failure
                // included.
                this.Channels.ActiveChannel.CurrentApplication.Commit();
            }
        }
        /// <summary>
        /// Setup recall with a progress dialog. For each of the four kinds, recallMsg is set,
        /// ShowProgressBar starts on a thread pool thread through BeginInvoke, and the recall runs
        /// on this thread. CloseProgressBar then ends the dialog, on success or in either catch.
        /// </summary>
        private void handleRecallSetupDialogForVesuvius()
        {
            try
            {
                //Set up dialog settings
                this.recallDialog.Title = "Recall Setup";
                this.recallDialog.Filter = "(Active Channel Setup & Cal)(*.chx)|*.chx|(Active Channel Setup)(*.stx)|*.stx";
                this.recallDialog.Filter += "|(All Channel Setup & Cal)(*.cha)|*.cha|(All Channel Setup)(*.sta)|*.sta";

                this.recallDialog.RestoreDirectory = false;

                //Open the dialog box and check for OK
                if (this.recallDialog.ShowDialog() == DialogResult.OK)
                {
                    ShowProgressDelegateHandler progressDelegate = new ShowProgressDelegateHandler(ShowProgressBar);
                    System.IAsyncResult progressResult = null;
                    // Cleared so CloseProgressBar waits for this recall's dialog rather than
                    // finding one left over from an earlier recall.
                    this.progressDlg = null;
                    try
                    {
                        if (this.recallDialog.FilterIndex == 1)
                        {
                            // recallMsg must be set before BeginInvoke, because ShowProgressBar
                            // reads it on the other thread.
                            this.recallMsg = "Recalling Active Channel Setup && Cal";
                            // The async result is kept so CloseProgressBar can tell when the
                            // progress thread has ended, even if no dialog window ever appeared.
                            progressResult = progressDelegate.BeginInvoke(null, null);

                            this.Channels.ActiveChannel.RecallChannelSetupAndCal(this.recallDialog.FileName);
                        }
                        else if (this.recallDialog.FilterIndex == 2)
                        {
                            this.recallMsg = "Recalling Active Channel Setup";
                            progressResult = progressDelegate.BeginInvoke(null, null);
                            this.Channels.ActiveChannel.RecallChannelSetup(this.recallDialog.FileName);
                        }
                        else if (this.recallDialog.FilterIndex == 3)
                        {
                            this.recallMsg = "Recalling All Channels Setup && Cal";
                            progressResult = progressDelegate.BeginInvoke(null, null);
                            this.SystemControl.RecallAllChannelSetupAndCal(this.recallDialog.FileName);
                        }
                        else if (recallDialog.FilterIndex == 4)
                        {
                            this.recallMsg = "Recalling All Channels Setup";
                            progressResult = progressDelegate.BeginInvoke(null, null);
                            this.SystemControl.RecallAllChannelSetup(this.recallDialog.FileName);
                        }
                        // With a filter index outside 1 to 4, no progress dialog was started in
                        // this call, and none is closed.
                        if (progressResult != null) { CloseProgressBar(progressResult); }
                    }
                    catch (VNAException.VNASystemException vnaExp)
                    {
                        // The progress dialog is closed before any message box is shown.
                        if (progressResult != null) { CloseProgressBar(progressResult); }
                        DialogResult result;
                        // These two error codes get their own titled message. Any other
                        // VNASystemException is logged and shown with a generic title.
                        if (vnaExp.ErrorCode == VNAException.ExceptionEnum.IncompatibleVersionException)
                        {
                            result = MessageBox.Show(vnaExp.Message, "Incompatible Version",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (vnaExp.ErrorCode == VNAException.ExceptionEnum.OutOfMemory)
                        {
                            result = MessageBox.Show(vnaExp.Message, "Out of Memory",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            WriteErrorToEventLog("Error in Recalling file.", vnaExp);
                            result = MessageBox.Show(vnaExp.Message, "Error in Recalling file.",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        DialogResult result;
                        // Closing is guarded here as well; a failure to close gets its own message
                        // before the recall error message.
                        try { if (progressResult != null) { CloseProgressBar(progressResult); } }
                        catch (Exception exce) { result = MessageBox.Show(exce.Message, "Error in Recalling file. Can't close progress bar.",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        result = MessageBox.Show(ex.Message, "Error in Recalling file.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WriteErrorToEventLog("Error in Recalling file.", ex);

                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when preparing or showing the file dialog throws.
                WriteErrorToEventLog("Error in recalling.", ex);
                DialogResult result = MessageBox.Show("Recalling file was unsuccessful.",
                                    "Unsuccesful Recall.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // When channels all sweep, every display channel from index 0 up to
                // NumOfDisplayChannels - 1 is committed; otherwise only the active channel is.
                // This runs after a cancel too.
                if (Channels.ChannelsAllSweep)
                {
                    for (int i = 0; i < Channels.NumOfDisplayChannels; i++)
                    {
                        Channels[i].CurrentApplication.Commit();
                    }
                }
                else
                    Channels.ActiveChannel.CurrentApplication.Commit();
            }
        }

        /// <summary>
        /// Whether the path names a network share (\\server\share\...), whose free space the
        /// disk checks cannot read.
        /// </summary>
        private static bool IsUncPath(string path)
        {
            // Both the backslash and forward slash forms count; null or empty gives false.
            return !string.IsNullOrEmpty(path) && (path.StartsWith(@"\\") || path.StartsWith("//"));
        }

        /// <summary>
        /// The file name the save dialogs offer: the prefix with the first number (from 1) that no
        /// file in the folder carries yet, e.g. SetupFile#3 when SetupFile#1 and #2 exist, whatever
        /// their extension; the bare prefix when numbered is false.
        /// </summary>
        private static string SynthesizeFileName(bool numbered, string folder, string prefix)
        {
            if (!numbered)
                return prefix;
            // When the folder does not exist, the loop is skipped and 1 is used.
            int number = 1;
            if (System.IO.Directory.Exists(folder))
            {
                // The folder is listed again on each pass, so N used numbers in a row cost N + 1
                // listings.
                while (System.IO.Directory.GetFiles(folder, prefix + number.ToString(System.Globalization.CultureInfo.InvariantCulture) + ".*").Length > 0)
                    number++;
            }
            // The invariant culture keeps the number in plain digits.
            return prefix + number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the current screen image to the Temp folder's image.bmp, which the active
        /// application's SaveBMP/PNG/JPGFile and the print page read; the File menu takes it when it
        /// opens, before the menu covers the screen.
        /// </summary>
        public void CreateMeasurementSnapshot()
        {
            // The path is DefaultData plus Temp\image.bmp. The second argument is the negated
            // MarkerTable flag, as in the drop-down data save.
            MainFrame.MainForm.write_bitmap(SystemControl.SystemPath.DefaultData + @"\Temp\image.bmp", !SystemControl.MarkerController.MarkerTable);
        }
    }
}
