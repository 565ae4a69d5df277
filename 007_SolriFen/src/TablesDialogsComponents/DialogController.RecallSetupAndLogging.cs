/*
 * Lets the user recall saved channel setups and calibration from a file, and provides helpers that
 * format messages and exceptions for the event log and the service log. handleRecallSetupDialog
 * either hands off to handleRecallSetupDialogForVesuvius for four ValleNor values or shows
 * recallDialog. In that second path it starts a progress bar asynchronously, runs the recall
 * chosen by the filter index, and closes the progress bar on success or in whichever catch handler
 * runs. Errors are reported with message boxes and written through WriteErrorToEventLog. After the
 * recall attempt, a finally block commits the current application of the affected channels.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialogs;
using BrireZo;
using AC_DisplayControl;
using System.Messaging;
using System.ServiceProcess;
using System.IO;

namespace SolriFen.TablesDialogsComponents
{
    public partial class DialogController : IDialogCollections
    {
        /// <summary>
        /// Static, so one count is shared by every DialogController instance.
        /// </summary>
        private static int iKeyboardCount = 0;
      
        /// <summary>
        /// For NetA, NetB, BMSA and BMSB the work goes to handleRecallSetupDialogForVesuvius, which
        /// is called outside the try/finally below, so the Commit step in this method does not run
        /// for those values.
        /// </summary>
        private void handleRecallSetupDialog()
        {
            if (systemControl.ValleNor ==  AC_MiddleTierPublic.MTEnum.ValleNor.NetA ||
                systemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NetB ||
                systemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.BMSA ||
                systemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.BMSB)
                handleRecallSetupDialogForVesuvius();
            else
            {
            try
            {
                recallDialog.Title = "Recall Setup";
                // Each pair is description|pattern, and the dialog's FilterIndex is 1-based, so
                // the first pair (*.chx) is index 1 and the fourth (*.sta) is index 4, matching
                // the branches below.
                recallDialog.Filter = "(Active Channel Setup & Cal)(*.chx)|*.chx|" +
                       "(Active Channel Setup)(*.stx)|*.stx|" +
                       "(All Channel Setup & Cal)(*.cha)|*.cha|" +
                       "(All Channel Setup)(*.sta)|*.sta";

                recallDialog.RestoreDirectory = false;

                // Cancelling skips the recall, but the finally block still runs and commits the
                // channel applications.
                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    ShowProgressDelegateHandler showProgressBarDlgt;
                    // BeginInvoke runs ShowProgressBar on a thread-pool thread, so the progress
                    // display starts while the recall below runs on this thread; the returned
                    // IAsyncResult is what CloseProgressBar receives.
                    showProgressBarDlgt = new ShowProgressDelegateHandler(ShowProgressBar);
                    // progressResult stays null when no branch matches, and every close call
                    // checks for null, so no close is attempted when no progress bar was started.
                    IAsyncResult progressResult = null;
                    progressDlg = null;

                    try
                    {
                        //Active Channel Setup and Cal   
                        if (recallDialog.FilterIndex == 1)
                        {
                            // Each branch assigns recallMsg before it starts the progress bar.
                            recallMsg = "Recalling Active Channel Setup && Cal";
                            progressResult = showProgressBarDlgt.BeginInvoke(null, null);

                            Channels.ActiveChannel.RecallChannelSetupAndCal(recallDialog.FileName);
                            //Active Channel Setup
                        }
                        else if (recallDialog.FilterIndex == 2)
                        {
                            recallMsg = "Recalling Active Channel Setup";
                            progressResult = showProgressBarDlgt.BeginInvoke(null, null);

                            Channels.ActiveChannel.RecallChannelSetup(recallDialog.FileName);
                        }
                        //All Channel Setup and Cal
                        if (recallDialog.FilterIndex == 3)
                        {
                            // This starts a new if chain, separate from the one for indices 1 and
                            // 2; because FilterIndex has a single value, at most one branch across
                            // both chains runs.
                            recallMsg = "Recalling All Channel Setup && Cal";
                            progressResult = showProgressBarDlgt.BeginInvoke(null, null);

                            // The all-channel recalls go through SystemControl instead of
                            // Channels.ActiveChannel.
                            SystemControl.RecallAllChannelSetupAndCal(recallDialog.FileName);
                        }
                        //All Channel Setup
                        else if (recallDialog.FilterIndex == 4)
                        {
                            recallMsg = "Recalling All Channel Setup";
                            progressResult = showProgressBarDlgt.BeginInvoke(null, null);

                            SystemControl.RecallAllChannelSetup(recallDialog.FileName);
                        }
                            //Cal file
                        else if (recallDialog.FilterIndex == 5)
                        {
                            recallMsg = "Recalling Cal File";
                            progressResult = showProgressBarDlgt.BeginInvoke(null, null);
   
                            Channels.ActiveChannel.TransmisionReflection.RFCalibrator.RecallCal(recallDialog.FileName);
                        }

                        // Only reached on success. The catch handlers close the progress dialog
                        // themselves.
                        if (progressResult != null)
                            CloseProgressBar(progressResult);

                    }
                    catch (AC_MiddleTierPublic.VNAException.VNASystemException except)
                    {
                        // IncompatibleVersion and MemoryAlloc show their own message box. Other error
                        // codes of this exception are shown and logged as a general recall error.
                        if (progressResult != null)
                            CloseProgressBar(progressResult);
                        
                        if (except.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.IncompatibleVersion)
                        {
                            DialogResult errDlgResult = MessageBox.Show(except.Message, "Incompatible Version", 
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else if (except.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.MemoryAlloc)
                        {
                            DialogResult errDlgResult = MessageBox.Show(except.Message,"Out of Memory", 
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            DialogResult errDlgResult = MessageBox.Show(except.Message, "Error in Recalling file.",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            WriteErrorToEventLog("Error in Recalling file.", except);
                        }

                    }
                    catch (Exception eRecall)
                    {
                        // Closing the progress bar gets its own try, so a failure there is shown
                        // separately and does not stop the recall error from being shown and
                        // logged below.
                        try
                        {
                            if (progressResult != null)
                                CloseProgressBar(progressResult);
                        }
                        catch (Exception exProgress)
                        {
                            DialogResult errDlgResult = MessageBox.Show(exProgress.Message, "Error in Recalling file. Can't close progress bar.",
                                                                         MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        DialogResult succDlg = MessageBox.Show(eRecall.Message, "Error in Recalling file.",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        string s = "Error in Recalling file.";
                        WriteErrorToEventLog(s, eRecall);
                    }
                }
              }
                catch (Exception e)
                {
                    // Reached when setting up or showing recallDialog throws, or when a message
                    // box or log call inside the inner catch handlers throws; the user sees a
                    // generic message while the exception details go only to the event log.
                    string s = "Error in recalling.";
                    WriteErrorToEventLog(s, e);
                    DialogResult succDlg = MessageBox.Show("Recalling file was unsuccessful.", "Unsuccesful Recall.",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    // When ChannelsAllSweep is set, every display channel's application is
                    // committed: with NumOfDisplayChannels of 4, Channels[0] through Channels[3]
                    // are committed. Otherwise only the active channel's application is committed.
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
        }
        /// <summary>
        /// Matches ShowProgressBar's signature so that it can be started with BeginInvoke.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();

        #region Recall Stuff


        /// <summary>
        /// The explicit values fix each member's number, so casting an int gives the matching
        /// member; for example, (SaveRecallType)1 is Data.
        /// </summary>
        private enum SaveRecallType
        {
            Setup = 0,
            Data = 1
        }

        /// <summary>
        /// Values run from 0 to 16 without gaps. S1P is declared last with 16, so it does not sit
        /// with the S2P to S4P run at 1 to 3, and any int cast must use these numbers.
        /// </summary>
        private enum SaveDataFilterType
        {
            TXT = 0,
            S2P = 1,
            S3P = 2,
            S4P = 3,
            M2P = 4,
            M3P = 5,
            M4PTwoDiff = 6,
            M4POneDiff = 7,
            CSV = 8,
            BMP = 9,
            PNG = 10,
            JPEG = 11,
            TDFTrace = 12,
            TDUTrace = 13,
            TDFMemoryTrace = 14,
            TDUMemoryTrace = 15,
            S1P = 16
        }

        /// <summary>
        /// Public, unlike the two enums above, so code outside DialogController can name it as
        /// DialogController.FileFormat.
        /// </summary>
        public enum FileFormat
        {
            BMP = 0,
            PNG = 1,
            JPG = 2,
            NotDefined = 3
        }
        #endregion


        /// <summary>
        /// //////////////////////////////////////////Event Log and Service Log Support
        /// </summary>

        #region Event Log and Service Log Support
        
        private ManagedEventLog EventLog
        { get { return ManagedEventLog.GetInstance(); } }

        /// <summary>
        /// Every helper in this region fetches ManagedEventLog.GetInstance() at call time and
        /// writes under the GUIMain source; the Info and Error variants differ only in which write
        /// method they call.
        /// </summary>
        protected void WriteInfoToEventLog(string s)
        {
            EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        protected void WriteInfoToEventLog(Exception ex)
        {
            // Source and Message are joined with no separator, so Source "Lib" and Message "bad"
            // give "Source: LibMessage: bad". A null ex throws NullReferenceException here.
            string s = "Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        protected void WriteInfoToEventLog(string s, Exception ex)
        {
            // The caller's text comes first, followed by a space; for example, s "Recall" gives
            // "Recall Source: LibMessage: bad".
            string s2 = s + " Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, s2);
        }

        protected void WriteErrorToEventLog(string s)
        {
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        protected void WriteErrorToEventLog(Exception ex)
        {
            string s = "Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        protected void WriteErrorToEventLog(string s, Exception ex)
        {
            string s2 = s + " Source: " + ex.Source + "Message: " + ex.Message;
            // Calling GetInstance directly is equivalent to going through EventLog, since that
            // property only returns GetInstance().
            ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, s2);
        }

        /// <summary>
        /// Writes the text unchanged to the CajaNueva log, with no source and no exception
        /// formatting.
        /// </summary>
        protected void WriteInfoToCajaLog(string s)
        {
            ManagedEventLog.GetInstance().WriteInfoToCajaNueva(s);
        }

        protected void WriteErrorToCajaLog(string s)
        {
            ManagedEventLog.GetInstance().WriteErrorToCajaNueva(s);
        }


        /// <summary>
        /// The service-log helpers below repeat the event-log pattern but are private, so
        /// subclasses cannot call them. They write to ManagedServiceLog under the GUIMain source.
        /// </summary>
        private ManagedServiceLog ServiceLog
        { get { return ManagedServiceLog.GetInstance(); } }

        private void WriteInfoToServiceLog(string s)
        {
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        private void WriteInfoToServiceLog(Exception ex)
        {
            string s = "Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        private void WriteInfoToServiceLog(string s, Exception ex)
        {
            string s2 = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, s2);
        }

        private void WriteErrorToServiceLog(string s)
        {
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        private void WriteErrorToServiceLog(Exception ex)
        {
            string s = "Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        private void WriteErrorToServiceLog(string s, Exception ex)
        {
            string s2 = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ManagedServiceLog.GetInstance().WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, s2);
        }
        #endregion




    }
}
