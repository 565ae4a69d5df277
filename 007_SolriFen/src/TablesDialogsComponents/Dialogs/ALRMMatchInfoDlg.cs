/*
 * Shows and edits the band-one port match load models of the active channel's RF calibrator. When
 * the dialog becomes visible and Channels is set, it fetches the calibrator and picks the LRX
 * subset for CalNum. It titles the two group boxes from the subset's port selection, then fills
 * the text boxes, scaling values to display units. Resistance and C0 come from the LRX_2 device
 * match models; Z0, length and L0 come from the calculated matches. DONE reverses the scaling and
 * writes the edited values into the calculated match models, plus any polynomial terms from the
 * sub-dialogs, then sets SendCommit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using System.Globalization;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Relies on base-class members Channels, CurrentApp, DialogCollections, subDialogName,
    /// changeDialog_Click, WriteErrorToEventLog and SendCommit, together with the scrollablePanel
    /// and toolStripContainer that InitializeComponent fills.
    /// </summary>
    public class ALRMMatchInfoDlg : BaseDialogControl
    {


        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.GroupBox broadbandLoadGroupBox;
        private System.Windows.Forms.GroupBox BBLoad2GroupBox;
        private System.Windows.Forms.PictureBox p2Calculator;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2Inductance0PE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2LineLengthPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2CapacitancePE;
        private System.Windows.Forms.Label load2CapacitanceLabel;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2ImpedancePE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2ResistancePE;
        private System.Windows.Forms.Label load2Inductance0Label;
        private System.Windows.Forms.Label load2ResistanceLabel;
        private System.Windows.Forms.Label load2ImpedanceLabel;
        private System.Windows.Forms.Label load2LineLengthLabel;
        private System.Windows.Forms.GroupBox BBLoad1GroupBox;
        private System.Windows.Forms.PictureBox p1Calculator;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1Inductance0PE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1LineLengthPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1ImpedancePE;
        private System.Windows.Forms.Label load1CapacitanceLabel;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1CapacitancePE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1ResistancePE;
        private System.Windows.Forms.Label load1Inductance0Label;
        private System.Windows.Forms.Label load1ResistanceLabel;
        private System.Windows.Forms.Label load1ImpedanceLabel;
        private System.Windows.Forms.Label load1LineLengthLabel;
        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button editPolyTermsLoad1;
        private System.Windows.Forms.Button editPolyTermsLoad2;
        private Label polynomialNote;


       /// <summary>
       /// Built from the port 2 calculated match in updateBaseLocalVariables and updated from the
       /// polynomial-terms dialog; doneButton_Click sets it to null, and it stays null until the
       /// next refill.
       /// </summary>
       internal IPolyload PolyLoad2
        {
            get 
            { 
                return polyLoad2; 
            }
            set
            {
                polyLoad2 = value;
            }
        }

        internal IPolyload PolyLoad1
        {
            get
            {
                return polyLoad1;
            }
            set
            {
                polyLoad1 = value;
            }
        }

        /// <summary>
        /// Non-null only after editPolyTermsLoad1_Click has run since the last refill;
        /// updateMTLoadModel writes the higher-order port 1 terms only while it is set.
        /// </summary>
        private TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoad1Dlg
        {
            get
            {
                return dlg1;
            }
            set
            {
                dlg1 = value;
            }
        }

        private TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoad2Dlg
        {
            get
            {
                return dlg2;
            }
            set
            {
                dlg2 = value;
            }
        }

        /// <summary>
        /// Picks which LRX subset LrxRFCal reads (default BASE); set it before the dialog becomes
        /// visible, because the refill reads it then.
        /// </summary>
        public void SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum calNum)
        {
            this.CalNum = calNum;
        }

        /// <summary>
        /// Stays null until SubscribeEvents(true) assigns it; LrxRFCal and everything built on it
        /// dereference it, so reading them earlier throws.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;
        AC_MiddleTierPublic.MTEnum.PortNumberEnum pX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortX
        {
            get
            {
                return pX;
            }
            set
            {
                pX = value;
                // Keeps the first group box title in step with the port, e.g. PORT_3 gives "Port 3
                // Match".
                BBLoad1GroupBox.Text = GetAppropriatePortLO(value);
            }
        }

        AC_MiddleTierPublic.MTEnum.PortNumberEnum pY =AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortY
        {
            get
            {
                return pY;
            }
            set
            {
                pY = value;
                BBLoad2GroupBox.Text = GetAppropriatePortLO(value);
            }
        }

        /// <summary>
        /// Maps a port to its group box title; a value outside the four cases falls back to "Port 1
        /// Match".
        /// </summary>
        private string GetAppropriatePortLO(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            string s = "Port 1 Match";
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1:
                    s = "Port 1 Match";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2:
                    s = "Port 2 Match";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_3:
                    s = "Port 3 Match";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_4:
                    s = "Port 4 Match";
                    break;
            }
            return s;
        }

        /// <summary>
        /// Assigning through the SelectedPort setter, not this field, is what retitles both group
        /// boxes.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.TransmissionPort selectedPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.T12;
        private AC_MiddleTierPublic.MTEnum.TransmissionPort SelectedPort
        {
            get
            {
                return selectedPort;
            }
            set
            {
                selectedPort = value;
                SetPortXY(value);
            }
        }

        /// <summary>
        /// Splits a port pair into its two ports, e.g. T24 gives PortX = PORT_2 and PortY = PORT_4,
        /// titled "Port 2 Match" and "Port 4 Match". A value outside the six cases leaves both
        /// ports and titles unchanged.
        /// </summary>
        private void SetPortXY(AC_MiddleTierPublic.MTEnum.TransmissionPort t)
        {
            switch (t)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.T12:
                    PortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1;
                    PortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.T13:
                    PortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1;
                    PortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_3;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.T14:
                    PortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1;
                    PortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_4;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.T23:
                    PortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2;
                    PortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_3;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.T24:
                    PortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2;
                    PortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_4;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.T34:
                    PortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_3;
                    PortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_4;
                    break;
            }


        }


        AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.BASE;

        private AC_MiddleTierPublic.MTEnum.CalNum CalNum
        {
            get { return calNum; }
            set { calNum = value; }
        }

        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator
        {
            get { return calibrator; }
            set
            {
                {
                    calibrator = value;
                }
            }
        }

        /// <summary>
        /// Looked up afresh on every access by the current CalNum, so changing CalNum redirects all
        /// later reads and writes.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet LrxRFCal
        {
            get
            {
                return MTcalibrator.LRXParams.LRXSubSetCollections[CalNum];

            }

        }

        /// <summary>
        /// Always reads band ONE, PORT_1, whatever PortX holds; only the group box title follows
        /// the port selection.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel P1CalculatedMatch
        {
            get
            {
                return LrxRFCal.CalculatedMatches[AC_MiddleTierPublic.MTEnum.BandNum.ONE].MatchModels[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1];
            }
        }

        /// <summary>
        /// Always reads band ONE, PORT_2, whatever PortY holds.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel P2CalculatedMatch
        {
            get
            {
                return LrxRFCal.CalculatedMatches[AC_MiddleTierPublic.MTEnum.BandNum.ONE].MatchModels[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2];
            }
        }

 
        // To handle polynomial load terms
        IPolyload polyLoad1 = null;
        IPolyload polyLoad2 = null;
        Utilities.PolynomialLoadTerms dlg1 = null; 
        Utilities.PolynomialLoadTerms dlg2 = null;

        ///////////////////////////////////////////////////////////////////////////////
        //
        //  Constructor and Initialization
        //
        ///////////////////////////////////////////////////////////////////////////////
        public ALRMMatchInfoDlg()
        {
            // Must run first, because the label assignments below need the controls it creates.
            InitializeComponent();          // Visual Studios Version
            // With no close box the title bar offers no exit, so DONE is the way out that writes
            // the values back.
            this.ControlBox = false;
            // Replaces the designer's "Ohms" text with the omega symbol for both resistance and
            // impedance labels.
            this.load1ResistanceLabel.Text = "R (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            this.load2ResistanceLabel.Text = "R (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            this.load1ImpedanceLabel.Text = "Z0 (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            this.load2ImpedanceLabel.Text = "Z0 (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Formats with a fresh NumberFormatInfo, which is culture-independent, so the output uses
        /// "." for decimals and "," for grouping on any machine. "N" gives five decimals and the
        /// trailing zeros and dot are then cut: 12.5 gives "12.50000" and then "12.5"; 100 gives
        /// "100.00000", then "100.", then "100"; 1234.5 gives "1,234.5".
        /// </summary>
        private string GetAppropriateString(double val)
        {
            string str;
            NumberFormatInfo nf = new NumberFormatInfo();
            nf.NumberDecimalDigits = 5;
            str = val.ToString("N", nf);
            str = str.TrimEnd('0');
            if (str.EndsWith("."))
            {
                str = str.Trim('.');
            }
            return str;
        }

        /// <summary>
        /// Refills every field from the calibrator and must not run before MTcalibrator is set.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            // Dropping the sub-dialogs here stops DONE from writing polynomial terms left over
            // from an earlier session.
            PolyLoad1Dlg = null;
            PolyLoad2Dlg = null;
            // Goes through the SelectedPort setter, so both group box titles are reset here.
            SelectedPort = LrxRFCal.PortSelection;
            double dtemp = 0;
            double dtemp1 = 0;
            NumberFormatInfo nf = new NumberFormatInfo();
            nf.NumberDecimalDigits = 5;
            
            // Resistance and C0 come from the LRX_2 device model and are shown in disabled boxes;
            // updateMTLoadModel never writes them back.
            AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel lm = LrxRFCal.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.LRX_2].MatchModel.Matches[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1];
            this.load1ResistancePE.Text = lm.Resistance.ToString();
            dtemp = lm.Capacitance;
            // The model stores farads and the box shows units of 1e-15, so 2.5e-15 becomes 2.5
            // under "C0 (e-15)".
            dtemp1 = dtemp * 1e15;
            this.load1CapacitancePE.Text = GetAppropriateString(dtemp1);

            lm = this.P1CalculatedMatch;
            this.load1ImpedancePE.Text = lm.LineImped.ToString();
            dtemp = lm.Length;
            // Metres to millimetres, so 0.012 shows as "12". Convert.ToString uses the current
            // culture, unlike GetAppropriateString.
            this.load1LineLengthPE.Text = Convert.ToString(dtemp * 1000);
            dtemp = lm.Inductance0;
            // Henries are shown in units of 1e-12, so 3e-12 becomes "3".
            dtemp1 = dtemp * 1e12;
            this.load1Inductance0PE.Text = GetAppropriateString(dtemp1);



            // lm now holds the calculated match, so the polynomial wrapper starts from the same
            // model that DONE writes to, not from the device model.
            polyLoad1 = new PolyLoad(lm);

            lm = LrxRFCal.LRXDevice[AC_MiddleTierPublic.MTEnum.LRXDevicesNum.LRX_2].MatchModel.Matches[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2];
            this.load2ResistancePE.Text = lm.Resistance.ToString();
            dtemp = lm.Capacitance;
            dtemp1 = dtemp * 1e15;
            this.load2CapacitancePE.Text = GetAppropriateString(dtemp1);


            lm = this.P2CalculatedMatch;
            this.load2ImpedancePE.Text = lm.LineImped.ToString();
            dtemp = lm.Length;
            this.load2LineLengthPE.Text = Convert.ToString(dtemp * 1000);
            dtemp = lm.Inductance0;
            dtemp1 = dtemp * 1e12;
            this.load2Inductance0PE.Text = GetAppropriateString(dtemp1);

            polyLoad2 = new PolyLoad(lm);
            }

        /// <summary>
        /// Both showing and hiding reach SubscribeEvents, but only showing refills the fields;
        /// nothing happens while Channels is null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                this.SubscribeEvents(Visible);
            }
        }

        protected void SubscribeEvents(bool subscribe)
        {
            // Runs on hide as well as show and needs Channels.ActiveChannel to be non-null.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            if (subscribe)
            {
                this.MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                updateBaseLocalVariables();
            }
            else
            {
            }
        }

        //command button capability
        private void convertPsToMMCalculator_Click(object sender, System.EventArgs e)
        {
            // Shared by both calculator icons: the base opens the sub-dialog named here, and its
            // LengthInMM is then read back from DialogCollections.
            subDialogName = "ConvertPsToMmDialog";
            this.changeDialog_Click(sender, e);

            string lenthInmm = Convert.ToString(((TablesDialogsComponents.Dialogs.ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

            // The sender's control name picks the target box; any other name leaves both length
            // boxes as they were.
            string s = ((PictureBox)sender).Name;
            switch (s)
            {
                case "p1Calculator":
                    this.load1LineLengthPE.Text = lenthInmm;
                    break;
                case "p2Calculator":
                    this.load2LineLengthPE.Text = lenthInmm;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reverses the display scaling: mm / 1000 gives metres and L0 / 1e12 gives henries. Each
        /// property is assigned only when its value differs, so unchanged fields cause no setter
        /// calls.
        /// </summary>
        private void updateMTLoadModel()
        {
            try
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel lm = this.P1CalculatedMatch;
                if (load1ImpedancePE.Value != lm.LineImped) lm.LineImped = load1ImpedancePE.Value;
                double dtemp = 0;
                dtemp = this.load1LineLengthPE.Value / 1000;
                if (dtemp != lm.Length) lm.Length = dtemp;
                dtemp = this.load1Inductance0PE.Value / 1e12;
                if (dtemp != lm.Inductance0) lm.Inductance0 = dtemp;
                if (PolyLoad1Dlg != null)
                {
                    // Each polynomial coefficient has its own divisor, e.g. an entry of 4 for
                    // Capacitance1 is stored as 4e-27, and Length1 of 2 as 2e-12.
                    dtemp = PolyLoad1Dlg.Capacitance1 / 1e27;
                    if (dtemp != lm.Capacitance1) lm.Capacitance1 = dtemp;
                    dtemp = PolyLoad1Dlg.Capacitance2/ 1e36;
                    if (dtemp != lm.Capacitance2) lm.Capacitance2 = dtemp;
                    dtemp = PolyLoad1Dlg.Capacitance3 / 1e45;
                    if (dtemp != lm.Capacitance3) lm.Capacitance3 = dtemp;
                    dtemp = PolyLoad1Dlg.Inductance1 / 1e24;
                    if (dtemp != lm.Inductance1) lm.Inductance1 = dtemp;
                    dtemp = PolyLoad1Dlg.Inductance2 / 1e33;
                    if (dtemp != lm.Inductance2) lm.Inductance2 = dtemp;
                    dtemp = PolyLoad1Dlg.Inductance3 / 1e42;
                    if (dtemp != lm.Inductance3) lm.Inductance3 = dtemp;
                    dtemp = PolyLoad1Dlg.Length1 / 1e12;
                    if (dtemp != lm.Length1) lm.Length1 = dtemp;
                    dtemp = PolyLoad1Dlg.Length2 / 1e21;
                    if (dtemp != lm.Length2) lm.Length2 = dtemp; 
                    dtemp = PolyLoad1Dlg.Length3 / 1e30;
                    if (lm.Length3 != dtemp) lm.Length3 = dtemp; 
                }

                // If anything in the port 1 block throws, control jumps to the catch and port 2 is
                // not written.
                lm = this.P2CalculatedMatch;
                if (this.load2ImpedancePE.Value != lm.LineImped) lm.LineImped= this.load2ImpedancePE.Value ; 
                dtemp = this.load2LineLengthPE.Value / 1000;
                if (dtemp != lm.Length) lm.Length = dtemp;
                dtemp = this.load2Inductance0PE.Value / 1e12;
                if (dtemp != lm.Inductance0) lm.Inductance0 = dtemp;
                if (PolyLoad2Dlg != null)
                {
                    dtemp = PolyLoad2Dlg.Capacitance1 / 1e27;
                    if (dtemp != lm.Capacitance1) lm.Capacitance1 = dtemp;
                    dtemp = PolyLoad2Dlg.Capacitance2 / 1e36;
                    if (dtemp != lm.Capacitance2) lm.Capacitance2 = dtemp;
                    dtemp = PolyLoad2Dlg.Capacitance3 / 1e45;
                    if (dtemp != lm.Capacitance3) lm.Capacitance3 = dtemp;
                    dtemp = PolyLoad2Dlg.Inductance1 / 1e24;
                    if (dtemp != lm.Inductance1) lm.Inductance1 = dtemp;
                    dtemp = PolyLoad2Dlg.Inductance2 / 1e33;
                    if (dtemp != lm.Inductance2) lm.Inductance2 = dtemp;
                    dtemp = PolyLoad2Dlg.Inductance3 / 1e42;
                    if (dtemp != lm.Inductance3) lm.Inductance3 = dtemp;
                    dtemp = PolyLoad2Dlg.Length1 / 1e12;
                    if (dtemp != lm.Length1) lm.Length1 = dtemp;
                    dtemp = PolyLoad2Dlg.Length2 / 1e21;
                    if (dtemp != lm.Length2) lm.Length2 = dtemp; 
                    dtemp = PolyLoad2Dlg.Length3 / 1e30;
                    if (lm.Length3 != dtemp) lm.Length3 = dtemp; 
                }
             }
            catch (Exception e)
            {
                // Any failure is only logged; the dialog still closes through DONE.
                this.WriteErrorToEventLog("Exception caught when updating updateMTLoadModel in ALRMBands.", e);
            }
            finally
            {
                // Set on both success and failure, so the base still commits even after a partial
                // write.
                SendCommit = true;
            }
        }

        /// <summary>
        /// The designer gives DONE the DialogResult OK; the write-back runs here first, and then
        /// the polynomial state is cleared so the next show starts clean.
        /// </summary>
        private void doneButton_Click(object sender, System.EventArgs e)
        {

            updateMTLoadModel();
            PolyLoad1Dlg = null;
            PolyLoad2Dlg = null;
            PolyLoad1 = null;
            PolyLoad2= null;
        }


        //////////////////////////////////////////////////
        //
        //  General Event Methods for the Dialog  
        //
        /////////////////////////////////////////////////
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            // Just forwards to the base handler that every numeric box's Leave event is wired to.
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Opens the terms dialog seeded with the current length, C0 and L0 display values. The
        /// result r is ignored, so the fields and PolyLoad1 are refreshed however the dialog
        /// closes. The button is hidden in the designer, so this runs only if it is made visible.
        /// </summary>
        private void editPolyTermsLoad1_Click(object sender, EventArgs e)
        {
            DialogResult r = DialogResult.None;
            PolyLoad1Dlg = new Utilities.PolynomialLoadTerms(PolyLoad1, load1LineLengthPE.Value, load1CapacitancePE.Value, load1Inductance0PE.Value);
            r = PolyLoad1Dlg.ShowDialog();

            // The sub-dialog's zero-order values are written back as display text; C0 lands in a
            // disabled box that updateMTLoadModel does not read.
            load1LineLengthPE.Text = Convert.ToString(PolyLoad1Dlg.Length0);
            load1CapacitancePE.Text = Convert.ToString(PolyLoad1Dlg.Capacitance0);
            load1Inductance0PE.Text = Convert.ToString(PolyLoad1Dlg.Inductance0);
            // Kept set after this call, so DONE then writes the higher-order port 1 terms from
            // this dialog.
            PolyLoad1.updateFromPolyDlg(PolyLoad1Dlg);
        }

        private void editPolyTermsLoad2_Click(object sender, EventArgs e)
        {
            DialogResult r = DialogResult.None;
            // Mirrors the port 1 handler for the second match, using the load 2 fields, PolyLoad2
            // and PolyLoad2Dlg.
            PolyLoad2Dlg = new Utilities.PolynomialLoadTerms(PolyLoad2, load2LineLengthPE.Value, load2CapacitancePE.Value, load2Inductance0PE.Value);
            r = PolyLoad2Dlg.ShowDialog();

            load2LineLengthPE.Text = Convert.ToString(PolyLoad2Dlg.Length0);
            load2CapacitancePE.Text = Convert.ToString(PolyLoad2Dlg.Capacitance0);
            load2Inductance0PE.Text = Convert.ToString(PolyLoad2Dlg.Inductance0);
            PolyLoad2.updateFromPolyDlg(PolyLoad2Dlg);
        }
        

        /// <summary>
        /// Disposes components only when managed disposal is requested and the container exists,
        /// then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALRMMatchInfoDlg));
            this.doneButton = new System.Windows.Forms.Button();
            this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.BBLoad2GroupBox = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoad2 = new System.Windows.Forms.Button();
            this.p2Calculator = new System.Windows.Forms.PictureBox();
            this.load2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2CapacitanceLabel = new System.Windows.Forms.Label();
            this.load2ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2Inductance0Label = new System.Windows.Forms.Label();
            this.load2ResistanceLabel = new System.Windows.Forms.Label();
            this.load2ImpedanceLabel = new System.Windows.Forms.Label();
            this.load2LineLengthLabel = new System.Windows.Forms.Label();
            this.BBLoad1GroupBox = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoad1 = new System.Windows.Forms.Button();
            this.p1Calculator = new System.Windows.Forms.PictureBox();
            this.load1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1CapacitanceLabel = new System.Windows.Forms.Label();
            this.load1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1Inductance0Label = new System.Windows.Forms.Label();
            this.load1ResistanceLabel = new System.Windows.Forms.Label();
            this.load1ImpedanceLabel = new System.Windows.Forms.Label();
            this.load1LineLengthLabel = new System.Windows.Forms.Label();
            this.note1 = new System.Windows.Forms.Label();
            this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.polynomialNote = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.broadbandLoadGroupBox.SuspendLayout();
            this.BBLoad2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p2Calculator)).BeginInit();
            this.BBLoad1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p1Calculator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.richTextBox1);
            this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
            this.scrollablePanel.Controls.Add(this.doneButton);
            this.scrollablePanel.Size = new System.Drawing.Size(688, 342);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(688, 342);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(688, 367);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // doneButton
            // 
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.doneButton.Location = new System.Drawing.Point(300, 295);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 2;
            this.doneButton.Text = "DONE";
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // broadbandLoadGroupBox
            // 
            this.broadbandLoadGroupBox.Controls.Add(this.polynomialNote);
            this.broadbandLoadGroupBox.Controls.Add(this.BBLoad2GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.BBLoad1GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.note1);
            this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.broadbandLoadGroupBox.Location = new System.Drawing.Point(10, 50);
            this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
            this.broadbandLoadGroupBox.Size = new System.Drawing.Size(661, 239);
            this.broadbandLoadGroupBox.TabIndex = 1;
            this.broadbandLoadGroupBox.TabStop = false;
            this.broadbandLoadGroupBox.Text = "Broadband Load";
            // 
            // BBLoad2GroupBox
            // 
            this.BBLoad2GroupBox.Controls.Add(this.editPolyTermsLoad2);
            this.BBLoad2GroupBox.Controls.Add(this.p2Calculator);
            this.BBLoad2GroupBox.Controls.Add(this.load2Inductance0PE);
            this.BBLoad2GroupBox.Controls.Add(this.load2LineLengthPE);
            this.BBLoad2GroupBox.Controls.Add(this.load2CapacitancePE);
            this.BBLoad2GroupBox.Controls.Add(this.load2CapacitanceLabel);
            this.BBLoad2GroupBox.Controls.Add(this.load2ImpedancePE);
            this.BBLoad2GroupBox.Controls.Add(this.load2ResistancePE);
            this.BBLoad2GroupBox.Controls.Add(this.load2Inductance0Label);
            this.BBLoad2GroupBox.Controls.Add(this.load2ResistanceLabel);
            this.BBLoad2GroupBox.Controls.Add(this.load2ImpedanceLabel);
            this.BBLoad2GroupBox.Controls.Add(this.load2LineLengthLabel);
            this.BBLoad2GroupBox.Location = new System.Drawing.Point(234, 111);
            this.BBLoad2GroupBox.Name = "BBLoad2GroupBox";
            this.BBLoad2GroupBox.Size = new System.Drawing.Size(417, 94);
            this.BBLoad2GroupBox.TabIndex = 2;
            this.BBLoad2GroupBox.TabStop = false;
            this.BBLoad2GroupBox.Text = "Port 2 Match";
            // 
            // editPolyTermsLoad2
            // 
            this.editPolyTermsLoad2.Location = new System.Drawing.Point(171, 66);
            this.editPolyTermsLoad2.Name = "editPolyTermsLoad2";
            this.editPolyTermsLoad2.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoad2.TabIndex = 40;
            this.editPolyTermsLoad2.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoad2.UseVisualStyleBackColor = true;
            this.editPolyTermsLoad2.Visible = false;
            this.editPolyTermsLoad2.Click += new System.EventHandler(this.editPolyTermsLoad2_Click);
            // 
            // p2Calculator
            // 
            this.p2Calculator.Image = ((System.Drawing.Image)(resources.GetObject("p2Calculator.Image")));
            this.p2Calculator.Location = new System.Drawing.Point(209, 21);
            this.p2Calculator.Name = "p2Calculator";
            this.p2Calculator.Size = new System.Drawing.Size(13, 17);
            this.p2Calculator.TabIndex = 38;
            this.p2Calculator.TabStop = false;
            this.p2Calculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // load2Inductance0PE
            // 
            this.load2Inductance0PE.AllowSpace = false;
            this.load2Inductance0PE.Location = new System.Drawing.Point(246, 41);
            this.load2Inductance0PE.Maximum = 10000000000D;
            this.load2Inductance0PE.MaxLength = 9;
            this.load2Inductance0PE.Minimum = -10000000000D;
            this.load2Inductance0PE.Name = "load2Inductance0PE";
            this.load2Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.load2Inductance0PE.TabIndex = 4;
            this.load2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2Inductance0PE.ZeroNotAllowed = false;
            this.load2Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2LineLengthPE
            // 
            this.load2LineLengthPE.AllowSpace = false;
            this.load2LineLengthPE.Location = new System.Drawing.Point(171, 41);
            this.load2LineLengthPE.Maximum = 10000000000D;
            this.load2LineLengthPE.MaxLength = 9;
            this.load2LineLengthPE.Minimum = -10000000000D;
            this.load2LineLengthPE.Name = "load2LineLengthPE";
            this.load2LineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.load2LineLengthPE.TabIndex = 3;
            this.load2LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2LineLengthPE.ZeroNotAllowed = false;
            this.load2LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2CapacitancePE
            // 
            this.load2CapacitancePE.AllowSpace = false;
            this.load2CapacitancePE.Enabled = false;
            this.load2CapacitancePE.Location = new System.Drawing.Point(322, 40);
            this.load2CapacitancePE.Maximum = 10000000000D;
            this.load2CapacitancePE.MaxLength = 9;
            this.load2CapacitancePE.Minimum = -10000000000D;
            this.load2CapacitancePE.Name = "load2CapacitancePE";
            this.load2CapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.load2CapacitancePE.TabIndex = 5;
            this.load2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2CapacitancePE.ZeroNotAllowed = false;
            this.load2CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2CapacitanceLabel
            // 
            this.load2CapacitanceLabel.AutoSize = true;
            this.load2CapacitanceLabel.Location = new System.Drawing.Point(319, 25);
            this.load2CapacitanceLabel.Name = "load2CapacitanceLabel";
            this.load2CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.load2CapacitanceLabel.TabIndex = 0;
            this.load2CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // load2ImpedancePE
            // 
            this.load2ImpedancePE.AllowSpace = false;
            this.load2ImpedancePE.Location = new System.Drawing.Point(95, 41);
            this.load2ImpedancePE.Maximum = 10000000000D;
            this.load2ImpedancePE.MaxLength = 9;
            this.load2ImpedancePE.Minimum = 0D;
            this.load2ImpedancePE.Name = "load2ImpedancePE";
            this.load2ImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.load2ImpedancePE.TabIndex = 2;
            this.load2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ImpedancePE.ZeroNotAllowed = true;
            this.load2ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2ResistancePE
            // 
            this.load2ResistancePE.AllowSpace = false;
            this.load2ResistancePE.Enabled = false;
            this.load2ResistancePE.Location = new System.Drawing.Point(20, 40);
            this.load2ResistancePE.Maximum = 10000000000D;
            this.load2ResistancePE.MaxLength = 9;
            this.load2ResistancePE.Minimum = -10000000000D;
            this.load2ResistancePE.Name = "load2ResistancePE";
            this.load2ResistancePE.Size = new System.Drawing.Size(60, 20);
            this.load2ResistancePE.TabIndex = 1;
            this.load2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ResistancePE.ZeroNotAllowed = false;
            this.load2ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2Inductance0Label
            // 
            this.load2Inductance0Label.AutoSize = true;
            this.load2Inductance0Label.Location = new System.Drawing.Point(243, 25);
            this.load2Inductance0Label.Name = "load2Inductance0Label";
            this.load2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.load2Inductance0Label.TabIndex = 0;
            this.load2Inductance0Label.Text = "L0 (e-12)";
            // 
            // load2ResistanceLabel
            // 
            this.load2ResistanceLabel.AutoSize = true;
            this.load2ResistanceLabel.Location = new System.Drawing.Point(17, 25);
            this.load2ResistanceLabel.Name = "load2ResistanceLabel";
            this.load2ResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.load2ResistanceLabel.TabIndex = 0;
            this.load2ResistanceLabel.Text = "R (Ohms)";
            // 
            // load2ImpedanceLabel
            // 
            this.load2ImpedanceLabel.AutoSize = true;
            this.load2ImpedanceLabel.Location = new System.Drawing.Point(92, 25);
            this.load2ImpedanceLabel.Name = "load2ImpedanceLabel";
            this.load2ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.load2ImpedanceLabel.TabIndex = 0;
            this.load2ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // load2LineLengthLabel
            // 
            this.load2LineLengthLabel.AutoSize = true;
            this.load2LineLengthLabel.Location = new System.Drawing.Point(168, 25);
            this.load2LineLengthLabel.Name = "load2LineLengthLabel";
            this.load2LineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.load2LineLengthLabel.TabIndex = 0;
            this.load2LineLengthLabel.Text = "l0 (mm)";
            // 
            // BBLoad1GroupBox
            // 
            this.BBLoad1GroupBox.Controls.Add(this.editPolyTermsLoad1);
            this.BBLoad1GroupBox.Controls.Add(this.p1Calculator);
            this.BBLoad1GroupBox.Controls.Add(this.load1Inductance0PE);
            this.BBLoad1GroupBox.Controls.Add(this.load1LineLengthPE);
            this.BBLoad1GroupBox.Controls.Add(this.load1ImpedancePE);
            this.BBLoad1GroupBox.Controls.Add(this.load1CapacitanceLabel);
            this.BBLoad1GroupBox.Controls.Add(this.load1CapacitancePE);
            this.BBLoad1GroupBox.Controls.Add(this.load1ResistancePE);
            this.BBLoad1GroupBox.Controls.Add(this.load1Inductance0Label);
            this.BBLoad1GroupBox.Controls.Add(this.load1ResistanceLabel);
            this.BBLoad1GroupBox.Controls.Add(this.load1ImpedanceLabel);
            this.BBLoad1GroupBox.Controls.Add(this.load1LineLengthLabel);
            this.BBLoad1GroupBox.Location = new System.Drawing.Point(234, 10);
            this.BBLoad1GroupBox.Name = "BBLoad1GroupBox";
            this.BBLoad1GroupBox.Size = new System.Drawing.Size(417, 84);
            this.BBLoad1GroupBox.TabIndex = 1;
            this.BBLoad1GroupBox.TabStop = false;
            this.BBLoad1GroupBox.Text = "Port 1 Match";
            // 
            // editPolyTermsLoad1
            // 
            this.editPolyTermsLoad1.Location = new System.Drawing.Point(171, 57);
            this.editPolyTermsLoad1.Name = "editPolyTermsLoad1";
            this.editPolyTermsLoad1.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoad1.TabIndex = 39;
            this.editPolyTermsLoad1.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoad1.UseVisualStyleBackColor = true;
            this.editPolyTermsLoad1.Visible = false;
            this.editPolyTermsLoad1.Click += new System.EventHandler(this.editPolyTermsLoad1_Click);
            // 
            // p1Calculator
            // 
            this.p1Calculator.Image = ((System.Drawing.Image)(resources.GetObject("p1Calculator.Image")));
            this.p1Calculator.Location = new System.Drawing.Point(209, 16);
            this.p1Calculator.Name = "p1Calculator";
            this.p1Calculator.Size = new System.Drawing.Size(13, 17);
            this.p1Calculator.TabIndex = 37;
            this.p1Calculator.TabStop = false;
            this.p1Calculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // load1Inductance0PE
            // 
            this.load1Inductance0PE.AllowSpace = false;
            this.load1Inductance0PE.Location = new System.Drawing.Point(246, 34);
            this.load1Inductance0PE.Maximum = 10000000000D;
            this.load1Inductance0PE.MaxLength = 9;
            this.load1Inductance0PE.Minimum = -10000000000D;
            this.load1Inductance0PE.Name = "load1Inductance0PE";
            this.load1Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.load1Inductance0PE.TabIndex = 4;
            this.load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1Inductance0PE.ZeroNotAllowed = false;
            this.load1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1LineLengthPE
            // 
            this.load1LineLengthPE.AllowSpace = false;
            this.load1LineLengthPE.Location = new System.Drawing.Point(171, 34);
            this.load1LineLengthPE.Maximum = 10000000000D;
            this.load1LineLengthPE.MaxLength = 9;
            this.load1LineLengthPE.Minimum = -10000000000D;
            this.load1LineLengthPE.Name = "load1LineLengthPE";
            this.load1LineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.load1LineLengthPE.TabIndex = 3;
            this.load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1LineLengthPE.ZeroNotAllowed = false;
            this.load1LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1ImpedancePE
            // 
            this.load1ImpedancePE.AllowSpace = false;
            this.load1ImpedancePE.Location = new System.Drawing.Point(95, 34);
            this.load1ImpedancePE.Maximum = 10000000000D;
            this.load1ImpedancePE.MaxLength = 9;
            this.load1ImpedancePE.Minimum = 0D;
            this.load1ImpedancePE.Name = "load1ImpedancePE";
            this.load1ImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.load1ImpedancePE.TabIndex = 2;
            this.load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ImpedancePE.ZeroNotAllowed = true;
            this.load1ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1CapacitanceLabel
            // 
            this.load1CapacitanceLabel.AutoSize = true;
            this.load1CapacitanceLabel.Location = new System.Drawing.Point(319, 20);
            this.load1CapacitanceLabel.Name = "load1CapacitanceLabel";
            this.load1CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.load1CapacitanceLabel.TabIndex = 0;
            this.load1CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // load1CapacitancePE
            // 
            this.load1CapacitancePE.AllowSpace = false;
            this.load1CapacitancePE.Enabled = false;
            this.load1CapacitancePE.Location = new System.Drawing.Point(322, 36);
            this.load1CapacitancePE.Maximum = 10000000000D;
            this.load1CapacitancePE.MaxLength = 9;
            this.load1CapacitancePE.Minimum = -10000000000D;
            this.load1CapacitancePE.Name = "load1CapacitancePE";
            this.load1CapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.load1CapacitancePE.TabIndex = 5;
            this.load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1CapacitancePE.ZeroNotAllowed = false;
            this.load1CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1ResistancePE
            // 
            this.load1ResistancePE.AllowSpace = false;
            this.load1ResistancePE.Enabled = false;
            this.load1ResistancePE.Location = new System.Drawing.Point(20, 34);
            this.load1ResistancePE.Maximum = 10000000000D;
            this.load1ResistancePE.MaxLength = 9;
            this.load1ResistancePE.Minimum = -10000000000D;
            this.load1ResistancePE.Name = "load1ResistancePE";
            this.load1ResistancePE.Size = new System.Drawing.Size(60, 20);
            this.load1ResistancePE.TabIndex = 1;
            this.load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ResistancePE.ZeroNotAllowed = false;
            this.load1ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1Inductance0Label
            // 
            this.load1Inductance0Label.AutoSize = true;
            this.load1Inductance0Label.Location = new System.Drawing.Point(243, 16);
            this.load1Inductance0Label.Name = "load1Inductance0Label";
            this.load1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.load1Inductance0Label.TabIndex = 0;
            this.load1Inductance0Label.Text = "L0 (e-12)";
            // 
            // load1ResistanceLabel
            // 
            this.load1ResistanceLabel.AutoSize = true;
            this.load1ResistanceLabel.Location = new System.Drawing.Point(17, 16);
            this.load1ResistanceLabel.Name = "load1ResistanceLabel";
            this.load1ResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.load1ResistanceLabel.TabIndex = 0;
            this.load1ResistanceLabel.Text = "R (Ohms)";
            // 
            // load1ImpedanceLabel
            // 
            this.load1ImpedanceLabel.AutoSize = true;
            this.load1ImpedanceLabel.Location = new System.Drawing.Point(99, 16);
            this.load1ImpedanceLabel.Name = "load1ImpedanceLabel";
            this.load1ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.load1ImpedanceLabel.TabIndex = 0;
            this.load1ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // load1LineLengthLabel
            // 
            this.load1LineLengthLabel.AutoSize = true;
            this.load1LineLengthLabel.Location = new System.Drawing.Point(168, 16);
            this.load1LineLengthLabel.Name = "load1LineLengthLabel";
            this.load1LineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.load1LineLengthLabel.TabIndex = 0;
            this.load1LineLengthLabel.Text = "l0 (mm)";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(9, 150);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(202, 13);
            this.note1.TabIndex = 0;
            this.note1.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // broadbandLoad1ModelPic
            // 
            this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
            this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(12, 19);
            this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
            this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
            this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.broadbandLoad1ModelPic.TabIndex = 22;
            this.broadbandLoad1ModelPic.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox1.Location = new System.Drawing.Point(10, 13);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(661, 31);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "Please modify to appropriate values if needed and select <DONE> when completed.";
            // 
            // polynomialNote
            // 
            this.polynomialNote.AutoSize = true;
            this.polynomialNote.Location = new System.Drawing.Point(9, 163);
            this.polynomialNote.Name = "polynomialNote";
            this.polynomialNote.Size = new System.Drawing.Size(149, 13);
            this.polynomialNote.TabIndex = 24;
            this.polynomialNote.Text = "l0,L0,C0 are polynomial coeff0";
            // 
            // ALRMMatchInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(688, 367);
            this.Name = "ALRMMatchInfoDlg";
            this.Text = "ALRM Match Devices Calculated Values(Band1)";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.broadbandLoadGroupBox.ResumeLayout(false);
            this.broadbandLoadGroupBox.PerformLayout();
            this.BBLoad2GroupBox.ResumeLayout(false);
            this.BBLoad2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p2Calculator)).EndInit();
            this.BBLoad1GroupBox.ResumeLayout(false);
            this.BBLoad1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p1Calculator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
