/*
 * Starts the Windows Forms application on one UI thread. It fixes the culture, raises the thread
 * pool limits, installs exception and power-mode handlers, closes any on-screen keyboard left
 * running, and takes a named mutex before creating and running the main form. Errors during
 * start-up or the run are sorted by error code or exception source. They either show a message,
 * shut down through the DirectX path, or are written to the event log. ProgramLoader separately
 * replaces any running on-screen keyboard with a new one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using SolriFen.MainFrame;
using System.Threading;
using SolriFen.Properties;
using Microsoft.Win32;
using AC_DisplayControl;
using System.Globalization;
using static SolriFen.GUIEnum;

namespace SolriFen
{
    /// <summary>
    /// Launches the on-screen keyboard after clearing any instance already running.
    /// </summary>
    internal class ProgramLoader
    {
        /// <summary>
        /// Kills each process named osk but does not wait for it to exit, unlike the shutdown loop
        /// in Main.
        /// </summary>
        static void KillExistingPostProcesses()
        {
            Process[] processes = Process.GetProcessesByName("osk");
            foreach (Process process in processes)
            {
                process.Kill();
            }
        }

        /// <summary>
        /// Launch errors are caught and logged, so a failed start does not reach the caller.
        /// </summary>
        public static void StartProcess()
        {            
            KillExistingPostProcesses();

            try
            {
                string exeFile = "osk.exe";
                // The environment variable is expanded before use; the plain file name is what
                // lets Process.Start find the executable through the system search path.
                string path = Environment.ExpandEnvironmentVariables("%SystemRoot%\\System32");
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    WorkingDirectory = path,
                    FileName = exeFile,
                    WindowStyle = ProcessWindowStyle.Normal
                };

                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(
                    BrireZo.ManagedEventLog.LogSources.SolriFenApp,
                    String.Format("Exception caught cannot load OSK.exe: {0}", ex.Message));                
            }
        }

    }

    
    static class Program
    {
        /// <summary>
        /// Created in Main as the single-instance lock; the exception handlers close it before
        /// ending the process.
        /// </summary>
        public static System.Threading.Mutex m;

        private static DateTime LastStartTime;
        /// <summary>
        /// Starts true and is replaced in Main by the stored setting.
        /// </summary>
        private static bool CanRestart = true;

        /// <summary>
        /// Stays null if the MainForm constructor throws, which is why HandleDirectXIssue checks it
        /// before use.
        /// </summary>
        public static MainFrame.MainForm app = null;

        #region #2022-04-12 edit#  set the maximum number of thread
        [STAThread]
        static void Main(string[] args)
        {
            // Fixes number and date formatting on the UI thread, so parsing such as the process id
            // argument does not depend on the machine's regional settings.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            #region Set thread parameter
            int maxWorkerThreads, maxCompletionPortThreads;
            System.Threading.ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
            int availableWorkerThreads, availableCompletionPortThreads;
            System.Threading.ThreadPool.GetAvailableThreads(out availableWorkerThreads, out availableCompletionPortThreads);

            // Each pool limit is multiplied by this factor; for example, a maximum of 2047 worker
            // threads becomes a request for 8188.
            int numberFactor = 4;

            int new_maxWorkerThreads, new_maxCompletionPortThreads;
            int new_availableWorkerThreads, new_availableCompletionPortThreads;
            // SetMaxThreads returns false when it rejects the values, leaving the limits
            // unchanged; the new limits are read back only on success.
            if (System.Threading.ThreadPool.SetMaxThreads(maxWorkerThreads * numberFactor, maxCompletionPortThreads * numberFactor))
            {
                System.Threading.ThreadPool.GetMaxThreads(out new_maxWorkerThreads, out new_maxCompletionPortThreads);
                System.Threading.ThreadPool.GetAvailableThreads(out new_availableWorkerThreads, out new_availableCompletionPortThreads);
            }
            #endregion


        LastStartTime = DateTime.Now;
        CanRestart = Settings.Default.CanRestart;

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        try
        {
            // The handlers are registered before any form exists. SetUnhandledExceptionMode must
            // be called before controls are created, or it throws.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            //Close if OSK is still running
            Process[] oskProcesses = Process.GetProcessesByName("osk");
            // Closes any keyboard left over from an earlier run and waits for it to exit. A
            // keyboard process that has not exited a second after the close request is killed.
            foreach (Process osk in oskProcesses)
            {
                osk.CloseMainWindow();
                if (!osk.WaitForExit(1000))
                {
                    osk.Kill();
                }
                // Waits until the process reports that it has exited, including after a Kill, so
                // no old keyboard is still closing when the form starts.
                while (!osk.HasExited)
                {
                    Thread.Sleep(1);
                }
            }


            // The application mutex: held while the program runs and closed on shutdown
            // (MainForm.ProcessShutDownNoDialog); a second start finds it taken.
            bool firstInstance;
            // The true argument asks to own the mutex at once; the exception thrown below reaches
            // the first catch, which shows the "already running" message.
            m = new System.Threading.Mutex(true, "SolriFen", out firstInstance);
            if (!firstInstance)
                throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InstrumentStartedTwice,
                    "The application is already running.", "Instrument started twice.");

            if (args.Length == 0)
            {
                app = new MainForm();
            }
            else
            {
                // The first argument is read as an unsigned process id; a non-numeric or negative
                // value throws here and is logged by the general catch.
                uint pid = Convert.ToUInt32(args[0]);
                app = new MainForm(pid);
            }

            // Blocks until the main form closes.
            Application.Run(app);
        }
        catch (AC_MiddleTierPublic.VNAException.VNASystemException ve)
        {
            if (ve.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.InstrumentStartedTwice)
            {
                // The hidden top-most form owns the message box so it appears above other windows;
                // it is disposed once the box closes.
                using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
                {
                    form.TopMost = true;
                    System.Windows.Forms.MessageBox.Show(form, "Another instance of the application is running. Two instances of the application cannot be launched");
                }
            }
            else if (ve.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.VersionIncompatible)
            {
                using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
                {
                    form.TopMost = true;
                    DialogResult ans = System.Windows.Forms.MessageBox.Show(form, ve.Message, "Incompatible Version", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else if (ve.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.GraphicsModeNotAllowed)
            {
                HandleDirectXIssue(ve, app);
            }
            else
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(
                        BrireZo.ManagedEventLog.LogSources.SolriFenApp,
                         String.Format("Application exit due to {0}", ve.ToString()));
            }
        }
        catch (Exception e)
        {
            // Only DirectX or D3DControls failures are handled here. Any other exception is logged
            // before Main ends.
            if (e.Source == "Microsoft.DirectX.Direct3D" || e.Source == "D3DControls")
            {
                HandleDirectXIssue(e, app);
            }
            else
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(
                        BrireZo.ManagedEventLog.LogSources.SolriFenApp,
                         String.Format("Application exit due to {0}", e.ToString()));
            }
        }
    }
    #endregion

        /// <summary>
        /// Saves state with an explanatory message, logs the exception, shuts down the system
        /// control and ends the process with code 1. Any error in those steps is swallowed, and the
        /// finally then asks the message loop to exit instead.
        /// </summary>
        private static void HandleDirectXIssue(Exception ex, MainForm app)
        {
            try
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(String.Format("The application has encountered an issue with DirectX {0}", System.Environment.NewLine));
                    sb.Append("or the display device and needs to close.");

                    if (app != null)
                        app.LastChangeSave(sb.ToString());
                    BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(
                            BrireZo.ManagedEventLog.LogSources.SolriFenApp,
                             String.Format("Application exit due to {0}", ex.ToString()));

                    if (app != null)
                    {
                        if (app.SystemControl != null)
                            app.SystemControl.ShutDownApplication();
                    }

                    System.Environment.Exit(1);
                }
                catch (Exception ex1)
                {

                }
            }
            finally
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Suspend only shows a warning. Resume shows a notice and ends the process with code 1,
        /// which the finally does even if the message box throws.
        /// </summary>
        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            try
            {
                try
                {

                    if (e.Mode == PowerModes.Suspend)
                    {
                        MessageBox.Show("Application does not support standby mode.  ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (e.Mode == PowerModes.Resume)
                    {
                        DialogResult res = MessageBox.Show("Application does not support standby mode.  Exiting Rendalor-VNA  SFP application.  ", "Important Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Application.Exit();
                    }
                }
                catch (Exception ex)
                {

                }

            }
            finally
            {
                if (e.Mode == PowerModes.Resume)
                {
                    System.Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// The trailing space separates this prefix from the text callers append, such as "Error"
        /// in the dialog title.
        /// </summary>
        private static string GetInstrumentString()
        {
            string instrumentType = "Rendalor Application ";
            return instrumentType;
        }

        /// <summary>
        /// Handles exceptions from threads other than the UI thread. The dialog's buttons are
        /// Abort, Retry and Ignore, so any clicked button closes the mutex and ends the process.
        /// The result stays Cancel only when logging or the dialog throws; the catch then asks the
        /// application to exit.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            DialogResult result = DialogResult.Cancel;
            try
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(
                        BrireZo.ManagedEventLog.LogSources.SolriFenApp,
                         "Non UI Unhandled exception caught in the" + GetInstrumentString() + ": " + e.ExceptionObject.ToString());

                result = ShowThreadExceptionDialog(GetInstrumentString() + "Error", (Exception)e.ExceptionObject);
            }
            catch (Exception ex)
            {
                try
                {
                    MessageBox.Show("Application Non-UI Error", "Application Non-UI Error." + ex.Message,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Application.Exit();
                }
            }

            if (result == DialogResult.Abort || result == DialogResult.Retry || result == DialogResult.Ignore)
            {
                if (m != null)
                {
                    m.Close();
                }

                System.Environment.Exit(1);
            }
        }

        /// <summary>
        /// Handles exceptions raised on the UI thread during the message loop. Only Abort closes
        /// the mutex and exits; Retry or Ignore return to the loop and the program keeps running.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            DialogResult result = DialogResult.Cancel;
            try
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(
                        BrireZo.ManagedEventLog.LogSources.SolriFenApp,
                         e.Exception.ToString());

                result = ShowThreadExceptionDialog(GetInstrumentString() + "Error", e.Exception);
            }
            catch
            {
                try
                {
                    // Reached when logging or the dialog fails; result is still Cancel here, so
                    // the Abort check below is skipped.
                    MessageBox.Show("Application Error", "Application Error",
                        MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                }
                finally
                {
                    Application.Exit();
                }
            }

            // Exits the program when the user clicks Abort.
            if (result == DialogResult.Abort)
            {
                if (m != null)
                {
                    m.Close();
                }
                Application.Exit();
            }
        }

        // Creates the error message and displays it.
        private static DialogResult ShowThreadExceptionDialog(string title, Exception e)
        {
            // Combines the exception message and stack trace into one text and returns the button
            // the user clicked.
            string errorMsg = "An application error occurred. Please contact Rendalor customer service with the following information:\n\n";
            errorMsg = errorMsg + e.Message + "\n\nStack Trace:\n" + e.StackTrace;
            return MessageBox.Show(errorMsg, title, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Casts the stored integer setting to the enum; an integer with no matching member is kept
        /// as that raw value.
        /// </summary>
        private static InstrumentType InstrumentType
        {
            get
            {
                return (InstrumentType)Settings.Default.InstrumentType;
            }


        }

        /// <summary>
        /// True when the configured instrument type is either of the two enum values compared
        /// below.
        /// </summary>
        private static bool IsVesuvius
        {
            get
            {
                bool bIsVesuviusT = false;

                if ((InstrumentType == InstrumentType.Vesuvius) || (InstrumentType == InstrumentType.VesuviusT))
                    bIsVesuviusT = true;

                return bIsVesuviusT;
            }
        }

    }

}
