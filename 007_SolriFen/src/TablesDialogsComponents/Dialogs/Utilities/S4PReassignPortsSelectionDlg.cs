/*
 * Lets the user choose, for each of four current ports, the port it is reassigned to for a .s4p
 * save. Each row's button opens a modal four-port chooser seeded with that row's current target.
 * The chosen port goes through a property setter that stores it and repaints the button's label
 * and color. A caller can seed the rows with AssignInitialPort and read the four PortNReassigned
 * properties afterwards. Apply closes the form only when all four targets are distinct; otherwise
 * a message box appears and the form stays open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class S4PReassignPortsSelectionDlg : Form
    {
        #region Private Fields
        PortNumberEnum portSelected = PortNumberEnum.PORT1;
        /// <summary>
        /// The four reassignment fields start as the identity mapping, so pressing Apply without
        /// changes passes validation.
        /// </summary>
        PortNumberEnum port1Reassigned = PortNumberEnum.PORT1;
        PortNumberEnum port2Reassigned = PortNumberEnum.PORT2;
        PortNumberEnum port3Reassigned = PortNumberEnum.PORT3;
        PortNumberEnum port4Reassigned = PortNumberEnum.PORT4;

        #endregion

        #region Constructors
        public S4PReassignPortsSelectionDlg()
        {
            InitializeComponent();
            // Hiding the control box removes the title-bar close button, leaving Apply as the
            // on-form way out.
            ControlBox = false;
        }

        public S4PReassignPortsSelectionDlg(PortNumberEnum p)
        {
            InitializeComponent();
            ControlBox = false;
            portSelected = p;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Each setter writes its field and then repaints its button's text and color from the new
        /// port. Assigning through these properties rather than the fields keeps the buttons in
        /// step with the stored mapping.
        /// </summary>
        public PortNumberEnum Port4Reassigned
        {
            set { port4Reassigned = value; port4Btn.Text = GetPortStr(port4Reassigned); port4Btn.BackColor = GetPortColor(port4Reassigned); }
            get { return port4Reassigned; }
        }
        
        public PortNumberEnum Port3Reassigned
        {
            set { port3Reassigned = value; port3Btn.Text = GetPortStr(port3Reassigned); port3Btn.BackColor = GetPortColor(port3Reassigned); }
            get { return port3Reassigned; }
        }

        public PortNumberEnum Port2Reassigned
        {
            set { port2Reassigned = value; port2Btn.Text = GetPortStr(port2Reassigned); port2Btn.BackColor = GetPortColor(port2Reassigned); }
            get { return port2Reassigned; }
        }

        public PortNumberEnum Port1Reassigned
        {
            set { port1Reassigned = value; port1Btn.Text = GetPortStr(port1Reassigned); port1Btn.BackColor = GetPortColor(port1Reassigned); }
            get { return port1Reassigned; }
        }

        public PortNumberEnum PortSelected
        {
            get { return portSelected; }
            set { portSelected = value; }
        }

        #endregion


        #region Private Functions
        bool CheckPortIsEqual(PortNumberEnum p1, PortNumberEnum p2)
        {
            bool ok = false;
            if (p1 == p2)
                ok = true;
            return ok;
        }

        /// <summary>
        /// Returns true only when the four assignments are pairwise distinct. The six pair checks
        /// are chained so the first clash skips the rest. Example: targets 2, 2, 3, 4 fail on the
        /// port 1 versus port 2 pair, and the message box is shown.
        /// </summary>
        bool ValidatePortSelection()
        {
            bool ok = true;

            // Port 1 must not match ports 2, 3, or 4
            ok = !CheckPortIsEqual(port1Reassigned, port2Reassigned) && !CheckPortIsEqual(Port1Reassigned, Port3Reassigned) &&
                 !CheckPortIsEqual(Port1Reassigned, Port4Reassigned);

            if (ok)
            {
                ok = !CheckPortIsEqual(Port2Reassigned, Port3Reassigned) && !CheckPortIsEqual(Port2Reassigned, Port4Reassigned);
                if (ok)
                    ok = !CheckPortIsEqual(Port3Reassigned, Port4Reassigned);
            }

            // display message box if data problem exists

            if (!ok)
            {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.", 
                                "Invalid Port Selection(s)",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return ok;
        }

        /// <summary>
        /// On a failed check the message box is shown and the form stays open, so the user can
        /// correct the mapping and press Apply again.
        /// </summary>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            if (ValidatePortSelection())
            {
                Close();
            }
        }

        /// <summary>
        /// Seeds all four rows from a map keyed by current port, through the setters so the buttons
        /// are repainted. With a standard Dictionary, a missing PORT1 to PORT4 key makes the
        /// indexer throw.
        /// </summary>
        public void AssignInitialPort(IDictionary<PortNumberEnum,PortNumberEnum> ports)
        {
            Port1Reassigned = ports[PortNumberEnum.PORT1];
            Port2Reassigned = ports[PortNumberEnum.PORT2];
            Port3Reassigned = ports[PortNumberEnum.PORT3];
            Port4Reassigned = ports[PortNumberEnum.PORT4];

        }

        /// <summary>
        /// The chooser's PortSelected is taken as-is once it closes, with no check here. A
        /// duplicate target is only caught when Apply validates.
        /// </summary>
        private void port1Btn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(port1Reassigned);
            Port1Reassigned = dlg.PortSelected;
        }

        private void port2Btn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(port2Reassigned);
            Port2Reassigned = dlg.PortSelected;
        }

        private void port3Btn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(port3Reassigned);
            Port3Reassigned = dlg.PortSelected;
        }

        private void port4Btn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(port4Reassigned);
            Port4Reassigned = dlg.PortSelected;

        }

        /// <summary>
        /// Opens the chooser modally, seeded with the row's current target, and returns it after it
        /// closes so the caller can read PortSelected.
        /// </summary>
        private FourPortsSelectionDlg ShowPortsSelectionDlg(PortNumberEnum portReassigned)
        {
            // In an S4P file every port may be chosen, so no port is disabled.
            FourPortsSelectionDlg dlg = new FourPortsSelectionDlg(portReassigned);
            dlg.ShowDialog();
            return dlg;
        }

        /// <summary>
        /// Each target port has one fixed color. Two buttons showing the same color therefore
        /// signal a duplicate, as the validation message tells the user.
        /// </summary>
        Color Port1Color
        {
            get { return Color.Yellow; }
        }
        Color Port2Color
        {
            get { return Color.FromArgb(128, 255, 128); }
        }
        Color Port3Color
        {
            get { return Color.FromArgb(255, 192, 128); }
        }
        Color Port4Color
        {
            get { return Color.FromArgb(128, 255, 255); }
        }
        /// <summary>
        /// Any value outside PORT1 to PORT4, such as PORTN_A, falls back to yellow, port 1's color,
        /// while GetPortStr labels it N/A.
        /// </summary>
        Color GetPortColor(PortNumberEnum p)
        {
            Color c = Color.Yellow;

            switch (p)
            {
                case PortNumberEnum.PORT1:
                    c = Port1Color;
                    break;
                case PortNumberEnum.PORT2:
                    c = Port2Color;
                    break;
                case PortNumberEnum.PORT3:
                    c = Port3Color;
                    break;
                case PortNumberEnum.PORT4:
                    c = Port4Color;
                    break;
            }
            return c;
        }

        /// <summary>
        /// Gives the button label for a port; PORTN_A and any unlisted value produce N/A.
        /// </summary>
        string GetPortStr(PortNumberEnum p)
        {
            string s = "N/A";
            switch (p)
            {
                case PortNumberEnum.PORT1:
                    s = "Port 1";
                    break;
                case PortNumberEnum.PORT2:
                    s = "Port 2";
                    break;
                case PortNumberEnum.PORT3:
                    s = "Port 3";
                    break;
                case PortNumberEnum.PORT4:
                    s = "Port 4";
                    break;
                case PortNumberEnum.PORTN_A:
                    s = "N/A";
                    break;
                default:
                    break;
            }
            return s;
        }

        /// <summary>
        /// Write-only, it replaces the designer's default instruction text shown above the port
        /// rows.
        /// </summary>
        public string PortReassignmentNote
        {
            set
            {
                NoteLO.Text = value;
            }
        }

        #endregion
    }

}
