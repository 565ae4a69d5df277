/*
 * Starts the tray program only when no instance answers on the IPC channel. It asks the remote
 * operating-time object for the count, and any failure is taken to mean none is running. When
 * starting, it routes UI-thread and other unhandled exceptions to the event log before running the
 * Operating form.
 */
using System;
using System.Windows.Forms;

namespace operatinghours
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //take the standard mind set there is an instance running
            //only when the running instance cannot be reached
            //we set smacked to false to make the app run
            bool smacked = true;
           try
           {
                // Activator.GetObject only builds a proxy; the OHGetOperatingTime call is what
                // contacts a running instance, so that call decides the outcome.
                OHsharedll.IOHOperatingTime toh = (OHsharedll.IOHOperatingTime)
                Activator.GetObject(typeof(OHsharedll.IOHOperatingTime),
                "ipc://VectorStar/OperatingTimeRemoteObject.rem");
                toh.OHGetOperatingTime();
           }
           catch
           {
                smacked = false;
           }
           finally
           {
               // When an instance answered, Main returns without starting anything.
               if (!smacked)
               {
                    // The handler setup must come before Application.Run, and
                    // SetUnhandledExceptionMode has to be set before any form is created.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Add the event handler for handling UI thread exceptions to the event.
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

                    // Set the unhandled exception mode to force all Windows Forms errors to go through
                    // our handler.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                    // Add the event handler for handling non-UI thread exceptions to the event. 
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    Application.Run(new Operating());
               };
               
           };

        }

        // Log non-UI thread exceptions to the event log and terminate the process.
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                BrireZo.ManagedEventLog.Instance.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Operatinghours,
                    e.ExceptionObject.ToString());
                
            }
            finally
            {
                // Environment.Exit ends the process without closing forms, so the closing save
                // does not run on this path and the files keep the last periodic save.
                Environment.Exit(1);
            };
        }

        // Log UI thread exceptions to the event log and exit the application.
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                BrireZo.ManagedEventLog.Instance.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Operatinghours,
                    e.Exception.ToString());

            }
            finally
            {
                // Application.Exit closes the form, which runs its closing save.
                Application.Exit();
            };
        }
    }

}
