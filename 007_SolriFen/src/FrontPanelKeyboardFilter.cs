/*
 * Turns front-panel input into application events. The panel's keys arrive as Ctrl+Shift hotkeys
 * registered with a zero window handle, so Win32 posts WM_HOTKEY to the registering thread's
 * queue. PreFilterMessage, as an IMessageFilter, picks these up and calls
 * OnFrontPanelFunctionKeyPress, which raises OnKeyPressed or OnKnobEvent and, through GetKeyEnum,
 * lights the matching key LED. Knob turns come from the FrontPanelWrapClass singleton into
 * OnSpinKnobTurn, which adjusts the static TickSpeed in FrontPanelKnobActionListener, directly or
 * through the WaitProc pool thread, before DoKnobEvent raises a direction and speed.
 * DisableFrontPanel blocks key and knob input except the ClearSelect and Escape path.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using static SolriFen.GUIEnum;
using SolriFen.Events;
using AC_UI_FrontPanel;
using System.Threading;

namespace SolriFen
{
    /// <summary>
    /// Virtual-key codes that serve two purposes: each value is both the key passed to
    /// RegisterHotKey and that hotkey's id. The key code in a WM_HOTKEY lParam is therefore the
    /// same number GetKeyEnum and OnFrontPanelFunctionKeyPress switch on.
    /// </summary>
    abstract class HotKeys
    {
        //Keys
        public const int Calibration = 0x51;    //Q
        public const int Measurement = 0x57;    //W
        public const int Application = 0x45;    //E
        public const int System = 0x52;         //R
        public const int File = 0x59;           //Y
        public const int Help = 0x54;           //T
        public const int Preset = 0x55;         //U
        public const int Frequency = 0x41;      //A
        public const int Power = 0x53;          //S
        public const int Sweep = 0x44;          //D
        public const int Average = 0x46;        //F
        public const int Response = 0x47;       //G
        public const int Display = 0x48;        //H
        public const int Scale = 0x4A;          //J
        public const int Marker = 0x30;         //0
        public const int Channel = 0x39;        //9
        public const int Trace = 0x38;          //8
        public const int Shutdown = 0x7B;       // F12
        public const int Select = 0x50;         //P
        public const int KnobSelect = 0x5A;     //Z
        /// <summary>
        /// Registered like the others, but PreFilterMessage also feeds it in for a plain Escape
        /// key-down.
        /// </summary>
        public const int ClearSelect = 0xAA;

    }

    /// <summary>
    /// This class will filter the messages from the message pump of
    /// a window based Win32 application.
    /// It is used translate front panel keypress back to corresponding keyboard
    /// key codes.
    /// </summary>
    internal class FrontPanelKeyboardFilter : IFrontPanelKeyBoardFilter, IMessageFilter, IDisposable
    {
        #region Interface Members
        /// <summary>
        /// The key press event handler.
        /// </summary>
        private System.EventHandler<FrontPanelKeyEventArg> KeyEvent;

        /// <summary>
        /// The knob event handler.
        /// </summary>
        private System.EventHandler<FrontPanelKnobEventArg> KnobEvent;
        /// <summary>
        /// Explicit accessors keep subscribers in the private delegate fields, so this class can
        /// null-check and invoke them directly.
        /// </summary>
        public event System.EventHandler<FrontPanelKeyEventArg> OnKeyPressed
        {
            add { KeyEvent += value; }
            remove { KeyEvent -= value; }
        }

        /// <summary>
        /// Raised with KnobDirectionEnum.Select for a knob push, and with Foward or Backward plus a
        /// speed for a turn.
        /// </summary>
        public event System.EventHandler<FrontPanelKnobEventArg> OnKnobEvent
        {
            add { KnobEvent += value; }
            remove { KnobEvent -= value; }
        }

        /// <summary>
        /// Required by the interface; the body is empty, so calling it has no effect.
        /// </summary>
        public void FlushOutputQueue()
        {
        }
        #endregion
        #region Data Members
        /// <summary>
        /// Last LED chosen. It starts as LED_FrequencyKey but is not sent to the panel until the
        /// BacklightSetting setter runs; OnTerminatorKeyPressed resends whatever it holds.
        /// </summary>
        AC_UI_FrontPanel.KeyConstants backlightSetting = KeyConstants.LED_FrequencyKey;
        private static IntPtr m_hWndActiveCntrl;
        private FrontPanelWrapClass m_frontPanel;
        private Form m_mainWindow;
        private bool isDisposed = false;
        private static readonly int WM_KEYUP = 0x0101;
        private static readonly int WM_KEYDOWN = 0x0100;
        private static readonly int WM_HOTKEY = 0x0312;
        private static readonly int VK_UP = 0x26;
        private static readonly int VK_DOWN = 0x28;
        private static readonly int VK_NEXT = 0x22;
        private static readonly int VK_PREV = 0x21;
        private static readonly uint LPARAMKEYUP = 0xc0000001;
        private static readonly uint LPARAMKEYDOWN = 0x20000000;
        private static readonly uint WM_LBUTTONDOWN = 0x0201;
        private ulong m_timeLastTick = WinAPI.timeGetTime();
        public bool helpActive = false;
        /// <summary>
        /// While true, PreFilterMessage swallows hotkeys other than ClearSelect, key-downs other
        /// than Escape and every key-up, and DoKnobEvent raises nothing. It is set through
        /// DisableFrontPanel.
        /// </summary>
        private bool disableFP = false;
        /// <summary>
        /// Set by OverrideHelpSwitch and cleared whenever the Help hotkey arrives, even while the
        /// panel is disabled, because that check runs first.
        /// </summary>
        private bool forceHelpDisplay = false;
        /// <summary>
        /// Direction and tick count of the latest knob turn, written by OnSpinKnobTurn and read by
        /// DoKnobEvent on the same call.
        /// </summary>
        private TurnKnobConstants turnKnobDirection = TurnKnobConstants.TurnKnobConstants_TURN_LEFT;
        private int numTicks = 0;
        private IntPtr hWnd;
        #endregion

        #region Private
        /// <summary>
        /// Signalled once per knob turn while Frequency is the current knob parameter; WaitProc
        /// waits on it with a 200 ms timeout.
        /// </summary>
        private AutoResetEvent knobEvent = new AutoResetEvent(false);
        /// <summary>
        /// Rate and time of the previous signalled turn, which WaitProc compares against to tell a
        /// speeding-up knob from a slowing one.
        /// </summary>
        private float lastRate = 0.0f;
        private DateTime lastCallTime = System.DateTime.Now;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainWindow"></param>
        public FrontPanelKeyboardFilter(MainFrame.MainForm mainWindow)
        {
            m_frontPanel = FrontPanelWrapClass.Instance();
            m_mainWindow = mainWindow;
            hWnd = m_mainWindow.Handle;
            // RegisterHotKeys overwrites hWnd with zero, so the handle read just before is
            // discarded and the hotkeys belong to this thread's queue. UnRegisterHotKeys relies on
            // hWnd still being zero.
            RegisterHotKeys();

            // Knob turns reach OnSpinKnobTurn through the shared panel singleton's event.
            m_frontPanel.OnSpinKnobTurn += new OnSpinKnobTurnEventHandler(this.OnSpinKnobTurn);

            disableFP = false;
            // Starts the endless WaitProc loop on a pool thread. Only this constructor does so;
            // with the Form overload, frequency-knob turns still signal knobEvent, but nothing
            // waits on it and TickSpeed does not change for them.
            System.Threading.ThreadPool.QueueUserWorkItem(
                new WaitCallback(WaitProc));

        }

        /// <summary>
        /// Same wiring as the MainForm overload, without starting WaitProc.
        /// </summary>
        public FrontPanelKeyboardFilter(Form mainWindow)
        {
            m_frontPanel = FrontPanelWrapClass.Instance();
            m_mainWindow = mainWindow;
            hWnd = m_mainWindow.Handle;
            RegisterHotKeys();

            m_frontPanel.OnSpinKnobTurn += new OnSpinKnobTurnEventHandler(this.OnSpinKnobTurn);

            disableFP = false;

        }
        #endregion
        # region Destructor

        /// <summary>
        /// Dispose calls GC.SuppressFinalize, so this finalizer runs only when Dispose was never
        /// called; it then unregisters the hotkeys itself.
        /// </summary>
        ~FrontPanelKeyboardFilter()
        {
            if (!isDisposed)
                Dispose();
            isDisposed = true;
        }

        /// <summary>
        /// Removes each of the 21 hotkeys registered by RegisterHotKeys and tells the GC to skip
        /// the finalizer.
        /// </summary>
        public void Dispose()
        {
            UnRegisterHotKeys();
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// With a zero window handle, Win32 posts WM_HOTKEY to this thread's message queue rather
        /// than to a window procedure, which is why PreFilterMessage sees it. Each code is its own
        /// hotkey id.
        /// </summary>
        private void RegisterHotKeys()
        {
            // Combines MOD_CONTROL and MOD_SHIFT, so every front-panel hotkey needs both held
            // alongside the key.
            const uint ctrl = (uint)(KeyModifiers.MOD_CONTROL | KeyModifiers.MOD_SHIFT);
            hWnd = new IntPtr(0);
            //Register Hotkeys
            WinAPI.RegisterHotKey(hWnd, HotKeys.Calibration, ctrl, HotKeys.Calibration);//Q
            WinAPI.RegisterHotKey(hWnd, HotKeys.Measurement, ctrl, HotKeys.Measurement);//W
            WinAPI.RegisterHotKey(hWnd, HotKeys.Application, ctrl, HotKeys.Application);//E
            WinAPI.RegisterHotKey(hWnd, HotKeys.System, ctrl, HotKeys.System);//R
            WinAPI.RegisterHotKey(hWnd, HotKeys.File, ctrl, HotKeys.File);//Y
            WinAPI.RegisterHotKey(hWnd, HotKeys.Help, ctrl, HotKeys.Help);//T
            WinAPI.RegisterHotKey(hWnd, HotKeys.Preset, ctrl, HotKeys.Preset);//U
            WinAPI.RegisterHotKey(hWnd, HotKeys.Frequency, ctrl, HotKeys.Frequency);//A
            WinAPI.RegisterHotKey(hWnd, HotKeys.Power, ctrl, HotKeys.Power);//S
            WinAPI.RegisterHotKey(hWnd, HotKeys.Sweep, ctrl, HotKeys.Sweep);//D
            WinAPI.RegisterHotKey(hWnd, HotKeys.Average, ctrl, HotKeys.Average);//F
            WinAPI.RegisterHotKey(hWnd, HotKeys.Response, ctrl, HotKeys.Response);//G
            WinAPI.RegisterHotKey(hWnd, HotKeys.Display, ctrl, HotKeys.Display);//H
            WinAPI.RegisterHotKey(hWnd, HotKeys.Scale, ctrl, HotKeys.Scale);//J
            WinAPI.RegisterHotKey(hWnd, HotKeys.Marker, ctrl, HotKeys.Marker);//0
            WinAPI.RegisterHotKey(hWnd, HotKeys.Channel, ctrl, HotKeys.Channel);//9
            WinAPI.RegisterHotKey(hWnd, HotKeys.Trace, ctrl, HotKeys.Trace);//8
            WinAPI.RegisterHotKey(hWnd, HotKeys.Select, ctrl, HotKeys.Select);//P
            WinAPI.RegisterHotKey(hWnd, HotKeys.KnobSelect, ctrl, HotKeys.KnobSelect);//Z
            WinAPI.RegisterHotKey(hWnd, HotKeys.Shutdown, ctrl, HotKeys.Shutdown);//F12
            WinAPI.RegisterHotKey(hWnd, HotKeys.ClearSelect, ctrl, HotKeys.ClearSelect);//ESCAPE
        }

        /// <summary>
        /// Clear Hot Keys.
        /// </summary>
        private void UnRegisterHotKeys()
        {
            // Unregistration must use the same hWnd and ids as registration; hWnd is still zero
            // from RegisterHotKeys.
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Calibration);//Q
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Measurement);//W
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Application);//E
            WinAPI.UnregisterHotKey(hWnd, HotKeys.System);//R
            WinAPI.UnregisterHotKey(hWnd, HotKeys.File);//Y
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Help);//T
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Preset);//U
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Frequency);//A
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Power);//S
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Sweep);//D
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Average);//F
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Response);//G
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Display);//H
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Scale);//J
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Marker);//0
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Channel);//9
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Trace);//8
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Select);//P
            WinAPI.UnregisterHotKey(hWnd, HotKeys.KnobSelect);//Z
            WinAPI.UnregisterHotKey(hWnd, HotKeys.Shutdown);
            WinAPI.UnregisterHotKey(hWnd, HotKeys.ClearSelect);
        }

        /// <summary>
        /// Handling of the keyboard key press messages.
        /// This method will filter out desired key press messages from front panel
        /// and call the corresponding
        /// call back function for handling them.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            Keys fKeyEnum = 0;
            int FrontPanelKey = 0;
            if (m.Msg == WM_HOTKEY)
            {
                // For WM_HOTKEY, the high word of lParam is the virtual-key code and the low word
                // the modifiers. Ctrl+Shift+Q, for example, gives 0x00510006 >> 16 = 0x51, which
                // is HotKeys.Calibration.
                FrontPanelKey = (int)m.LParam >> 16;
                if (FrontPanelKey == HotKeys.Help)
                    forceHelpDisplay = false;

                // While disabled, only ClearSelect gets through; returning true removes the
                // message so no window receives it.
                if (FrontPanelKey != HotKeys.ClearSelect && disableFP)
                {
                    return (true);
                }

                // OnFrontPanelFunctionKeyPress returns true in every case, so each hotkey reaching
                // this point is consumed and the key-down and key-up checks below never see it.
                if (OnFrontPanelFunctionKeyPress((uint)FrontPanelKey))
                    return (true);
            }

            // When disabled, every key-down except Escape is swallowed; Escape falls through to
            // the switch below so it can still clear.
            if (m.Msg == WM_KEYDOWN && disableFP)
            {
                // WParam carries the virtual-key code, whose values line up with the Keys enum.
                fKeyEnum = (Keys)((int)m.WParam & 0xFFFF);
                if (fKeyEnum != Keys.Escape)
                {
                    return (true);
                }
            }

            if (m.Msg == WM_KEYDOWN)
            {
                fKeyEnum = (Keys)((int)m.WParam & 0xFFFF);
                switch (fKeyEnum)
                {
                    case Keys.Escape:
                        // Escape is handled exactly like the ClearSelect hotkey and consumed.
                        if (OnFrontPanelFunctionKeyPress(HotKeys.ClearSelect))
                            return (true);
                        break;
                    case Keys.Next://VK_NEXT:
                    case Keys.Prior://VK_PREV:
                    case Keys.Left:
                    case Keys.Right:
                        return (false); // allow to bubble up to next window message handler
                                        // so that value entry is possible
                    case Keys.End:
                        // End, Home, Up, Down and any other key break out without action and reach
                        // the final return false, so they go on to the focused control.
                        break;
                    case Keys.Home:
                        break;
                    case Keys.Up:
                        break;
                    case Keys.Down:
                        break;
                    default:
                        break;
                }
            }

            if (m.Msg == WM_KEYUP)
            {
                // Key-ups, Escape's included, are swallowed while the panel is disabled.
                if (disableFP)
                {
                    return (true);
                }
            }
            // Everything not consumed above, such as enabled key-ups, unhandled key-downs and
            // non-keyboard messages, continues to normal dispatch.
            return (false);
        }

        /// <summary>
        /// Shutdown the MMI Host
        /// </summary>
        public void ShutdownSystem()
        {
            // Subscribers are told first; their handlers run synchronously on this thread before
            // the OS shutdown is started.
            if (KeyEvent != null)
                KeyEvent.Invoke(this, new FrontPanelKeyEventArg(FrontPanelKeys.ShutDown));
            
            Process MMiServerProcess = new Process();
            //Shuts down the system
            MMiServerProcess.StartInfo.FileName = @"Shutdown.exe";
            // Shutdown arguments: -s shuts the machine down and -t 00 sets a zero-second delay.
            // The process is started hidden, and its exit is never waited on.
            MMiServerProcess.StartInfo.Arguments = "-s -t 00";
            MMiServerProcess.StartInfo.UseShellExecute = true;
            MMiServerProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            MMiServerProcess.Start();
        }

        /// <summary>
        /// OverrideHelpSwitch: Allows the help back light
        /// to be overridden by RCAL
        /// </summary>
        public void OverrideHelpSwitch(bool mode)
        {
            forceHelpDisplay = mode;
        }

        /// <summary>
        /// Copies Front Panel Key Codes to
        /// FrontPanel Key Enum
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        private FrontPanelKeys GetKeyEnum(uint keyCode)
        {
            // Unknown codes yield (FrontPanelKeys)0 and leave the backlight unchanged.
            FrontPanelKeys keyEnum = 0;
            // Each function-key case also assigns BacklightSetting, so translating a code changes
            // the panel LEDs. For example, 0x57 returns Measurement and sends LED_Meas.
            switch (keyCode)
            {
                case HotKeys.Calibration:
                    keyEnum = FrontPanelKeys.Calibration;
                    BacklightSetting = KeyConstants.LED_Cal;
                    break;
                case HotKeys.Measurement:
                    keyEnum = FrontPanelKeys.Measurement;
                    BacklightSetting = KeyConstants.LED_Meas;
                    break;
                case HotKeys.Application:
                    keyEnum = FrontPanelKeys.Application;
                    BacklightSetting = KeyConstants.LED_App;
                    break;
                case HotKeys.System:
                    keyEnum = FrontPanelKeys.System;
                    BacklightSetting = KeyConstants.LED_System;
                    break;
                case HotKeys.File:
                    keyEnum = FrontPanelKeys.File;
                    BacklightSetting = KeyConstants.LED_File;
                    break;
                case HotKeys.Help:
                    keyEnum = FrontPanelKeys.Help;
                    BacklightSetting = KeyConstants.LED_OKHelp;
                    break;
                case HotKeys.Preset:
                    keyEnum = FrontPanelKeys.Preset;
                    BacklightSetting = KeyConstants.LED_Carrier_On_Off;
                    break;
                case HotKeys.Frequency:
                    keyEnum = FrontPanelKeys.Frequency;
                    BacklightSetting = KeyConstants.LED_FrequencyKey;
                    break;
                case HotKeys.Power:
                    keyEnum = FrontPanelKeys.Power;
                    BacklightSetting = KeyConstants.LED_PowerKey;
                    break;
                case HotKeys.Sweep:
                    keyEnum = FrontPanelKeys.Sweep;
                    BacklightSetting = KeyConstants.LED_Sweep;
                    break;
                case HotKeys.Average:
                    keyEnum = FrontPanelKeys.Average;
                    BacklightSetting = KeyConstants.LED_AverageKey;
                    break;
                case HotKeys.Response:
                    keyEnum = FrontPanelKeys.Response;
                    BacklightSetting = KeyConstants.LED_Response;
                    break;
                case HotKeys.Display:
                    keyEnum = FrontPanelKeys.Display;
                    BacklightSetting = KeyConstants.LED_DisplayKey;
                    break;
                case HotKeys.Scale:
                    keyEnum = FrontPanelKeys.Scale;
                    BacklightSetting = KeyConstants.LED_ScaleKey;
                    break;
                case HotKeys.Marker:
                    keyEnum = FrontPanelKeys.Marker;
                    BacklightSetting = KeyConstants.LED_MarkerKey;
                    break;
                case HotKeys.Channel:
                    keyEnum = FrontPanelKeys.Channel;
                    BacklightSetting = KeyConstants.LED_ChannelKey;
                    break;
                case HotKeys.Trace:
                    keyEnum = FrontPanelKeys.Trace;
                    BacklightSetting = KeyConstants.LED_TraceKey;
                    break;
                // ClearSelect, KnobSelect and Select map to keys with no LED change, so the
                // previous backlight stays lit.
                case HotKeys.ClearSelect:
                    keyEnum = FrontPanelKeys.Clear;
                    break;

                case HotKeys.KnobSelect:
                    keyEnum = FrontPanelKeys.Knob;
                    break;

                case HotKeys.Select:
                    keyEnum = FrontPanelKeys.Select;
                    break;

                // This includes Shutdown, which OnFrontPanelFunctionKeyPress intercepts before it
                // would get here.
                default:
                    Console.WriteLine("UnRecognized keycode");
                    break;
            }
            return keyEnum;
        }

        /// <summary>
        /// The setter stores the value and calls SetKeyBackLight, so every assignment, even of the
        /// current value, goes to the panel.
        /// </summary>
        public KeyConstants BacklightSetting
        {
            get { return (backlightSetting); }
            set { backlightSetting = value; m_frontPanel.SetKeyBackLight(backlightSetting); }
        }
        /// <summary>
        /// Handling of the front panel buttons.
        /// </summary>
        /// <param name="frontPanelKeyCode"></param>
        /// <returns></returns>
        public bool OnFrontPanelFunctionKeyPress(uint frontPanelKeyCode)
        {
            // Shutdown first acknowledges the sequence to the panel, then raises the ShutDown key
            // event and starts the OS shutdown.
            if (frontPanelKeyCode == HotKeys.Shutdown)
            {
                m_frontPanel.AcknowledgeShutdownSequence();
                ShutdownSystem();
                return (true);
            }
           
            // For other keys, GetKeyEnum and its backlight change run only when OnKeyPressed has a
            // subscriber. KnobSelect becomes a knob Select event instead of a key event.
            if (frontPanelKeyCode != HotKeys.KnobSelect)
            {
                if (KeyEvent != null)
                {
                    KeyEvent.Invoke(this, new FrontPanelKeyEventArg(this.GetKeyEnum(frontPanelKeyCode)));
                }
            }
            else
            {
                if (this.KnobEvent != null)
                    this.KnobEvent.Invoke(this, new FrontPanelKnobEventArg(KnobDirectionEnum.Select));
            }
            // Returns true in every case, so PreFilterMessage treats each hotkey and Escape as
            // handled.
            return true;
        }

        private void WaitProc(object e)
        {
            while (true)
            {
                // Each signal is one frequency-knob turn. Turns 50 ms apart give 1000 / 51 ≈ 19.6;
                // if the previous rate was 10, the knob is speeding up.
                if (knobEvent.WaitOne(TimeSpan.FromMilliseconds(200), false))
                {
                    DateTime thisCallTime = DateTime.Now;
                    TimeSpan elapsedTime = thisCallTime - lastCallTime;
                    // The +1 keeps the division finite when two signals land within the same clock
                    // tick.
                    float currentRate = 1000.0f / (float)(elapsedTime.TotalMilliseconds + 1);
                    // Equal or faster: TickSpeed grows by 8, capped at 128. For example, 1 → 9 →
                    // 17, which DetermineSpeed maps to Speed1, Speed5 and Speed8.
                    if (currentRate >= lastRate)
                    {
                        FrontPanelKnobActionListener.TickSpeed += 8;
                        if (FrontPanelKnobActionListener.TickSpeed > 128)
                            FrontPanelKnobActionListener.TickSpeed = 128;
                    }
                    // Slower: TickSpeed drops by 8 while it is above 8, otherwise it goes to 1.
                    // For example, 17 → 9 → 1, and anything from 2 to 8 goes straight to 1.
                    if (currentRate < lastRate)
                    {
                        if (FrontPanelKnobActionListener.TickSpeed > 8)
                            FrontPanelKnobActionListener.TickSpeed -= 8;
                        else
                            FrontPanelKnobActionListener.TickSpeed = 1;
                    }
                    lastRate = currentRate;
                    lastCallTime = thisCallTime;
                }
                else
                {
                    // After 200 ms with no turn, acceleration resets while Frequency is current.
                    // Restarting lastCallTime measures the next turn's rate from the end of the
                    // pause; lastRate is kept.
                    if (FrontPanelKnobActionListener.m_CurrentParameter == KnobOptimization.Frequency)
                    {
                        FrontPanelKnobActionListener.TickSpeed = 1;
                        lastCallTime = System.DateTime.Now;
                    }
                }
            }
        }

        private void OnSpinKnobTurn(TurnKnobConstants d, int t)
        {
            this.turnKnobDirection = d;
            this.numTicks = t;
            // Under Frequency, the pool thread adjusts TickSpeed asynchronously, so DetermineSpeed
            // below may read the value from before this turn. For other parameters, TickSpeed is
            // the panel's tick count; for example, 4 ticks gives Speed3.
            if (FrontPanelKnobActionListener.m_CurrentParameter == KnobOptimization.Frequency)
                this.knobEvent.Set();
            else
                FrontPanelKnobActionListener.TickSpeed = this.numTicks;

            FrontPanelKnobActionListener.DetermineSpeed();
            // DoKnobEvent is called synchronously through a delegate on this same thread, after
            // the speed has been determined.
            EventHandler knobTurned = new EventHandler(DoKnobEvent);
            knobTurned(this, null);
        }

        private void DoKnobEvent(Object s, EventArgs e)
        {
            if (disableFP)
                return;

            // Select is used here as a "no direction" marker: nothing is raised unless a KnobEvent
            // subscriber exists.
            KnobDirectionEnum knobEnum = KnobDirectionEnum.Select;
            // Any direction other than TURN_RIGHT counts as backward.
            if (this.turnKnobDirection == TurnKnobConstants.TurnKnobConstants_TURN_RIGHT)
            {
                if (KnobEvent != null)
                    knobEnum = KnobDirectionEnum.Foward;
            }
            else
            {
                if (KnobEvent != null)
                    knobEnum = KnobDirectionEnum.Backward;
            }
            if (knobEnum != KnobDirectionEnum.Select)
            {
                // After the event is raised, the speed drops back to Speed1, so a later event only
                // reports a higher speed once DetermineSpeed picks one again.
                KnobEvent.Invoke(this, new FrontPanelKnobEventArg(knobEnum, FrontPanelKnobActionListener.sKnobSpeedProperty));
                FrontPanelKnobActionListener.sKnobSpeedProperty = KnobSpeed.Speed1;
            }
        }

        /// <summary>
        /// Resends backlightSetting to the panel without going through the setter, so the stored
        /// value is unchanged.
        /// </summary>
        public virtual void OnTerminatorKeyPressed(int terminatorKeyPressed)
        {			
            //Restore original back light
            m_frontPanel.SetKeyBackLight(backlightSetting);
        }
        /// <summary>
        /// Sets the Handle of the current active Edit Control.
        /// </summary>
        public static void SetHwndActiveControl(IntPtr hWnd)
        {
            // Static, so a single handle is shared by every instance.
            m_hWndActiveCntrl = hWnd;
        }

        public void DisableFrontPanel(bool state)
        {
            disableFP = state;
        }

        /// <summary>
        /// Callback for the MFC thread - required to kill MFC windows on esc key press
        /// (key code 27)
        /// </summary>
        public IntPtr KeyboardProc(int code, IntPtr wParam, IntPtr lParam)
        {
            // Hook callbacks must not process negative codes; only non-negative codes read the
            // KBDLLHOOKSTRUCT at lParam.
            if (code >= 0)
            {
                // vkCode is the virtual-key code of the low-level keyboard event.
                int vk = (int)((WinAPI.KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(WinAPI.KBDLLHOOKSTRUCT))).vkCode;
                // detect the ESC key
                if (vk == 0x1B)
                {
                    // relay the esc key to the main window for closure handling
                    WinAPI.PostMessage(m_mainWindow.Handle, 0x001F, IntPtr.Zero, IntPtr.Zero);
                }
            }
            System.IntPtr hr = System.IntPtr.Zero;
            return hr;
        }

        public void SetBackLight(GUIEnum.FrontPanelKeys key)
        {
            // Same key-to-LED table as GetKeyEnum, keyed by FrontPanelKeys; each case goes through
            // the setter, so the panel is updated. Keys with no case, such as Clear, Knob or
            // Select, leave the backlight as it was.
            switch (key)
            {

                case GUIEnum.FrontPanelKeys.Application:
                    BacklightSetting = KeyConstants.LED_App;
                    break;
                case GUIEnum.FrontPanelKeys.Average:
                    BacklightSetting = KeyConstants.LED_AverageKey;
                    break;
                case GUIEnum.FrontPanelKeys.Calibration:
                    BacklightSetting = KeyConstants.LED_Cal;
                    break;
                case GUIEnum.FrontPanelKeys.Channel:
                    BacklightSetting = KeyConstants.LED_ChannelKey;
                    break;
                case GUIEnum.FrontPanelKeys.Display:
                    BacklightSetting = KeyConstants.LED_DisplayKey;
                    break;
                case GUIEnum.FrontPanelKeys.File:
                    BacklightSetting = KeyConstants.LED_File;
                    break;
                case GUIEnum.FrontPanelKeys.Frequency:
                    BacklightSetting = KeyConstants.LED_FrequencyKey;
                    break;
                case GUIEnum.FrontPanelKeys.Help:
                    BacklightSetting = KeyConstants.LED_OKHelp;
                    break;
                case GUIEnum.FrontPanelKeys.Marker:
                    BacklightSetting = KeyConstants.LED_MarkerKey;
                    break;
                case GUIEnum.FrontPanelKeys.Measurement:
                    BacklightSetting = KeyConstants.LED_Meas;
                    break;
                case GUIEnum.FrontPanelKeys.Power:
                    BacklightSetting = KeyConstants.LED_PowerKey;
                    break;
                case GUIEnum.FrontPanelKeys.Preset:
                    BacklightSetting = KeyConstants.LED_Carrier_On_Off;
                    break;
                case GUIEnum.FrontPanelKeys.Response:
                    BacklightSetting = KeyConstants.LED_Response;
                    break;
                case GUIEnum.FrontPanelKeys.Scale:
                    BacklightSetting = KeyConstants.LED_ScaleKey;
                    break;
                case GUIEnum.FrontPanelKeys.Sweep:
                    BacklightSetting = KeyConstants.LED_Sweep;
                    break;
                case GUIEnum.FrontPanelKeys.System:
                    BacklightSetting = KeyConstants.LED_System;
                    break;
                case GUIEnum.FrontPanelKeys.Trace:
                    BacklightSetting = KeyConstants.LED_TraceKey;
                    break;
                // None sends 0, and All sends -1 reinterpreted as the enum, which has every bit
                // set.
                case GUIEnum.FrontPanelKeys.None:
                    BacklightSetting = (KeyConstants)0;
                    break;
                case GUIEnum.FrontPanelKeys.All:
                    BacklightSetting = unchecked((KeyConstants)(-1));
                    break;
            }
        }
    }
}
