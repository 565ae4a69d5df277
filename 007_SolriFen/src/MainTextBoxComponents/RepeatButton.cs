using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolriFen.MainTextBoxComponents
{
    /// <summary>
    /// Summary description for RepeatButton.
    /// </summary>
    public class RepeatButton : Button
    {
        #region private members

        private Timer timer;

        /// <summary>
        /// Starts at the RepeatDelay lower bound, so the first tick always assigns a valid Interval.
        /// </summary>
        private int repeatDelay = 50;

        public bool RotateText
        {
            get { return rotateText; }
            set { rotateText = value; }
        }
        public int InitialDelay
        {
            get { return initialDelay; }
            set
            {
                // Lower bound of 100 ms. Smaller values are raised silently.
                if (value < 100) value = 100;
                initialDelay = value;
            }
        }
        public int RepeatDelay
        {
            get { return repeatDelay; }
            set
            {
                // Lower bound of 50 ms, to limit the click rate while held.
                if (value < 50) value = 50;
                repeatDelay = value;
            }
        }
        private bool mouseDown = false;		// flag to verify if button was pressed
        /// <summary>
        /// Set on the first timer-driven click. It suppresses the click that follows the release,
        /// and is cleared then or on the next mouse press.
        /// </summary>
        private bool clickOnce = false;
        private int initialDelay = 100;
        private bool rotateText = false;

        private System.ComponentModel.IContainer components = null;
                
        #endregion private members

        #region Constructor

        public RepeatButton()
        {
            this.MouseUp += new MouseEventHandler(RepeatButton_MouseUp);
            this.MouseDown += new MouseEventHandler(RepeatButton_MouseDown);

            // Initialize Timer
            timer = new Timer();
            timer.Enabled = false;
            timer.Tick += new EventHandler(timer_Tick);
            InitializeComponent();
        }
        #endregion Constructor

        #region Overridden Methods
        protected override void OnClick(EventArgs e)
        {
            if (!clickOnce || mouseDown)
                base.OnClick(e);
            else
                clickOnce = false;
        }
        #endregion Overridden Methods

        #region Event Handlers

        private void RepeatButton_MouseDown(object sender, MouseEventArgs e)
        {
            // on Button down enable timer
            timer.Interval = initialDelay;
            // Only the mouse starts repeating. Keyboard activation does not.
            timer.Enabled = true;
            mouseDown = true;
            clickOnce = false;
        }

        private void RepeatButton_MouseUp(object sender, MouseEventArgs e)
        {
            // when mouse is up the disable timer!
            timer.Enabled = false;
            mouseDown = false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // After the first tick, later ticks use the faster repeat interval. For example, the
            // first click comes at 100 ms, then one every 50 ms.
            timer.Interval = repeatDelay;
            // if the button is still pressed, perform a click
            if (mouseDown)
            {
                clickOnce = true;
                this.PerformClick();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            // If user pressed the button and moved
            // the mouse off the button, then release it!
            mouseDown = false;
        }
        #endregion Event Handlers


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
