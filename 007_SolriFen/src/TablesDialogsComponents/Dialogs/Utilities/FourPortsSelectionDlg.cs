/*
 * Asks the user to pick one of four ports with buttons and keeps the choice in PortSelected, for
 * the caller to read once the dialog has closed. All four buttons share portBtn_Click, which maps
 * the clicked button's Name to a port value and then closes the dialog. DisablePort can rule out
 * one port beforehand.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class FourPortsSelectionDlg : Form
    {
        /// <summary>
        /// Starts at PORT1, or at the constructor's p. If the dialog closes without a button click,
        /// this value is returned unchanged.
        /// </summary>
        private MTEnum.PortNumberEnum portSelected = MTEnum.PortNumberEnum.PORT1;
        public MTEnum.PortNumberEnum PortSelected
        {
            get { return portSelected; }
            set { portSelected = value; }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public FourPortsSelectionDlg()
        {
            InitializeComponent();
        }

        public FourPortsSelectionDlg(MTEnum.PortNumberEnum p)
        {
            InitializeComponent();
            portSelected = p;
        }

        /// <summary>
        /// Opens on port p with the port that cannot be chosen (1 to 4) disabled.
        /// </summary>
        public FourPortsSelectionDlg(MTEnum.PortNumberEnum p, int invalidPort)
            : this(p)
        {
            DisablePort(invalidPort);
        }

        /// <summary>
        /// Disables the button of a port (1 to 4) that cannot be chosen.
        /// </summary>
        public void DisablePort(int port)
        {
            // Builds the control name, so 3 gives "port3Btn". The search includes nested controls
            // because the buttons sit inside the group box, and a number outside 1 to 4 matches
            // nothing and changes nothing.
            Control[] buttons = Controls.Find("port" + port + "Btn", true);
            foreach (Control button in buttons)
                button.Enabled = false;
        }

        private void portBtn_Click(object sender, EventArgs e)
        {
            string buttonName = ((Button)sender).Name;
            switch (buttonName)
            {
                case ("port1Btn"):
                    PortSelected = MTEnum.PortNumberEnum.PORT1;
                    break;
                case ("port2Btn"):
                    PortSelected = MTEnum.PortNumberEnum.PORT2;
                    break;
                case ("port3Btn"):
                    PortSelected = MTEnum.PortNumberEnum.PORT3;
                    break;
                case ("port4Btn"):
                    PortSelected = MTEnum.PortNumberEnum.PORT4;
                    break;
                // A sender with any other name keeps the earlier selection, but the dialog still
                // closes.
                default:
                    // Nothing to do
                    break;
            }
            Close();
        }
    }
}
