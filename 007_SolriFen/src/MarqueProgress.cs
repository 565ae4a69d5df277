/*
 * Shows a top-most window with a caption and a progress bar that, when built with a function name
 * and title, sweeps repeatedly from 0 to 100 until the form closes. The timer starts on Load and
 * stops on FormClosing, which also sets the bar to 100. Ticks run on the UI thread through the
 * timer's SynchronizingObject, and CloseForm lets other threads close the window. The
 * parameterless constructor creates no timer, so its bar moves only through SetPercentage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.Properties;
using Timer = System.Timers.Timer;

namespace SolriFen
{
    public partial class MarqueProgress : Form
    {
        private Timer Timer
        {
            get { return timer; }
            set { timer = value; }
        }

        public string FunctionName
        {
            get { return this.functionName.Text; }
            set { this.functionName.Text = value; }
        }

        private Timer timer = null;
        private int count = 0;
       
        public MarqueProgress(string functionName, string title)
        {
            InitializeComponent();
            this.Text = title;
            this.ControlBox = false;
            this.SetBackGround();

            Font f = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.functionName.Font = f;            
            this.functionName.Text = functionName;
            this.smoothProgressBar.Style = ProgressBarStyle.Continuous;
            this.smoothProgressBar.ShowText = false;

            // Ticks every 20 ms; a full sweep from 0 through 100 takes 101 ticks, about 2 seconds.
            this.Timer = new Timer(20.0);
            // With the form as SynchronizingObject, Elapsed is marshalled onto the UI thread, so
            // the bar can be updated from the handler.
            this.Timer.SynchronizingObject = this;
            this.Timer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_Elapsed);

        }

        private void SetBackGround()
        {
            
            if (Settings.Default.InstrumentType != 0) 
            { 
                this.BackgroundImage = global::SolriFen.Properties.Resources.SplashScreen_small_edit8; 
                this.BackgroundImageLayout = ImageLayout.Center;
            }
            // Relies on BackgroundImage being non-null; the designer sets it, so this holds even
            // when InstrumentType is 0.
            this.ClientSize = this.BackgroundImage.Size;  //Get the background image size for drawing
        }

        void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                count = count + 1;
                // On the tick after 100, count becomes 101 and wraps to 0, so the bar loops.
                if (count > 100) count = 0;
                smoothProgressBar.Percentage = count;
            }
        }   

        public MarqueProgress()
        {
            InitializeComponent();
            this.SetBackGround();
        }

        public void SetPercentage(int val)
        {
            this.smoothProgressBar.Percentage = val;
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                // Assigns rather than ORs, replacing the base class styles; with close disabled,
                // callers close through CloseForm.
                cp.ClassStyle = 0x00000200 | 0x00000008;         //CS_NOCLOSE | CS_DBLCLKS;
                return cp;
            }
        }

        private void MarqueProgress_Load(object sender, EventArgs e)
        {
            if (this.Timer != null)
            {
                this.Timer.Start();
            }
        }        

        private void CloseThis()
        {
            this.Close();
        }

        public void CloseForm()
        {
            //If the call is coming from non UI thread then this check will be TRUE
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the form has closed on the UI thread.
                this.Invoke(new MethodInvoker(CloseThis));
            }
            else
            {
            this.CloseThis();
            }
        }

        private void MarqueProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves the bar full at close instead of mid-sweep.
            SetPercentage(100);
            if (Timer != null)
            {
                Timer.Stop();
            }
        }

        
    }
}
