/*
 * A modal dialog that lets the user map the three ports of an .s3p save to new port numbers. The
 * caller sets the source labels and the excluded port with AssignInitialPort. Each row button then
 * opens a four-port picker seeded with that row's current target, and the result goes through a
 * property setter that repaints the button's text and color. Apply checks that all three targets
 * differ and closes only then, after which the caller reads the three reassigned properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class S3PReassignPortsSelectionDlg : Form
    {
        #region Validation
        bool CheckPortIsEqual(MTEnum.PortNumberEnum p1, MTEnum.PortNumberEnum p2)
        {
            bool retVal = false;
            if (p1 == p2)
                retVal = true;

            return retVal;
        }

        bool ValidatePortSelection()
        {
            bool retVal = true;

            // X is compared with Y and with Z first, and Y against Z runs only if those pass. For
            // example, X=Port1, Y=Port2, Z=Port1 fails on the X–Z check, shows the error box and
            // returns false.
            retVal = (!CheckPortIsEqual(portXReassigned, portYReassigned) &&
                        !CheckPortIsEqual(PortXReassigned, PortZReassigned));

            if (retVal)
            {
                retVal = (!CheckPortIsEqual(PortYReassigned, PortZReassigned));
            }

            if (!retVal)
            {
                string errMsg = "Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.";
                MessageBox.Show(errMsg, "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return retVal;
        }

		private void applyBtn_Click(object sender, EventArgs e)
		{
            // An invalid selection leaves the dialog open so the user can pick again.
            if (ValidatePortSelection())
            {
				Close();
            }		
		}
        #endregion

        #region Public Methods
        public void AssignInitialPort(MTEnum.S3PPortEnum portSelected, IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum> ports)
        {
            // The dictionary must hold the Port1, Port2 and Port3 placements or the indexer
            // throws; each assignment also updates its button's text and color.
            PortXReassigned = ports[MTEnum.PortNumberPlacement.Port1];
            PortYReassigned = ports[MTEnum.PortNumberPlacement.Port2];
            PortZReassigned = ports[MTEnum.PortNumberPlacement.Port3];

            // Labels name the three source ports of the chosen combination, and InvalidPort
            // records the fourth port left out; for Port124 the rows read 1, 2, 4 and Port3 is
            // excluded.
            switch(portSelected)
            {
                case MTEnum.S3PPortEnum.Port123:
                    portXLO.Text = "Port 1             ---->";
                    portYLO.Text = "Port 2             ---->";
                    portZLO.Text = "Port 3             ---->";
                    InvalidPort = MTEnum.PortNumberEnum.Port4;
                    break;

                case MTEnum.S3PPortEnum.Port124: 
                    portXLO.Text = "Port 1             ---->";
                    portYLO.Text = "Port 2             ---->";
                    portZLO.Text = "Port 4             ---->";
                    InvalidPort = MTEnum.PortNumberEnum.Port3;
                    break;

                case MTEnum.S3PPortEnum.Port134: 
                    portXLO.Text = "Port 1             ---->";
                    portYLO.Text = "Port 3             ---->";
                    portZLO.Text = "Port 4             ---->";
                    InvalidPort = MTEnum.PortNumberEnum.Port2;
                    break;

                case MTEnum.S3PPortEnum.Port234:
                // Any value other than the three cases above is handled as Port234.
                default:
                    portXLO.Text = "Port 2             ---->";
                    portYLO.Text = "Port 3             ---->";
                    portZLO.Text = "Port 4             ---->";
                    InvalidPort = MTEnum.PortNumberEnum.Port1;
                    break;
            }
        }

        #endregion

        #region Event Responders
        private void portXBtn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(portXReassigned);
            // Whatever port the picker reports is stored, and the setter redraws the button to
            // match.
            PortXReassigned = dlg.PortSelected;
        }

        private void portYBtn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(portYReassigned);
            PortYReassigned = dlg.PortSelected;
        }

        private void portZBtn_Click(object sender, EventArgs e)
        {
            FourPortsSelectionDlg dlg = ShowPortsSelectionDlg(portZReassigned);
            PortZReassigned = dlg.PortSelected;
        }
        
        private FourPortsSelectionDlg ShowPortsSelectionDlg(MTEnum.PortNumberEnum portReassigned)
        {
            // The excluded port's enum value plus one is handed to the picker; ShowDialog blocks
            // until the picker closes, so PortSelected is final when the dialog is returned.
            FourPortsSelectionDlg portSelectionDlg = new FourPortsSelectionDlg(portReassigned, (int)InvalidPort + 1);
            portSelectionDlg.ShowDialog();

            return portSelectionDlg;
        }
        #endregion

        #region Supporting Properties
        /// <summary>
        /// These colors match the initial button back colors set in the designer, so each target
        /// port keeps one color across all rows.
        /// </summary>
        private Color Port1Color
        {
            get
            { return Color.Yellow; }
        }

        private Color Port2Color
        {
            get
            { return Color.FromArgb(128, 255, 128); }
        }

        private Color Port3Color
        {
            get
            { return Color.FromArgb(255, 192, 128); }
        }

        private Color Port4Color
        {
            get
            { return Color.FromArgb(128, 255, 255); }
        }

        #endregion

        #region Helper Methods
        Color GetPortColor(MTEnum.PortNumberEnum p)
        {
            // Ports outside Port1 to Port4 fall back to yellow, the same color as Port1.
            Color c = Color.Yellow;

            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                    c = Port1Color;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    c = Port2Color;
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    c = Port3Color;
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    c = Port4Color;
                    break;
            }

            return c;
        }

        string GetPortStr(MTEnum.PortNumberEnum p)
        {
            // Values other than Port1 to Port4, CalAPort1 included, are shown as N/A.
            string portStr = "N/A";

            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                    portStr = "Port 1";
                    break;

                case MTEnum.PortNumberEnum.Port2:
                    portStr = "Port 2";
                    break;

                case MTEnum.PortNumberEnum.Port3:
                    portStr = "Port 3";
                    break;

                case MTEnum.PortNumberEnum.Port4:
                    portStr = "Port 4";
                    break;

                case MTEnum.PortNumberEnum.CalAPort1:
                    portStr = "N/A";
                    break;
            }

            return portStr;
        }
        #endregion

        /// <summary>
        /// Write-only; replaces the instruction text shown above the port rows.
        /// </summary>
        public string PortReassignmentNote
        {
            set { NoteLO.Text = value; }
        }

    }
}
