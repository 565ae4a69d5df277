/*
 * Shows a small top-most wait dialog with a background image and a caption naming the running
 * task, and lets other threads open and close it. Display and CloseDlg check InvokeRequired; from
 * another thread they post HandleDisplayDlg or HandleCloseDlg to the form's thread with
 * BeginInvoke and return at once, and on the form's own thread they call them directly.
 * HandleDisplayDlg blocks in ShowDialog until HandleCloseDlg calls Close, and the pair keeps
 * isDisplay in step with that.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace SolriFen
{
    public partial class NonMarqueProgress : Form
    {
        /// <summary>
        /// True from the start of HandleDisplayDlg until HandleCloseDlg runs, and false again after
        /// it; the public setter can also change it directly.
        /// </summary>
        private bool isDisplay = false;
        public bool IsDisplay
        {
            get { return isDisplay; }
            set { isDisplay = value; }
        }
        /// <summary>
        /// Gets or sets the function name shown in this dialog.
        /// </summary>
        public string FunctionName
        {
            get { return functionName.Text; }
            set { functionName.Text = value; }
        }
        /// <summary>
        /// Class constructor with name as parameter
        /// </summary>
        /// <param name="functionName"></param>
        public NonMarqueProgress(string functionName, string title)
        {
            InitializeComponent();
            SetBackground();
            Text = title;
            // Removes the title-bar buttons, so the user has no close button and the dialog is
            // closed through CloseDlg.
            this.ControlBox = false;
            Font f = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.functionName.Font = f;
            this.functionName.Text = functionName;
            this.TopMost = true;
        }
        private void SetBackground()
        {
            // The splash image is set and centred here only for instruments other than REX; for
            // REX the image assigned in InitializeComponent stays. In either case the client area
            // is then resized to match that image.
            if (SolriFen.Properties.Settings.Default.InstrumentType != (uint)AC_MiddleTierPublic.MTEnum.InstrumentTypeEnum.REX)
            {
                this.BackgroundImage = SolriFen.Properties.Resources.SplashScreen_small_edit8;
                this.BackgroundImageLayout = ImageLayout.Center;
            }
            this.ClientSize = this.BackgroundImage.Size;
        }

        public NonMarqueProgress()
        {
            InitializeComponent();
            SetBackground();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // The base class style is replaced by this value, not combined with it, so no bits
                // from base.CreateParams survive.
                param.ClassStyle = 0x208;
                return param;
            }
        }

        internal void HandleDisplayDlg()
        {
            // Set before ShowDialog, because ShowDialog does not return until the dialog is
            // closed.
            isDisplay = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TopMost = true;
            ShowDialog();
        }

        public void Display()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(HandleDisplayDlg));
            }
            else
            {
                HandleDisplayDlg();
            }
        }

        internal void HandleCloseDlg()
        {
            isDisplay = false;
            // Close ends the modal loop, so the ShowDialog call waiting in HandleDisplayDlg
            // returns.
            Close();
        }


        public void CloseDlg()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(HandleCloseDlg));
            }
            else
            {
                HandleCloseDlg();
            }
        }
    }
}
