/*
 * Runs a Windows Forms tray daemon that shows the state of an IVI server and lets the user start
 * or stop it, open a local web viewer, view a log and clear a cache folder. MainForm builds the
 * tray menu, then subscribes to a StateMachine. Log messages from the StateMachine go to a shared
 * log text box, and its state events pick one of three menu-and-icon layouts. Menu clicks either
 * ask the StateMachine for the next state or toggle local UI state. Work that may start on another
 * thread is queued to the form's thread with BeginInvoke, and Settings exposes one synchronized
 * settings instance.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Messaging;
using System.ServiceProcess;
using System.Drawing;

namespace ShockLineTrayDaemon.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Wrapped by ApplicationSettingsBase.Synchronized so the one shared instance can be used
        /// from several threads; Default returns this same object every time.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}

namespace ShockLineTrayDaemon
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// ShockLine cache folder location    
        /// </summary>
        const string shockLineCachePath = @"C:\ProgramData\Rendalor Company\AC-VNA-Shockline\Dependencies\Serialization\";

        /// <summary>
        /// The tray icon owns the context menu built in the constructor; WndProc disposes it on
        /// WM_CLOSE so it is taken out of the notification area.
        /// </summary>
        private NotifyIcon trayIcon = new NotifyIcon();
        private ContextMenuStrip trayContextMenu = new ContextMenuStrip();

        private ToolStripMenuItem controlShockLineViewer;
        private ToolStripMenuItem controlIvi;
        private ToolStripMenuItem controlLogViewer;
        private ToolStripMenuItem controlShockLineCache;
        /// <summary>
        /// Label between separators that shows the current server status; each state method also
        /// copies its text into the tray tooltip.
        /// </summary>
        private ToolStripLabel statusLine;

        private StateMachine stateMachine = null;

        private System.ComponentModel.IContainer components;

        private MenuItem modeMenuItem = new MenuItem();

        private enum IconType {Red = 2, Yellow = 3, Green = 5};

        [DllImport("user32.dll")]
        static extern IntPtr PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        /// <summary>
        /// True while the log viewer is meant to be open; it drives the Show/Hide caption and is
        /// flipped only by LogViewerState.
        /// </summary>
        private bool controlLogViewerRunning = false;

        private Form LogWindow = null;
        /// <summary>
        /// One RichTextBox lives for the whole run and is moved into each new log window, so
        /// messages logged while no window is open still appear the next time one opens.
        /// </summary>
        private System.Windows.Forms.RichTextBox logTextBox = new System.Windows.Forms.RichTextBox();

        /// <summary>
        /// Resource lookups return object; the constructor casts each with as, so a resource that
        /// is not an Icon becomes a null slot in icons.
        /// </summary>
        private object iconBase = Properties.Resources.ResourceManager.GetObject("ShockLine");
        private object iconClose =  Properties.Resources.ResourceManager.GetObject("Icon_IVI_o");
        private object iconConnect = Properties.Resources.ResourceManager.GetObject("Icon_IVI_c");
        private object iconConnected = Properties.Resources.ResourceManager.GetObject("Icon_IVI_g");
        private object iconWaiting = Properties.Resources.ResourceManager.GetObject("Icon_IVI_w");
        private object iconIdle = Properties.Resources.ResourceManager.GetObject("Icon_IVI_i");
 
        /// <summary>
        /// Indexed by casting StateMachine.IconType values to int, so those values must stay within
        /// 0 to 5.
        /// </summary>
        private Icon[] icons = new Icon[6];

        public MainForm()
        {
            // Sends Trace.WriteLine output, which every error handler here uses, to the debugger
            // output.
            Trace.Listeners.Add(new DefaultTraceListener());
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            // The form itself stays out of sight: minimized, no taskbar button, no control box and
            // zero height; the user works only through the tray icon.
            WindowState = FormWindowState.Minimized;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ControlBox = false;
            this.BackColor = Color.White;
            this.ForeColor = Color.Black;
            this.Text = "ShockLine Daemon Main Form";
            this.Width = 400;
            this.Height = 0;
            logTextBox.ReadOnly = true;
            logTextBox.BackColor = Color.White;
            logTextBox.Dock = DockStyle.Fill;
            logTextBox.HideSelection = false;
       
            Screen screen = Screen.AllScreens[0];
            Rectangle resolution = screen.Bounds;
            // Places the form just left of and above the first screen's bounds; for a screen at
            // (0,0) and Width 400 this gives (-400, 0). StartPosition is Manual so this Location
            // is honored.
            int x = resolution.Left - (this.Width);
            int y = resolution.Top - (this.Height);
            Location = new Point(x, y);
            TopMost = false;

            // The first three items start with empty captions; the state method run at the end of
            // the constructor fills them in.
            controlIvi = new System.Windows.Forms.ToolStripMenuItem("", null, new System.EventHandler(this.ControlIviServer_Click));
            trayContextMenu.Items.Add(controlIvi);

            controlLogViewer = new System.Windows.Forms.ToolStripMenuItem("", null, new System.EventHandler(this.ControlLogViewer_Click));
            trayContextMenu.Items.Add(controlLogViewer);
          
            controlShockLineViewer = new System.Windows.Forms.ToolStripMenuItem("", null, new System.EventHandler(this.ControlShockLineViewer_Click)); 
            trayContextMenu.Items.Add(controlShockLineViewer);

            trayContextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            statusLine = new System.Windows.Forms.ToolStripLabel("");
            statusLine.AutoSize = true;
            trayContextMenu.Items.Add(statusLine);

            trayContextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            controlShockLineCache = new System.Windows.Forms.ToolStripMenuItem("Clear Cache", null, new System.EventHandler(this.ControlShockLineCache_Click));
            trayContextMenu.Items.Add(controlShockLineCache);

            trayContextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            // Close goes through a confirmation dialog before the process exits.
            trayContextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem("Close", null, new System.EventHandler(this.ExitApp_Click)));

            trayContextMenu.AutoSize = true;
            trayIcon.ContextMenuStrip = trayContextMenu;
            trayIcon.Text = "ShockLine Daemon";

            icons[(int)(StateMachine.IconType.Base)] = iconBase as Icon;
            icons[(int)(StateMachine.IconType.Close)] = iconClose as Icon;
            icons[(int)(StateMachine.IconType.Idle)] = iconIdle as Icon;
            icons[(int)(StateMachine.IconType.Waiting)] = iconWaiting as Icon;
            icons[(int)(StateMachine.IconType.Connect)] = iconConnect as Icon;
            icons[(int)(StateMachine.IconType.Connected)] = iconConnected as Icon;

            // Handlers are attached before the initial state is chosen, so log and state events
            // raised from then on reach the form.
            stateMachine = new StateMachine();
            stateMachine.LogEvent += new System.EventHandler(LogEventHandler);
            stateMachine.StateEvent += new System.EventHandler(StateEventHandler);

            // Init state
            if (stateMachine.IviServiceRunning())
            {
                // Passes true because the constructor runs on the UI thread before the window
                // handle exists, when BeginInvoke would throw; the layout is applied inline
                // instead.
                DefaultState(true);
            }
            else
            {
                IviServerInactiveState(true);
            }
        }
 
        /// <summary>
        /// Appends a line stamped HH:mm:ss.fff, such as "14:03:07.512 Log viewer has been shown",
        /// to the shared log box. BeginInvoke queues the append on the form's thread, so other
        /// threads can call this; if queuing fails, the error goes only to Trace.
        /// </summary>
        private void LogViewer(string msg)
        {
            MethodInvoker  del = null;
            try
            {
                if (del == null)
                    del = delegate()
                {
                     logTextBox.AppendText(DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg + Environment.NewLine);
                };
                BeginInvoke(del);
            }
            catch (Exception e)
            {
                Trace.WriteLine("Log Viewer error: " + e.Message);
            }
        }

        /// <summary>
        /// Closes the log window if one is open and drops the reference; controlLogViewerRunning is
        /// left for the caller to manage.
        /// </summary>
        private void HideLogViewer()
        {
            if (LogWindow != null)
            {
                LogWindow.Close();
                LogWindow = null;
            }
            LogViewer("Log viewer has been hidden");
        }

        /// <summary>
        /// Builds a fresh 600x400 window around the shared log box and shows it modally, so this
        /// call does not return until that window closes. If the flag is still set afterwards, the
        /// window was closed from its own title bar, not from the menu. In that case LogViewerState
        /// flips the flag back and the caption returns to Show.
        /// </summary>
        private void ShowLogViewer()
        {
            LogWindow = new Form();
            LogWindow.Text = "ShockLine Daemon Log Viewer";
            LogWindow.Width = 600;
            LogWindow.Height = 400;
            LogWindow.MinimizeBox = false;
            LogWindow.MaximizeBox = false;
            LogWindow.StartPosition = FormStartPosition.CenterScreen;
            LogWindow.Controls.Add(logTextBox);

            LogViewer("Log viewer has been shown");
            LogWindow.ShowDialog();

            if (controlLogViewerRunning)
            {
                LogViewerState();
                LogViewer("Log viewer has been hidden");
                LogWindow = null;
            }
        }

        /// <summary>
        /// Forwards StateMachine log messages to the log box, and enables or disables the log
        /// viewer item on two exact message texts; any other text is only logged.
        /// </summary>
        private void LogEventHandler(object sender, EventArgs e)
        {
            if (e is LogEventArgs)
            {
                LogEventArgs instance = e as LogEventArgs;
                string msg = instance.GetMessage();
                LogViewer(msg);
                if (msg.Equals("Send start command to IVI server"))
                {
                    controlLogViewer.Enabled = true;
                }
                else if (msg.Equals("Send stop command to IVI server"))
                {
                    controlLogViewer.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Maps a state reported by the StateMachine to one of the layout methods. For Inactive and
        /// Default, GetIsTrue is passed on as the isMainThread flag; IviServerConnected gets the
        /// event message as a status hint; any other state changes nothing.
        /// </summary>
        private void StateEventHandler(object sender, EventArgs e)
        {
            if (e is StateEventArgs)
            {
                StateEventArgs instance = e as StateEventArgs;
                StateMachine.State currentState = instance.GetState();
                switch (currentState)
                {
                    case StateMachine.State.IviServerInactive:
                        IviServerInactiveState(instance.GetIsTrue());
                        break;
                    case StateMachine.State.IviServerConnected:
                        IviServerConnectedState(instance.GetMessage());
                        break;
                    case StateMachine.State.Default:
                        DefaultState(instance.GetIsTrue());
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Hiding and reshowing the label makes the menu recompute its size after the label text
        /// changes. Runs inline on the UI thread and is queued with BeginInvoke otherwise.
        /// </summary>
        private void UpdateStatusLineLayout(bool isMainThread)
        {
            {
                MethodInvoker inv = delegate()
                {
                    // Update layout
                    statusLine.Visible = false;
                    statusLine.Visible = true;
                };
                if (isMainThread)
                {
                    inv();
                }
                else
                {
                    BeginInvoke(inv);
                }
            }
        }

        /// <summary>
        /// Layout for a running but idle server: all three items enabled, the IVI item offers Stop,
        /// the status reads "IVI server running (idle)" and the Waiting icon is shown. Exceptions
        /// are logged and not rethrown.
        /// </summary>
        private void ChangeDefaultState(bool isMainThread)
        {
            try
            {
                controlShockLineViewer.Enabled = true;
                controlShockLineViewer.Text = controlShockLineViewerText();
                controlShockLineViewer.ToolTipText = "";
                
                controlIvi.Enabled = true;
                controlIvi.Text = "Stop IVI Server";
                controlIvi.ToolTipText = "";

                controlLogViewer.Enabled = true;
                controlLogViewer.Text = controlLogViewerText();
                controlLogViewer.ToolTipText = "";

                statusLine.Text = "IVI server running (idle)";
                UpdateStatusLineLayout(isMainThread);
                trayIcon.Icon = icons[(int)(StateMachine.IconType.Waiting)];
                trayIcon.Text = "ShockLine Daemon" + "\n" + statusLine.Text;
                trayIcon.Visible = true;
            }
            catch (Exception e)
            {
                string msg = "Error in DefaultState: " + e.Message;
                Trace.WriteLine(msg);
                LogViewer(msg);
            }
        }
        /// <summary>
        /// Runs ChangeDefaultState directly when already on the UI thread and queues it with
        /// BeginInvoke otherwise, so the whole layout change happens on the form's thread.
        /// </summary>
        private void DefaultState(bool isMainThread)
        {
            {
                MethodInvoker inv = delegate()
                {
                    ChangeDefaultState(isMainThread);
                };
                if (isMainThread)
                {
                    inv();
                }
                else
                {
                    BeginInvoke(inv);
                }
            }
        }   

        private string controlShockLineViewerText()
        {
            string caption = "Show ShockLine Web Viewer";
            return caption;
        }

        /// <summary>
        /// Gives "Hide Log Viewer" while the flag is set and "Show Log Viewer" otherwise.
        /// </summary>
        private string controlLogViewerText()
        {
            string caption = (controlLogViewerRunning ? "Hide" : "Show") + " Log Viewer";
            return caption;
        }

        // State actions
        private void ShockLineViewerState()
        {
            try
            {
                string target = @"http://localhost:8000";
                // Process.Start with a URL hands it to the shell, which opens it in the default
                // browser; any failure is caught and logged.
                Process.Start(target);
                LogViewer("Shockline WebViewer has been shown");
                controlShockLineViewer.Text = controlShockLineViewerText();
            }
            catch (Exception e)
            {
                string msg = "Error in ShockLineViewerState: " + e.Message;
                Trace.WriteLine(msg);
                LogViewer(msg);

            }
        }

         /// <summary>
         /// Toggles the log viewer flag and refreshes the menu caption to match; it does not open
         /// or close the window itself.
         /// </summary>
         private void LogViewerState()
        {
            try
            {
             
                controlLogViewerRunning = ( controlLogViewerRunning == true ) ? false : true ;
                controlLogViewer.Text = controlLogViewerText();
               
            }
            catch (Exception e)
            {
                string msg = "Error in LogViewerState: " + e.Message;
                Trace.WriteLine(msg);
                LogViewer(msg);
            }
        }

        /// <summary>
        /// Layout for a stopped server: the web viewer item is disabled, the IVI item offers Start,
        /// the status reads "IVI server not running" and the Connected icon slot is used. Unlike
        /// DefaultState, it sets the controls on the calling thread and queues only the layout
        /// refresh.
        /// </summary>
        private void IviServerInactiveState(bool isMainThread)
        {
            try
            {
                controlShockLineViewer.Enabled = false;
                controlShockLineViewer.Text = controlShockLineViewerText();
                controlShockLineViewer.ToolTipText = "";

                controlIvi.Enabled = true;
                controlIvi.Text = "Start IVI Server";
                controlIvi.ToolTipText = "";

                controlLogViewer.Enabled = true;
                controlLogViewer.Text = controlLogViewerText();
                controlLogViewer.ToolTipText = "";

                statusLine.Text = "IVI server not running";
                UpdateStatusLineLayout(isMainThread);
                trayIcon.Icon = icons[(int)(StateMachine.IconType.Connected)];
                trayIcon.Text = "ShockLine Daemon" + "\n" + statusLine.Text;
                trayIcon.Visible = true;
            }
            catch (Exception e)
            {
                string msg = "Error in IviServerInactiveState: " + e.Message;
                Trace.WriteLine(msg);
                LogViewer(msg);
            }
        }

        /// <summary>
        /// Layout for a server with an active connection. The hint is appended to the status, so a
        /// hint of "(x)" gives "IVI server running (x)", and the web viewer item's tooltip notes
        /// the connection. The layout refresh is always queued with BeginInvoke.
        /// </summary>
        private void IviServerConnectedState(string hint)
        {
            try
            {
                controlShockLineViewer.Enabled = true;
                controlShockLineViewer.Text = controlShockLineViewerText();
                controlShockLineViewer.ToolTipText = "Active connection on IVI server";

                controlIvi.Enabled = true;
                controlIvi.Text = "Stop IVI Server";
                controlIvi.ToolTipText = "";

                controlLogViewer.Enabled = true;
                controlLogViewer.Text = controlLogViewerText();
                controlLogViewer.ToolTipText = "";

                statusLine.Text = "IVI server running " + hint;
                UpdateStatusLineLayout(false);
                trayIcon.Icon = icons[(int)(StateMachine.IconType.Idle)];
                trayIcon.Text = "ShockLine Daemon" + "\n" + statusLine.Text;
                trayIcon.Visible = true;
            }
            catch (Exception e)
            {
            string msg = "Error in IviServerConnectedState: " + e.Message;
                Trace.WriteLine(msg);
                LogViewer(msg);
            }
        }
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            // Listen for operating system messages.
            switch (msg.Msg)
            {
                    // WM_CLOSE: remove the tray icon before the window closes.
                case 0x0010:
                    // Disposing here, before base processing, takes the icon off the tray while
                    // the window still exists; every message, WM_CLOSE included, still reaches the
                    // base handler.
                    trayIcon.Dispose();
                    break;
            }
            // Call the base WndProc to default processing of
            // any messages this class does not process.
            base.WndProc(ref msg);
        }

        protected void ShowMainForm_MouseUp(object sender, EventArgs e)
        {
            // Restores the form to Normal on a left-button release; the cast requires the event
            // args to be MouseEventArgs.
            if (((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                WindowState = FormWindowState.Normal;
            }
        }
       
        protected void ControlIviServer_Click(object sender, EventArgs e)
        {
            // Picks Stop or Start from the live service check rather than from the menu caption,
            // so the command follows the actual service state.
            StateMachine.Command command = (stateMachine.IviServerRunning()) ? StateMachine.Command.StopIviServer : StateMachine.Command.StartIviServer;
            stateMachine.MoveToNextState(command);
        }

        protected void ControlShockLineViewer_Click(object sender, EventArgs e)
        {
            ShockLineViewerState();
        }

        /// <summary>
        /// Flips the flag first, then opens or closes the window to match. Opening is modal, so
        /// this handler blocks until the log window closes.
        /// </summary>
        protected void ControlLogViewer_Click(object sender, EventArgs e)
        {
            LogViewerState();
            if (controlLogViewerRunning)
            {
                ShowLogViewer();
            }
            else
            {
                HideLogViewer();
            }
        }

         protected void ControlShockLineCache_Click(object sender, EventArgs e)
        {
            // Cancel is the default button, so pressing Enter leaves the cache alone.
            System.Windows.Forms.DialogResult result = MessageBox.Show("ShockLine runtime cache will be cleared.  Your LastUsed setup will be reset to the system defaults. Are you sure wish to clear the cache?",
                trayIcon.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (System.Windows.Forms.DialogResult.OK == result)
            {               
                // The path constant ends in a backslash, so the batch file name is appended
                // directly; the cache folder itself is passed as the last argument.
                stateMachine.ShellExecute(shockLineCachePath+"clear.bat","", shockLineCachePath);
            }
       }

        /// <summary>
        /// Closes any open log window first, then returns true only when the user picks OK; Cancel
        /// is the default button.
        /// </summary>
        protected bool ConfirmationDialog()
        {
            HideLogViewer();
            System.Windows.Forms.DialogResult result = MessageBox.Show("ShockLine daemon will be closed and you won't be able to start IVI service. Are you sure?",
                trayIcon.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            return System.Windows.Forms.DialogResult.OK == result;
        }

        protected void ExitApp_Click(object sender, EventArgs e)
        {
            if (ConfirmationDialog() == false)
            {
                return;
            }
            // Environment.Exit ends the process at once with exit code 1 once the user has
            // confirmed.
            System.Environment.Exit(1);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when called from Dispose and the container
            // exists, then lets the base form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
        /// <summary>
        /// Designer setup of scaling, client size, name, title and the form icon from MainForm's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "ShockLine Daemon";
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Carries one log text from the StateMachine to LogEventHandler, which reads it back with
    /// GetMessage.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(string mess)
        {
            this.message = mess;
        }

        public string GetMessage()
        {
            return message;
        }

        private string message;
    }
}
