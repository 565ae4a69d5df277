/*
 * Runs an operator-driven calibration session against the object returned by
 * SystemControl.FactoryCal.RFCal. When the dialog becomes visible it starts the session and hooks
 * two of that object's events, and when it is hidden it unhooks them. Each measure button disables
 * the whole dialog, shows a status text and asks the calibration object to measure a short, open
 * or load on one port, or a thru between two ports. The CalMeasureTableEvent reply re-enables the
 * dialog and ticks or clears the matching read-only check box, and CompleteNeededMeasurementEvent
 * with true enables Done, which finishes the calibration, while Abort cancels it; both then close
 * the dialog. UI changes made from those event handlers go through setters that store the value in
 * a field and then apply it directly or through BeginInvoke, and the layout switches between a
 * four-port form and a shorter two-port form.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using SolriFen;
    using AC_MiddleTierPublic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Holds a short, open and load button with a check box for each of four ports, plus six thru
    /// buttons with check boxes for the port pairs 12, 13, 14, 23, 24 and 34. Ports 3 and 4 sit in
    /// plConfigB and all thru controls sit in gpThru. The designer creates every check box with
    /// Enabled false, so the user cannot tick one; their state changes only through the ...Checked
    /// properties, which mirror results reported by the calibration object.
    /// </summary>
    public class FactoryRFCalCalibrateDlg : BaseDialogControl
    {
        /// <summary>
        /// The cancel button
        /// </summary>
        private System.Windows.Forms.Button cancelBtn;
        /// <summary>
        /// The done button
        /// </summary>
        private Button doneBtn;

        /// <summary>
        /// The status strip
        /// </summary>
        private StatusStrip statusStrip;

        /// <summary>
        /// The status strip msg
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel;

        /// <summary>
        /// The RF cal
        /// </summary>
        private IFactoryRFCal rfCal = null;

        /// <summary>
        /// The status strip color
        /// </summary>
        private Color statusStripColor = Color.Green;

        /// <summary>
        /// The status strip MSG
        /// </summary>
        private string statusStripMsg = "";

        /// <summary>
        /// The group box1
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// The short
        /// </summary>
        private CheckBox shortCheckBoxP1;

        /// <summary>
        /// The btn short
        /// </summary>
        private Button measureShortP1;

        /// <summary>
        /// The load
        /// </summary>
        private CheckBox loadCheckBoxP1;

        /// <summary>
        /// The btn load
        /// </summary>
        private Button measureLoadP1;

        /// <summary>
        /// The chk thru
        /// </summary>
        private CheckBox thru12CheckBox;

        /// <summary>
        /// The btn thru
        /// </summary>
        private Button measureThru12;

        /// <summary>
        /// The group box2
        /// </summary>
        private GroupBox groupBox2;

        /// <summary>
        /// The load p2 chk
        /// </summary>
        private CheckBox loadCheckBoxP2;

        /// <summary>
        /// The load p2 btn
        /// </summary>
        private Button measureLoadP2;

        /// <summary>
        /// The short p2 chk
        /// </summary>
        private CheckBox shortCheckBoxP2;

        /// <summary>
        /// The short p2 btn
        /// </summary>
        private Button measureShortP2;

        /// <summary>
        /// The p1 note
        /// </summary>
        private Label p1Note;

        /// <summary>
        /// The open chk
        /// </summary>
        private CheckBox openCheckBoxP2;

        /// <summary>
        /// The open btn
        /// </summary>
        private Button measureOpenP2;

        /// <summary>
        /// The open p1 chk
        /// </summary>
        private CheckBox openCheckBoxP1;

        /// <summary>
        /// The open p1 btn
        /// </summary>
        private Button measureOpenP1;

        /// <summary>
        /// The group box5
        /// </summary>
        private GroupBox groupBox5;
        /// <summary>
        /// Port 3 controls, placed by the designer in groupBox5 inside plConfigB, so they disappear
        /// together with that panel in the two-port layout.
        /// </summary>
        private CheckBox openCheckBoxP3;
        private Button measureOpenP3;
        private CheckBox loadCheckBoxP3;
        private Button measureLoadP3;
        private CheckBox shortCheckBoxP3;
        private Button measureShortP3;
        /// <summary>
        /// groupBox6 holds the port 4 controls and sits in plConfigB below groupBox5, at Y 93
        /// inside the panel.
        /// </summary>
        private GroupBox groupBox6;
        private CheckBox openCheckBoxP4;
        private Button measureOpenP4;
        private CheckBox loadCheckBoxP4;
        private Button measureLoadP4;
        private CheckBox shortCheckBoxP4;
        private Button measureShortP4;
        /// <summary>
        /// gpThru holds all six thru buttons and their check boxes; ShowFullLayout moves it and
        /// changes its height when it switches between the four-port and two-port layouts.
        /// </summary>
        private System.Windows.Forms.GroupBox gpThru;
        private System.Windows.Forms.CheckBox thru34CheckBox;
        private System.Windows.Forms.Button measureThru34;
        /// <summary>
        /// Panel holding the port 3 and port 4 group boxes; it is hidden in the two-port layout,
        /// and its height of 183 is part of what the form loses there. Being protected, it can be
        /// reached by a derived class that overrides ShowFullLayout.
        /// </summary>
        protected System.Windows.Forms.Panel plConfigB;
        /// <summary>
        /// The thru 13, 14, 23, 24 and 34 controls are also put into lstConfigBThru in the
        /// constructor, so ShowFullLayout can hide them in the two-port layout; the thru 12 pair is
        /// not in that list.
        /// </summary>
        private System.Windows.Forms.CheckBox thru24CheckBox;
        private System.Windows.Forms.Button measureThru24;
        private System.Windows.Forms.CheckBox thru23CheckBox;
        private System.Windows.Forms.Button measureThru23;
        private System.Windows.Forms.CheckBox thru14CheckBox;
        private System.Windows.Forms.Button measureThru14;
        private System.Windows.Forms.CheckBox thru13CheckBox;
        private System.Windows.Forms.Button measureThru13;
        /// <summary>
        /// Sets the short check box p1.
        /// </summary>
        private void SetShortCheckBoxP1()
        {
            // Target of the ShortP1Checked setter and runs on the UI thread. It reads the property
            // when it runs, so a call queued through BeginInvoke shows the latest stored value
            // rather than the value present when it was queued.
            shortCheckBoxP1.Checked = ShortP1Checked;
        }

        /// <summary>
        /// Sets the short check box p2.
        /// </summary>
        private void SetShortCheckBoxP2()
        {
            shortCheckBoxP2.Checked = ShortP2Checked;
        }

        /// <summary>
        /// Sets the short check box p3.
        /// </summary>
        private void SetShortCheckBoxP3()
        {
            shortCheckBoxP3.Checked = ShortP3Checked;
        }

        /// <summary>
        /// Sets the short check box p4.
        /// </summary>
        private void SetShortCheckBoxP4()
        {
            shortCheckBoxP4.Checked = ShortP4Checked;
        }

        /// <summary>
        /// Sets the open check box p1.
        /// </summary>
        private void SetOpenCheckBoxP1()
        {
            openCheckBoxP1.Checked = OpenP1Checked;
        }

        /// <summary>
        /// Sets the open check box p2.
        /// </summary>
        private void SetOpenCheckBoxP2()
        {
            openCheckBoxP2.Checked = OpenP2Checked;
        }

        /// <summary>
        /// Sets the open check box p3.
        /// </summary>
        private void SetOpenCheckBoxP3()
        {
            openCheckBoxP3.Checked = OpenP3Checked;
        }

        /// <summary>
        /// Sets the open check box p4.
        /// </summary>
        private void SetOpenCheckBoxP4()
        {
            openCheckBoxP4.Checked = OpenP4Checked;
        }

        /// <summary>
        /// Sets the load check box p1.
        /// </summary>
        private void SetLoadCheckBoxP1()
        {
            loadCheckBoxP1.Checked = LoadP1Checked;
        }

        /// <summary>
        /// Sets the load check box p2.
        /// </summary>
        private void SetLoadCheckBoxP2()
        {
            loadCheckBoxP2.Checked = LoadP2Checked;
        }

        /// <summary>
        /// Sets the load check box p3.
        /// </summary>
        private void SetLoadCheckBoxP3()
        {
            loadCheckBoxP3.Checked = LoadP3Checked;
        }

        /// <summary>
        /// Sets the load check box p4.
        /// </summary>
        private void SetLoadCheckBoxP4()
        {
            loadCheckBoxP4.Checked = LoadP4Checked;
        }

        /// <summary>
        /// Sets the thru check box.
        /// </summary>
        private void SetThruCheckBox()
        {
            // The thru between ports 1 and 2 is backed by ThruChecked, which carries no pair
            // number in its name, unlike the other five thru pairs.
            thru12CheckBox.Checked = ThruChecked;
        }
        /// <summary>
        /// The other thru check boxes follow the same pattern: each reads its property at run time
        /// and is reached only through that property's setter.
        /// </summary>
        private void SetThru34CheckBox()
        {
            thru34CheckBox.Checked = Thru34Checked;
        }
        private void SetThru13CheckBox()
        {
            thru13CheckBox.Checked = Thru13Checked;
        }
        private void SetThru14CheckBox()
        {
            thru14CheckBox.Checked = Thru14Checked;
        }
        private void SetThru23CheckBox()
        {
            thru23CheckBox.Checked = Thru23Checked;
        }
        private void SetThru24CheckBox()
        {
            thru24CheckBox.Checked = Thru24Checked;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [thru checked].
        /// </summary>
        /// <value> <c>true</c> if [thru checked]; otherwise, <c>false</c> .</value>
        private bool ThruChecked
        {
            get { return thruChecked; }
            set
            {
                // Stored before the UI update so that the Set...CheckBox call, which reads this
                // property and may run later, sees the new value.
                thruChecked = value;
                // Handlers for the calibration object's events can call this setter off the UI
                // thread, where Windows Forms does not allow touching controls, so the update is
                // posted with BeginInvoke. BeginInvoke returns at once, so the check box may
                // change after the setter has returned.
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetThruCheckBox));
                else
                    SetThruCheckBox();
            }
        }
        /// <summary>
        /// Backs thru34CheckBox; set from SetCheckBoxes when a TRANSMISSION result arrives for
        /// Transmission34, and cleared each time the dialog subscribes.
        /// </summary>
        private bool Thru34Checked
        {
            get { return thru34Checked; }
            set
            {
                thru34Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetThru34CheckBox));
                else
                    SetThru34CheckBox();
            }
        }
        private bool Thru13Checked
        {
            get { return thru13Checked; }
            set
            {
                thru13Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetThru13CheckBox));
                else
                    SetThru13CheckBox();
            }
        }
        private bool Thru14Checked
        {
            get { return thru14Checked; }
            set
            {
                thru14Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetThru14CheckBox));
                else
                    SetThru14CheckBox();
            }
        }
        private bool Thru23Checked
        {
            get { return thru23Checked; }
            set
            {
                thru23Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetThru23CheckBox));
                else
                    SetThru23CheckBox();
            }
        }
        private bool Thru24Checked
        {
            get { return thru24Checked; }
            set
            {
                thru24Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetThru24CheckBox));
                else
                    SetThru24CheckBox();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [open p1 checked].
        /// </summary>
        /// <value> <c>true</c> if [open p1 checked]; otherwise, <c>false</c> .</value>
        private bool OpenP1Checked
        {
            // Set to IsDone when an OPEN result arrives for PortX, which SetMeasureComplete uses
            // for calibration port 1.
            get { return openP1Checked; }
            set
            {
                openP1Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetOpenCheckBoxP1));
                else
                    SetOpenCheckBoxP1();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [open p2 checked].
        /// </summary>
        /// <value> <c>true</c> if [open p2 checked]; otherwise, <c>false</c> .</value>
        private bool OpenP2Checked
        {
            get { return openP2Checked; }
            set
            {
                openP2Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetOpenCheckBoxP2));
                else
                    SetOpenCheckBoxP2();
            }
        }

        private bool OpenP3Checked
        {
            get { return openP3Checked; }
            set
            {
                openP3Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetOpenCheckBoxP3));
                else
                    SetOpenCheckBoxP3();
            }
        }

        private bool OpenP4Checked
        {
            get { return openP4Checked; }
            set
            {
                openP4Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetOpenCheckBoxP4));
                else
                    SetOpenCheckBoxP4();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [load p1 checked].
        /// </summary>
        /// <value> <c>true</c> if [load p1 checked]; otherwise, <c>false</c> .</value>
        private bool LoadP1Checked
        {
            // Set to IsDone when a LOAD result arrives for PortX; like the other flags it is
            // cleared at the start of each session by SetCheckBoxes.
            get { return loadP1Checked; }
            set
            {
                loadP1Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetLoadCheckBoxP1));
                else
                    SetLoadCheckBoxP1();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [load p2 checked].
        /// </summary>
        /// <value> <c>true</c> if [load p2 checked]; otherwise, <c>false</c> .</value>
        private bool LoadP2Checked
        {
            get { return loadP2Checked; }
            set
            {
                loadP2Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetLoadCheckBoxP2));
                else
                    SetLoadCheckBoxP2();
            }
        }

        private bool LoadP3Checked
        {
            get { return loadP3Checked; }
            set
            {
                loadP3Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetLoadCheckBoxP3));
                else
                    SetLoadCheckBoxP3();
            }
        }

        private bool LoadP4Checked
        {
            get { return loadP4Checked; }
            set
            {
                loadP4Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetLoadCheckBoxP4));
                else
                    SetLoadCheckBoxP4();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [short p1 checked].
        /// </summary>
        /// <value> <c>true</c> if [short p1 checked]; otherwise, <c>false</c> .</value>
        public bool ShortP1Checked
        {
            // Set to IsDone when a SHORT result arrives for PortX; the check box follows on the UI
            // thread.
            get { return shortP1Checked; }
            set
            {
                shortP1Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetShortCheckBoxP1));
                else
                    SetShortCheckBoxP1();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [short p2 checked].
        /// </summary>
        /// <value> <c>true</c> if [short p2 checked]; otherwise, <c>false</c> .</value>
        public bool ShortP2Checked
        {
            get { return shortP2Checked; }
            set
            {
                shortP2Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetShortCheckBoxP2));
                else
                    SetShortCheckBoxP2();
            }
        }

        /// <summary>
        /// The short properties are public while the open, load and thru ones are private, so code
        /// outside the dialog can set a short state, and the check box follows on the UI thread in
        /// the same way.
        /// </summary>
        public bool ShortP3Checked
        {
            get { return shortP3Checked; }
            set
            {
                shortP3Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetShortCheckBoxP3));
                else
                    SetShortCheckBoxP3();
            }
        }

        public bool ShortP4Checked
        {
            get { return shortP4Checked; }
            set
            {
                shortP4Checked = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.SetShortCheckBoxP4));
                else
                    SetShortCheckBoxP4();
            }
        }        

        /// <summary>
        /// The load p1 checked
        /// </summary>
        private bool loadP1Checked = false;

        /// <summary>
        /// The load p2 checked
        /// </summary>
        private bool loadP2Checked = false;

        /// <summary>
        /// Backing fields for ports 3 and 4 start false, which matches the unchecked designer state
        /// of their check boxes.
        /// </summary>
        private bool loadP3Checked = false;
        private bool loadP4Checked = false;

        /// <summary>
        /// The short p1 checked
        /// </summary>
        private bool shortP1Checked = false;
        /// <summary>
        /// The short p2 checked
        /// </summary>
        private bool shortP2Checked = false;

        private bool shortP3Checked = false;
        private bool shortP4Checked = false;

        /// <summary>
        /// The open p1 checked
        /// </summary>
        private bool openP1Checked = false;
        /// <summary>
        /// The open p2 checked
        /// </summary>
        private bool openP2Checked = false;

        private bool openP3Checked = false;
        private bool openP4Checked = false;
        /// <summary>
        /// The thru checked
        /// </summary>
        private bool thruChecked = false;
        /// <summary>
        /// The designer creates the six thru check boxes already checked while these fields start
        /// false, so the boxes show false only after SetCheckBoxes has run when the dialog
        /// subscribes.
        /// </summary>
        private bool thru34Checked = false;
        private bool thru13Checked = false;
        private bool thru14Checked = false;
        private bool thru23Checked = false;
        private bool thru24Checked = false;
        /// <summary>
        /// Layout values for the two modes, filled once in the constructor from the designer
        /// positions and read by ShowFullLayout; they stay zero until the constructor sets them.
        /// </summary>
        private int FourPortFrmHeight = 0;
        private int FourPortBtnLocY = 0;
        private int TwoPortBtnLocY = 0;
        private int TwoPortFrmHeight = 0;
        private int FourPortThruLocY = 0;
        private int TwoPortThruLocY = 0;
        private int FourPortThruHeight = 0;
        private int TwoPortThruHeight = 0;
        /// <summary>
        /// Thru controls that ShowFullLayout hides in the two-port layout, filled in the
        /// constructor; the thru 12 pair is left out so it stays visible in both layouts.
        /// </summary>
        protected List<Control> lstConfigBThru = new List<Control>();
        /// <summary>
        /// Designer component container; it stays null unless the designer adds components, and
        /// Dispose releases it when it is set.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="FactoryRFCalCalibrateDlg" /> class.
        /// </summary>
        public FactoryRFCalCalibrateDlg()
        {
            // InitializeComponent must run first, because the layout values below are read from
            // the controls it creates and positions.
            this.InitializeComponent();

            // The designer layout is the four-port one, so its sizes are recorded as they are.
            // With the designer values the thru group sits at Y 403 with height 154, and the
            // buttons sit at Y 563.
            this.FourPortFrmHeight = this.Height;
            this.FourPortBtnLocY = this.doneBtn.Location.Y;
            this.FourPortThruLocY = this.gpThru.Location.Y;
            this.FourPortThruHeight = this.gpThru.Height;

            // In the two-port layout the thru group keeps only its first row: 154 / 2 = 77 high,
            // which covers the row of buttons at Y 19 with height 51. The group moves up to where
            // plConfigB starts, Y 214, and the form shrinks by the panel height plus the removed
            // half, 183 + 77 = 260.
            this.TwoPortThruHeight = this.gpThru.Height / 2;
            this.TwoPortFrmHeight = this.Height - plConfigB.Height - this.TwoPortThruHeight;
            this.TwoPortThruLocY = plConfigB.Location.Y;
            // The buttons move up by the same amount the form shrinks. With the designer values
            // that is 563 - 260 = 303, against 563 in four-port mode.
            this.TwoPortBtnLocY = this.doneBtn.Location.Y - plConfigB.Height - this.TwoPortThruHeight;
            // Order in this list has no effect, because ShowFullLayout sets Visible the same way
            // on each entry.
            lstConfigBThru.AddRange(new Control[] { this.measureThru13, this.thru13CheckBox, this.measureThru14, this.thru14CheckBox, this.measureThru23, this.thru23CheckBox, this.measureThru24, this.thru24CheckBox, this.measureThru34, this.thru34CheckBox });
            //Disable the form close button
            this.ControlBox = false;
        }

        /// <summary>
        /// Gets or sets the RF cal measure.
        /// </summary>
        /// <value> The RF cal measure.</value>
        private IFactoryRFCal RfCal
        {
            // Set in SubscribeEvents and null before that; the click handlers call it inside try
            // blocks, so a call made on null is caught and logged there.
            get { return rfCal; }
            set { rfCal = value; }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.VisibleChanged" /> event.
        /// </summary>
        /// <param name="e"> An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Without channels there is no active channel for SubscribeEvents to read, so nothing
            // is started or hooked. Showing subscribes and starts a new calibration, while hiding
            // only unhooks the handlers and does not abort the calibration. Each show follows a
            // hide, which keeps one subscription per visible period.
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Gets the active trace
        /// </summary>
        /// <value> The active trace</value>
        private ITrace ActiveTrace
        {
            get
            {
                return CurrentApp.TraceCollection.ActiveTrace;
            }
        }

        /// <summary>
        /// Updates the base local variables.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            // Done starts disabled in each new session; afterwards it is enabled only by a
            // CompleteNeededMeasurementEvent carrying true.
            doneBtn.Enabled = false;
            // Clears all measurement flags and their check boxes and re-enables the dialog.
            SetCheckBoxes();
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        /// <param name="subscribe"> if set to <c>true</c> [subscribe].</param>
        protected void SubscribeEvents(bool subscribe)
        {
            // CurrentApp and RfCal are fetched again on both subscribe and unsubscribe, so on
            // unsubscribe the handlers are removed from whatever object RFCal returns at that
            // moment.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            RfCal = SystemControl.FactoryCal.RFCal;

            if (subscribe)
            {
                // The status is reset before StartCal, so any text from an earlier session is gone
                // when the new one begins.
                UpdateStatusLabel(Color.Green, " ");
                // StartCal runs before the handlers below are attached, so an event that the
                // calibration object raises while StartCal runs reaches no handler of this dialog.
                RfCal.StartCal();
                RfCal.CompleteNeededMeasurementEvent += new EventHandler<OneParamEventArg<bool>>(RfCal_CompleteNeededMeasurementEvent);
                RfCal.CalMeasureTableEvent += new EventHandler<OneParamEventArg<CalMeasurementEventArgs>>(RfCal_CalMeasureTableEvent);
                SendCommit = true;
                // Written directly here; SubscribeEvents is reached from OnVisibleChanged on the
                // UI thread, so no marshalling is needed at this point.
                toolStripStatusLabel.Text = " ";
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // Resets the dialog to the start of a session: Done is off, all check boxes are
                // cleared and the dialog is enabled.
                updateBaseLocalVariables();
                // IsExternalPortsTestSetOn true selects the four-port layout and false selects the
                // two-port layout.
                ShowFullLayout(SystemControl.Configuration.IsExternalPortsTestSetOn);
            }
            else
            {
                // -= removes the handlers added on subscribe; removing a handler that was never
                // added has no effect.
                RfCal.CompleteNeededMeasurementEvent -= RfCal_CompleteNeededMeasurementEvent;
                RfCal.CalMeasureTableEvent -= RfCal_CalMeasureTableEvent;
            }
        }

        /// <summary>
        /// Convert port to cal port
        /// </summary>
        private MTEnum.CalPort ConvertToCalPort(MTEnum.PortNumberEnum port)
        {
            // Starts as Port_1, so any PortNumberEnum value outside the four listed cases maps to
            // Port_1.
            MTEnum.CalPort rtnPort = MTEnum.CalPort.Port_1;
            switch (port)
            {
                case MTEnum.PortNumberEnum.PORT_1:
                    rtnPort = MTEnum.CalPort.Port_1;
                    break;
                case MTEnum.PortNumberEnum.PORT_2:
                    rtnPort = MTEnum.CalPort.Port_2;
                    break;
                case MTEnum.PortNumberEnum.PORT_3:
                    rtnPort = MTEnum.CalPort.Port_3;
                    break;
                case MTEnum.PortNumberEnum.PORT_4:
                    rtnPort = MTEnum.CalPort.Port_4;
                    break;
                default:
                    break;
            }
            // SetMeasureComplete compares event ports with the results of this method for ports 1
            // to 4.
            return rtnPort;
        }

        /// <summary>
        /// Sets the check boxes.
        /// </summary>
        private void SetCheckBoxes()
        {
            // Re-enables the whole dialog. SetMeasureComplete reaches this overload when a result
            // is not for a single measurement, and SubscribeEvents reaches it at session start.
            DisableEnableSelf(true);

            // Clearing through the properties rather than the fields also updates each check box,
            // including the six thru boxes that the designer creates checked.
            ShortP1Checked = false;
            ShortP2Checked = false;
            OpenP1Checked = false;
            OpenP2Checked = false;
            ThruChecked = false;
            LoadP1Checked = false;
            LoadP2Checked = false;

            ShortP3Checked = false;
            ShortP4Checked = false;
            OpenP3Checked = false;
            OpenP4Checked = false;
            Thru34Checked = false;
            Thru13Checked = false;
            Thru14Checked = false;
            Thru23Checked = false;
            Thru24Checked = false;
            LoadP3Checked = false;
            LoadP4Checked = false;

        }

        /// <summary>
        /// Sets the check boxes.
        /// </summary>
        /// <param name="type"> The measurement type.</param>
        /// <param name="done"> if set to <c>true</c> [done].</param>
        /// <param name="port"> The port.</param>
        private void SetCheckBoxes(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Chooses the flag first by measurement type and then by GUI port. A port that does
            // not fit the type, such as a transmission port with SHORT, falls to a default branch
            // and changes nothing.
            switch (type)
            {
                case MTEnum.CalMeasurementType.SHORT:
                    switch (port)
                    {
                        // SetMeasureComplete maps calibration ports 1 to 4 to PortX, PortY, PortZ
                        // and PortA, and this switch uses the same order for the port 1 to 4
                        // flags.
                        case GUIEnum.GUIPort.PortX:
                            ShortP1Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortY:
                            ShortP2Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortZ:
                            ShortP3Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortA:
                            ShortP4Checked = done;
                            break;
                        default:
                            break;
                    }
                    break;
                case MTEnum.CalMeasurementType.OPEN:
                    switch (port)
                    {
                        case GUIEnum.GUIPort.PortX:
                            OpenP1Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortY:
                            OpenP2Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortZ:
                            OpenP3Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortA:
                            OpenP4Checked = done;
                            break;
                        default:
                            break;
                    }
                    break;
                case MTEnum.CalMeasurementType.TRANSMISSION:
                    switch (port)
                    {
                        // Transmission12 drives ThruChecked, the thru 12 check box. For example, a
                        // TRANSMISSION result with done true on Transmission23 sets Thru23Checked
                        // and ticks thru23CheckBox.
                        case GUIEnum.GUIPort.Transmission12:
                            ThruChecked = done;
                            break;
                        case GUIEnum.GUIPort.Transmission34:
                            Thru34Checked = done;
                            break;
                        case GUIEnum.GUIPort.Transmission13:
                            Thru13Checked = done;
                            break;
                        case GUIEnum.GUIPort.Transmission14:
                            Thru14Checked = done;
                            break;
                        case GUIEnum.GUIPort.Transmission23:
                            Thru23Checked = done;
                            break;
                        case GUIEnum.GUIPort.Transmission24:
                            Thru24Checked = done;
                            break;
                        default:
                            break;
                    }
                    break;
                case MTEnum.CalMeasurementType.LOAD:
                    switch (port)
                    {
                        case GUIEnum.GUIPort.PortX:
                            LoadP1Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortY:
                            LoadP2Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortZ:
                            LoadP3Checked = done;
                            break;
                        case GUIEnum.GUIPort.PortA:
                            LoadP4Checked = done;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the measure complete.
        /// </summary>
        private void SetMeasureComplete(CalMeasurementEventArgs args)
        {
            // A measurement result re-enables the dialog after a successful measure
            // click. Until it arrives, every button, Abort included, stays disabled.
            DisableEnableSelf(true);
            // Clears the measuring text once a result arrives, whatever that result is.
            UpdateStatusLabel(Color.Green, "");
            // When IsSingleChanged is true, only the box for CurrentMeasurementType on CurrentPort
            // is set, to IsDone. When it is false, all flags are cleared as at session start.
            if (args.IsSingleChanged)
            {
                // Single calibration ports are compared through ConvertToCalPort, which yields
                // Port_1 to Port_4; pair ports are compared with their CalPort values directly.
                GUIEnum.GUIPort _port;
                if (args.CurrentPort == ConvertToCalPort(MTEnum.PortNumberEnum.PORT_1))
                {
                    _port = GUIEnum.GUIPort.PortX;
                }
                else if (args.CurrentPort == ConvertToCalPort(MTEnum.PortNumberEnum.PORT_2))
                {
                    _port = GUIEnum.GUIPort.PortY;
                }
                else if (args.CurrentPort == ConvertToCalPort(MTEnum.PortNumberEnum.PORT_3))
                {
                    _port = GUIEnum.GUIPort.PortZ;
                }
                else if (args.CurrentPort == ConvertToCalPort(MTEnum.PortNumberEnum.PORT_4))
                {
                    _port = GUIEnum.GUIPort.PortA;
                }
                else if (args.CurrentPort == MTEnum.CalPort.Port_12)
                {
                    _port = GUIEnum.GUIPort.Transmission12;
                }
                else if (args.CurrentPort == MTEnum.CalPort.Port_34)
                {
                    _port = GUIEnum.GUIPort.Transmission34;
                }
                else if (args.CurrentPort == MTEnum.CalPort.Port_13)
                {
                    _port = GUIEnum.GUIPort.Transmission13;
                }
                else if (args.CurrentPort == MTEnum.CalPort.Port_14)
                {
                    _port = GUIEnum.GUIPort.Transmission14;
                }
                else if (args.CurrentPort == MTEnum.CalPort.Port_23)
                {
                    _port = GUIEnum.GUIPort.Transmission23;
                }
                else if (args.CurrentPort == MTEnum.CalPort.Port_24)
                {
                    _port = GUIEnum.GUIPort.Transmission24;
                }
                else
                {
                    // Any other CalPort maps to TransmissionPort, which no case in SetCheckBoxes
                    // handles, so no box changes; the dialog has still been re-enabled above.
                    _port = GUIEnum.GUIPort.TransmissionPort;
                }
                // Example: a SHORT result on Port_3 with IsDone true maps to PortZ and sets
                // ShortP3Checked, which ticks shortCheckBoxP3.
                SetCheckBoxes(args.CurrentMeasurementType, args.IsDone, _port);
            }
            else
            {
                SetCheckBoxes();
            }
        }

        /// <summary>
        /// Handles the CalMeasureTableEvent event of the RfCal control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="AC_MiddleTierPublic.OneParamEventArg{AC_MiddleTierPublic.CalMeasurementEventArgs}"/> instance containing the event data.</param>
        private void RfCal_CalMeasureTableEvent(object sender, OneParamEventArg<CalMeasurementEventArgs> e)
        {
            // SetMeasureComplete marshals each UI change it makes, so this handler works whichever
            // thread raises the event.
            SetMeasureComplete(e.Arg1);
        }

        /// <summary>
        /// Handles the CompleteNeededMeasurementEvent event of the RfCal control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="AC_MiddleTierPublic.OneParamEventArg{System.Boolean}"/> instance containing the event data.</param>
        private void RfCal_CompleteNeededMeasurementEvent(object sender, OneParamEventArg<bool> e)
        {
            // A false argument leaves Done as it is. In this dialog Done is disabled at session
            // start and is only enabled afterwards.
            if (e.Arg1)
                DisableEnableDoneBtn(true);
        }

        /// <summary>
        /// Handles the Click event of the cancelBtn control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before AbortCal so the text is in place while the abort runs.
                UpdateStatusLabel(Color.Green, "Aborting...Please Wait.");
                RfCal.AbortCal();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in cancelBtn_Click of FactoryRFCalCalibrateDlg.", ex);
            }
            finally
            {
                // Close is in finally, so the dialog closes whether AbortCal succeeds or throws; a
                // thrown exception is only logged.
                SendCommit = true;
                Close();
            }
        }

        /// <summary>
        /// Updates the status strip.
        /// </summary>
        private void UpdateStatusStrip()
        {
            // Reads the fields stored by UpdateStatusLabel. A queued call shows the most recently
            // stored color and text, which may come from a later call than the one that queued it.
            toolStripStatusLabel.ForeColor = statusStripColor;
            toolStripStatusLabel.Text = statusStripMsg;
            this.Invalidate();
        }

        /// <summary>
        /// Updates the status label.
        /// </summary>
        /// <param name="color"> The color.</param>
        /// <param name="displayText"> The display text.</param>
        private void UpdateStatusLabel(Color color, string displayText)
        {
            // The fields are written before the thread check, so UpdateStatusStrip finds them even
            // when it runs later on the UI thread.
            statusStripColor = color;
            statusStripMsg = displayText;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(this.UpdateStatusStrip));
            else
                UpdateStatusStrip();
        }

        /// <summary>
        /// Handles the Click event of the measureShortP1 control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void measureShortP1_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole dialog is disabled for the duration of the measurement. The
                // CalMeasureTableEvent handler turns it back on, or the catch below if the call fails.
                DisableEnableSelf(false);
                // The label is updated before MeasureShort, so the text is already set when the
                // measurement is requested.
                UpdateStatusLabel(Color.Green, "Measuring Port1 Short. Please Wait...");
                RfCal.MeasureShort(MTEnum.PortNumberEnum.PORT_1);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureShortOpenP1_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                // SendCommit is set in finally, so it is set whether the request succeeds or
                // throws; the other click handlers do the same.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same sequence as the port 1 short handler, with an open standard: disable, set the
        /// status, request the measurement, and re-enable only when the request throws.
        /// </summary>
        private void measureOpenP1_Click(object sender, EventArgs e)
        {
            try
            {
                DisableEnableSelf(false);
                UpdateStatusLabel(Color.Green, "Measuring Port1 Open. Please Wait...");
                RfCal.MeasureOpen(MTEnum.PortNumberEnum.PORT_1);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureOpenP1_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Port 1 load, following the same disable, status, request and re-enable-on-failure
        /// sequence.
        /// </summary>
        private void measureLoadP1_Click(object sender, EventArgs e)
        {
            try
            {
                DisableEnableSelf(false);
                UpdateStatusLabel(Color.Green, "Measuring Port1 Load. Please Wait...");
                RfCal.MeasureLoad(MTEnum.PortNumberEnum.PORT_1);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureLoadP1_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Port 2 short. Unlike the port 1 handlers, the request comes before the status text, so
        /// when MeasureShort throws the status keeps its earlier text while the dialog is
        /// re-enabled.
        /// </summary>
        private void measureShortP2_Click(object sender, EventArgs e)
        {
            try
            {
                DisableEnableSelf(false);
                RfCal.MeasureShort(MTEnum.PortNumberEnum.PORT_2);
                UpdateStatusLabel(Color.Green, "Measuring Port2 Short.  Please Wait...");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureShortP2_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Port 2 open, with the request before the status text as in the port 2 short handler.
        /// </summary>
        private void measureOpenP2_Click(object sender, EventArgs e)
        {
            try
            {
                DisableEnableSelf(false);
                RfCal.MeasureOpen(MTEnum.PortNumberEnum.PORT_2);
                UpdateStatusLabel(Color.Green, "Measuring Port2 Open.  Please Wait...");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureOpenP2_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Port 2 load, with the status text first as in the port 1 handlers.
        /// </summary>
        private void measureLoadP2_Click(object sender, EventArgs e)
        {
            try
            {
                DisableEnableSelf(false);
                UpdateStatusLabel(Color.Green, "Measuring Port2 Load. Please Wait...");
                RfCal.MeasureLoad(MTEnum.PortNumberEnum.PORT_2);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureLoadP2_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Disables the done.
        /// </summary>
        private void DisableDone()
        {
            doneBtn.Enabled = false;
            this.Invalidate();
        }

        /// <summary>
        /// Enables the done.
        /// </summary>
        private void EnableDone()
        {
            // Runs on the UI thread, reached through DisableEnableDoneBtn from the completion
            // event; Invalidate requests a repaint after the change.
            doneBtn.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Disables the enable done button.
        /// </summary>
        /// <param name="flag"> The flag.</param>
        private void DisableEnableDoneBtn(bool flag)
        {
            // true enables Done and false disables it. Off the UI thread the change is posted and
            // takes effect after this method returns.
            if (flag)
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.EnableDone));
                else
                    EnableDone();
            }
            else
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.DisableDone));
                else
                    DisableDone();
            }
        }

        /// <summary>
        /// Disables the self.
        /// </summary>
        private void DisableSelf()
        {
            // Setting Enabled on the form also disables its child controls, so no second
            // measurement can be started while one is pending.
            this.Enabled = false;
            this.Invalidate();
        }

        /// <summary>
        /// Enables the self.
        /// </summary>
        private void EnableSelf()
        {
            this.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Disables the enable self.
        /// </summary>
        /// <param name="flag"> The flag.</param>
        private void DisableEnableSelf(bool flag)
        {
            // true enables the dialog and false disables it. The click handlers run on the UI
            // thread, so their disable happens at once, while an enable from an event raised on
            // another thread is posted and happens later.
            if (flag)
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.EnableSelf));
                else
                    EnableSelf();
            }
            else
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.DisableSelf));
                else
                    DisableSelf();
            }
        }

        /// <summary>
        /// Handles the Click event of the measureThru control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void measureThru_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to measureThru12. It requests the thru between ports 1 and 2 with the same
                // steps MeasureThru performs for the other pairs.
                DisableEnableSelf(false);
                UpdateStatusLabel(Color.Green, "Measuring thru. Please Wait...");
                RfCal.MeasureTransmission(MTEnum.TransmissionPort.Port_12);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureThru_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the doneBtn control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void doneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // SetCalComplete runs on the UI thread while this status is shown, and Close runs
                // only when it returns normally. If it throws, the error is logged and the dialog
                // stays open, still showing this text.
                UpdateStatusLabel(Color.Green, "Calculating coefficient and recovering setup.  Please Wait......");
                RfCal.SetCalComplete();
                Close();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in doneBtn_Click of FactoryRFCalCalibrateDlg.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected virtual void ShowFullLayout(bool bShow)
        {
            // true selects the four-port values recorded from the designer layout, and false
            // selects the derived two-port values. Example with the designer values: false moves
            // the thru group to Y 214 with height 77 and the buttons to Y 303, while true restores
            // 403, 154 and 563.
            int nFormHeight = bShow ? this.FourPortFrmHeight : this.TwoPortFrmHeight;
            int nBtnLocY = bShow ? this.FourPortBtnLocY : this.TwoPortBtnLocY;
            int nThruLocY = bShow ? this.FourPortThruLocY : this.TwoPortThruLocY;
            int nThruHeight = bShow ? this.FourPortThruHeight : this.TwoPortThruHeight;
            // The form height changes first and the thru group and buttons then move to match, so
            // the buttons stay near the bottom edge in both layouts.
            this.Height = nFormHeight;
            // Hiding plConfigB also hides the port 3 and port 4 group boxes it contains.
            plConfigB.Visible = bShow;
            // Only Y changes here; the X positions set by the designer are kept.
            gpThru.Location = new System.Drawing.Point(gpThru.Location.X,nThruLocY);
            gpThru.Height = nThruHeight;
            doneBtn.Location = new System.Drawing.Point(doneBtn.Location.X,nBtnLocY);
            cancelBtn.Location = new System.Drawing.Point(cancelBtn.Location.X,nBtnLocY);
            // Hides or shows the thru controls that involve port 3 or port 4, leaving thru 12
            // visible in both layouts.
            foreach (Control contTemp in lstConfigBThru)
                contTemp.Visible = bShow;
        }

        /// <summary>
        /// Ports 3 and 4 go through MeasureStandard, which performs the same disable, status,
        /// request and error handling as the port 1 and 2 handlers, but with a status text that
        /// names no port.
        /// </summary>
        private void measureShortP3_Click(object sender, EventArgs e)
        {
            MeasureStandard(AC_MiddleTierPublic.MTEnum.CalStandardModel.SHORT, MTEnum.PortNumberEnum.PORT_3);
        }

        private void measureOpenP3_Click(object sender, EventArgs e)
        {
            MeasureStandard(AC_MiddleTierPublic.MTEnum.CalStandardModel.OPEN, MTEnum.PortNumberEnum.PORT_3);
        }

        private void measureLoadP3_Click(object sender, EventArgs e)
        {
            MeasureStandard(AC_MiddleTierPublic.MTEnum.CalStandardModel.LOAD, MTEnum.PortNumberEnum.PORT_3);
        }

        private void measureShortP4_Click(object sender, EventArgs e)
        {
            MeasureStandard(AC_MiddleTierPublic.MTEnum.CalStandardModel.SHORT, MTEnum.PortNumberEnum.PORT_4);            
        }

        private void measureOpenP4_Click(object sender, EventArgs e)
        {
            MeasureStandard(AC_MiddleTierPublic.MTEnum.CalStandardModel.OPEN, MTEnum.PortNumberEnum.PORT_4);
        }

        private void measureLoadP4_Click(object sender, EventArgs e)
        {
            MeasureStandard(AC_MiddleTierPublic.MTEnum.CalStandardModel.LOAD, MTEnum.PortNumberEnum.PORT_4);
        }

        /// <summary>
        /// Wired to measureThru34; it measures the thru between ports 3 and 4.
        /// </summary>
        private void measureThruB_Click(object sender, EventArgs e)
        {
            MeasureThru(MTEnum.TransmissionPort.Port_34);
        }

        /// <summary>
        /// Only OPEN, SHORT and LOAD start a measurement; any other CalStandardModel value takes no
        /// branch and requests nothing.
        /// </summary>
        private void MeasureStandard(MTEnum.CalStandardModel standard,MTEnum.PortNumberEnum port)
        {
            try
            {
                // Disabling comes before the switch, so the dialog is already disabled when the
                // request is made, and the CalMeasureTableEvent reply re-enables it.
                DisableEnableSelf(false);
                switch (standard)
                {
                    case AC_MiddleTierPublic.MTEnum.CalStandardModel.OPEN:
                        UpdateStatusLabel(Color.Green, "Measuring Open. Please Wait...");
                        RfCal.MeasureOpen(port);
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalStandardModel.SHORT:
                        UpdateStatusLabel(Color.Green, "Measuring Short. Please Wait...");
                        RfCal.MeasureShort(port);
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalStandardModel.LOAD:
                        UpdateStatusLabel(Color.Green, "Measuring Load. Please Wait...");
                        RfCal.MeasureLoad(port);
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureLoadP2_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Shared by every thru button except thru 12, which has its own handler doing the same
        /// with Port_12.
        /// </summary>
        private void MeasureThru(MTEnum.TransmissionPort port)
        {
            try
            {
                DisableEnableSelf(false);
                UpdateStatusLabel(Color.Green, "Measuring thru. Please Wait...");
                // The port pair is passed through unchanged; the reply comes back as a
                // TRANSMISSION result whose CurrentPort SetMeasureComplete maps to the matching
                // check box.
                RfCal.MeasureTransmission(port);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in measureThru_Click of FactoryRFCalCalibrateDlg.", ex);
                DisableEnableSelf(true);
            }
            finally
            {
                SendCommit = true;
            }
        }
        
        /// <summary>
        /// Handlers for the thru pairs 13, 14, 23 and 24, whose buttons are visible only in the
        /// four-port layout.
        /// </summary>
        private void measureThru13_Click(object sender, EventArgs e)
        {
            MeasureThru(MTEnum.TransmissionPort.Port_13);
        }

        private void measureThru14_Click(object sender, EventArgs e)
        {
            MeasureThru(MTEnum.TransmissionPort.Port_14);
        }

        private void measureThru23_Click(object sender, EventArgs e)
        {
            MeasureThru(MTEnum.TransmissionPort.Port_23);
        }

        private void measureThru24_Click(object sender, EventArgs e)
        {
            MeasureThru(MTEnum.TransmissionPort.Port_24);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer added components, so this check avoids a
            // call on null; base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.doneBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.openCheckBoxP1 = new System.Windows.Forms.CheckBox();
            this.measureOpenP1 = new System.Windows.Forms.Button();
            this.loadCheckBoxP1 = new System.Windows.Forms.CheckBox();
            this.measureLoadP1 = new System.Windows.Forms.Button();
            this.shortCheckBoxP1 = new System.Windows.Forms.CheckBox();
            this.measureShortP1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.openCheckBoxP2 = new System.Windows.Forms.CheckBox();
            this.measureOpenP2 = new System.Windows.Forms.Button();
            this.loadCheckBoxP2 = new System.Windows.Forms.CheckBox();
            this.measureLoadP2 = new System.Windows.Forms.Button();
            this.shortCheckBoxP2 = new System.Windows.Forms.CheckBox();
            this.measureShortP2 = new System.Windows.Forms.Button();
            this.thru12CheckBox = new System.Windows.Forms.CheckBox();
            this.measureThru12 = new System.Windows.Forms.Button();
            this.p1Note = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.openCheckBoxP3 = new System.Windows.Forms.CheckBox();
            this.measureOpenP3 = new System.Windows.Forms.Button();
            this.loadCheckBoxP3 = new System.Windows.Forms.CheckBox();
            this.measureLoadP3 = new System.Windows.Forms.Button();
            this.shortCheckBoxP3 = new System.Windows.Forms.CheckBox();
            this.measureShortP3 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.openCheckBoxP4 = new System.Windows.Forms.CheckBox();
            this.measureOpenP4 = new System.Windows.Forms.Button();
            this.loadCheckBoxP4 = new System.Windows.Forms.CheckBox();
            this.measureLoadP4 = new System.Windows.Forms.Button();
            this.shortCheckBoxP4 = new System.Windows.Forms.CheckBox();
            this.measureShortP4 = new System.Windows.Forms.Button();
            this.gpThru = new System.Windows.Forms.GroupBox();
            this.thru13CheckBox = new System.Windows.Forms.CheckBox();
            this.measureThru13 = new System.Windows.Forms.Button();
            this.thru14CheckBox = new System.Windows.Forms.CheckBox();
            this.measureThru14 = new System.Windows.Forms.Button();
            this.thru23CheckBox = new System.Windows.Forms.CheckBox();
            this.measureThru23 = new System.Windows.Forms.Button();
            this.thru24CheckBox = new System.Windows.Forms.CheckBox();
            this.measureThru24 = new System.Windows.Forms.Button();
            this.thru34CheckBox = new System.Windows.Forms.CheckBox();
            this.measureThru34 = new System.Windows.Forms.Button();
            this.plConfigB = new System.Windows.Forms.Panel();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gpThru.SuspendLayout();
            this.plConfigB.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.plConfigB);
            this.scrollablePanel.Controls.Add(this.groupBox2);
            this.scrollablePanel.Controls.Add(this.groupBox1);
            this.scrollablePanel.Controls.Add(this.gpThru);
            this.scrollablePanel.Controls.Add(this.p1Note);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.doneBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(439, 631);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(439, 631);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(439, 656);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // doneBtn
            // 
            this.doneBtn.Enabled = false;
            this.doneBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.doneBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.doneBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneBtn.Location = new System.Drawing.Point(104, 563);
            this.doneBtn.Name = "doneBtn";
            this.doneBtn.Size = new System.Drawing.Size(99, 34);
            this.doneBtn.TabIndex = 4;
            this.doneBtn.Text = "Done";
            this.doneBtn.UseVisualStyleBackColor = true;
            this.doneBtn.Click += new System.EventHandler(this.doneBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(244, 563);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 34);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Abort";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 605);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(435, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.openCheckBoxP1);
            this.groupBox1.Controls.Add(this.measureOpenP1);
            this.groupBox1.Controls.Add(this.loadCheckBoxP1);
            this.groupBox1.Controls.Add(this.measureLoadP1);
            this.groupBox1.Controls.Add(this.shortCheckBoxP1);
            this.groupBox1.Controls.Add(this.measureShortP1);
            this.groupBox1.Location = new System.Drawing.Point(25, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 81);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Port 1 ";
            // 
            // openCheckBoxP1
            // 
            this.openCheckBoxP1.AutoSize = true;
            this.openCheckBoxP1.Enabled = false;
            this.openCheckBoxP1.Location = new System.Drawing.Point(149, 38);
            this.openCheckBoxP1.Name = "openCheckBoxP1";
            this.openCheckBoxP1.Size = new System.Drawing.Size(15, 14);
            this.openCheckBoxP1.TabIndex = 1;
            this.openCheckBoxP1.UseVisualStyleBackColor = true;
            // 
            // measureOpenP1
            // 
            this.measureOpenP1.Location = new System.Drawing.Point(140, 19);
            this.measureOpenP1.Name = "measureOpenP1";
            this.measureOpenP1.Size = new System.Drawing.Size(108, 51);
            this.measureOpenP1.TabIndex = 2;
            this.measureOpenP1.Text = "Measure Open";
            this.measureOpenP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureOpenP1.UseVisualStyleBackColor = true;
            this.measureOpenP1.Click += new System.EventHandler(this.measureOpenP1_Click);
            // 
            // loadCheckBoxP1
            // 
            this.loadCheckBoxP1.AutoSize = true;
            this.loadCheckBoxP1.Enabled = false;
            this.loadCheckBoxP1.Location = new System.Drawing.Point(277, 38);
            this.loadCheckBoxP1.Name = "loadCheckBoxP1";
            this.loadCheckBoxP1.Size = new System.Drawing.Size(15, 14);
            this.loadCheckBoxP1.TabIndex = 1;
            this.loadCheckBoxP1.UseVisualStyleBackColor = true;
            // 
            // measureLoadP1
            // 
            this.measureLoadP1.Location = new System.Drawing.Point(268, 19);
            this.measureLoadP1.Name = "measureLoadP1";
            this.measureLoadP1.Size = new System.Drawing.Size(108, 51);
            this.measureLoadP1.TabIndex = 3;
            this.measureLoadP1.Text = "Measure Load";
            this.measureLoadP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureLoadP1.UseVisualStyleBackColor = true;
            this.measureLoadP1.Click += new System.EventHandler(this.measureLoadP1_Click);
            // 
            // shortCheckBoxP1
            // 
            this.shortCheckBoxP1.AutoSize = true;
            this.shortCheckBoxP1.Enabled = false;
            this.shortCheckBoxP1.Location = new System.Drawing.Point(24, 38);
            this.shortCheckBoxP1.Name = "shortCheckBoxP1";
            this.shortCheckBoxP1.Size = new System.Drawing.Size(15, 14);
            this.shortCheckBoxP1.TabIndex = 1;
            this.shortCheckBoxP1.UseVisualStyleBackColor = true;
            // 
            // measureShortP1
            // 
            this.measureShortP1.Location = new System.Drawing.Point(15, 19);
            this.measureShortP1.Name = "measureShortP1";
            this.measureShortP1.Size = new System.Drawing.Size(108, 51);
            this.measureShortP1.TabIndex = 1;
            this.measureShortP1.Text = "Measure Short";
            this.measureShortP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureShortP1.UseVisualStyleBackColor = true;
            this.measureShortP1.Click += new System.EventHandler(this.measureShortP1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.openCheckBoxP2);
            this.groupBox2.Controls.Add(this.measureOpenP2);
            this.groupBox2.Controls.Add(this.loadCheckBoxP2);
            this.groupBox2.Controls.Add(this.measureLoadP2);
            this.groupBox2.Controls.Add(this.shortCheckBoxP2);
            this.groupBox2.Controls.Add(this.measureShortP2);
            this.groupBox2.Location = new System.Drawing.Point(25, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(388, 78);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Port 2";
            // 
            // openCheckBoxP2
            // 
            this.openCheckBoxP2.AutoSize = true;
            this.openCheckBoxP2.Enabled = false;
            this.openCheckBoxP2.Location = new System.Drawing.Point(149, 38);
            this.openCheckBoxP2.Name = "openCheckBoxP2";
            this.openCheckBoxP2.Size = new System.Drawing.Size(15, 14);
            this.openCheckBoxP2.TabIndex = 1;
            this.openCheckBoxP2.UseVisualStyleBackColor = true;
            // 
            // measureOpenP2
            // 
            this.measureOpenP2.Location = new System.Drawing.Point(140, 19);
            this.measureOpenP2.Name = "measureOpenP2";
            this.measureOpenP2.Size = new System.Drawing.Size(108, 51);
            this.measureOpenP2.TabIndex = 2;
            this.measureOpenP2.Text = "Measure Open";
            this.measureOpenP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureOpenP2.UseVisualStyleBackColor = true;
            this.measureOpenP2.Click += new System.EventHandler(this.measureOpenP2_Click);
            // 
            // loadCheckBoxP2
            // 
            this.loadCheckBoxP2.AutoSize = true;
            this.loadCheckBoxP2.Enabled = false;
            this.loadCheckBoxP2.Location = new System.Drawing.Point(277, 38);
            this.loadCheckBoxP2.Name = "loadCheckBoxP2";
            this.loadCheckBoxP2.Size = new System.Drawing.Size(15, 14);
            this.loadCheckBoxP2.TabIndex = 1;
            this.loadCheckBoxP2.UseVisualStyleBackColor = true;
            // 
            // measureLoadP2
            // 
            this.measureLoadP2.Location = new System.Drawing.Point(268, 19);
            this.measureLoadP2.Name = "measureLoadP2";
            this.measureLoadP2.Size = new System.Drawing.Size(108, 51);
            this.measureLoadP2.TabIndex = 3;
            this.measureLoadP2.Text = "Measure Load";
            this.measureLoadP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureLoadP2.UseVisualStyleBackColor = true;
            this.measureLoadP2.Click += new System.EventHandler(this.measureLoadP2_Click);
            // 
            // shortCheckBoxP2
            // 
            this.shortCheckBoxP2.AutoSize = true;
            this.shortCheckBoxP2.Enabled = false;
            this.shortCheckBoxP2.Location = new System.Drawing.Point(24, 38);
            this.shortCheckBoxP2.Name = "shortCheckBoxP2";
            this.shortCheckBoxP2.Size = new System.Drawing.Size(15, 14);
            this.shortCheckBoxP2.TabIndex = 1;
            this.shortCheckBoxP2.UseVisualStyleBackColor = true;
            // 
            // measureShortP2
            // 
            this.measureShortP2.Location = new System.Drawing.Point(15, 19);
            this.measureShortP2.Name = "measureShortP2";
            this.measureShortP2.Size = new System.Drawing.Size(108, 51);
            this.measureShortP2.TabIndex = 1;
            this.measureShortP2.Text = "Measure Short";
            this.measureShortP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureShortP2.UseVisualStyleBackColor = true;
            this.measureShortP2.Click += new System.EventHandler(this.measureShortP2_Click);
            // 
            // thru12CheckBox
            // 
            this.thru12CheckBox.AutoSize = true;
            this.thru12CheckBox.Checked = true;
            this.thru12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thru12CheckBox.Enabled = false;
            this.thru12CheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.thru12CheckBox.Location = new System.Drawing.Point(24, 49);
            this.thru12CheckBox.Name = "thru12CheckBox";
            this.thru12CheckBox.Size = new System.Drawing.Size(15, 14);
            this.thru12CheckBox.TabIndex = 1;
            this.thru12CheckBox.UseVisualStyleBackColor = true;
            // 
            // measureThru12
            // 
            this.measureThru12.Location = new System.Drawing.Point(15, 19);
            this.measureThru12.Name = "measureThru12";
            this.measureThru12.Size = new System.Drawing.Size(108, 51);
            this.measureThru12.TabIndex = 1;
            this.measureThru12.Text = "Measure Thru12";
            this.measureThru12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureThru12.UseVisualStyleBackColor = true;
            this.measureThru12.Click += new System.EventHandler(this.measureThru_Click);
            // 
            // p1Note
            // 
            this.p1Note.AutoSize = true;
            this.p1Note.ForeColor = System.Drawing.Color.Blue;
            this.p1Note.Location = new System.Drawing.Point(19, 13);
            this.p1Note.Name = "p1Note";
            this.p1Note.Size = new System.Drawing.Size(284, 13);
            this.p1Note.TabIndex = 0;
            this.p1Note.Text = "Note: Connect Appropriate Device before selecting button.";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.openCheckBoxP3);
            this.groupBox5.Controls.Add(this.measureOpenP3);
            this.groupBox5.Controls.Add(this.loadCheckBoxP3);
            this.groupBox5.Controls.Add(this.measureLoadP3);
            this.groupBox5.Controls.Add(this.shortCheckBoxP3);
            this.groupBox5.Controls.Add(this.measureShortP3);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(388, 84);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Port 3";
            // 
            // openCheckBoxP3
            // 
            this.openCheckBoxP3.AutoSize = true;
            this.openCheckBoxP3.Enabled = false;
            this.openCheckBoxP3.Location = new System.Drawing.Point(149, 38);
            this.openCheckBoxP3.Name = "openCheckBoxP3";
            this.openCheckBoxP3.Size = new System.Drawing.Size(15, 14);
            this.openCheckBoxP3.TabIndex = 1;
            this.openCheckBoxP3.UseVisualStyleBackColor = true;
            // 
            // measureOpenP3
            // 
            this.measureOpenP3.Location = new System.Drawing.Point(140, 19);
            this.measureOpenP3.Name = "measureOpenP3";
            this.measureOpenP3.Size = new System.Drawing.Size(108, 51);
            this.measureOpenP3.TabIndex = 2;
            this.measureOpenP3.Text = "Measure Open";
            this.measureOpenP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureOpenP3.UseVisualStyleBackColor = true;
            this.measureOpenP3.Click += new System.EventHandler(this.measureOpenP3_Click);
            // 
            // loadCheckBoxP3
            // 
            this.loadCheckBoxP3.AutoSize = true;
            this.loadCheckBoxP3.Enabled = false;
            this.loadCheckBoxP3.Location = new System.Drawing.Point(277, 38);
            this.loadCheckBoxP3.Name = "loadCheckBoxP3";
            this.loadCheckBoxP3.Size = new System.Drawing.Size(15, 14);
            this.loadCheckBoxP3.TabIndex = 1;
            this.loadCheckBoxP3.UseVisualStyleBackColor = true;
            // 
            // measureLoadP3
            // 
            this.measureLoadP3.Location = new System.Drawing.Point(268, 19);
            this.measureLoadP3.Name = "measureLoadP3";
            this.measureLoadP3.Size = new System.Drawing.Size(108, 51);
            this.measureLoadP3.TabIndex = 3;
            this.measureLoadP3.Text = "Measure Load";
            this.measureLoadP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureLoadP3.UseVisualStyleBackColor = true;
            this.measureLoadP3.Click += new System.EventHandler(this.measureLoadP3_Click);
            // 
            // shortCheckBoxP3
            // 
            this.shortCheckBoxP3.AutoSize = true;
            this.shortCheckBoxP3.Enabled = false;
            this.shortCheckBoxP3.Location = new System.Drawing.Point(24, 38);
            this.shortCheckBoxP3.Name = "shortCheckBoxP3";
            this.shortCheckBoxP3.Size = new System.Drawing.Size(15, 14);
            this.shortCheckBoxP3.TabIndex = 1;
            this.shortCheckBoxP3.UseVisualStyleBackColor = true;
            // 
            // measureShortP3
            // 
            this.measureShortP3.Location = new System.Drawing.Point(15, 19);
            this.measureShortP3.Name = "measureShortP3";
            this.measureShortP3.Size = new System.Drawing.Size(108, 51);
            this.measureShortP3.TabIndex = 1;
            this.measureShortP3.Text = "Measure Short";
            this.measureShortP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureShortP3.UseVisualStyleBackColor = true;
            this.measureShortP3.Click += new System.EventHandler(this.measureShortP3_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.openCheckBoxP4);
            this.groupBox6.Controls.Add(this.measureOpenP4);
            this.groupBox6.Controls.Add(this.loadCheckBoxP4);
            this.groupBox6.Controls.Add(this.measureLoadP4);
            this.groupBox6.Controls.Add(this.shortCheckBoxP4);
            this.groupBox6.Controls.Add(this.measureShortP4);
            this.groupBox6.Location = new System.Drawing.Point(3, 93);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(388, 87);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Port 4";
            // 
            // openCheckBoxP4
            // 
            this.openCheckBoxP4.AutoSize = true;
            this.openCheckBoxP4.Enabled = false;
            this.openCheckBoxP4.Location = new System.Drawing.Point(149, 38);
            this.openCheckBoxP4.Name = "openCheckBoxP4";
            this.openCheckBoxP4.Size = new System.Drawing.Size(15, 14);
            this.openCheckBoxP4.TabIndex = 1;
            this.openCheckBoxP4.UseVisualStyleBackColor = true;
            // 
            // measureOpenP4
            // 
            this.measureOpenP4.Location = new System.Drawing.Point(140, 19);
            this.measureOpenP4.Name = "measureOpenP4";
            this.measureOpenP4.Size = new System.Drawing.Size(108, 51);
            this.measureOpenP4.TabIndex = 2;
            this.measureOpenP4.Text = "Measure Open";
            this.measureOpenP4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureOpenP4.UseVisualStyleBackColor = true;
            this.measureOpenP4.Click += new System.EventHandler(this.measureOpenP4_Click);
            // 
            // loadCheckBoxP4
            // 
            this.loadCheckBoxP4.AutoSize = true;
            this.loadCheckBoxP4.Enabled = false;
            this.loadCheckBoxP4.Location = new System.Drawing.Point(277, 38);
            this.loadCheckBoxP4.Name = "loadCheckBoxP4";
            this.loadCheckBoxP4.Size = new System.Drawing.Size(15, 14);
            this.loadCheckBoxP4.TabIndex = 1;
            this.loadCheckBoxP4.UseVisualStyleBackColor = true;
            // 
            // measureLoadP4
            // 
            this.measureLoadP4.Location = new System.Drawing.Point(268, 19);
            this.measureLoadP4.Name = "measureLoadP4";
            this.measureLoadP4.Size = new System.Drawing.Size(108, 51);
            this.measureLoadP4.TabIndex = 3;
            this.measureLoadP4.Text = "Measure Load";
            this.measureLoadP4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureLoadP4.UseVisualStyleBackColor = true;
            this.measureLoadP4.Click += new System.EventHandler(this.measureLoadP4_Click);
            // 
            // shortCheckBoxP4
            // 
            this.shortCheckBoxP4.AutoSize = true;
            this.shortCheckBoxP4.Enabled = false;
            this.shortCheckBoxP4.Location = new System.Drawing.Point(24, 38);
            this.shortCheckBoxP4.Name = "shortCheckBoxP4";
            this.shortCheckBoxP4.Size = new System.Drawing.Size(15, 14);
            this.shortCheckBoxP4.TabIndex = 1;
            this.shortCheckBoxP4.UseVisualStyleBackColor = true;
            // 
            // measureShortP4
            // 
            this.measureShortP4.Location = new System.Drawing.Point(15, 19);
            this.measureShortP4.Name = "measureShortP4";
            this.measureShortP4.Size = new System.Drawing.Size(108, 51);
            this.measureShortP4.TabIndex = 1;
            this.measureShortP4.Text = "Measure Short";
            this.measureShortP4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureShortP4.UseVisualStyleBackColor = true;
            this.measureShortP4.Click += new System.EventHandler(this.measureShortP4_Click);
            // 
            // gpThru
            // 
            this.gpThru.Controls.Add(this.thru24CheckBox);
            this.gpThru.Controls.Add(this.measureThru24);
            this.gpThru.Controls.Add(this.thru23CheckBox);
            this.gpThru.Controls.Add(this.measureThru23);
            this.gpThru.Controls.Add(this.thru14CheckBox);
            this.gpThru.Controls.Add(this.measureThru14);
            this.gpThru.Controls.Add(this.thru13CheckBox);
            this.gpThru.Controls.Add(this.measureThru13);
            this.gpThru.Controls.Add(this.thru12CheckBox);
            this.gpThru.Controls.Add(this.thru34CheckBox);
            this.gpThru.Controls.Add(this.measureThru12);
            this.gpThru.Controls.Add(this.measureThru34);
            this.gpThru.Location = new System.Drawing.Point(25, 403);
            this.gpThru.Name = "gpThru";
            this.gpThru.Size = new System.Drawing.Size(388, 154);
            this.gpThru.TabIndex = 3;
            this.gpThru.TabStop = false;
            this.gpThru.Text = "Thru";
            // 
            // thru13CheckBox
            // 
            this.thru13CheckBox.AutoSize = true;
            this.thru13CheckBox.Checked = true;
            this.thru13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thru13CheckBox.Enabled = false;
            this.thru13CheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.thru13CheckBox.Location = new System.Drawing.Point(149, 49);
            this.thru13CheckBox.Name = "thru13CheckBox";
            this.thru13CheckBox.Size = new System.Drawing.Size(15, 14);
            this.thru13CheckBox.TabIndex = 3;
            this.thru13CheckBox.UseVisualStyleBackColor = true;
            // 
            // measureThru13
            // 
            this.measureThru13.Location = new System.Drawing.Point(140, 19);
            this.measureThru13.Name = "measureThru13";
            this.measureThru13.Size = new System.Drawing.Size(108, 51);
            this.measureThru13.TabIndex = 2;
            this.measureThru13.Text = "Measure Thru13";
            this.measureThru13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureThru13.UseVisualStyleBackColor = true;
            this.measureThru13.Click += new System.EventHandler(this.measureThru13_Click);
            // 
            // thru14CheckBox
            // 
            this.thru14CheckBox.AutoSize = true;
            this.thru14CheckBox.Checked = true;
            this.thru14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thru14CheckBox.Enabled = false;
            this.thru14CheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.thru14CheckBox.Location = new System.Drawing.Point(277, 49);
            this.thru14CheckBox.Name = "thru14CheckBox";
            this.thru14CheckBox.Size = new System.Drawing.Size(15, 14);
            this.thru14CheckBox.TabIndex = 5;
            this.thru14CheckBox.UseVisualStyleBackColor = true;
            // 
            // measureThru14
            // 
            this.measureThru14.Location = new System.Drawing.Point(268, 19);
            this.measureThru14.Name = "measureThru14";
            this.measureThru14.Size = new System.Drawing.Size(108, 51);
            this.measureThru14.TabIndex = 4;
            this.measureThru14.Text = "Measure Thru14";
            this.measureThru14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureThru14.UseVisualStyleBackColor = true;
            this.measureThru14.Click += new System.EventHandler(this.measureThru14_Click);
            // 
            // thru23CheckBox
            // 
            this.thru23CheckBox.AutoSize = true;
            this.thru23CheckBox.Checked = true;
            this.thru23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thru23CheckBox.Enabled = false;
            this.thru23CheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.thru23CheckBox.Location = new System.Drawing.Point(24, 120);
            this.thru23CheckBox.Name = "thru23CheckBox";
            this.thru23CheckBox.Size = new System.Drawing.Size(15, 14);
            this.thru23CheckBox.TabIndex = 7;
            this.thru23CheckBox.UseVisualStyleBackColor = true;
            // 
            // measureThru23
            // 
            this.measureThru23.Location = new System.Drawing.Point(15, 90);
            this.measureThru23.Name = "measureThru23";
            this.measureThru23.Size = new System.Drawing.Size(108, 51);
            this.measureThru23.TabIndex = 6;
            this.measureThru23.Text = "Measure Thru23";
            this.measureThru23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureThru23.UseVisualStyleBackColor = true;
            this.measureThru23.Click += new System.EventHandler(this.measureThru23_Click);
            // 
            // thru24CheckBox
            // 
            this.thru24CheckBox.AutoSize = true;
            this.thru24CheckBox.Checked = true;
            this.thru24CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thru24CheckBox.Enabled = false;
            this.thru24CheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.thru24CheckBox.Location = new System.Drawing.Point(149, 120);
            this.thru24CheckBox.Name = "thru24CheckBox";
            this.thru24CheckBox.Size = new System.Drawing.Size(15, 14);
            this.thru24CheckBox.TabIndex = 9;
            this.thru24CheckBox.UseVisualStyleBackColor = true;
            // 
            // measureThru24
            // 
            this.measureThru24.Location = new System.Drawing.Point(140, 90);
            this.measureThru24.Name = "measureThru24";
            this.measureThru24.Size = new System.Drawing.Size(108, 51);
            this.measureThru24.TabIndex = 8;
            this.measureThru24.Text = "Measure Thru24";
            this.measureThru24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureThru24.UseVisualStyleBackColor = true;
            this.measureThru24.Click += new System.EventHandler(this.measureThru24_Click);
            // 
            // thru34CheckBox
            // 
            this.thru34CheckBox.AutoSize = true;
            this.thru34CheckBox.Checked = true;
            this.thru34CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thru34CheckBox.Enabled = false;
            this.thru34CheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.thru34CheckBox.Location = new System.Drawing.Point(277, 120);
            this.thru34CheckBox.Name = "thru34CheckBox";
            this.thru34CheckBox.Size = new System.Drawing.Size(15, 14);
            this.thru34CheckBox.TabIndex = 1;
            this.thru34CheckBox.UseVisualStyleBackColor = true;
            // 
            // measureThru34
            // 
            this.measureThru34.Location = new System.Drawing.Point(268, 90);
            this.measureThru34.Name = "measureThru34";
            this.measureThru34.Size = new System.Drawing.Size(108, 51);
            this.measureThru34.TabIndex = 1;
            this.measureThru34.Text = "Measure Thru34";
            this.measureThru34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.measureThru34.UseVisualStyleBackColor = true;
            this.measureThru34.Click += new System.EventHandler(this.measureThruB_Click);
            // 
            // plConfigB
            // 
            this.plConfigB.Controls.Add(this.groupBox5);
            this.plConfigB.Controls.Add(this.groupBox6);
            this.plConfigB.Location = new System.Drawing.Point(22, 214);
            this.plConfigB.Name = "plConfigB";
            this.plConfigB.Size = new System.Drawing.Size(398, 183);
            this.plConfigB.TabIndex = 16;
            // 
            // FactoryRFCalCalibrateDlg
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 656);
            this.DialogName = "FactoryRFCalCalibrateDlg";
            this.Name = "FactoryRFCalCalibrateDlg";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Factory RF Cal ";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gpThru.ResumeLayout(false);
            this.gpThru.PerformLayout();
            this.plConfigB.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
