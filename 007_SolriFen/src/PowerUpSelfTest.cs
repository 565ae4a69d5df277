/*
 * Shows progress and the outcome of a power-up self test run through an ISelfTest. The constructor
 * stores the test and builds two timers. Load subscribes to the test's three events and starts a
 * 10 ms timer, whose handler calls Perform off the UI thread. Events raised by the test write
 * testName and testResult, then queue label or progress-bar updates onto the UI thread with
 * BeginInvoke. The final result starts a 3 second timer that closes the form, and FormClosed
 * removes the subscriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using System.Timers;
using SolriFen.Properties;
using BrireZo;
using static SolriFen.GUIEnum;

namespace SolriFen
{
    public partial class PowerUpSelfTest : Form
    {
        /// <summary>
        /// CreateParams assigns this value as the whole window class style instead of combining it
        /// with the base style.
        /// </summary>
        private const int SuppressCloseButtonFlag = 0x208;

        private ISelfTest selfTest = null;

        private ISelfTest SelfTest
        {
            get { return selfTest; }
            set { selfTest = value; }
        }


        /// <summary>
        /// Shared by both result handlers and both update methods. A queued update reads the value
        /// current when it runs, not when it was queued.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.CalStatus testResult = 0;
        string selfTestInProgress = "Self Test In Progress...";
        string selfTestCompleted = "Self Test Completed: ";
        string testName = "";


        /// <summary>
        /// Close delay. UpdateFinalTestStatus starts it and Timer_Elapsed stops it, because
        /// AutoReset defaults to true.
        /// </summary>
        private System.Timers.Timer timer = null;
        private System.Timers.Timer Timer
        {
            get { return timer; }
            set { timer = value; }
        }

        private System.Timers.Timer startTimer = null;

        // Form constructor
        public PowerUpSelfTest(ISelfTest selfTest, string swVersion, string dspVersion)
        {
            InitializeComponent();
            SetBackground();
            this.ControlBox = false;
            Font sp = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.selfTestLBL.Font = sp;

            // The designer gives this label no text, so the result is a space followed by
            // swVersion.
            this.softwareVersionLbl.Text += " " + swVersion;

            this.dspVersionLbl.Font = sp;
            this.dspVersionLbl.Text += " " + dspVersion;

            SelfTest = selfTest;
            // Index 0 gives the initial test name. Later names come from the same table, indexed
            // by the event's TestName.
            tstNameLbl.Text = DiagnosticConstants.SelfTestString[0];

            Timer = new System.Timers.Timer(3000);
            Timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);

            // Load starts the self test through the same 10 ms one-shot delay as the other
            // constructor.
            startTimer = new System.Timers.Timer(10);
            startTimer.Elapsed += new ElapsedEventHandler(Timer_StartEvent);
        }

        /// <summary>
        /// Differs from the first constructor only in that dspVersionLabel replaces the DSP label
        /// text instead of being prefixed to it.
        /// </summary>
        public PowerUpSelfTest(ISelfTest selfTest, string swVersion, string dspVersion, string dspVersionLabel)
        {
            InitializeComponent();
            SetBackground();
            this.ControlBox = false;
            Font sp = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.selfTestLBL.Font = sp;
            this.softwareVersionLbl.Text += " " + swVersion;
            this.dspVersionLbl.Font = sp;
            this.dspVersionLbl.Text = dspVersionLabel + " " + dspVersion;

            SelfTest = selfTest;
            tstNameLbl.Text = DiagnosticConstants.SelfTestString[0];

            Timer = new System.Timers.Timer(3000);
            Timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed); 
            
            startTimer = new System.Timers.Timer(10);
            startTimer.Elapsed += new ElapsedEventHandler(Timer_StartEvent);

        }

        private void SetBackground()
        {
            // For any instrument type other than VectorStar, the image is centred and the title
            // changed.
            if (InstrumentType.VectorStar != (InstrumentType)Settings.Default.InstrumentType)
            {
                this.BackgroundImage = Resources.SplashScreen_small_edit8;
                this.BackgroundImageLayout = ImageLayout.Center;
                this.Text = "Rendalor PowerUpSelfTest";
            }
            // In every case the form is resized to the background image, overriding the designer's
            // 516x344.
            this.ClientSize = this.BackgroundImage.Size;

        }

        // for desinger purposes
        public PowerUpSelfTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on whatever thread raises the event. The result is stored first so the queued UI
        /// update can read it.
        /// </summary>
        void selfTest_FinalSelfTestResultEvent(object sender, OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> e)
        {
            testResult = e.Arg1;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                this.UpdateFinalTestStatus();
        }

        private void UpdateFinalTestStatus()
        {
            this.rsltLabel.Visible = false;
            this.tstNameLbl.Visible = false;

            Font sp = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.selfTestLBL.Font = sp;
            // Only Fail shows red. Every other CalStatus value, including the default 0, is
            // reported as PASS.
            if (testResult == MTEnum.CalStatus.Fail)
            {
                this.selfTestLBL.ForeColor = Color.Red;
                this.selfTestLBL.Text = (this.selfTestCompleted + " FAIL");
            }
            else
            {
                this.selfTestLBL.ForeColor = Color.Green;
                this.selfTestLBL.Text = (this.selfTestCompleted + " PASS");
            }

            // start timer to close
            this.Timer.Start();
        }

        /// <summary>
        /// Runs on a thread-pool thread. Stopping first keeps the auto-reset timer from firing
        /// again every 10 ms during Perform. Running Perform here keeps the UI thread free to
        /// process the queued updates.
        /// </summary>
        void Timer_StartEvent(Object sender, ElapsedEventArgs e)
        {
            this.startTimer.Stop();

            this.selfTest.Perform(MTEnum.SelfTestType.Power_Up);
        }

        /// <summary>
        /// Elapsed fires on a pool thread, so Close is marshalled to the UI thread.
        /// </summary>
        void Timer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            this.startTimer.Stop();
            this.Timer.Stop();

            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(this.Close));
            else
                this.Close();
        }

        private void UpdateTestStatus()
        {
            tstNameLbl.Text = this.testName;
            if (testResult == MTEnum.CalStatus.Fail)
            {
                this.rsltLabel.ForeColor = Color.Red;
                this.rsltLabel.Text = ("FAIL");
            }
            else
            {
                this.rsltLabel.ForeColor = Color.Green;
                this.rsltLabel.Text = ("PASS");
            }

        }

        /// <summary>
        /// The catch covers only the index lookup and the queuing. An exception inside
        /// UpdateTestStatus, once it has been queued, occurs later on the UI thread, outside this
        /// try.
        /// </summary>
        void selfTest_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
            try
            {
                this.testName = DiagnosticConstants.SelfTestString[(int)e.TestName];
                testResult = e.TestResult;

                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(UpdateTestStatus));
                else
                    this.UpdateTestStatus();
            }
            catch (Exception ex)
            {
                ManagedEventLog myLog = ManagedEventLog.GetInstance();
                myLog.WriteInfoToCajaNueva("Update power-on self test status failed. " + ex.Message);
            }


        }

        /// <summary>
        /// Read by WinForms when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = SuppressCloseButtonFlag;
                return cp;
            }
        }

        //Form Load
        private void PowerUpSelfTest_Load(object sender, EventArgs e)
        {

            // Handlers are attached before startTimer starts, so events raised by Perform reach
            // this form. Without a self test nothing starts, and the form stays open.
            if (this.selfTest != null)
            {
                this.rsltLabel.Visible = false;
                this.tstNameLbl.Visible = false;
                this.selfTestLBL.ForeColor = Color.Black;
                this.selfTestLBL.Text = this.selfTestInProgress;
                selfTest.IndividualTestStatusEvent += new EventHandler<SelfTestEventArgs>(selfTest_IndividualTestStatusEvent);
                selfTest.FinalSelfTestResultEvent += new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(selfTest_FinalSelfTestResultEvent);
                selfTest.PwrUpPercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(selfTest_PwrUpPercentageCompleteChangeEvent);

                // start timer
                this.startTimer.Start();
            }

        }

        void selfTest_PwrUpPercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
            // Convert.ToInt16 rounds to the nearest integer, with halves going to even. For
            // example, 42.6 becomes 43 and 48.5 becomes 48.
            short percentage = Convert.ToInt16(e.Arg1);
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(delegate { this.smoothProgressBar.Percentage = percentage; }));
            else
                this.smoothProgressBar.Percentage = percentage;
        }

        private void PowerUpSelfTest_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.selfTest != null)
            {
                // Delegate equality compares target and method, so a new delegate instance removes
                // the handler added in Load.
                selfTest.IndividualTestStatusEvent -= new EventHandler<SelfTestEventArgs>(selfTest_IndividualTestStatusEvent);
                selfTest.FinalSelfTestResultEvent -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(selfTest_FinalSelfTestResultEvent);
                selfTest.PwrUpPercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(selfTest_PwrUpPercentageCompleteChangeEvent); 
            }
        }
    }
}
