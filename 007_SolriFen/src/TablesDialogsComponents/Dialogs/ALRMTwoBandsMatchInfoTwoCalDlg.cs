/*
 * Windows Forms dialog that shows and edits broadband load match parameters of an RF calibrator
 * for two calibrations, Cal A and Cal B, each on its own tab with two bands and two ports. When
 * the dialog becomes visible and Channels is set, it takes the active channel's RFCalibrator and
 * turns each calibration's PortSelection into "Port n Match" captions. It then fills every numeric
 * box from the LRX device match models and the calculated match models, scaling SI values to
 * display units. Optional modal PolynomialLoadTerms dialogs, one per calibration, band and port,
 * edit higher-order terms and stay referenced in fields. DONE writes Z0, l0 and L0, plus any
 * opened dialog's higher terms, back into the calculated match models, sets SendCommit and
 * releases all dialog and PolyLoad references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Channels, CurrentApp, SendCommit, DialogCollections, subDialogName, changeDialog_Click,
	/// WriteErrorToEventLog, scrollablePanel and toolStripContainer are used here without being
	/// declared, so they come from the BaseDialogControl chain.
	/// </summary>
	public class ALRMTwoBandsMatchInfoTwoCalDlg : BaseDialogControl
	{
        /// <summary>
        /// Holds two pages: tabPage1, captioned "Cal A", and tabPage2, captioned "Cal B". The Cal B
        /// page repeats the Cal A layout control for control, with CalB-suffixed names.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;

        private System.Windows.Forms.TabPage tabPage1; //Calibration A
        /// <summary>
        /// Fills the Cal A tab through DockStyle.Fill. It contains the load picture, the two
        /// explanatory notes and the Band 1 and Band 2 group boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox broadBandLoadGrpBoxCalA;
        /// <summary>
        /// The designer caption "Port Y Match" is replaced by the PortY setter with text such as
        /// "Port 3 Match" once CalAPort is assigned.
        /// </summary>
        private System.Windows.Forms.GroupBox portYGrpBoxB1CalA;
        /// <summary>
        /// Shows the C0 capacitance scaled by 1e15, matching the "C0 (e-15)" label. The box is
        /// disabled in the layout, and updateMTLoadModelCalA never reads it back, so this value is
        /// display-only unless a polynomial dialog rewrites its text.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyCapacitancePEB1CalA;
        /// <summary>
        /// Shows L0 scaled by 1e12. updateMTLoadModelCalA divides by 1e12 before comparing it with
        /// the calculated model's Inductance0.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyInductance0PEB1CalA;
 	    /// <summary>
 	    /// Shows the line length scaled by 1000 for the "l0 (mm)" label. The picture box next to it
 	    /// can overwrite it with a value from the ps-to-mm converter.
 	    /// </summary>
 	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyLineLengthPEB1CalA;
	    /// <summary>
	    /// Z0 box; the layout sets Minimum to 0 and ZeroNotAllowed to true, unlike the other boxes,
	    /// which accept a range of -1e10 to 1e10.
	    /// </summary>
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyImpedancePEB1CalA;
	    /// <summary>
	    /// Resistance comes from the LRX device match model, not from the calculated match. The box
	    /// is disabled in the layout and is never written back.
	    /// </summary>
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyResistancePEB1CalA;
	    /// <summary>
	    /// Clicking it runs convertPsToMMCalculator_Click, which routes the result by this
	    /// control's Name string. Renaming the control without updating that switch leaves the
	    /// converted length undelivered.
	    /// </summary>
	    private System.Windows.Forms.PictureBox   pyCalculatorB1CalA;
	    private System.Windows.Forms.Label loadyCapacitanceLabelB1CalA;
	    private System.Windows.Forms.Label loadyInductance0LabelB1CalA;
	    /// <summary>
	    /// Text is replaced in the constructor with "R (" plus Terminator.GreekOmega plus ")",
	    /// overriding the designer's "R (Ohms)".
	    /// </summary>
	    private System.Windows.Forms.Label loadyResistanceLabelB1CalA;
	    /// <summary>
	    /// Text is replaced in the constructor with a Z0 caption using Terminator.GreekOmega.
	    /// </summary>
	    private System.Windows.Forms.Label loadyImpedanceLabelB1CalA;
	    private System.Windows.Forms.Label loadyLineLengthLabelB1CalA;
        /// <summary>
        /// The designer caption "Port X Match" is replaced by the PortX setter, which writes the
        /// same text into the Band 1 and Band 2 port X boxes of Cal A.
        /// </summary>
        private System.Windows.Forms.GroupBox portXGrpBoxB1CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxCapacitancePEB1CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxInductance0PEB1CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxLineLengthPEB1CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxImpedancePEB1CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxResistancePEB1CalA;
	    private System.Windows.Forms.PictureBox   pxCalculatorB1CalA;
        private System.Windows.Forms.Label loadxCapacitanceLabelB1CalA;
	    private System.Windows.Forms.Label loadxInductance0LabelB1CalA;
	    private System.Windows.Forms.Label loadxResistanceLabelB1CalA;
	    private System.Windows.Forms.Label loadxImpedanceLabelB1CalA;
	    private System.Windows.Forms.Label loadxLineLengthLabelB1CalA;
	    /// <summary>
	    /// Static note under the load picture; its text is set only in the layout.
	    /// </summary>
	    private System.Windows.Forms.Label noteCalA;
        /// <summary>
        /// Shows the loadModel image from the project resources for Cal A.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCalA;

        private System.Windows.Forms.TabPage tabPage2; //Calibration B
        /// <summary>
        /// Fills the Cal B tab and mirrors broadBandLoadGrpBoxCalA, including its own note, picture
        /// and two band boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox broadBandLoadGrpBoxCalB;
        private System.Windows.Forms.Label noteCalB;
        private System.Windows.Forms.PictureBox pictureBoxCalB;

        /// <summary>
        /// Band 1 container for Cal A; it holds the port X box above the port Y box.
        /// </summary>
        private System.Windows.Forms.GroupBox band1GrpBoxCalA;
        private System.Windows.Forms.GroupBox band2GrpBoxCalA;
        private System.Windows.Forms.GroupBox portXGrpBoxB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxCapacitancePEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxInductance0PEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxLineLengthPEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxImpedancePEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxResistancePEB2CalA;
	    private System.Windows.Forms.PictureBox   pxCalculatorB2CalA;
        private System.Windows.Forms.Label loadxCapacitanceLabelB2CalA;
	    private System.Windows.Forms.Label loadxInductance0LabelB2CalA;
	    private System.Windows.Forms.Label loadxResistanceLabelB2CalA;
	    private System.Windows.Forms.Label loadxImpedanceLabelB2CalA;
        private System.Windows.Forms.Label loadxLineLengthLabelB2CalA;
        private System.Windows.Forms.GroupBox portYGrpBoxB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyCapacitancePEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyInductance0PEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyLineLengthPEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyImpedancePEB2CalA;
	    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyResistancePEB2CalA;
	    private System.Windows.Forms.PictureBox   pyCalculatorB2CalA;
	    private System.Windows.Forms.Label loadyCapacitanceLabelB2CalA;
	    private System.Windows.Forms.Label loadyInductance0LabelB2CalA;
	    private System.Windows.Forms.Label loadyResistanceLabelB2CalA;
	    private System.Windows.Forms.Label loadyImpedanceLabelB2CalA;
	    private System.Windows.Forms.Label loadyLineLengthLabelB2CalA;
        /// <summary>
        /// Blue instruction line above the tabs asking the user to press DONE when finished.
        /// </summary>
        private System.Windows.Forms.Label instructionLO;
        private System.Windows.Forms.GroupBox band1GrpBoxCalB;
        private System.Windows.Forms.GroupBox portXGrpBoxB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxCapacitancePEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxInductance0PEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxLineLengthPEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxImpedancePEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxResistancePEB1CalB;
        private System.Windows.Forms.PictureBox pxCalculatorB1CalB;
        private System.Windows.Forms.Label loadxCapacitanceLabelB1CalB;
        private System.Windows.Forms.Label loadxInductance0LabelB1CalB;
        private System.Windows.Forms.Label loadxResistanceLabelB1CalB;
        private System.Windows.Forms.Label loadxImpedanceLabelB1CalB;
        private System.Windows.Forms.Label loadxLineLengthLabelB1CalB;
        private System.Windows.Forms.GroupBox portYGrpBoxB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyCapacitancePEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyInductance0PEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyLineLengthPEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyImpedancePEB1CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyResistancePEB1CalB;
        private System.Windows.Forms.PictureBox pyCalculatorB1CalB;
        private System.Windows.Forms.Label loadyCapacitanceLabelB1CalB;
        private System.Windows.Forms.Label loadyInductance0LabelB1CalB;
        private System.Windows.Forms.Label loadyResistanceLabelB1CalB;
        private System.Windows.Forms.Label loadyImpedanceLabelB1CalB;
        private System.Windows.Forms.Label loadyLineLengthLabelB1CalB;
        private System.Windows.Forms.GroupBox band2GrpBoxCalB;
        private System.Windows.Forms.GroupBox portXGrpBoxB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxCapacitancePEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxInductance0PEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxLineLengthPEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxImpedancePEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxResistancePEB2CalB;
        private System.Windows.Forms.PictureBox pxCalculatorB2CalB;
        private System.Windows.Forms.Label loadxCapacitanceLabelB2CalB;
        private System.Windows.Forms.Label loadxInductance0LabelB2CalB;
        private System.Windows.Forms.Label loadxResistanceLabelB2CalB;
        private System.Windows.Forms.Label loadxImpedanceLabelB2CalB;
        private System.Windows.Forms.Label loadxLineLengthLabelB2CalB;
        private System.Windows.Forms.GroupBox portYGrpBoxB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyCapacitancePEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyInductance0PEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyLineLengthPEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyImpedancePEB2CalB;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyResistancePEB2CalB;
        private System.Windows.Forms.PictureBox pyCalculatorB2CalB;
        private System.Windows.Forms.Label loadyCapacitanceLabelB2CalB;
        private System.Windows.Forms.Label loadyInductance0LabelB2CalB;
        private System.Windows.Forms.Label loadyResistanceLabelB2CalB;
        private System.Windows.Forms.Label loadyImpedanceLabelB2CalB;
        private System.Windows.Forms.Label loadyLineLengthLabelB2CalB;
	    /// <summary>
	    /// Has DialogResult.OK in the layout, so clicking it both runs doneButton_Click and reports
	    /// OK to whoever shows this dialog.
	    /// </summary>
	    private System.Windows.Forms.Button doneButton;
        /// <summary>
        /// Static note explaining that l0, L0 and C0 are the zeroth polynomial coefficients;
        /// polynomialNoteCalB repeats it on the Cal B tab.
        /// </summary>
        private System.Windows.Forms.Label polynomialNoteCalA;
        private System.Windows.Forms.Label polynomialNoteCalB;

        /// <summary>
        /// Stays null until SubscribeEvents(true) assigns the active channel's RFCalibrator. Every
        /// LrxRFCal* accessor dereferences it, so nothing that reads match models may run before
        /// then.
        /// </summary>
        private IRFCalibrator calibrator = null;
        /// <summary>
        /// The four defaults agree with the calAPorts and calBPorts defaults below (Port13 gives
        /// ports 1 and 3, Port24 gives ports 2 and 4). Assigning these fields directly, rather than
        /// through PortX, PortY, PortI or PortJ, leaves the group box captions stale.
        /// </summary>
        private MTEnum.PortNumberEnum pX = MTEnum.PortNumberEnum.PortOne, pY = MTEnum.PortNumberEnum.PortThree, pI = MTEnum.PortNumberEnum.PortTwo, pJ = MTEnum.PortNumberEnum.PortFour;
        /// <summary>
        /// These defaults are replaced with each calibration's PortSelection every time
        /// updateBaseLocalVariables runs.
        /// </summary>
        private MTEnum.TransmissionPort calAPorts = MTEnum.TransmissionPort.Port13, calBPorts = MTEnum.TransmissionPort.Port24;
 
        /// <summary>
        /// Each field stays null until its edit button opens a PolynomialLoadTerms dialog. A
        /// non-null value is the only signal that makes updateMTLoadModelCalA or
        /// updateMTLoadModelCalB copy the higher-order capacitance, inductance and length terms.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB1PXCalA = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB1PYCalA = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB2PXCalA = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB2PYCalA = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB1PXCalB = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB1PYCalB = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB2PXCalB = null;
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms dlgB2PYCalB = null;
        /// <summary>
        /// All eight edit buttons have Visible set to false in the layout. Nothing shown here
        /// changes that, so their click handlers run only if the buttons are made visible.
        /// </summary>
        private System.Windows.Forms.Button editPolyTermsLoadXB1CalB;
        private System.Windows.Forms.Button editPolyTermsLoadYB2CalB;
        private System.Windows.Forms.Button editPolyTermsLoadYB1CalB;
        private System.Windows.Forms.Button editPolyTermsLoadXB2CalB;
        private System.Windows.Forms.Button editPolyTermsLoadXB1CalA;
        private System.Windows.Forms.Button editPolyTermsLoadXB2CalA;
        private System.Windows.Forms.Button editPolyTermsLoadYB2CalA;
        private System.Windows.Forms.Button editPolyTermsLoadYB1CalA;

        /// <summary>
        /// PolyLoad wrappers built in updateBaseLocalVariables from the calculated match models.
        /// Each edit handler passes one, cast to IPolyload, to its dialog and afterwards calls
        /// updateFromPolyDlg on it.
        /// </summary>
        private PolyLoad polyLoadB1PXCalA = null, polyLoadB1PYCalA = null, polyLoadB2PXCalA = null, polyLoadB2PYCalA = null;
        private PolyLoad polyLoadB1PXCalB = null, polyLoadB1PYCalB = null, polyLoadB2PXCalB = null, polyLoadB2PYCalB = null;

        /// <summary>
        /// Remains null unless something assigns it; Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This and the seven following dialog properties are plain pass-throughs to the dlg*
        /// fields. Using the property or the field is equivalent.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadXB1CalADlg
        {
            get { return dlgB1PXCalA; }
            set { dlgB1PXCalA = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadYB1CalADlg
        {
            get { return dlgB1PYCalA; }
            set { dlgB1PYCalA = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadXB2CalADlg
        {
            get { return dlgB2PXCalA; }
            set { dlgB2PXCalA = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadYB2CalADlg
        {
            get { return dlgB2PYCalA; }
            set { dlgB2PYCalA = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadXB1CalBDlg
        {
            get { return dlgB1PXCalB; }
            set { dlgB1PXCalB = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadYB1CalBDlg
        {
            get { return dlgB1PYCalB; }
            set { dlgB1PYCalB = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadXB2CalBDlg
        {
            get { return dlgB2PXCalB; }
            set { dlgB2PXCalB = value; }
        }
        private SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms PolyLoadYB2CalBDlg
        {
            get { return dlgB2PYCalB; }
            set { dlgB2PYCalB = value; }
        }
        /// <summary>
        /// This and the seven following PolyLoad properties only wrap the polyLoad* fields, so they
        /// have no side effects.
        /// </summary>
        private PolyLoad PolyLoadXB1CalA
        {
            get { return polyLoadB1PXCalA; }
            set { polyLoadB1PXCalA = value; }
        }
        private PolyLoad PolyLoadYB1CalA
        {
            get { return polyLoadB1PYCalA; }
            set { polyLoadB1PYCalA = value; }
        }
        private PolyLoad PolyLoadXB2CalA
        {
            get { return polyLoadB2PXCalA; }
            set { polyLoadB2PXCalA = value; }
        }
        private PolyLoad PolyLoadYB2CalA
        {
            get { return polyLoadB2PYCalA; }
            set { polyLoadB2PYCalA = value; }
        }
        private PolyLoad PolyLoadXB1CalB
        {
            get { return polyLoadB1PXCalB; }
            set { polyLoadB1PXCalB = value; }
        }
        private PolyLoad PolyLoadYB1CalB
        {
            get { return polyLoadB1PYCalB; }
            set { polyLoadB1PYCalB = value; }
        }
        private PolyLoad PolyLoadXB2CalB
        {
            get { return polyLoadB2PXCalB; }
            set { polyLoadB2PXCalB = value; }
        }
        private PolyLoad PolyLoadYB2CalB
        {
            get { return polyLoadB2PYCalB; }
            set { polyLoadB2PYCalB = value; }
        }
        /// <summary>
        /// Wraps the calibrator field; setting it does not refresh the boxes, which is why
        /// SubscribeEvents calls updateBaseLocalVariables right after assigning it.
        /// </summary>
        private IRFCalibrator MTcalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }
        /// <summary>
        /// Getting returns the stored port. Setting also rewrites the captions of both port X group
        /// boxes on the Cal A tab (Band 1 and Band 2).
        /// </summary>
        private MTEnum.PortNumberEnum PortX
        {
            get { return pX; }
            set {
                pX = value;
                // The chained assignment gives both band boxes identical text, for example "Port 1
                // Match" for PortOne.
                portXGrpBoxB1CalA.Text = portXGrpBoxB2CalA.Text = GetAppropriatePortLO(value);
            }
        }
        /// <summary>
        /// Cal A counterpart for the port Y group boxes; setting PortThree shows "Port 3 Match" in
        /// both bands.
        /// </summary>
        private MTEnum.PortNumberEnum PortY
        {
            get { return pY; }
            set {
                pY = value;
                portYGrpBoxB1CalA.Text = portYGrpBoxB2CalA.Text = GetAppropriatePortLO(value);
            }
        }
        /// <summary>
        /// Despite the different name, this drives the Cal B tab's port X boxes, the first port of
        /// calBPorts.
        /// </summary>
        private MTEnum.PortNumberEnum PortI
        {
            get { return pI; }
            set {
                pI = value;
                portXGrpBoxB1CalB.Text = portXGrpBoxB2CalB.Text = GetAppropriatePortLO(value);
            }
        }
        /// <summary>
        /// Drives the Cal B tab's port Y boxes, the second port of calBPorts.
        /// </summary>
        private MTEnum.PortNumberEnum PortJ
        {
            get { return pJ; }
            set {
                pJ = value;
                portYGrpBoxB1CalB.Text = portYGrpBoxB2CalB.Text = GetAppropriatePortLO(value);
            }
        }
        /// <summary>
        /// Maps a port number to its caption, for example PortFour gives "Port 4 Match". Any value
        /// outside the four cases keeps the initial "Port 1 Match".
        /// </summary>
        private string GetAppropriatePortLO(MTEnum.PortNumberEnum p)
        {
            string st = "Port 1 Match";
            switch (p)
            {
                case MTEnum.PortNumberEnum.PortOne   : st = "Port 1 Match"; break;
                case MTEnum.PortNumberEnum.PortTwo   : st = "Port 2 Match"; break;
                case MTEnum.PortNumberEnum.PortThree : st = "Port 3 Match"; break;
                case MTEnum.PortNumberEnum.PortFour  : st = "Port 4 Match"; break;
            }
            return st;
        }
        /// <summary>
        /// The setter seeds i and j with the current PortX and PortY, so a TransmissionPort that
        /// SetPorts does not handle leaves both ports, and their captions, as they were. Example:
        /// Port24 makes i PortTwo and j PortFour, and the captions become "Port 2 Match" and "Port
        /// 4 Match".
        /// </summary>
        private MTEnum.TransmissionPort CalAPort
        {
            get { return calAPorts; }
            set { calAPorts = value;
                  MTEnum.PortNumberEnum i = PortX, j = PortY;
                  // SetPorts writes through the refs; assigning back through PortX and PortY,
                  // rather than pX and pY, is what refreshes the captions.
                  SetPorts(value, ref i, ref j);
                  PortX = i; PortY = j;
                }
        }
        /// <summary>
        /// Same procedure as CalAPort, but the result lands in PortI and PortJ and so in the Cal B
        /// captions. The default Port24 gives "Port 2 Match" and "Port 4 Match".
        /// </summary>
        private MTEnum.TransmissionPort CalBPort
        {
            get { return calBPorts; }
            set { calBPorts = value;
                  MTEnum.PortNumberEnum i = PortI, j = PortJ;
                  SetPorts(value, ref i, ref j);
                  PortI = i; PortJ = j;
                }
        }
        /// <summary>
        /// Splits a two-port TransmissionPort into its lower-numbered port (x) and higher-numbered
        /// port (y), for example Port34 gives PortThree and PortFour. For any value not listed,
        /// both refs keep whatever the caller passed in.
        /// </summary>
        private void SetPorts(MTEnum.TransmissionPort t, ref MTEnum.PortNumberEnum x, ref MTEnum.PortNumberEnum y)
        {
            switch (t)
            {
                case MTEnum.TransmissionPort.Port12:
                    x = MTEnum.PortNumberEnum.PortOne;
                    y = MTEnum.PortNumberEnum.PortTwo;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    x = MTEnum.PortNumberEnum.PortOne;
                    y = MTEnum.PortNumberEnum.PortThree;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    x = MTEnum.PortNumberEnum.PortOne;
                    y = MTEnum.PortNumberEnum.PortFour;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    x = MTEnum.PortNumberEnum.PortTwo;
                    y = MTEnum.PortNumberEnum.PortThree;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    x = MTEnum.PortNumberEnum.PortTwo;
                    y = MTEnum.PortNumberEnum.PortFour;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    x = MTEnum.PortNumberEnum.PortThree;
                    y = MTEnum.PortNumberEnum.PortFour;
                    break;
            }
        }

        /// <summary>
        /// Looks up the Cal A subset by MTEnum.CalNum.RXCalA. If MTcalibrator is still null this
        /// throws NullReferenceException, so callers must run after SubscribeEvents(true).
        /// </summary>
        private ILRXSubSet LrxRFCalA
        {
            get { return this.MTcalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.RXCalA]; }
        }
        /// <summary>
        /// Same lookup for Cal B using MTEnum.CalNum.RXCalB, with the same precondition on
        /// MTcalibrator.
        /// </summary>
        private ILRXSubSet LrxRFCalB
        {
            get { return this.MTcalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.RXCalB]; }
        }

        /// <summary>
        /// Indexes CalculatedMatches by band, then MatchModels by port. The result feeds Z0, l0 and
        /// L0 on display, and updateMTLoadModelCalA assigns the edited values to its properties.
        /// </summary>
        private ILoadModel B1P1CalculatedMatchCalA
        {//This is B1Port1CALA      
            get { return LrxRFCalA.CalculatedMatches[MTEnum.BandNum.Band1].MatchModels[MTEnum.PortNumberEnum.PortOne]; }
        }
        /// <summary>
        /// The PortTwo slot of Band 1 fills the port Y boxes. The slot index stays PortTwo
        /// whichever physical port PortY names.
        /// </summary>
        private ILoadModel B1P2CalculatedMatchCalA
        {//This is B1Port2CALA      
            get { return LrxRFCalA.CalculatedMatches[MTEnum.BandNum.Band1].MatchModels[MTEnum.PortNumberEnum.PortTwo]; }
        }
        /// <summary>
        /// Band 2, first port slot; used for the Band 2 port X boxes of Cal A.
        /// </summary>
        private ILoadModel B2P1CalculatedMatchCalA
        {//This is B2Port1CALA      
            get { return LrxRFCalA.CalculatedMatches[MTEnum.BandNum.Band2].MatchModels[MTEnum.PortNumberEnum.PortOne]; }
        }
        /// <summary>
        /// Band 2, second port slot; used for the Band 2 port Y boxes of Cal A.
        /// </summary>
        private ILoadModel B2P2CalculatedMatchCalA
        {//This is B2Port2CALA      
            get { return LrxRFCalA.CalculatedMatches[MTEnum.BandNum.Band2].MatchModels[MTEnum.PortNumberEnum.PortTwo]; }
        }
        /// <summary>
        /// Cal B version of the Band 1 first-port model, read through LrxRFCalB.
        /// </summary>
        private ILoadModel B1P1CalculatedMatchCalB
        {//This is B1Port1CALB      
            get { return LrxRFCalB.CalculatedMatches[MTEnum.BandNum.Band1].MatchModels[MTEnum.PortNumberEnum.PortOne]; }
        }
        /// <summary>
        /// Cal B Band 1 second-port model; feeds the Cal B Band 1 port Y boxes.
        /// </summary>
        private ILoadModel B1P2CalculatedMatchCalB
        {//This is B1Port2CALB      
            get { return LrxRFCalB.CalculatedMatches[MTEnum.BandNum.Band1].MatchModels[MTEnum.PortNumberEnum.PortTwo]; }
        }
        /// <summary>
        /// Cal B Band 2 first-port model; feeds the Cal B Band 2 port X boxes.
        /// </summary>
        private ILoadModel B2P1CalculatedMatchCalB
        {//This is B2Port1CALB      
            get { return LrxRFCalB.CalculatedMatches[MTEnum.BandNum.Band2].MatchModels[MTEnum.PortNumberEnum.PortOne]; }
        }
        /// <summary>
        /// Cal B Band 2 second-port model; feeds the Cal B Band 2 port Y boxes.
        /// </summary>
        private ILoadModel B2P2CalculatedMatchCalB
        {//This is B2Port2CALB      
            get { return LrxRFCalB.CalculatedMatches[MTEnum.BandNum.Band2].MatchModels[MTEnum.PortNumberEnum.PortTwo]; }
        }

		/// <summary>
		/// Builds the controls and adjusts a few label texts only. Boxes stay empty until the
		/// dialog becomes visible with Channels set, because the calibrator is not yet known here.
		/// </summary>
		public ALRMTwoBandsMatchInfoTwoCalDlg()
		{
			// Must run before the label assignments below, because it creates every label being
			// modified.
			InitializeComponent();

			//Form cannot be closed with X.
			ControlBox = false;

            // The eight R labels switch from the designer's "R (Ohms)" to the omega symbol
            // supplied by Terminator.GreekOmega.
            loadxResistanceLabelB1CalA.Text = "R (" + Terminator.GreekOmega + ")";
            loadyResistanceLabelB1CalA.Text = "R (" + Terminator.GreekOmega + ")";
            loadxResistanceLabelB2CalA.Text = "R (" + Terminator.GreekOmega + ")";
            loadyResistanceLabelB2CalA.Text = "R (" + Terminator.GreekOmega + ")";
            loadxResistanceLabelB1CalB.Text = "R (" + Terminator.GreekOmega + ")";
            loadyResistanceLabelB1CalB.Text = "R (" + Terminator.GreekOmega + ")";
            loadxResistanceLabelB2CalB.Text = "R (" + Terminator.GreekOmega + ")";
            loadyResistanceLabelB2CalB.Text = "R (" + Terminator.GreekOmega + ")";
            // The eight Z0 labels receive the same omega treatment as the R labels above.
            loadxImpedanceLabelB1CalA.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadyImpedanceLabelB1CalA.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadxImpedanceLabelB2CalA.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadyImpedanceLabelB2CalA.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadxImpedanceLabelB1CalB.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadyImpedanceLabelB1CalB.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadxImpedanceLabelB2CalB.Text = "Z0 (" + Terminator.GreekOmega + ")";
            loadyImpedanceLabelB2CalB.Text = "Z0 (" + Terminator.GreekOmega + ")";
         }

        /// <summary>
        /// Formats a value with five decimals, then drops trailing zeros and a dangling decimal
        /// point. Example: 25.0 becomes "25.00000", then "25.", then "25"; 12.34 becomes
        /// "12.34000", then "12.34".
        /// </summary>
        private string GetAppropriateString(double val)
        {
            string st;

            // A freshly constructed NumberFormatInfo uses "." as the decimal separator and "," as
            // the group separator, whatever the current culture. The "N" format therefore yields
            // "1,234.5" for 1234.5.
            System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();
            f.NumberDecimalDigits = 5;
            st = val.ToString("N", f);

            // Only trailing zeros are removed. Because "N" always emits a decimal point here, the
            // point stops the trim before it reaches integer digits, so 100 keeps "100".
            st = st.TrimEnd(new char[] { '0' });
            // Trim also strips leading points, but "N" output never starts with one, so only the
            // trailing point left by the previous step is removed.
            if (st.EndsWith(".")) st = st.Trim(new char[] { '.' });

            return st;
        }

        /// <summary>
        /// Precondition: MTcalibrator must already be set, because every accessor used here
        /// dereferences it. The method resets cached dialogs and wrappers, applies port selections,
        /// then fills all 40 numeric boxes and rebuilds the eight PolyLoad wrappers.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            // Clearing the dialogs stops polynomial terms edited during an earlier showing from
            // being written by a later DONE.
            PolyLoadXB1CalADlg = null;
            PolyLoadXB1CalBDlg = null;
            PolyLoadXB2CalADlg = null;
            PolyLoadXB2CalBDlg = null;
            PolyLoadYB1CalADlg = null;
            PolyLoadYB1CalBDlg = null;
            PolyLoadYB2CalADlg = null;
            PolyLoadYB2CalBDlg = null;

            // The wrappers are cleared here and recreated below from the current calculated match
            // models.
            PolyLoadXB1CalA = null;
            PolyLoadXB1CalB = null;
            PolyLoadXB2CalA = null;
            PolyLoadXB2CalB = null;
            PolyLoadYB1CalA = null;
            PolyLoadYB1CalB = null;
            PolyLoadYB2CalA = null;
            PolyLoadYB2CalB = null;

            //Set up Ports
            CalAPort = LrxRFCalA.PortSelection;
            // Runs the CalBPort setter, which updates PortI, PortJ and the Cal B captions from the
            // calibrator's selection.
            CalBPort = LrxRFCalB.PortSelection;

            //Set up band#1
            double tmpValue = 0.0, tmpValue2 = 0.0;
            System.Globalization.NumberFormatInfo formatInfo = new System.Globalization.NumberFormatInfo();
            formatInfo.NumberDecimalDigits = 5;

            //--------------------- CalA ---------------------------
            //LRXDevicesNum = Band1_RX_PortX, port one
            ILoadModel tmpLoadModel = LrxRFCalA.LRXDevice[MTEnum.LRXDevicesNum.Band1_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortOne];
            // Resistance is taken from the LRX device match model and printed with plain
            // double.ToString, so unlike C0 and L0 it is not rounded to five decimals.
            loadxResistancePEB1CalA.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            // Scales capacitance for the "C0 (e-15)" box; for example 2.5e-14 becomes 25, which
            // GetAppropriateString shows as "25".
            tmpValue2 = tmpValue * 1.0E+15;
            loadxCapacitancePEB1CalA.Text = this.GetAppropriateString(tmpValue2);
            // From here the Band 1 port X boxes read the calculated match model instead of the LRX
            // device model. These are the values DONE writes back.
            tmpLoadModel = this.B1P1CalculatedMatchCalA;
            loadxImpedancePEB1CalA.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            // Multiplies by 1000 for the mm box, and Convert.ToString formats the result with the
            // current culture without trimming; 0.0125 gives "12.5". updateMTLoadModelCalA divides
            // by 1000.0 to reverse this.
            loadxLineLengthPEB1CalA.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            // Scales Inductance0 for the "L0 (e-12)" box; for example 1.2e-11 becomes 12.
            tmpValue2 = tmpValue * 1.0E+12;
            loadxInductance0PEB1CalA.Text = this.GetAppropriateString(tmpValue2);
            // The wrapper is built from the calculated model just read, so the polynomial dialog
            // starts from the same object whose Z0, l0 and L0 are shown.
            PolyLoadXB1CalA = new PolyLoad(tmpLoadModel);

            //LRXDevicesNum = Band1_RX_PortX, port two
            tmpLoadModel = LrxRFCalA.LRXDevice[MTEnum.LRXDevicesNum.Band1_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortTwo];
            loadyResistancePEB1CalA.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadyCapacitancePEB1CalA.Text = this.GetAppropriateString(tmpValue2);
            // Z0, l0 and L0 for port Y come from the Band 1 second-port calculated model.
            tmpLoadModel = this.B1P2CalculatedMatchCalA;
            loadyImpedancePEB1CalA.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadyLineLengthPEB1CalA.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadyInductance0PEB1CalA.Text = this.GetAppropriateString(tmpValue2);
            // Wrapper for the Band 1 port Y polynomial dialog of Cal A.
            PolyLoadYB1CalA = new PolyLoad(tmpLoadModel);

            //LRXDevicesNum = Band2_RX_PortX, port one
            tmpLoadModel = LrxRFCalA.LRXDevice[MTEnum.LRXDevicesNum.Band2_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortOne];
            loadxResistancePEB2CalA.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadxCapacitancePEB2CalA.Text = this.GetAppropriateString(tmpValue2);
            // Calculated model for Cal A Band 2 port X, used for Z0, l0 and L0 and for the wrapper
            // below.
            tmpLoadModel = this.B2P1CalculatedMatchCalA;
            loadxImpedancePEB2CalA.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadxLineLengthPEB2CalA.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadxInductance0PEB2CalA.Text = this.GetAppropriateString(tmpValue2);
            // Wrapper for the Band 2 port X polynomial dialog of Cal A.
            PolyLoadXB2CalA = new PolyLoad(tmpLoadModel);

            //LRXDevicesNum = Band2_RX_PortX, port two
            tmpLoadModel = LrxRFCalA.LRXDevice[MTEnum.LRXDevicesNum.Band2_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortTwo];
            loadyResistancePEB2CalA.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadyCapacitancePEB2CalA.Text = this.GetAppropriateString(tmpValue2);
            // Calculated model for Cal A Band 2 port Y.
            tmpLoadModel = this.B2P2CalculatedMatchCalA;
            loadyImpedancePEB2CalA.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadyLineLengthPEB2CalA.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadyInductance0PEB2CalA.Text = this.GetAppropriateString(tmpValue2);
            // Wrapper for the Band 2 port Y polynomial dialog of Cal A.
            PolyLoadYB2CalA = new PolyLoad(tmpLoadModel);

            //--------------------- CalB ---------------------------
            //LRXDevicesNum = Band1_RX_PortX, port one
            tmpLoadModel = LrxRFCalB.LRXDevice[MTEnum.LRXDevicesNum.Band1_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortOne];
            loadxResistancePEB1CalB.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadxCapacitancePEB1CalB.Text = this.GetAppropriateString(tmpValue2);
            // Cal B Band 1 first-port calculated model for Z0, l0 and L0.
            tmpLoadModel = this.B1P1CalculatedMatchCalB;
            loadxImpedancePEB1CalB.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadxLineLengthPEB1CalB.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadxInductance0PEB1CalB.Text = this.GetAppropriateString(tmpValue2);
            // Wrapper for the Cal B Band 1 port X polynomial dialog.
            PolyLoadXB1CalB = new PolyLoad(tmpLoadModel);

            //LRXDevicesNum = Band1_RX_PortX, port two
            tmpLoadModel = LrxRFCalB.LRXDevice[MTEnum.LRXDevicesNum.Band1_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortTwo];
            loadyResistancePEB1CalB.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadyCapacitancePEB1CalB.Text = this.GetAppropriateString(tmpValue2);
            // Cal B Band 1 second-port calculated model.
            tmpLoadModel = this.B1P2CalculatedMatchCalB;
            loadyImpedancePEB1CalB.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadyLineLengthPEB1CalB.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadyInductance0PEB1CalB.Text = this.GetAppropriateString(tmpValue2);
            // Wrapper for the Cal B Band 1 port Y polynomial dialog.
            PolyLoadYB1CalB = new PolyLoad(tmpLoadModel);

            //LRXDevicesNum = Band2_RX_PortX, port one
            tmpLoadModel = LrxRFCalB.LRXDevice[MTEnum.LRXDevicesNum.Band2_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortOne];
            loadxResistancePEB2CalB.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadxCapacitancePEB2CalB.Text = this.GetAppropriateString(tmpValue2);
            // Cal B Band 2 first-port calculated model.
            tmpLoadModel = this.B2P1CalculatedMatchCalB;
            loadxImpedancePEB2CalB.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadxLineLengthPEB2CalB.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadxInductance0PEB2CalB.Text = this.GetAppropriateString(tmpValue2);
            // Wrapper for the Cal B Band 2 port X polynomial dialog.
            PolyLoadXB2CalB = new PolyLoad(tmpLoadModel);

            //LRXDevicesNum = Band2_RX_PortX, port two
            tmpLoadModel = LrxRFCalB.LRXDevice[MTEnum.LRXDevicesNum.Band2_RX_PortX].MatchModel.Matches[MTEnum.PortNumberEnum.PortTwo];
            loadyResistancePEB2CalB.Text = tmpLoadModel.Resistance.ToString();
            tmpValue = tmpLoadModel.Capacitance;
            tmpValue2 = tmpValue * 1.0E+15;
            loadyCapacitancePEB2CalB.Text = this.GetAppropriateString(tmpValue2);
            // Cal B Band 2 second-port calculated model.
            tmpLoadModel = this.B2P2CalculatedMatchCalB;
            loadyImpedancePEB2CalB.Text = tmpLoadModel.LineImped.ToString();
            tmpValue = tmpLoadModel.Length;
            loadyLineLengthPEB2CalB.Text = System.Convert.ToString(tmpValue * 1.0E+3);
            tmpValue = tmpLoadModel.Inductance0;
            tmpValue2 = tmpValue * 1.0E+12;
            loadyInductance0PEB2CalB.Text = this.GetAppropriateString(tmpValue2);
            // Last wrapper; after this line all eight PolyLoad fields are non-null until DONE
            // clears them.
            PolyLoadYB2CalB = new PolyLoad(tmpLoadModel);
        }

		//Override 
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base handler runs first. SubscribeEvents is then called on both showing (true)
			// and hiding (false), but only once Channels is non-null.
			base.OnVisibleChanged(e);

			// Wait until we are visible to subscribe mainly because
			//it means we know the channels variable has been set.
			if (Channels != null)
				SubscribeEvents(this.Visible);
		}

		/// <summary>
		/// Channels.ActiveChannel must be non-null. On show, the method refreshes the calibrator
		/// reference and reloads every box, so edits that were not committed with DONE are
		/// discarded on the next showing.
		/// </summary>
		protected void SubscribeEvents(bool subscribe)
		{
			// CurrentApp is refreshed on hide as well as on show, because this line sits outside
			// the subscribe test.
			CurrentApp = Channels.ActiveChannel.CurrentApplication;

			if (subscribe)
			{
				// Must precede updateBaseLocalVariables, whose accessors all read MTcalibrator.
				// Taking it anew on each show follows whichever channel is active at that moment.
				MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator; 

				//Update the variables here.
				updateBaseLocalVariables();
			}
			else
			{
			}
		}

        /// <summary>
        /// Copies the Cal A edits into the four calculated match models in a fixed order: Band 1 X,
        /// Band 1 Y, Band 2 X, Band 2 Y. Each property is assigned only when the new value differs
        /// from the stored one, so unchanged fields never reach their setters.
        /// </summary>
        private void updateMTLoadModelCalA()
        {//Cal A
            // A single try covers all four models, so an exception on one assignment skips every
            // later Cal A assignment. Cal B still runs afterwards in doneButton_Click.
            try
            {
                double tmpValue = 0.0;
                ILoadModel tmpLoadModel = B1P1CalculatedMatchCalA;
                // Z0 needs no scaling, because the box holds the value in its stored unit.
                if (loadxImpedancePEB1CalA.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadxImpedancePEB1CalA.Value;
                // Reverses the display scaling: 12.5 in the mm box becomes 0.0125.
                tmpValue = loadxLineLengthPEB1CalA.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                // Reverses the L0 scaling: 12 in the box becomes 1.2e-11.
                tmpValue = loadxInductance0PEB1CalA.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                // Higher-order terms are written only if the user opened this port's polynomial
                // dialog since the last reset. Otherwise the model keeps its existing
                // Capacitance1-3, Inductance1-3 and Length1-3.
                if (PolyLoadXB1CalADlg != null)
                {
                    // Each dialog term is divided by its own fixed factor. Capacitance1, 2 and 3
                    // use 1e27, 1e36 and 1e45.
                    tmpValue = PolyLoadXB1CalADlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadXB1CalADlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadXB1CalADlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    // Inductance1, 2 and 3 use divisors of 1e24, 1e33 and 1e42.
                    tmpValue = PolyLoadXB1CalADlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadXB1CalADlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadXB1CalADlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    // Length1, 2 and 3 use divisors of 1e12, 1e21 and 1e30.
                    tmpValue = PolyLoadXB1CalADlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadXB1CalADlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadXB1CalADlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }


                // Band 1 port Y of Cal A follows the same sequence and scale factors, reading the
                // loady boxes and PolyLoadYB1CalADlg.
                tmpLoadModel = B1P2CalculatedMatchCalA;
                if (loadyImpedancePEB1CalA.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadyImpedancePEB1CalA.Value;
                tmpValue = loadyLineLengthPEB1CalA.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadyInductance0PEB1CalA.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadYB1CalADlg != null)
                {
                    tmpValue = PolyLoadYB1CalADlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadYB1CalADlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }



                // Band 2 port X of Cal A, reading the loadx B2 boxes and PolyLoadXB2CalADlg.
                tmpLoadModel = this.B2P1CalculatedMatchCalA;
                if (loadxImpedancePEB2CalA.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadxImpedancePEB2CalA.Value;
                tmpValue = loadxLineLengthPEB2CalA.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadxInductance0PEB2CalA.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadXB2CalADlg != null)
                {
                    tmpValue = PolyLoadXB2CalADlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadXB2CalADlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }


                // Band 2 port Y of Cal A, the last model updated by this method.
                tmpLoadModel = this.B2P2CalculatedMatchCalA;
                if (loadyImpedancePEB2CalA.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadyImpedancePEB2CalA.Value;
                tmpValue = loadyLineLengthPEB2CalA.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadyInductance0PEB2CalA.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadYB2CalADlg != null)
                {
                    tmpValue = PolyLoadYB2CalADlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadYB2CalADlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged to the event log and swallowed, so DONE still completes
                // and the dialog still returns OK.
                WriteErrorToEventLog("Exception caught when updating updateMTLoadModelCalA in ALRMTwoBands.", ex);
            }
            finally
            {
                // SendCommit is set to true whether the updates succeeded or an exception was
                // caught, so a partial update is still flagged.
                SendCommit = true;
            }
        }
        /// <summary>
        /// Cal B mirror of updateMTLoadModelCalA, with identical order, scale factors,
        /// compare-before-set rule and error handling, working on the CalB boxes and dialogs.
        /// </summary>
        private void updateMTLoadModelCalB()
        {//Cal B
            try
            {
                double tmpValue = 0.0;
                // Cal B Band 1 port X: Z0, l0 divided by 1000 and L0 divided by 1e12, plus the
                // higher terms when PolyLoadXB1CalBDlg is set.
                ILoadModel tmpLoadModel = B1P1CalculatedMatchCalB;
                if (loadxImpedancePEB1CalB.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadxImpedancePEB1CalB.Value;
                tmpValue = loadxLineLengthPEB1CalB.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadxInductance0PEB1CalB.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadXB1CalBDlg != null)
                {
                    tmpValue = PolyLoadXB1CalBDlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadXB1CalBDlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }
                // Cal B Band 1 port Y, gated by PolyLoadYB1CalBDlg for the higher terms.
                tmpLoadModel = B1P2CalculatedMatchCalB;
                if (loadyImpedancePEB1CalB.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadyImpedancePEB1CalB.Value;
                tmpValue = loadyLineLengthPEB1CalB.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadyInductance0PEB1CalB.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadYB1CalBDlg != null)
                {
                    tmpValue = PolyLoadYB1CalBDlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadYB1CalBDlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }
                // Cal B Band 2 port X, gated by PolyLoadXB2CalBDlg.
                tmpLoadModel = B2P1CalculatedMatchCalB;
                if (loadxImpedancePEB2CalB.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadxImpedancePEB2CalB.Value;
                tmpValue = loadxLineLengthPEB2CalB.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadxInductance0PEB2CalB.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadXB2CalBDlg != null)
                {
                    tmpValue = PolyLoadXB2CalBDlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadXB2CalBDlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }
                // Cal B Band 2 port Y, gated by PolyLoadYB2CalBDlg.
                tmpLoadModel = B2P2CalculatedMatchCalB;
                if (loadyImpedancePEB2CalB.Value != tmpLoadModel.LineImped) tmpLoadModel.LineImped = loadyImpedancePEB2CalB.Value;
                tmpValue = loadyLineLengthPEB2CalB.Value / 1000.0;
                if (tmpValue != tmpLoadModel.Length) tmpLoadModel.Length = tmpValue;
                tmpValue = loadyInductance0PEB2CalB.Value / 1.0E+12;
                if (tmpValue != tmpLoadModel.Inductance0) tmpLoadModel.Inductance0 = tmpValue;
                if (PolyLoadYB2CalBDlg != null)
                {
                    tmpValue = PolyLoadYB2CalBDlg.Capacitance1 / 1.0E+27;
                    if (tmpValue != tmpLoadModel.Capacitance1) tmpLoadModel.Capacitance1 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Capacitance2 / 1.0E+36;
                    if (tmpValue != tmpLoadModel.Capacitance2) tmpLoadModel.Capacitance2 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Capacitance3 / 1.0E+45;
                    if (tmpValue != tmpLoadModel.Capacitance3) tmpLoadModel.Capacitance3 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Inductance1 / 1.0E+24;
                    if (tmpValue != tmpLoadModel.Inductance1) tmpLoadModel.Inductance1 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Inductance2 / 1.0E+33;
                    if (tmpValue != tmpLoadModel.Inductance2) tmpLoadModel.Inductance2 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Inductance3 / 1.0E+42;
                    if (tmpValue != tmpLoadModel.Inductance3) tmpLoadModel.Inductance3 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Length1 / 1.0E+12;
                    if (tmpValue != tmpLoadModel.Length1) tmpLoadModel.Length1 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Length2 / 1.0E+21;
                    if (tmpValue != tmpLoadModel.Length2) tmpLoadModel.Length2 = tmpValue;
                    tmpValue = PolyLoadYB2CalBDlg.Length3 / 1.0E+30;
                    if (tmpValue != tmpLoadModel.Length3) tmpLoadModel.Length3 = tmpValue;
                }
            }
            catch (Exception ex)
            {
                // As with Cal A, the exception is logged and not rethrown, so doneButton_Click
                // carries on to clear the cached dialogs.
                WriteErrorToEventLog("Exception caught when updating updateMTLoadModelCalB in ALRMTwoBands.", ex);
            }
            finally
            {
                // Sets SendCommit on every path, even after a caught exception.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared click handler for all eight calculator picture boxes. It uses the base class's
        /// subdialog mechanism, then copies the converter's LengthInMM into the line-length box
        /// that matches the clicked picture box.
        /// </summary>
        private void convertPsToMMCalculator_Click(object sender, EventArgs e)
        {
            // subDialogName selects the entry that both changeDialog_Click and the
            // DialogCollections lookup below use.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            // Reads LengthInMM after changeDialog_Click returns. If the stored entry is not a
            // ConvertpsTOmmDlg, the cast throws InvalidCastException.
            string str = System.Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
            // Routes by control Name. A sender whose Name matches none of the eight cases writes
            // nothing, and a sender that is not a PictureBox makes this cast throw.
            switch (((PictureBox)sender).Name)
            {
                case "pxCalculatorB1CalA": loadxLineLengthPEB1CalA.Text = str;
                    break;
                case "pyCalculatorB1CalA": loadyLineLengthPEB1CalA.Text = str;
                    break;
                case "pxCalculatorB2CalA": loadxLineLengthPEB2CalA.Text = str;
                    break;
                case "pyCalculatorB2CalA": loadyLineLengthPEB2CalA.Text = str;
                    break;
                case "pxCalculatorB1CalB": loadxLineLengthPEB1CalB.Text = str;
                    break;
                case "pyCalculatorB1CalB": loadyLineLengthPEB1CalB.Text = str;
                    break;
                case "pxCalculatorB2CalB": loadxLineLengthPEB2CalB.Text = str;
                    break;
                case "pyCalculatorB2CalB": loadyLineLengthPEB2CalB.Text = str;
                    break;
            }
        }
		
		/// <summary>
		/// Only defers to the base handler, so leaving a numeric box behaves exactly as in
		/// BaseDialogControl.
		/// </summary>
		protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
		{
			base.numericEntries_Leave_Generic (sender, e);
		}

        /// <summary>
        /// Runs when DONE is clicked. Both update methods read the cached dialogs, so they must run
        /// before those references are cleared below.
        /// </summary>
        private void doneButton_Click(object sender, System.EventArgs e)
        {
            // Cal A is written first; an exception inside it is handled there and does not stop
            // Cal B.
            updateMTLoadModelCalA();
            updateMTLoadModelCalB();

            // Dropping the dialogs means a later DONE without reopening them leaves the
            // higher-order terms as they now are in the models.
            PolyLoadXB1CalADlg = null;
            PolyLoadXB1CalBDlg = null;
            PolyLoadXB2CalADlg = null;
            PolyLoadXB2CalBDlg = null;
            PolyLoadYB1CalADlg = null;
            PolyLoadYB1CalBDlg = null;
            PolyLoadYB2CalADlg = null;
            PolyLoadYB2CalBDlg = null;

            // The wrappers are released too; updateBaseLocalVariables recreates them on the next
            // showing.
            PolyLoadXB1CalA = null;
            PolyLoadXB1CalB = null;
            PolyLoadXB2CalA = null;
            PolyLoadXB2CalB = null;
            PolyLoadYB1CalA = null;
            PolyLoadYB1CalB = null;
            PolyLoadYB2CalA = null;
            PolyLoadYB2CalB = null;
        }

        /// <summary>
        /// Opens the polynomial editor for Cal B Band 2 port Y. It passes the wrapper and the
        /// current l0, C0 and L0 box values, shows the editor modally, then copies its zeroth terms
        /// back into the boxes and updates the wrapper. The editor stays referenced so that DONE
        /// can copy its higher terms into the model.
        /// </summary>
        private void editPolyTermsLoadYB2CalB_Click(object sender, System.EventArgs e)
        {
            // dlgRes receives the ShowDialog result but nothing below tests it, so the copy-back
            // steps run whichever button closed the editor.
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // Passes the displayed, scaled values (mm, e-15, e-12), not model units;
            // updateMTLoadModelCalB applies the inverse scaling later.
            PolyLoadYB2CalBDlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadYB2CalB,
                                                                                                                                 loadyLineLengthPEB2CalB.Value,
                                                                                                                                  loadyCapacitancePEB2CalB.Value,
                                                                                                                                loadyInductance0PEB2CalB.Value);
            // Blocks until the editor closes.
            dlgRes = PolyLoadYB2CalBDlg.ShowDialog();
            // Convert.ToString uses the current culture and no five-decimal trimming, so these
            // texts can differ from what updateBaseLocalVariables showed.
            loadyLineLengthPEB2CalB.Text    = System.Convert.ToString(PolyLoadYB2CalBDlg.Length0);
            loadyCapacitancePEB2CalB.Text   = System.Convert.ToString(PolyLoadYB2CalBDlg.Capacitance0);
            loadyInductance0PEB2CalB.Text   = System.Convert.ToString(PolyLoadYB2CalBDlg.Inductance0);
            // Pushes the editor's values into the PolyLoad wrapper; the calculated model itself
            // changes only when DONE runs updateMTLoadModelCalB.
            PolyLoadYB2CalB.updateFromPolyDlg(PolyLoadYB2CalBDlg);
        }

        /// <summary>
        /// Same sequence for Cal B Band 2 port X, using the loadx B2 CalB boxes and
        /// PolyLoadXB2CalB.
        /// </summary>
        private void editPolyTermsLoadXB2CalB_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // The editor is stored in PolyLoadXB2CalBDlg, and that field being non-null is what
            // lets updateMTLoadModelCalB copy its terms.
            PolyLoadXB2CalBDlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadXB2CalB,
                                                                                                                                 loadxLineLengthPEB2CalB.Value,
                                                                                                                                 loadxCapacitancePEB2CalB.Value,
                                                                                                                               loadxInductance0PEB2CalB.Value);
            dlgRes = PolyLoadXB2CalBDlg.ShowDialog();
            loadxLineLengthPEB2CalB.Text    = System.Convert.ToString(PolyLoadXB2CalBDlg.Length0);           
            loadxCapacitancePEB2CalB.Text   = System.Convert.ToString(PolyLoadXB2CalBDlg.Capacitance0);
            loadxInductance0PEB2CalB.Text   = System.Convert.ToString(PolyLoadXB2CalBDlg.Inductance0);
            PolyLoadXB2CalB.updateFromPolyDlg(PolyLoadXB2CalBDlg);
        }

        /// <summary>
        /// Same sequence for Cal B Band 1 port Y, using the loady B1 CalB boxes.
        /// </summary>
        private void editPolyTermsLoadYB1CalB_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // The stored editor enables the higher-term copy for the Cal B Band 1 second-port
            // model on DONE.
            PolyLoadYB1CalBDlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadYB1CalB,
                                                                                                                                 loadyLineLengthPEB1CalB.Value,
                                                                                                                                 loadyCapacitancePEB1CalB.Value,
                                                                                                                               loadyInductance0PEB1CalB.Value);
            dlgRes = PolyLoadYB1CalBDlg.ShowDialog();
            loadyLineLengthPEB1CalB.Text    = System.Convert.ToString(PolyLoadYB1CalBDlg.Length0);
            loadyCapacitancePEB1CalB.Text   = System.Convert.ToString(PolyLoadYB1CalBDlg.Capacitance0);
            loadyInductance0PEB1CalB.Text   = System.Convert.ToString(PolyLoadYB1CalBDlg.Inductance0);
            PolyLoadYB1CalB.updateFromPolyDlg(PolyLoadYB1CalBDlg);
        }

        /// <summary>
        /// Same sequence for Cal B Band 1 port X.
        /// </summary>
        private void editPolyTermsLoadXB1CalB_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // The stored editor enables the higher-term copy for the Cal B Band 1 first-port model
            // on DONE.
            PolyLoadXB1CalBDlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadXB1CalB,
                                                                                                                                 loadxLineLengthPEB1CalB.Value,
                                                                                                                                  loadxCapacitancePEB1CalB.Value,
                                                                                                                                loadxInductance0PEB1CalB.Value);
            dlgRes = PolyLoadXB1CalBDlg.ShowDialog();
            loadxLineLengthPEB1CalB.Text    = System.Convert.ToString(PolyLoadXB1CalBDlg.Length0);
            loadxCapacitancePEB1CalB.Text   = System.Convert.ToString(PolyLoadXB1CalBDlg.Capacitance0);
            loadxInductance0PEB1CalB.Text   = System.Convert.ToString(PolyLoadXB1CalBDlg.Inductance0);
            PolyLoadXB1CalB.updateFromPolyDlg(PolyLoadXB1CalBDlg);
        }

        /// <summary>
        /// Same sequence for Cal A Band 1 port X; its result is used by updateMTLoadModelCalA.
        /// </summary>
        private void editPolyTermsLoadXB1CalA_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // Cast to IPolyload because the PolynomialLoadTerms constructor takes the interface.
            PolyLoadXB1CalADlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadXB1CalA,
                                                                                                                                 loadxLineLengthPEB1CalA.Value,
                                                                                                                                  loadxCapacitancePEB1CalA.Value,
                                                                                                                                loadxInductance0PEB1CalA.Value);
            dlgRes = PolyLoadXB1CalADlg.ShowDialog();
            loadxLineLengthPEB1CalA.Text    = System.Convert.ToString(PolyLoadXB1CalADlg.Length0);
            loadxCapacitancePEB1CalA.Text   = System.Convert.ToString(PolyLoadXB1CalADlg.Capacitance0);
            loadxInductance0PEB1CalA.Text   = System.Convert.ToString(PolyLoadXB1CalADlg.Inductance0);
            PolyLoadXB1CalA.updateFromPolyDlg(PolyLoadXB1CalADlg);
        }

        /// <summary>
        /// Same sequence for Cal A Band 1 port Y.
        /// </summary>
        private void editPolyTermsLoadYB1CalA_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // The stored editor enables the higher-term copy for the Cal A Band 1 second-port
            // model on DONE.
            PolyLoadYB1CalADlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadYB1CalA,
                                                                                                                                 loadyLineLengthPEB1CalA.Value,
                                                                                                                                 loadyCapacitancePEB1CalA.Value,
                                                                                                                               loadyInductance0PEB1CalA.Value);
            dlgRes = PolyLoadYB1CalADlg.ShowDialog();
            loadyLineLengthPEB1CalA.Text    = System.Convert.ToString(PolyLoadYB1CalADlg.Length0);
            loadyCapacitancePEB1CalA.Text   = System.Convert.ToString(PolyLoadYB1CalADlg.Capacitance0);
            loadyInductance0PEB1CalA.Text   = System.Convert.ToString(PolyLoadYB1CalADlg.Inductance0);
            PolyLoadYB1CalA.updateFromPolyDlg(PolyLoadYB1CalADlg);
        }

        /// <summary>
        /// Same sequence for Cal A Band 2 port X.
        /// </summary>
        private void editPolyTermsLoadXB2CalA_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // The stored editor enables the higher-term copy for the Cal A Band 2 first-port model
            // on DONE.
            PolyLoadXB2CalADlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadXB2CalA, 
                                                                                                                                 loadxLineLengthPEB2CalA.Value, 
                                                                                                                                 loadxCapacitancePEB2CalA.Value, 
                                                                                                                               loadxInductance0PEB2CalA.Value);
            dlgRes = PolyLoadXB2CalADlg.ShowDialog();
            loadxLineLengthPEB2CalA.Text    = System.Convert.ToString(PolyLoadXB2CalADlg.Length0);
            loadxCapacitancePEB2CalA.Text   = System.Convert.ToString(PolyLoadXB2CalADlg.Capacitance0);
            loadxInductance0PEB2CalA.Text   = System.Convert.ToString(PolyLoadXB2CalADlg.Inductance0);
            PolyLoadXB2CalA.updateFromPolyDlg(PolyLoadXB2CalADlg);
        }

        /// <summary>
        /// Same sequence for Cal A Band 2 port Y.
        /// </summary>
        private void editPolyTermsLoadYB2CalA_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
            // The stored editor enables the higher-term copy for the Cal A Band 2 second-port
            // model on DONE.
            PolyLoadYB2CalADlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.PolynomialLoadTerms((IPolyload)PolyLoadYB2CalA, 
                                                                                                                                 loadyLineLengthPEB2CalA.Value, 
                                                                                                                                  loadyCapacitancePEB2CalA.Value, 
                                                                                                                                loadyInductance0PEB2CalA.Value);
            dlgRes = PolyLoadYB2CalADlg.ShowDialog();
            loadyLineLengthPEB2CalA.Text    = System.Convert.ToString(PolyLoadYB2CalADlg.Length0);
            loadyCapacitancePEB2CalA.Text   = System.Convert.ToString(PolyLoadYB2CalADlg.Capacitance0);
            loadyInductance0PEB2CalA.Text   = System.Convert.ToString(PolyLoadYB2CalADlg.Inductance0);
            PolyLoadYB2CalA.updateFromPolyDlg(PolyLoadYB2CalADlg);
        }
		
		/// <summary>
		/// Standard dispose pattern: managed components are released only when disposing is true,
		/// and the base dispose always runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed objects such as components are not touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Called on both paths so that BaseDialogControl releases its own controls and
			// resources.
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALRMTwoBandsMatchInfoTwoCalDlg));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.broadBandLoadGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.polynomialNoteCalA = new System.Windows.Forms.Label();
            this.band2GrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.portXGrpBoxB2CalA = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadXB2CalA = new System.Windows.Forms.Button();
            this.loadxCapacitancePEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxInductance0PEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxLineLengthPEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxImpedancePEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxResistancePEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pxCalculatorB2CalA = new System.Windows.Forms.PictureBox();
            this.loadxCapacitanceLabelB2CalA = new System.Windows.Forms.Label();
            this.loadxInductance0LabelB2CalA = new System.Windows.Forms.Label();
            this.loadxResistanceLabelB2CalA = new System.Windows.Forms.Label();
            this.loadxImpedanceLabelB2CalA = new System.Windows.Forms.Label();
            this.loadxLineLengthLabelB2CalA = new System.Windows.Forms.Label();
            this.portYGrpBoxB2CalA = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadYB2CalA = new System.Windows.Forms.Button();
            this.loadyCapacitancePEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyInductance0PEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyLineLengthPEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyImpedancePEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyResistancePEB2CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pyCalculatorB2CalA = new System.Windows.Forms.PictureBox();
            this.loadyCapacitanceLabelB2CalA = new System.Windows.Forms.Label();
            this.loadyInductance0LabelB2CalA = new System.Windows.Forms.Label();
            this.loadyResistanceLabelB2CalA = new System.Windows.Forms.Label();
            this.loadyImpedanceLabelB2CalA = new System.Windows.Forms.Label();
            this.loadyLineLengthLabelB2CalA = new System.Windows.Forms.Label();
            this.band1GrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.portXGrpBoxB1CalA = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadXB1CalA = new System.Windows.Forms.Button();
            this.loadxCapacitancePEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxInductance0PEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxLineLengthPEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxImpedancePEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxResistancePEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pxCalculatorB1CalA = new System.Windows.Forms.PictureBox();
            this.loadxCapacitanceLabelB1CalA = new System.Windows.Forms.Label();
            this.loadxInductance0LabelB1CalA = new System.Windows.Forms.Label();
            this.loadxResistanceLabelB1CalA = new System.Windows.Forms.Label();
            this.loadxImpedanceLabelB1CalA = new System.Windows.Forms.Label();
            this.loadxLineLengthLabelB1CalA = new System.Windows.Forms.Label();
            this.portYGrpBoxB1CalA = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadYB1CalA = new System.Windows.Forms.Button();
            this.loadyCapacitancePEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyInductance0PEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyLineLengthPEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyImpedancePEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyResistancePEB1CalA = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pyCalculatorB1CalA = new System.Windows.Forms.PictureBox();
            this.loadyCapacitanceLabelB1CalA = new System.Windows.Forms.Label();
            this.loadyInductance0LabelB1CalA = new System.Windows.Forms.Label();
            this.loadyResistanceLabelB1CalA = new System.Windows.Forms.Label();
            this.loadyImpedanceLabelB1CalA = new System.Windows.Forms.Label();
            this.loadyLineLengthLabelB1CalA = new System.Windows.Forms.Label();
            this.noteCalA = new System.Windows.Forms.Label();
            this.pictureBoxCalA = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.broadBandLoadGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.polynomialNoteCalB = new System.Windows.Forms.Label();
            this.band2GrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.portXGrpBoxB2CalB = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadXB2CalB = new System.Windows.Forms.Button();
            this.loadxCapacitancePEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxInductance0PEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxLineLengthPEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxImpedancePEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxResistancePEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pxCalculatorB2CalB = new System.Windows.Forms.PictureBox();
            this.loadxCapacitanceLabelB2CalB = new System.Windows.Forms.Label();
            this.loadxInductance0LabelB2CalB = new System.Windows.Forms.Label();
            this.loadxResistanceLabelB2CalB = new System.Windows.Forms.Label();
            this.loadxImpedanceLabelB2CalB = new System.Windows.Forms.Label();
            this.loadxLineLengthLabelB2CalB = new System.Windows.Forms.Label();
            this.portYGrpBoxB2CalB = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadYB2CalB = new System.Windows.Forms.Button();
            this.loadyCapacitancePEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyInductance0PEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyLineLengthPEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyImpedancePEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyResistancePEB2CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pyCalculatorB2CalB = new System.Windows.Forms.PictureBox();
            this.loadyCapacitanceLabelB2CalB = new System.Windows.Forms.Label();
            this.loadyInductance0LabelB2CalB = new System.Windows.Forms.Label();
            this.loadyResistanceLabelB2CalB = new System.Windows.Forms.Label();
            this.loadyImpedanceLabelB2CalB = new System.Windows.Forms.Label();
            this.loadyLineLengthLabelB2CalB = new System.Windows.Forms.Label();
            this.band1GrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.portXGrpBoxB1CalB = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadXB1CalB = new System.Windows.Forms.Button();
            this.loadxCapacitancePEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxInductance0PEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxLineLengthPEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxImpedancePEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxResistancePEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pxCalculatorB1CalB = new System.Windows.Forms.PictureBox();
            this.loadxCapacitanceLabelB1CalB = new System.Windows.Forms.Label();
            this.loadxInductance0LabelB1CalB = new System.Windows.Forms.Label();
            this.loadxResistanceLabelB1CalB = new System.Windows.Forms.Label();
            this.loadxImpedanceLabelB1CalB = new System.Windows.Forms.Label();
            this.loadxLineLengthLabelB1CalB = new System.Windows.Forms.Label();
            this.portYGrpBoxB1CalB = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadYB1CalB = new System.Windows.Forms.Button();
            this.loadyCapacitancePEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyInductance0PEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyLineLengthPEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyImpedancePEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyResistancePEB1CalB = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.pyCalculatorB1CalB = new System.Windows.Forms.PictureBox();
            this.loadyCapacitanceLabelB1CalB = new System.Windows.Forms.Label();
            this.loadyInductance0LabelB1CalB = new System.Windows.Forms.Label();
            this.loadyResistanceLabelB1CalB = new System.Windows.Forms.Label();
            this.loadyImpedanceLabelB1CalB = new System.Windows.Forms.Label();
            this.loadyLineLengthLabelB1CalB = new System.Windows.Forms.Label();
            this.noteCalB = new System.Windows.Forms.Label();
            this.pictureBoxCalB = new System.Windows.Forms.PictureBox();
            this.instructionLO = new System.Windows.Forms.Label();
            this.doneButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.broadBandLoadGrpBoxCalA.SuspendLayout();
            this.band2GrpBoxCalA.SuspendLayout();
            this.portXGrpBoxB2CalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB2CalA)).BeginInit();
            this.portYGrpBoxB2CalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB2CalA)).BeginInit();
            this.band1GrpBoxCalA.SuspendLayout();
            this.portXGrpBoxB1CalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB1CalA)).BeginInit();
            this.portYGrpBoxB1CalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB1CalA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalA)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.broadBandLoadGrpBoxCalB.SuspendLayout();
            this.band2GrpBoxCalB.SuspendLayout();
            this.portXGrpBoxB2CalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB2CalB)).BeginInit();
            this.portYGrpBoxB2CalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB2CalB)).BeginInit();
            this.band1GrpBoxCalB.SuspendLayout();
            this.portXGrpBoxB1CalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB1CalB)).BeginInit();
            this.portYGrpBoxB1CalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB1CalB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalB)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.doneButton);
            this.scrollablePanel.Controls.Add(this.instructionLO);
            this.scrollablePanel.Controls.Add(this.tabControl);
            this.scrollablePanel.Size = new System.Drawing.Size(722, 570);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(722, 570);
            this.toolStripContainer.Size = new System.Drawing.Size(722, 570);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(13, 35);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(707, 499);
            this.tabControl.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.broadBandLoadGrpBoxCalA);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(699, 473);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cal A";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // broadBandLoadGrpBoxCalA
            // 
            this.broadBandLoadGrpBoxCalA.Controls.Add(this.polynomialNoteCalA);
            this.broadBandLoadGrpBoxCalA.Controls.Add(this.band2GrpBoxCalA);
            this.broadBandLoadGrpBoxCalA.Controls.Add(this.band1GrpBoxCalA);
            this.broadBandLoadGrpBoxCalA.Controls.Add(this.noteCalA);
            this.broadBandLoadGrpBoxCalA.Controls.Add(this.pictureBoxCalA);
            this.broadBandLoadGrpBoxCalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.broadBandLoadGrpBoxCalA.Location = new System.Drawing.Point(3, 3);
            this.broadBandLoadGrpBoxCalA.Name = "broadBandLoadGrpBoxCalA";
            this.broadBandLoadGrpBoxCalA.Size = new System.Drawing.Size(693, 467);
            this.broadBandLoadGrpBoxCalA.TabIndex = 0;
            this.broadBandLoadGrpBoxCalA.TabStop = false;
            this.broadBandLoadGrpBoxCalA.Text = "BroadBand Load";
            // 
            // polynomialNoteCalA
            // 
            this.polynomialNoteCalA.AutoSize = true;
            this.polynomialNoteCalA.Location = new System.Drawing.Point(14, 173);
            this.polynomialNoteCalA.Name = "polynomialNoteCalA";
            this.polynomialNoteCalA.Size = new System.Drawing.Size(149, 13);
            this.polynomialNoteCalA.TabIndex = 30;
            this.polynomialNoteCalA.Text = "l0,L0,C0 are polynomial coeff0";
            // 
            // band2GrpBoxCalA
            // 
            this.band2GrpBoxCalA.Controls.Add(this.portXGrpBoxB2CalA);
            this.band2GrpBoxCalA.Controls.Add(this.portYGrpBoxB2CalA);
            this.band2GrpBoxCalA.Location = new System.Drawing.Point(257, 240);
            this.band2GrpBoxCalA.Name = "band2GrpBoxCalA";
            this.band2GrpBoxCalA.Size = new System.Drawing.Size(419, 221);
            this.band2GrpBoxCalA.TabIndex = 29;
            this.band2GrpBoxCalA.TabStop = false;
            this.band2GrpBoxCalA.Text = "Band 2";
            // 
            // portXGrpBoxB2CalA
            // 
            this.portXGrpBoxB2CalA.Controls.Add(this.editPolyTermsLoadXB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxCapacitancePEB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxInductance0PEB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxLineLengthPEB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxImpedancePEB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxResistancePEB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.pxCalculatorB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxCapacitanceLabelB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxInductance0LabelB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxResistanceLabelB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxImpedanceLabelB2CalA);
            this.portXGrpBoxB2CalA.Controls.Add(this.loadxLineLengthLabelB2CalA);
            this.portXGrpBoxB2CalA.Location = new System.Drawing.Point(15, 15);
            this.portXGrpBoxB2CalA.Name = "portXGrpBoxB2CalA";
            this.portXGrpBoxB2CalA.Size = new System.Drawing.Size(387, 88);
            this.portXGrpBoxB2CalA.TabIndex = 25;
            this.portXGrpBoxB2CalA.TabStop = false;
            this.portXGrpBoxB2CalA.Text = "Port X Match";
            // 
            // loadxCapacitancePEB2CalA
            // 
            this.loadxCapacitancePEB2CalA.AllowSpace = false;
            this.loadxCapacitancePEB2CalA.Enabled = false;
            this.loadxCapacitancePEB2CalA.Location = new System.Drawing.Point(311, 32);
            this.loadxCapacitancePEB2CalA.Maximum = 10000000000D;
            this.loadxCapacitancePEB2CalA.MaxLength = 9;
            this.loadxCapacitancePEB2CalA.Minimum = -10000000000D;
            this.loadxCapacitancePEB2CalA.Name = "loadxCapacitancePEB2CalA";
            this.loadxCapacitancePEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxCapacitancePEB2CalA.TabIndex = 48;
            this.loadxCapacitancePEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxCapacitancePEB2CalA.ZeroNotAllowed = false;
            // 
            // loadxInductance0PEB2CalA
            // 
            this.loadxInductance0PEB2CalA.AllowSpace = false;
            this.loadxInductance0PEB2CalA.Location = new System.Drawing.Point(235, 32);
            this.loadxInductance0PEB2CalA.Maximum = 10000000000D;
            this.loadxInductance0PEB2CalA.MaxLength = 9;
            this.loadxInductance0PEB2CalA.Minimum = -10000000000D;
            this.loadxInductance0PEB2CalA.Name = "loadxInductance0PEB2CalA";
            this.loadxInductance0PEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxInductance0PEB2CalA.TabIndex = 47;
            this.loadxInductance0PEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxInductance0PEB2CalA.ZeroNotAllowed = false;
            // 
            // loadxLineLengthPEB2CalA
            // 
            this.loadxLineLengthPEB2CalA.AllowSpace = false;
            this.loadxLineLengthPEB2CalA.Location = new System.Drawing.Point(160, 32);
            this.loadxLineLengthPEB2CalA.Maximum = 10000000000D;
            this.loadxLineLengthPEB2CalA.MaxLength = 9;
            this.loadxLineLengthPEB2CalA.Minimum = -10000000000D;
            this.loadxLineLengthPEB2CalA.Name = "loadxLineLengthPEB2CalA";
            this.loadxLineLengthPEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxLineLengthPEB2CalA.TabIndex = 46;
            this.loadxLineLengthPEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxLineLengthPEB2CalA.ZeroNotAllowed = false;
            // 
            // loadxImpedancePEB2CalA
            // 
            this.loadxImpedancePEB2CalA.AllowSpace = false;
            this.loadxImpedancePEB2CalA.Location = new System.Drawing.Point(84, 32);
            this.loadxImpedancePEB2CalA.Maximum = 10000000000D;
            this.loadxImpedancePEB2CalA.MaxLength = 9;
            this.loadxImpedancePEB2CalA.Minimum = 0D;
            this.loadxImpedancePEB2CalA.Name = "loadxImpedancePEB2CalA";
            this.loadxImpedancePEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxImpedancePEB2CalA.TabIndex = 45;
            this.loadxImpedancePEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxImpedancePEB2CalA.ZeroNotAllowed = true;
            // 
            // loadxResistancePEB2CalA
            // 
            this.loadxResistancePEB2CalA.AllowSpace = false;
            this.loadxResistancePEB2CalA.Enabled = false;
            this.loadxResistancePEB2CalA.Location = new System.Drawing.Point(9, 32);
            this.loadxResistancePEB2CalA.Maximum = 10000000000D;
            this.loadxResistancePEB2CalA.MaxLength = 9;
            this.loadxResistancePEB2CalA.Minimum = -10000000000D;
            this.loadxResistancePEB2CalA.Name = "loadxResistancePEB2CalA";
            this.loadxResistancePEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxResistancePEB2CalA.TabIndex = 44;
            this.loadxResistancePEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxResistancePEB2CalA.ZeroNotAllowed = false;
            // 
            // pxCalculatorB2CalA
            // 
            this.pxCalculatorB2CalA.Image = ((System.Drawing.Image)(resources.GetObject("pxCalculatorB2CalA.Image")));
            this.pxCalculatorB2CalA.Location = new System.Drawing.Point(198, 16);
            this.pxCalculatorB2CalA.Name = "pxCalculatorB2CalA";
            this.pxCalculatorB2CalA.Size = new System.Drawing.Size(13, 17);
            this.pxCalculatorB2CalA.TabIndex = 43;
            this.pxCalculatorB2CalA.TabStop = false;
            this.pxCalculatorB2CalA.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadxCapacitanceLabelB2CalA
            // 
            this.loadxCapacitanceLabelB2CalA.AutoSize = true;
            this.loadxCapacitanceLabelB2CalA.Location = new System.Drawing.Point(308, 16);
            this.loadxCapacitanceLabelB2CalA.Name = "loadxCapacitanceLabelB2CalA";
            this.loadxCapacitanceLabelB2CalA.Size = new System.Drawing.Size(50, 13);
            this.loadxCapacitanceLabelB2CalA.TabIndex = 42;
            this.loadxCapacitanceLabelB2CalA.Text = "C0 (e-15)";
            // 
            // loadxInductance0LabelB2CalA
            // 
            this.loadxInductance0LabelB2CalA.AutoSize = true;
            this.loadxInductance0LabelB2CalA.Location = new System.Drawing.Point(232, 16);
            this.loadxInductance0LabelB2CalA.Name = "loadxInductance0LabelB2CalA";
            this.loadxInductance0LabelB2CalA.Size = new System.Drawing.Size(49, 13);
            this.loadxInductance0LabelB2CalA.TabIndex = 41;
            this.loadxInductance0LabelB2CalA.Text = "L0 (e-12)";
            // 
            // loadxResistanceLabelB2CalA
            // 
            this.loadxResistanceLabelB2CalA.AutoSize = true;
            this.loadxResistanceLabelB2CalA.Location = new System.Drawing.Point(6, 16);
            this.loadxResistanceLabelB2CalA.Name = "loadxResistanceLabelB2CalA";
            this.loadxResistanceLabelB2CalA.Size = new System.Drawing.Size(51, 13);
            this.loadxResistanceLabelB2CalA.TabIndex = 38;
            this.loadxResistanceLabelB2CalA.Text = "R (Ohms)";
            // 
            // loadxImpedanceLabelB2CalA
            // 
            this.loadxImpedanceLabelB2CalA.AutoSize = true;
            this.loadxImpedanceLabelB2CalA.Location = new System.Drawing.Point(88, 16);
            this.loadxImpedanceLabelB2CalA.Name = "loadxImpedanceLabelB2CalA";
            this.loadxImpedanceLabelB2CalA.Size = new System.Drawing.Size(56, 13);
            this.loadxImpedanceLabelB2CalA.TabIndex = 39;
            this.loadxImpedanceLabelB2CalA.Text = "Z0 (Ohms)";
            // 
            // loadxLineLengthLabelB2CalA
            // 
            this.loadxLineLengthLabelB2CalA.AutoSize = true;
            this.loadxLineLengthLabelB2CalA.Location = new System.Drawing.Point(157, 16);
            this.loadxLineLengthLabelB2CalA.Name = "loadxLineLengthLabelB2CalA";
            this.loadxLineLengthLabelB2CalA.Size = new System.Drawing.Size(40, 13);
            this.loadxLineLengthLabelB2CalA.TabIndex = 40;
            this.loadxLineLengthLabelB2CalA.Text = "l0 (mm)";
            // 
            // portYGrpBoxB2CalA
            // 
            this.portYGrpBoxB2CalA.Controls.Add(this.editPolyTermsLoadYB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyCapacitancePEB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyInductance0PEB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyLineLengthPEB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyImpedancePEB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyResistancePEB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.pyCalculatorB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyCapacitanceLabelB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyInductance0LabelB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyResistanceLabelB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyImpedanceLabelB2CalA);
            this.portYGrpBoxB2CalA.Controls.Add(this.loadyLineLengthLabelB2CalA);
            this.portYGrpBoxB2CalA.Location = new System.Drawing.Point(15, 110);
            this.portYGrpBoxB2CalA.Name = "portYGrpBoxB2CalA";
            this.portYGrpBoxB2CalA.Size = new System.Drawing.Size(387, 94);
            this.portYGrpBoxB2CalA.TabIndex = 26;
            this.portYGrpBoxB2CalA.TabStop = false;
            this.portYGrpBoxB2CalA.Text = "Port Y Match";
            // 
            // loadyCapacitancePEB2CalA
            // 
            this.loadyCapacitancePEB2CalA.AllowSpace = false;
            this.loadyCapacitancePEB2CalA.Enabled = false;
            this.loadyCapacitancePEB2CalA.Location = new System.Drawing.Point(311, 32);
            this.loadyCapacitancePEB2CalA.Maximum = 10000000000D;
            this.loadyCapacitancePEB2CalA.MaxLength = 9;
            this.loadyCapacitancePEB2CalA.Minimum = -10000000000D;
            this.loadyCapacitancePEB2CalA.Name = "loadyCapacitancePEB2CalA";
            this.loadyCapacitancePEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyCapacitancePEB2CalA.TabIndex = 48;
            this.loadyCapacitancePEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyCapacitancePEB2CalA.ZeroNotAllowed = false;
            // 
            // loadyInductance0PEB2CalA
            // 
            this.loadyInductance0PEB2CalA.AllowSpace = false;
            this.loadyInductance0PEB2CalA.Location = new System.Drawing.Point(235, 32);
            this.loadyInductance0PEB2CalA.Maximum = 10000000000D;
            this.loadyInductance0PEB2CalA.MaxLength = 9;
            this.loadyInductance0PEB2CalA.Minimum = -10000000000D;
            this.loadyInductance0PEB2CalA.Name = "loadyInductance0PEB2CalA";
            this.loadyInductance0PEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyInductance0PEB2CalA.TabIndex = 47;
            this.loadyInductance0PEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyInductance0PEB2CalA.ZeroNotAllowed = false;
            // 
            // loadyLineLengthPEB2CalA
            // 
            this.loadyLineLengthPEB2CalA.AllowSpace = false;
            this.loadyLineLengthPEB2CalA.Location = new System.Drawing.Point(160, 32);
            this.loadyLineLengthPEB2CalA.Maximum = 10000000000D;
            this.loadyLineLengthPEB2CalA.MaxLength = 9;
            this.loadyLineLengthPEB2CalA.Minimum = -10000000000D;
            this.loadyLineLengthPEB2CalA.Name = "loadyLineLengthPEB2CalA";
            this.loadyLineLengthPEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyLineLengthPEB2CalA.TabIndex = 46;
            this.loadyLineLengthPEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyLineLengthPEB2CalA.ZeroNotAllowed = false;
            // 
            // loadyImpedancePEB2CalA
            // 
            this.loadyImpedancePEB2CalA.AllowSpace = false;
            this.loadyImpedancePEB2CalA.Location = new System.Drawing.Point(84, 32);
            this.loadyImpedancePEB2CalA.Maximum = 10000000000D;
            this.loadyImpedancePEB2CalA.MaxLength = 9;
            this.loadyImpedancePEB2CalA.Minimum = 0D;
            this.loadyImpedancePEB2CalA.Name = "loadyImpedancePEB2CalA";
            this.loadyImpedancePEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyImpedancePEB2CalA.TabIndex = 45;
            this.loadyImpedancePEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyImpedancePEB2CalA.ZeroNotAllowed = true;
            // 
            // loadyResistancePEB2CalA
            // 
            this.loadyResistancePEB2CalA.AllowSpace = false;
            this.loadyResistancePEB2CalA.Enabled = false;
            this.loadyResistancePEB2CalA.Location = new System.Drawing.Point(9, 32);
            this.loadyResistancePEB2CalA.Maximum = 10000000000D;
            this.loadyResistancePEB2CalA.MaxLength = 9;
            this.loadyResistancePEB2CalA.Minimum = -10000000000D;
            this.loadyResistancePEB2CalA.Name = "loadyResistancePEB2CalA";
            this.loadyResistancePEB2CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyResistancePEB2CalA.TabIndex = 44;
            this.loadyResistancePEB2CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyResistancePEB2CalA.ZeroNotAllowed = false;
            // 
            // pyCalculatorB2CalA
            // 
            this.pyCalculatorB2CalA.Image = ((System.Drawing.Image)(resources.GetObject("pyCalculatorB2CalA.Image")));
            this.pyCalculatorB2CalA.Location = new System.Drawing.Point(198, 16);
            this.pyCalculatorB2CalA.Name = "pyCalculatorB2CalA";
            this.pyCalculatorB2CalA.Size = new System.Drawing.Size(13, 17);
            this.pyCalculatorB2CalA.TabIndex = 43;
            this.pyCalculatorB2CalA.TabStop = false;
            this.pyCalculatorB2CalA.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadyCapacitanceLabelB2CalA
            // 
            this.loadyCapacitanceLabelB2CalA.AutoSize = true;
            this.loadyCapacitanceLabelB2CalA.Location = new System.Drawing.Point(308, 16);
            this.loadyCapacitanceLabelB2CalA.Name = "loadyCapacitanceLabelB2CalA";
            this.loadyCapacitanceLabelB2CalA.Size = new System.Drawing.Size(50, 13);
            this.loadyCapacitanceLabelB2CalA.TabIndex = 42;
            this.loadyCapacitanceLabelB2CalA.Text = "C0 (e-15)";
            // 
            // loadyInductance0LabelB2CalA
            // 
            this.loadyInductance0LabelB2CalA.AutoSize = true;
            this.loadyInductance0LabelB2CalA.Location = new System.Drawing.Point(234, 16);
            this.loadyInductance0LabelB2CalA.Name = "loadyInductance0LabelB2CalA";
            this.loadyInductance0LabelB2CalA.Size = new System.Drawing.Size(49, 13);
            this.loadyInductance0LabelB2CalA.TabIndex = 41;
            this.loadyInductance0LabelB2CalA.Text = "L0 (e-12)";
            // 
            // loadyResistanceLabelB2CalA
            // 
            this.loadyResistanceLabelB2CalA.AutoSize = true;
            this.loadyResistanceLabelB2CalA.Location = new System.Drawing.Point(6, 16);
            this.loadyResistanceLabelB2CalA.Name = "loadyResistanceLabelB2CalA";
            this.loadyResistanceLabelB2CalA.Size = new System.Drawing.Size(51, 13);
            this.loadyResistanceLabelB2CalA.TabIndex = 38;
            this.loadyResistanceLabelB2CalA.Text = "R (Ohms)";
            // 
            // loadyImpedanceLabelB2CalA
            // 
            this.loadyImpedanceLabelB2CalA.AutoSize = true;
            this.loadyImpedanceLabelB2CalA.Location = new System.Drawing.Point(88, 16);
            this.loadyImpedanceLabelB2CalA.Name = "loadyImpedanceLabelB2CalA";
            this.loadyImpedanceLabelB2CalA.Size = new System.Drawing.Size(56, 13);
            this.loadyImpedanceLabelB2CalA.TabIndex = 39;
            this.loadyImpedanceLabelB2CalA.Text = "Z0 (Ohms)";
            // 
            // loadyLineLengthLabelB2CalA
            // 
            this.loadyLineLengthLabelB2CalA.AutoSize = true;
            this.loadyLineLengthLabelB2CalA.Location = new System.Drawing.Point(157, 16);
            this.loadyLineLengthLabelB2CalA.Name = "loadyLineLengthLabelB2CalA";
            this.loadyLineLengthLabelB2CalA.Size = new System.Drawing.Size(40, 13);
            this.loadyLineLengthLabelB2CalA.TabIndex = 40;
            this.loadyLineLengthLabelB2CalA.Text = "l0 (mm)";
            // 
            // band1GrpBoxCalA
            // 
            this.band1GrpBoxCalA.Controls.Add(this.portXGrpBoxB1CalA);
            this.band1GrpBoxCalA.Controls.Add(this.portYGrpBoxB1CalA);
            this.band1GrpBoxCalA.Location = new System.Drawing.Point(257, 18);
            this.band1GrpBoxCalA.Name = "band1GrpBoxCalA";
            this.band1GrpBoxCalA.Size = new System.Drawing.Size(419, 216);
            this.band1GrpBoxCalA.TabIndex = 27;
            this.band1GrpBoxCalA.TabStop = false;
            this.band1GrpBoxCalA.Text = "Band 1";
            // 
            // portXGrpBoxB1CalA
            // 
            this.portXGrpBoxB1CalA.Controls.Add(this.editPolyTermsLoadXB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxCapacitancePEB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxInductance0PEB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxLineLengthPEB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxImpedancePEB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxResistancePEB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.pxCalculatorB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxCapacitanceLabelB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxInductance0LabelB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxResistanceLabelB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxImpedanceLabelB1CalA);
            this.portXGrpBoxB1CalA.Controls.Add(this.loadxLineLengthLabelB1CalA);
            this.portXGrpBoxB1CalA.Location = new System.Drawing.Point(15, 15);
            this.portXGrpBoxB1CalA.Name = "portXGrpBoxB1CalA";
            this.portXGrpBoxB1CalA.Size = new System.Drawing.Size(387, 86);
            this.portXGrpBoxB1CalA.TabIndex = 25;
            this.portXGrpBoxB1CalA.TabStop = false;
            this.portXGrpBoxB1CalA.Text = "Port X Match";
            // 
            // loadxCapacitancePEB1CalA
            // 
            this.loadxCapacitancePEB1CalA.AllowSpace = false;
            this.loadxCapacitancePEB1CalA.Enabled = false;
            this.loadxCapacitancePEB1CalA.Location = new System.Drawing.Point(311, 32);
            this.loadxCapacitancePEB1CalA.Maximum = 10000000000D;
            this.loadxCapacitancePEB1CalA.MaxLength = 9;
            this.loadxCapacitancePEB1CalA.Minimum = -10000000000D;
            this.loadxCapacitancePEB1CalA.Name = "loadxCapacitancePEB1CalA";
            this.loadxCapacitancePEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxCapacitancePEB1CalA.TabIndex = 48;
            this.loadxCapacitancePEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxCapacitancePEB1CalA.ZeroNotAllowed = false;
            // 
            // loadxInductance0PEB1CalA
            // 
            this.loadxInductance0PEB1CalA.AllowSpace = false;
            this.loadxInductance0PEB1CalA.Location = new System.Drawing.Point(235, 32);
            this.loadxInductance0PEB1CalA.Maximum = 10000000000D;
            this.loadxInductance0PEB1CalA.MaxLength = 9;
            this.loadxInductance0PEB1CalA.Minimum = -10000000000D;
            this.loadxInductance0PEB1CalA.Name = "loadxInductance0PEB1CalA";
            this.loadxInductance0PEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxInductance0PEB1CalA.TabIndex = 47;
            this.loadxInductance0PEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxInductance0PEB1CalA.ZeroNotAllowed = false;
            // 
            // loadxLineLengthPEB1CalA
            // 
            this.loadxLineLengthPEB1CalA.AllowSpace = false;
            this.loadxLineLengthPEB1CalA.Location = new System.Drawing.Point(160, 32);
            this.loadxLineLengthPEB1CalA.Maximum = 10000000000D;
            this.loadxLineLengthPEB1CalA.MaxLength = 9;
            this.loadxLineLengthPEB1CalA.Minimum = -10000000000D;
            this.loadxLineLengthPEB1CalA.Name = "loadxLineLengthPEB1CalA";
            this.loadxLineLengthPEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxLineLengthPEB1CalA.TabIndex = 46;
            this.loadxLineLengthPEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxLineLengthPEB1CalA.ZeroNotAllowed = false;
            // 
            // loadxImpedancePEB1CalA
            // 
            this.loadxImpedancePEB1CalA.AllowSpace = false;
            this.loadxImpedancePEB1CalA.Location = new System.Drawing.Point(84, 32);
            this.loadxImpedancePEB1CalA.Maximum = 10000000000D;
            this.loadxImpedancePEB1CalA.MaxLength = 9;
            this.loadxImpedancePEB1CalA.Minimum = 0D;
            this.loadxImpedancePEB1CalA.Name = "loadxImpedancePEB1CalA";
            this.loadxImpedancePEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxImpedancePEB1CalA.TabIndex = 45;
            this.loadxImpedancePEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxImpedancePEB1CalA.ZeroNotAllowed = true;
            // 
            // loadxResistancePEB1CalA
            // 
            this.loadxResistancePEB1CalA.AllowSpace = false;
            this.loadxResistancePEB1CalA.Enabled = false;
            this.loadxResistancePEB1CalA.Location = new System.Drawing.Point(9, 32);
            this.loadxResistancePEB1CalA.Maximum = 10000000000D;
            this.loadxResistancePEB1CalA.MaxLength = 9;
            this.loadxResistancePEB1CalA.Minimum = -10000000000D;
            this.loadxResistancePEB1CalA.Name = "loadxResistancePEB1CalA";
            this.loadxResistancePEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadxResistancePEB1CalA.TabIndex = 44;
            this.loadxResistancePEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxResistancePEB1CalA.ZeroNotAllowed = false;
            // 
            // pxCalculatorB1CalA
            // 
            this.pxCalculatorB1CalA.Image = ((System.Drawing.Image)(resources.GetObject("pxCalculatorB1CalA.Image")));
            this.pxCalculatorB1CalA.Location = new System.Drawing.Point(198, 16);
            this.pxCalculatorB1CalA.Name = "pxCalculatorB1CalA";
            this.pxCalculatorB1CalA.Size = new System.Drawing.Size(13, 17);
            this.pxCalculatorB1CalA.TabIndex = 43;
            this.pxCalculatorB1CalA.TabStop = false;
            this.pxCalculatorB1CalA.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadxCapacitanceLabelB1CalA
            // 
            this.loadxCapacitanceLabelB1CalA.AutoSize = true;
            this.loadxCapacitanceLabelB1CalA.Location = new System.Drawing.Point(308, 16);
            this.loadxCapacitanceLabelB1CalA.Name = "loadxCapacitanceLabelB1CalA";
            this.loadxCapacitanceLabelB1CalA.Size = new System.Drawing.Size(50, 13);
            this.loadxCapacitanceLabelB1CalA.TabIndex = 42;
            this.loadxCapacitanceLabelB1CalA.Text = "C0 (e-15)";
            // 
            // loadxInductance0LabelB1CalA
            // 
            this.loadxInductance0LabelB1CalA.AutoSize = true;
            this.loadxInductance0LabelB1CalA.Location = new System.Drawing.Point(232, 16);
            this.loadxInductance0LabelB1CalA.Name = "loadxInductance0LabelB1CalA";
            this.loadxInductance0LabelB1CalA.Size = new System.Drawing.Size(49, 13);
            this.loadxInductance0LabelB1CalA.TabIndex = 41;
            this.loadxInductance0LabelB1CalA.Text = "L0 (e-12)";
            // 
            // loadxResistanceLabelB1CalA
            // 
            this.loadxResistanceLabelB1CalA.AutoSize = true;
            this.loadxResistanceLabelB1CalA.Location = new System.Drawing.Point(6, 16);
            this.loadxResistanceLabelB1CalA.Name = "loadxResistanceLabelB1CalA";
            this.loadxResistanceLabelB1CalA.Size = new System.Drawing.Size(51, 13);
            this.loadxResistanceLabelB1CalA.TabIndex = 38;
            this.loadxResistanceLabelB1CalA.Text = "R (Ohms)";
            // 
            // loadxImpedanceLabelB1CalA
            // 
            this.loadxImpedanceLabelB1CalA.AutoSize = true;
            this.loadxImpedanceLabelB1CalA.Location = new System.Drawing.Point(88, 16);
            this.loadxImpedanceLabelB1CalA.Name = "loadxImpedanceLabelB1CalA";
            this.loadxImpedanceLabelB1CalA.Size = new System.Drawing.Size(56, 13);
            this.loadxImpedanceLabelB1CalA.TabIndex = 39;
            this.loadxImpedanceLabelB1CalA.Text = "Z0 (Ohms)";
            // 
            // loadxLineLengthLabelB1CalA
            // 
            this.loadxLineLengthLabelB1CalA.AutoSize = true;
            this.loadxLineLengthLabelB1CalA.Location = new System.Drawing.Point(157, 16);
            this.loadxLineLengthLabelB1CalA.Name = "loadxLineLengthLabelB1CalA";
            this.loadxLineLengthLabelB1CalA.Size = new System.Drawing.Size(40, 13);
            this.loadxLineLengthLabelB1CalA.TabIndex = 40;
            this.loadxLineLengthLabelB1CalA.Text = "l0 (mm)";
            // 
            // portYGrpBoxB1CalA
            // 
            this.portYGrpBoxB1CalA.Controls.Add(this.editPolyTermsLoadYB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyCapacitancePEB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyInductance0PEB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyLineLengthPEB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyImpedancePEB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyResistancePEB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.pyCalculatorB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyCapacitanceLabelB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyInductance0LabelB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyResistanceLabelB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyImpedanceLabelB1CalA);
            this.portYGrpBoxB1CalA.Controls.Add(this.loadyLineLengthLabelB1CalA);
            this.portYGrpBoxB1CalA.Location = new System.Drawing.Point(15, 112);
            this.portYGrpBoxB1CalA.Name = "portYGrpBoxB1CalA";
            this.portYGrpBoxB1CalA.Size = new System.Drawing.Size(387, 87);
            this.portYGrpBoxB1CalA.TabIndex = 26;
            this.portYGrpBoxB1CalA.TabStop = false;
            this.portYGrpBoxB1CalA.Text = "Port Y Match";
            // 
            // loadyCapacitancePEB1CalA
            // 
            this.loadyCapacitancePEB1CalA.AllowSpace = false;
            this.loadyCapacitancePEB1CalA.Enabled = false;
            this.loadyCapacitancePEB1CalA.Location = new System.Drawing.Point(311, 32);
            this.loadyCapacitancePEB1CalA.Maximum = 10000000000D;
            this.loadyCapacitancePEB1CalA.MaxLength = 9;
            this.loadyCapacitancePEB1CalA.Minimum = -10000000000D;
            this.loadyCapacitancePEB1CalA.Name = "loadyCapacitancePEB1CalA";
            this.loadyCapacitancePEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyCapacitancePEB1CalA.TabIndex = 48;
            this.loadyCapacitancePEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyCapacitancePEB1CalA.ZeroNotAllowed = false;
            // 
            // loadyInductance0PEB1CalA
            // 
            this.loadyInductance0PEB1CalA.AllowSpace = false;
            this.loadyInductance0PEB1CalA.Location = new System.Drawing.Point(235, 32);
            this.loadyInductance0PEB1CalA.Maximum = 10000000000D;
            this.loadyInductance0PEB1CalA.MaxLength = 9;
            this.loadyInductance0PEB1CalA.Minimum = -10000000000D;
            this.loadyInductance0PEB1CalA.Name = "loadyInductance0PEB1CalA";
            this.loadyInductance0PEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyInductance0PEB1CalA.TabIndex = 47;
            this.loadyInductance0PEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyInductance0PEB1CalA.ZeroNotAllowed = false;
            // 
            // loadyLineLengthPEB1CalA
            // 
            this.loadyLineLengthPEB1CalA.AllowSpace = false;
            this.loadyLineLengthPEB1CalA.Location = new System.Drawing.Point(160, 32);
            this.loadyLineLengthPEB1CalA.Maximum = 10000000000D;
            this.loadyLineLengthPEB1CalA.MaxLength = 9;
            this.loadyLineLengthPEB1CalA.Minimum = -10000000000D;
            this.loadyLineLengthPEB1CalA.Name = "loadyLineLengthPEB1CalA";
            this.loadyLineLengthPEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyLineLengthPEB1CalA.TabIndex = 46;
            this.loadyLineLengthPEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyLineLengthPEB1CalA.ZeroNotAllowed = false;
            // 
            // loadyImpedancePEB1CalA
            // 
            this.loadyImpedancePEB1CalA.AllowSpace = false;
            this.loadyImpedancePEB1CalA.Location = new System.Drawing.Point(84, 32);
            this.loadyImpedancePEB1CalA.Maximum = 10000000000D;
            this.loadyImpedancePEB1CalA.MaxLength = 9;
            this.loadyImpedancePEB1CalA.Minimum = 0D;
            this.loadyImpedancePEB1CalA.Name = "loadyImpedancePEB1CalA";
            this.loadyImpedancePEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyImpedancePEB1CalA.TabIndex = 45;
            this.loadyImpedancePEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyImpedancePEB1CalA.ZeroNotAllowed = true;
            // 
            // loadyResistancePEB1CalA
            // 
            this.loadyResistancePEB1CalA.AllowSpace = false;
            this.loadyResistancePEB1CalA.Enabled = false;
            this.loadyResistancePEB1CalA.Location = new System.Drawing.Point(9, 32);
            this.loadyResistancePEB1CalA.Maximum = 10000000000D;
            this.loadyResistancePEB1CalA.MaxLength = 9;
            this.loadyResistancePEB1CalA.Minimum = -10000000000D;
            this.loadyResistancePEB1CalA.Name = "loadyResistancePEB1CalA";
            this.loadyResistancePEB1CalA.Size = new System.Drawing.Size(60, 20);
            this.loadyResistancePEB1CalA.TabIndex = 44;
            this.loadyResistancePEB1CalA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyResistancePEB1CalA.ZeroNotAllowed = false;
            // 
            // pyCalculatorB1CalA
            // 
            this.pyCalculatorB1CalA.Image = ((System.Drawing.Image)(resources.GetObject("pyCalculatorB1CalA.Image")));
            this.pyCalculatorB1CalA.Location = new System.Drawing.Point(198, 16);
            this.pyCalculatorB1CalA.Name = "pyCalculatorB1CalA";
            this.pyCalculatorB1CalA.Size = new System.Drawing.Size(13, 17);
            this.pyCalculatorB1CalA.TabIndex = 43;
            this.pyCalculatorB1CalA.TabStop = false;
            this.pyCalculatorB1CalA.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadyCapacitanceLabelB1CalA
            // 
            this.loadyCapacitanceLabelB1CalA.AutoSize = true;
            this.loadyCapacitanceLabelB1CalA.Location = new System.Drawing.Point(308, 16);
            this.loadyCapacitanceLabelB1CalA.Name = "loadyCapacitanceLabelB1CalA";
            this.loadyCapacitanceLabelB1CalA.Size = new System.Drawing.Size(50, 13);
            this.loadyCapacitanceLabelB1CalA.TabIndex = 42;
            this.loadyCapacitanceLabelB1CalA.Text = "C0 (e-15)";
            // 
            // loadyInductance0LabelB1CalA
            // 
            this.loadyInductance0LabelB1CalA.AutoSize = true;
            this.loadyInductance0LabelB1CalA.Location = new System.Drawing.Point(232, 16);
            this.loadyInductance0LabelB1CalA.Name = "loadyInductance0LabelB1CalA";
            this.loadyInductance0LabelB1CalA.Size = new System.Drawing.Size(49, 13);
            this.loadyInductance0LabelB1CalA.TabIndex = 41;
            this.loadyInductance0LabelB1CalA.Text = "L0 (e-12)";
            // 
            // loadyResistanceLabelB1CalA
            // 
            this.loadyResistanceLabelB1CalA.AutoSize = true;
            this.loadyResistanceLabelB1CalA.Location = new System.Drawing.Point(6, 16);
            this.loadyResistanceLabelB1CalA.Name = "loadyResistanceLabelB1CalA";
            this.loadyResistanceLabelB1CalA.Size = new System.Drawing.Size(51, 13);
            this.loadyResistanceLabelB1CalA.TabIndex = 38;
            this.loadyResistanceLabelB1CalA.Text = "R (Ohms)";
            // 
            // loadyImpedanceLabelB1CalA
            // 
            this.loadyImpedanceLabelB1CalA.AutoSize = true;
            this.loadyImpedanceLabelB1CalA.Location = new System.Drawing.Point(88, 16);
            this.loadyImpedanceLabelB1CalA.Name = "loadyImpedanceLabelB1CalA";
            this.loadyImpedanceLabelB1CalA.Size = new System.Drawing.Size(56, 13);
            this.loadyImpedanceLabelB1CalA.TabIndex = 39;
            this.loadyImpedanceLabelB1CalA.Text = "Z0 (Ohms)";
            // 
            // loadyLineLengthLabelB1CalA
            // 
            this.loadyLineLengthLabelB1CalA.AutoSize = true;
            this.loadyLineLengthLabelB1CalA.Location = new System.Drawing.Point(157, 16);
            this.loadyLineLengthLabelB1CalA.Name = "loadyLineLengthLabelB1CalA";
            this.loadyLineLengthLabelB1CalA.Size = new System.Drawing.Size(40, 13);
            this.loadyLineLengthLabelB1CalA.TabIndex = 40;
            this.loadyLineLengthLabelB1CalA.Text = "l0 (mm)";
            // 
            // noteCalA
            // 
            this.noteCalA.AutoSize = true;
            this.noteCalA.Location = new System.Drawing.Point(14, 160);
            this.noteCalA.Name = "noteCalA";
            this.noteCalA.Size = new System.Drawing.Size(202, 13);
            this.noteCalA.TabIndex = 23;
            this.noteCalA.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // pictureBoxCalA
            // 
            this.pictureBoxCalA.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pictureBoxCalA.Image = global::SolriFen.Properties.Resources.loadModel;
            this.pictureBoxCalA.Location = new System.Drawing.Point(17, 29);
            this.pictureBoxCalA.Name = "pictureBoxCalA";
            this.pictureBoxCalA.Size = new System.Drawing.Size(216, 127);
            this.pictureBoxCalA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCalA.TabIndex = 24;
            this.pictureBoxCalA.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.broadBandLoadGrpBoxCalB);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(699, 473);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Cal B";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // broadBandLoadGrpBoxCalB
            // 
            this.broadBandLoadGrpBoxCalB.Controls.Add(this.polynomialNoteCalB);
            this.broadBandLoadGrpBoxCalB.Controls.Add(this.band2GrpBoxCalB);
            this.broadBandLoadGrpBoxCalB.Controls.Add(this.band1GrpBoxCalB);
            this.broadBandLoadGrpBoxCalB.Controls.Add(this.noteCalB);
            this.broadBandLoadGrpBoxCalB.Controls.Add(this.pictureBoxCalB);
            this.broadBandLoadGrpBoxCalB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.broadBandLoadGrpBoxCalB.Location = new System.Drawing.Point(3, 3);
            this.broadBandLoadGrpBoxCalB.Name = "broadBandLoadGrpBoxCalB";
            this.broadBandLoadGrpBoxCalB.Size = new System.Drawing.Size(693, 467);
            this.broadBandLoadGrpBoxCalB.TabIndex = 1;
            this.broadBandLoadGrpBoxCalB.TabStop = false;
            this.broadBandLoadGrpBoxCalB.Text = "BroadBand Load";
            // 
            // polynomialNoteCalB
            // 
            this.polynomialNoteCalB.AutoSize = true;
            this.polynomialNoteCalB.Location = new System.Drawing.Point(14, 173);
            this.polynomialNoteCalB.Name = "polynomialNoteCalB";
            this.polynomialNoteCalB.Size = new System.Drawing.Size(149, 13);
            this.polynomialNoteCalB.TabIndex = 32;
            this.polynomialNoteCalB.Text = "l0,L0,C0 are polynomial coeff0";
            // 
            // band2GrpBoxCalB
            // 
            this.band2GrpBoxCalB.Controls.Add(this.portXGrpBoxB2CalB);
            this.band2GrpBoxCalB.Controls.Add(this.portYGrpBoxB2CalB);
            this.band2GrpBoxCalB.Location = new System.Drawing.Point(255, 227);
            this.band2GrpBoxCalB.Name = "band2GrpBoxCalB";
            this.band2GrpBoxCalB.Size = new System.Drawing.Size(419, 221);
            this.band2GrpBoxCalB.TabIndex = 31;
            this.band2GrpBoxCalB.TabStop = false;
            this.band2GrpBoxCalB.Text = "Band 2";
            // 
            // portXGrpBoxB2CalB
            // 
            this.portXGrpBoxB2CalB.Controls.Add(this.editPolyTermsLoadXB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxCapacitancePEB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxInductance0PEB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxLineLengthPEB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxImpedancePEB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxResistancePEB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.pxCalculatorB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxCapacitanceLabelB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxInductance0LabelB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxResistanceLabelB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxImpedanceLabelB2CalB);
            this.portXGrpBoxB2CalB.Controls.Add(this.loadxLineLengthLabelB2CalB);
            this.portXGrpBoxB2CalB.Location = new System.Drawing.Point(15, 19);
            this.portXGrpBoxB2CalB.Name = "portXGrpBoxB2CalB";
            this.portXGrpBoxB2CalB.Size = new System.Drawing.Size(387, 85);
            this.portXGrpBoxB2CalB.TabIndex = 25;
            this.portXGrpBoxB2CalB.TabStop = false;
            this.portXGrpBoxB2CalB.Text = "Port X Match";
            // 
            // editPolyTermsLoadXB2CalB
            // 
            this.editPolyTermsLoadXB2CalB.Location = new System.Drawing.Point(160, 55);
            this.editPolyTermsLoadXB2CalB.Name = "editPolyTermsLoadXB2CalB";
            this.editPolyTermsLoadXB2CalB.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadXB2CalB.TabIndex = 50;
            this.editPolyTermsLoadXB2CalB.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadXB2CalB.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadXB2CalB.Visible = false;
            this.editPolyTermsLoadXB2CalB.Click += new System.EventHandler(this.editPolyTermsLoadXB2CalB_Click);
            // 
            // loadxCapacitancePEB2CalB
            // 
            this.loadxCapacitancePEB2CalB.AllowSpace = false;
            this.loadxCapacitancePEB2CalB.Enabled = false;
            this.loadxCapacitancePEB2CalB.Location = new System.Drawing.Point(311, 32);
            this.loadxCapacitancePEB2CalB.Maximum = 10000000000D;
            this.loadxCapacitancePEB2CalB.MaxLength = 9;
            this.loadxCapacitancePEB2CalB.Minimum = -10000000000D;
            this.loadxCapacitancePEB2CalB.Name = "loadxCapacitancePEB2CalB";
            this.loadxCapacitancePEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxCapacitancePEB2CalB.TabIndex = 48;
            this.loadxCapacitancePEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxCapacitancePEB2CalB.ZeroNotAllowed = false;
            // 
            // loadxInductance0PEB2CalB
            // 
            this.loadxInductance0PEB2CalB.AllowSpace = false;
            this.loadxInductance0PEB2CalB.Location = new System.Drawing.Point(235, 32);
            this.loadxInductance0PEB2CalB.Maximum = 10000000000D;
            this.loadxInductance0PEB2CalB.MaxLength = 9;
            this.loadxInductance0PEB2CalB.Minimum = -10000000000D;
            this.loadxInductance0PEB2CalB.Name = "loadxInductance0PEB2CalB";
            this.loadxInductance0PEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxInductance0PEB2CalB.TabIndex = 47;
            this.loadxInductance0PEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxInductance0PEB2CalB.ZeroNotAllowed = false;
            // 
            // loadxLineLengthPEB2CalB
            // 
            this.loadxLineLengthPEB2CalB.AllowSpace = false;
            this.loadxLineLengthPEB2CalB.Location = new System.Drawing.Point(160, 32);
            this.loadxLineLengthPEB2CalB.Maximum = 10000000000D;
            this.loadxLineLengthPEB2CalB.MaxLength = 9;
            this.loadxLineLengthPEB2CalB.Minimum = -10000000000D;
            this.loadxLineLengthPEB2CalB.Name = "loadxLineLengthPEB2CalB";
            this.loadxLineLengthPEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxLineLengthPEB2CalB.TabIndex = 46;
            this.loadxLineLengthPEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxLineLengthPEB2CalB.ZeroNotAllowed = false;
            // 
            // loadxImpedancePEB2CalB
            // 
            this.loadxImpedancePEB2CalB.AllowSpace = false;
            this.loadxImpedancePEB2CalB.Location = new System.Drawing.Point(84, 32);
            this.loadxImpedancePEB2CalB.Maximum = 10000000000D;
            this.loadxImpedancePEB2CalB.MaxLength = 9;
            this.loadxImpedancePEB2CalB.Minimum = 0D;
            this.loadxImpedancePEB2CalB.Name = "loadxImpedancePEB2CalB";
            this.loadxImpedancePEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxImpedancePEB2CalB.TabIndex = 45;
            this.loadxImpedancePEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxImpedancePEB2CalB.ZeroNotAllowed = true;
            // 
            // loadxResistancePEB2CalB
            // 
            this.loadxResistancePEB2CalB.AllowSpace = false;
            this.loadxResistancePEB2CalB.Enabled = false;
            this.loadxResistancePEB2CalB.Location = new System.Drawing.Point(9, 32);
            this.loadxResistancePEB2CalB.Maximum = 10000000000D;
            this.loadxResistancePEB2CalB.MaxLength = 9;
            this.loadxResistancePEB2CalB.Minimum = -10000000000D;
            this.loadxResistancePEB2CalB.Name = "loadxResistancePEB2CalB";
            this.loadxResistancePEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxResistancePEB2CalB.TabIndex = 44;
            this.loadxResistancePEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxResistancePEB2CalB.ZeroNotAllowed = false;
            // 
            // pxCalculatorB2CalB
            // 
            this.pxCalculatorB2CalB.Image = ((System.Drawing.Image)(resources.GetObject("pxCalculatorB2CalB.Image")));
            this.pxCalculatorB2CalB.Location = new System.Drawing.Point(198, 16);
            this.pxCalculatorB2CalB.Name = "pxCalculatorB2CalB";
            this.pxCalculatorB2CalB.Size = new System.Drawing.Size(13, 17);
            this.pxCalculatorB2CalB.TabIndex = 43;
            this.pxCalculatorB2CalB.TabStop = false;
            this.pxCalculatorB2CalB.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadxCapacitanceLabelB2CalB
            // 
            this.loadxCapacitanceLabelB2CalB.AutoSize = true;
            this.loadxCapacitanceLabelB2CalB.Location = new System.Drawing.Point(308, 16);
            this.loadxCapacitanceLabelB2CalB.Name = "loadxCapacitanceLabelB2CalB";
            this.loadxCapacitanceLabelB2CalB.Size = new System.Drawing.Size(50, 13);
            this.loadxCapacitanceLabelB2CalB.TabIndex = 42;
            this.loadxCapacitanceLabelB2CalB.Text = "C0 (e-15)";
            // 
            // loadxInductance0LabelB2CalB
            // 
            this.loadxInductance0LabelB2CalB.AutoSize = true;
            this.loadxInductance0LabelB2CalB.Location = new System.Drawing.Point(232, 16);
            this.loadxInductance0LabelB2CalB.Name = "loadxInductance0LabelB2CalB";
            this.loadxInductance0LabelB2CalB.Size = new System.Drawing.Size(49, 13);
            this.loadxInductance0LabelB2CalB.TabIndex = 41;
            this.loadxInductance0LabelB2CalB.Text = "L0 (e-12)";
            // 
            // loadxResistanceLabelB2CalB
            // 
            this.loadxResistanceLabelB2CalB.AutoSize = true;
            this.loadxResistanceLabelB2CalB.Location = new System.Drawing.Point(6, 16);
            this.loadxResistanceLabelB2CalB.Name = "loadxResistanceLabelB2CalB";
            this.loadxResistanceLabelB2CalB.Size = new System.Drawing.Size(51, 13);
            this.loadxResistanceLabelB2CalB.TabIndex = 38;
            this.loadxResistanceLabelB2CalB.Text = "R (Ohms)";
            // 
            // loadxImpedanceLabelB2CalB
            // 
            this.loadxImpedanceLabelB2CalB.AutoSize = true;
            this.loadxImpedanceLabelB2CalB.Location = new System.Drawing.Point(88, 16);
            this.loadxImpedanceLabelB2CalB.Name = "loadxImpedanceLabelB2CalB";
            this.loadxImpedanceLabelB2CalB.Size = new System.Drawing.Size(56, 13);
            this.loadxImpedanceLabelB2CalB.TabIndex = 39;
            this.loadxImpedanceLabelB2CalB.Text = "Z0 (Ohms)";
            // 
            // loadxLineLengthLabelB2CalB
            // 
            this.loadxLineLengthLabelB2CalB.AutoSize = true;
            this.loadxLineLengthLabelB2CalB.Location = new System.Drawing.Point(157, 16);
            this.loadxLineLengthLabelB2CalB.Name = "loadxLineLengthLabelB2CalB";
            this.loadxLineLengthLabelB2CalB.Size = new System.Drawing.Size(40, 13);
            this.loadxLineLengthLabelB2CalB.TabIndex = 40;
            this.loadxLineLengthLabelB2CalB.Text = "l0 (mm)";
            // 
            // portYGrpBoxB2CalB
            // 
            this.portYGrpBoxB2CalB.Controls.Add(this.editPolyTermsLoadYB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyCapacitancePEB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyInductance0PEB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyLineLengthPEB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyImpedancePEB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyResistancePEB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.pyCalculatorB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyCapacitanceLabelB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyInductance0LabelB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyResistanceLabelB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyImpedanceLabelB2CalB);
            this.portYGrpBoxB2CalB.Controls.Add(this.loadyLineLengthLabelB2CalB);
            this.portYGrpBoxB2CalB.Location = new System.Drawing.Point(15, 118);
            this.portYGrpBoxB2CalB.Name = "portYGrpBoxB2CalB";
            this.portYGrpBoxB2CalB.Size = new System.Drawing.Size(387, 88);
            this.portYGrpBoxB2CalB.TabIndex = 26;
            this.portYGrpBoxB2CalB.TabStop = false;
            this.portYGrpBoxB2CalB.Text = "Port Y Match";
            // 
            // editPolyTermsLoadYB2CalB
            // 
            this.editPolyTermsLoadYB2CalB.Location = new System.Drawing.Point(160, 58);
            this.editPolyTermsLoadYB2CalB.Name = "editPolyTermsLoadYB2CalB";
            this.editPolyTermsLoadYB2CalB.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadYB2CalB.TabIndex = 50;
            this.editPolyTermsLoadYB2CalB.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadYB2CalB.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadYB2CalB.Visible = false;
            this.editPolyTermsLoadYB2CalB.Click += new System.EventHandler(this.editPolyTermsLoadXB2CalB_Click);
            // 
            // loadyCapacitancePEB2CalB
            // 
            this.loadyCapacitancePEB2CalB.AllowSpace = false;
            this.loadyCapacitancePEB2CalB.Enabled = false;
            this.loadyCapacitancePEB2CalB.Location = new System.Drawing.Point(311, 32);
            this.loadyCapacitancePEB2CalB.Maximum = 10000000000D;
            this.loadyCapacitancePEB2CalB.MaxLength = 9;
            this.loadyCapacitancePEB2CalB.Minimum = -10000000000D;
            this.loadyCapacitancePEB2CalB.Name = "loadyCapacitancePEB2CalB";
            this.loadyCapacitancePEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyCapacitancePEB2CalB.TabIndex = 48;
            this.loadyCapacitancePEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyCapacitancePEB2CalB.ZeroNotAllowed = false;
            // 
            // loadyInductance0PEB2CalB
            // 
            this.loadyInductance0PEB2CalB.AllowSpace = false;
            this.loadyInductance0PEB2CalB.Location = new System.Drawing.Point(235, 32);
            this.loadyInductance0PEB2CalB.Maximum = 10000000000D;
            this.loadyInductance0PEB2CalB.MaxLength = 9;
            this.loadyInductance0PEB2CalB.Minimum = -10000000000D;
            this.loadyInductance0PEB2CalB.Name = "loadyInductance0PEB2CalB";
            this.loadyInductance0PEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyInductance0PEB2CalB.TabIndex = 47;
            this.loadyInductance0PEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyInductance0PEB2CalB.ZeroNotAllowed = false;
            // 
            // loadyLineLengthPEB2CalB
            // 
            this.loadyLineLengthPEB2CalB.AllowSpace = false;
            this.loadyLineLengthPEB2CalB.Location = new System.Drawing.Point(160, 32);
            this.loadyLineLengthPEB2CalB.Maximum = 10000000000D;
            this.loadyLineLengthPEB2CalB.MaxLength = 9;
            this.loadyLineLengthPEB2CalB.Minimum = -10000000000D;
            this.loadyLineLengthPEB2CalB.Name = "loadyLineLengthPEB2CalB";
            this.loadyLineLengthPEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyLineLengthPEB2CalB.TabIndex = 46;
            this.loadyLineLengthPEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyLineLengthPEB2CalB.ZeroNotAllowed = false;
            // 
            // loadyImpedancePEB2CalB
            // 
            this.loadyImpedancePEB2CalB.AllowSpace = false;
            this.loadyImpedancePEB2CalB.Location = new System.Drawing.Point(84, 32);
            this.loadyImpedancePEB2CalB.Maximum = 10000000000D;
            this.loadyImpedancePEB2CalB.MaxLength = 9;
            this.loadyImpedancePEB2CalB.Minimum = 0D;
            this.loadyImpedancePEB2CalB.Name = "loadyImpedancePEB2CalB";
            this.loadyImpedancePEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyImpedancePEB2CalB.TabIndex = 45;
            this.loadyImpedancePEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyImpedancePEB2CalB.ZeroNotAllowed = true;
            // 
            // loadyResistancePEB2CalB
            // 
            this.loadyResistancePEB2CalB.AllowSpace = false;
            this.loadyResistancePEB2CalB.Enabled = false;
            this.loadyResistancePEB2CalB.Location = new System.Drawing.Point(9, 32);
            this.loadyResistancePEB2CalB.Maximum = 10000000000D;
            this.loadyResistancePEB2CalB.MaxLength = 9;
            this.loadyResistancePEB2CalB.Minimum = -10000000000D;
            this.loadyResistancePEB2CalB.Name = "loadyResistancePEB2CalB";
            this.loadyResistancePEB2CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyResistancePEB2CalB.TabIndex = 44;
            this.loadyResistancePEB2CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyResistancePEB2CalB.ZeroNotAllowed = false;
            // 
            // pyCalculatorB2CalB
            // 
            this.pyCalculatorB2CalB.Image = ((System.Drawing.Image)(resources.GetObject("pyCalculatorB2CalB.Image")));
            this.pyCalculatorB2CalB.Location = new System.Drawing.Point(198, 16);
            this.pyCalculatorB2CalB.Name = "pyCalculatorB2CalB";
            this.pyCalculatorB2CalB.Size = new System.Drawing.Size(13, 17);
            this.pyCalculatorB2CalB.TabIndex = 43;
            this.pyCalculatorB2CalB.TabStop = false;
            this.pyCalculatorB2CalB.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadyCapacitanceLabelB2CalB
            // 
            this.loadyCapacitanceLabelB2CalB.AutoSize = true;
            this.loadyCapacitanceLabelB2CalB.Location = new System.Drawing.Point(308, 16);
            this.loadyCapacitanceLabelB2CalB.Name = "loadyCapacitanceLabelB2CalB";
            this.loadyCapacitanceLabelB2CalB.Size = new System.Drawing.Size(50, 13);
            this.loadyCapacitanceLabelB2CalB.TabIndex = 42;
            this.loadyCapacitanceLabelB2CalB.Text = "C0 (e-15)";
            // 
            // loadyInductance0LabelB2CalB
            // 
            this.loadyInductance0LabelB2CalB.AutoSize = true;
            this.loadyInductance0LabelB2CalB.Location = new System.Drawing.Point(234, 16);
            this.loadyInductance0LabelB2CalB.Name = "loadyInductance0LabelB2CalB";
            this.loadyInductance0LabelB2CalB.Size = new System.Drawing.Size(49, 13);
            this.loadyInductance0LabelB2CalB.TabIndex = 41;
            this.loadyInductance0LabelB2CalB.Text = "L0 (e-12)";
            // 
            // loadyResistanceLabelB2CalB
            // 
            this.loadyResistanceLabelB2CalB.AutoSize = true;
            this.loadyResistanceLabelB2CalB.Location = new System.Drawing.Point(6, 16);
            this.loadyResistanceLabelB2CalB.Name = "loadyResistanceLabelB2CalB";
            this.loadyResistanceLabelB2CalB.Size = new System.Drawing.Size(51, 13);
            this.loadyResistanceLabelB2CalB.TabIndex = 38;
            this.loadyResistanceLabelB2CalB.Text = "R (Ohms)";
            // 
            // loadyImpedanceLabelB2CalB
            // 
            this.loadyImpedanceLabelB2CalB.AutoSize = true;
            this.loadyImpedanceLabelB2CalB.Location = new System.Drawing.Point(88, 16);
            this.loadyImpedanceLabelB2CalB.Name = "loadyImpedanceLabelB2CalB";
            this.loadyImpedanceLabelB2CalB.Size = new System.Drawing.Size(56, 13);
            this.loadyImpedanceLabelB2CalB.TabIndex = 39;
            this.loadyImpedanceLabelB2CalB.Text = "Z0 (Ohms)";
            // 
            // loadyLineLengthLabelB2CalB
            // 
            this.loadyLineLengthLabelB2CalB.AutoSize = true;
            this.loadyLineLengthLabelB2CalB.Location = new System.Drawing.Point(157, 16);
            this.loadyLineLengthLabelB2CalB.Name = "loadyLineLengthLabelB2CalB";
            this.loadyLineLengthLabelB2CalB.Size = new System.Drawing.Size(40, 13);
            this.loadyLineLengthLabelB2CalB.TabIndex = 40;
            this.loadyLineLengthLabelB2CalB.Text = "l0 (mm)";
            // 
            // band1GrpBoxCalB
            // 
            this.band1GrpBoxCalB.Controls.Add(this.portXGrpBoxB1CalB);
            this.band1GrpBoxCalB.Controls.Add(this.portYGrpBoxB1CalB);
            this.band1GrpBoxCalB.Location = new System.Drawing.Point(255, 19);
            this.band1GrpBoxCalB.Name = "band1GrpBoxCalB";
            this.band1GrpBoxCalB.Size = new System.Drawing.Size(419, 205);
            this.band1GrpBoxCalB.TabIndex = 30;
            this.band1GrpBoxCalB.TabStop = false;
            this.band1GrpBoxCalB.Text = "Band 1";
            // 
            // portXGrpBoxB1CalB
            // 
            this.portXGrpBoxB1CalB.Controls.Add(this.editPolyTermsLoadXB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxCapacitancePEB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxInductance0PEB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxLineLengthPEB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxImpedancePEB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxResistancePEB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.pxCalculatorB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxCapacitanceLabelB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxInductance0LabelB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxResistanceLabelB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxImpedanceLabelB1CalB);
            this.portXGrpBoxB1CalB.Controls.Add(this.loadxLineLengthLabelB1CalB);
            this.portXGrpBoxB1CalB.Location = new System.Drawing.Point(15, 15);
            this.portXGrpBoxB1CalB.Name = "portXGrpBoxB1CalB";
            this.portXGrpBoxB1CalB.Size = new System.Drawing.Size(387, 82);
            this.portXGrpBoxB1CalB.TabIndex = 25;
            this.portXGrpBoxB1CalB.TabStop = false;
            this.portXGrpBoxB1CalB.Text = "Port X Match";
            // 
            // editPolyTermsLoadXB1CalB
            // 
            this.editPolyTermsLoadXB1CalB.Location = new System.Drawing.Point(160, 54);
            this.editPolyTermsLoadXB1CalB.Name = "editPolyTermsLoadXB1CalB";
            this.editPolyTermsLoadXB1CalB.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadXB1CalB.TabIndex = 49;
            this.editPolyTermsLoadXB1CalB.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadXB1CalB.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadXB1CalB.Visible = false;
            this.editPolyTermsLoadXB1CalB.Click += new System.EventHandler(this.editPolyTermsLoadXB1CalB_Click);
            // 
            // loadxCapacitancePEB1CalB
            // 
            this.loadxCapacitancePEB1CalB.AllowSpace = false;
            this.loadxCapacitancePEB1CalB.Enabled = false;
            this.loadxCapacitancePEB1CalB.Location = new System.Drawing.Point(311, 32);
            this.loadxCapacitancePEB1CalB.Maximum = 10000000000D;
            this.loadxCapacitancePEB1CalB.MaxLength = 9;
            this.loadxCapacitancePEB1CalB.Minimum = -10000000000D;
            this.loadxCapacitancePEB1CalB.Name = "loadxCapacitancePEB1CalB";
            this.loadxCapacitancePEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxCapacitancePEB1CalB.TabIndex = 48;
            this.loadxCapacitancePEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxCapacitancePEB1CalB.ZeroNotAllowed = false;
            // 
            // loadxInductance0PEB1CalB
            // 
            this.loadxInductance0PEB1CalB.AllowSpace = false;
            this.loadxInductance0PEB1CalB.Location = new System.Drawing.Point(235, 32);
            this.loadxInductance0PEB1CalB.Maximum = 10000000000D;
            this.loadxInductance0PEB1CalB.MaxLength = 9;
            this.loadxInductance0PEB1CalB.Minimum = -10000000000D;
            this.loadxInductance0PEB1CalB.Name = "loadxInductance0PEB1CalB";
            this.loadxInductance0PEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxInductance0PEB1CalB.TabIndex = 47;
            this.loadxInductance0PEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxInductance0PEB1CalB.ZeroNotAllowed = false;
            // 
            // loadxLineLengthPEB1CalB
            // 
            this.loadxLineLengthPEB1CalB.AllowSpace = false;
            this.loadxLineLengthPEB1CalB.Location = new System.Drawing.Point(160, 32);
            this.loadxLineLengthPEB1CalB.Maximum = 10000000000D;
            this.loadxLineLengthPEB1CalB.MaxLength = 9;
            this.loadxLineLengthPEB1CalB.Minimum = -10000000000D;
            this.loadxLineLengthPEB1CalB.Name = "loadxLineLengthPEB1CalB";
            this.loadxLineLengthPEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxLineLengthPEB1CalB.TabIndex = 46;
            this.loadxLineLengthPEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxLineLengthPEB1CalB.ZeroNotAllowed = false;
            // 
            // loadxImpedancePEB1CalB
            // 
            this.loadxImpedancePEB1CalB.AllowSpace = false;
            this.loadxImpedancePEB1CalB.Location = new System.Drawing.Point(84, 32);
            this.loadxImpedancePEB1CalB.Maximum = 10000000000D;
            this.loadxImpedancePEB1CalB.MaxLength = 9;
            this.loadxImpedancePEB1CalB.Minimum = 0D;
            this.loadxImpedancePEB1CalB.Name = "loadxImpedancePEB1CalB";
            this.loadxImpedancePEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxImpedancePEB1CalB.TabIndex = 45;
            this.loadxImpedancePEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxImpedancePEB1CalB.ZeroNotAllowed = true;
            // 
            // loadxResistancePEB1CalB
            // 
            this.loadxResistancePEB1CalB.AllowSpace = false;
            this.loadxResistancePEB1CalB.Enabled = false;
            this.loadxResistancePEB1CalB.Location = new System.Drawing.Point(9, 32);
            this.loadxResistancePEB1CalB.Maximum = 10000000000D;
            this.loadxResistancePEB1CalB.MaxLength = 9;
            this.loadxResistancePEB1CalB.Minimum = -10000000000D;
            this.loadxResistancePEB1CalB.Name = "loadxResistancePEB1CalB";
            this.loadxResistancePEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadxResistancePEB1CalB.TabIndex = 44;
            this.loadxResistancePEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxResistancePEB1CalB.ZeroNotAllowed = false;
            // 
            // pxCalculatorB1CalB
            // 
            this.pxCalculatorB1CalB.Image = ((System.Drawing.Image)(resources.GetObject("pxCalculatorB1CalB.Image")));
            this.pxCalculatorB1CalB.Location = new System.Drawing.Point(198, 16);
            this.pxCalculatorB1CalB.Name = "pxCalculatorB1CalB";
            this.pxCalculatorB1CalB.Size = new System.Drawing.Size(13, 17);
            this.pxCalculatorB1CalB.TabIndex = 43;
            this.pxCalculatorB1CalB.TabStop = false;
            this.pxCalculatorB1CalB.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadxCapacitanceLabelB1CalB
            // 
            this.loadxCapacitanceLabelB1CalB.AutoSize = true;
            this.loadxCapacitanceLabelB1CalB.Location = new System.Drawing.Point(308, 16);
            this.loadxCapacitanceLabelB1CalB.Name = "loadxCapacitanceLabelB1CalB";
            this.loadxCapacitanceLabelB1CalB.Size = new System.Drawing.Size(50, 13);
            this.loadxCapacitanceLabelB1CalB.TabIndex = 42;
            this.loadxCapacitanceLabelB1CalB.Text = "C0 (e-15)";
            // 
            // loadxInductance0LabelB1CalB
            // 
            this.loadxInductance0LabelB1CalB.AutoSize = true;
            this.loadxInductance0LabelB1CalB.Location = new System.Drawing.Point(232, 16);
            this.loadxInductance0LabelB1CalB.Name = "loadxInductance0LabelB1CalB";
            this.loadxInductance0LabelB1CalB.Size = new System.Drawing.Size(49, 13);
            this.loadxInductance0LabelB1CalB.TabIndex = 41;
            this.loadxInductance0LabelB1CalB.Text = "L0 (e-12)";
            // 
            // loadxResistanceLabelB1CalB
            // 
            this.loadxResistanceLabelB1CalB.AutoSize = true;
            this.loadxResistanceLabelB1CalB.Location = new System.Drawing.Point(6, 16);
            this.loadxResistanceLabelB1CalB.Name = "loadxResistanceLabelB1CalB";
            this.loadxResistanceLabelB1CalB.Size = new System.Drawing.Size(51, 13);
            this.loadxResistanceLabelB1CalB.TabIndex = 38;
            this.loadxResistanceLabelB1CalB.Text = "R (Ohms)";
            // 
            // loadxImpedanceLabelB1CalB
            // 
            this.loadxImpedanceLabelB1CalB.AutoSize = true;
            this.loadxImpedanceLabelB1CalB.Location = new System.Drawing.Point(88, 16);
            this.loadxImpedanceLabelB1CalB.Name = "loadxImpedanceLabelB1CalB";
            this.loadxImpedanceLabelB1CalB.Size = new System.Drawing.Size(56, 13);
            this.loadxImpedanceLabelB1CalB.TabIndex = 39;
            this.loadxImpedanceLabelB1CalB.Text = "Z0 (Ohms)";
            // 
            // loadxLineLengthLabelB1CalB
            // 
            this.loadxLineLengthLabelB1CalB.AutoSize = true;
            this.loadxLineLengthLabelB1CalB.Location = new System.Drawing.Point(157, 16);
            this.loadxLineLengthLabelB1CalB.Name = "loadxLineLengthLabelB1CalB";
            this.loadxLineLengthLabelB1CalB.Size = new System.Drawing.Size(40, 13);
            this.loadxLineLengthLabelB1CalB.TabIndex = 40;
            this.loadxLineLengthLabelB1CalB.Text = "l0 (mm)";
            // 
            // portYGrpBoxB1CalB
            // 
            this.portYGrpBoxB1CalB.Controls.Add(this.editPolyTermsLoadYB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyCapacitancePEB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyInductance0PEB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyLineLengthPEB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyImpedancePEB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyResistancePEB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.pyCalculatorB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyCapacitanceLabelB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyInductance0LabelB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyResistanceLabelB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyImpedanceLabelB1CalB);
            this.portYGrpBoxB1CalB.Controls.Add(this.loadyLineLengthLabelB1CalB);
            this.portYGrpBoxB1CalB.Location = new System.Drawing.Point(15, 107);
            this.portYGrpBoxB1CalB.Name = "portYGrpBoxB1CalB";
            this.portYGrpBoxB1CalB.Size = new System.Drawing.Size(387, 86);
            this.portYGrpBoxB1CalB.TabIndex = 26;
            this.portYGrpBoxB1CalB.TabStop = false;
            this.portYGrpBoxB1CalB.Text = "Port Y Match";
            // 
            // editPolyTermsLoadYB1CalB
            // 
            this.editPolyTermsLoadYB1CalB.Location = new System.Drawing.Point(160, 58);
            this.editPolyTermsLoadYB1CalB.Name = "editPolyTermsLoadYB1CalB";
            this.editPolyTermsLoadYB1CalB.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadYB1CalB.TabIndex = 49;
            this.editPolyTermsLoadYB1CalB.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadYB1CalB.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadYB1CalB.Visible = false;
            this.editPolyTermsLoadYB1CalB.Click += new System.EventHandler(this.editPolyTermsLoadYB1CalB_Click);
            // 
            // loadyCapacitancePEB1CalB
            // 
            this.loadyCapacitancePEB1CalB.AllowSpace = false;
            this.loadyCapacitancePEB1CalB.Enabled = false;
            this.loadyCapacitancePEB1CalB.Location = new System.Drawing.Point(311, 32);
            this.loadyCapacitancePEB1CalB.Maximum = 10000000000D;
            this.loadyCapacitancePEB1CalB.MaxLength = 9;
            this.loadyCapacitancePEB1CalB.Minimum = -10000000000D;
            this.loadyCapacitancePEB1CalB.Name = "loadyCapacitancePEB1CalB";
            this.loadyCapacitancePEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyCapacitancePEB1CalB.TabIndex = 48;
            this.loadyCapacitancePEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyCapacitancePEB1CalB.ZeroNotAllowed = false;
            // 
            // loadyInductance0PEB1CalB
            // 
            this.loadyInductance0PEB1CalB.AllowSpace = false;
            this.loadyInductance0PEB1CalB.Location = new System.Drawing.Point(235, 32);
            this.loadyInductance0PEB1CalB.Maximum = 10000000000D;
            this.loadyInductance0PEB1CalB.MaxLength = 9;
            this.loadyInductance0PEB1CalB.Minimum = -10000000000D;
            this.loadyInductance0PEB1CalB.Name = "loadyInductance0PEB1CalB";
            this.loadyInductance0PEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyInductance0PEB1CalB.TabIndex = 47;
            this.loadyInductance0PEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyInductance0PEB1CalB.ZeroNotAllowed = false;
            // 
            // loadyLineLengthPEB1CalB
            // 
            this.loadyLineLengthPEB1CalB.AllowSpace = false;
            this.loadyLineLengthPEB1CalB.Location = new System.Drawing.Point(160, 32);
            this.loadyLineLengthPEB1CalB.Maximum = 10000000000D;
            this.loadyLineLengthPEB1CalB.MaxLength = 9;
            this.loadyLineLengthPEB1CalB.Minimum = -10000000000D;
            this.loadyLineLengthPEB1CalB.Name = "loadyLineLengthPEB1CalB";
            this.loadyLineLengthPEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyLineLengthPEB1CalB.TabIndex = 46;
            this.loadyLineLengthPEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyLineLengthPEB1CalB.ZeroNotAllowed = false;
            // 
            // loadyImpedancePEB1CalB
            // 
            this.loadyImpedancePEB1CalB.AllowSpace = false;
            this.loadyImpedancePEB1CalB.Location = new System.Drawing.Point(84, 32);
            this.loadyImpedancePEB1CalB.Maximum = 10000000000D;
            this.loadyImpedancePEB1CalB.MaxLength = 9;
            this.loadyImpedancePEB1CalB.Minimum = 0D;
            this.loadyImpedancePEB1CalB.Name = "loadyImpedancePEB1CalB";
            this.loadyImpedancePEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyImpedancePEB1CalB.TabIndex = 45;
            this.loadyImpedancePEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyImpedancePEB1CalB.ZeroNotAllowed = true;
            // 
            // loadyResistancePEB1CalB
            // 
            this.loadyResistancePEB1CalB.AllowSpace = false;
            this.loadyResistancePEB1CalB.Enabled = false;
            this.loadyResistancePEB1CalB.Location = new System.Drawing.Point(9, 32);
            this.loadyResistancePEB1CalB.Maximum = 10000000000D;
            this.loadyResistancePEB1CalB.MaxLength = 9;
            this.loadyResistancePEB1CalB.Minimum = -10000000000D;
            this.loadyResistancePEB1CalB.Name = "loadyResistancePEB1CalB";
            this.loadyResistancePEB1CalB.Size = new System.Drawing.Size(60, 20);
            this.loadyResistancePEB1CalB.TabIndex = 44;
            this.loadyResistancePEB1CalB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyResistancePEB1CalB.ZeroNotAllowed = false;
            // 
            // pyCalculatorB1CalB
            // 
            this.pyCalculatorB1CalB.Image = ((System.Drawing.Image)(resources.GetObject("pyCalculatorB1CalB.Image")));
            this.pyCalculatorB1CalB.Location = new System.Drawing.Point(198, 16);
            this.pyCalculatorB1CalB.Name = "pyCalculatorB1CalB";
            this.pyCalculatorB1CalB.Size = new System.Drawing.Size(13, 17);
            this.pyCalculatorB1CalB.TabIndex = 43;
            this.pyCalculatorB1CalB.TabStop = false;
            this.pyCalculatorB1CalB.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadyCapacitanceLabelB1CalB
            // 
            this.loadyCapacitanceLabelB1CalB.AutoSize = true;
            this.loadyCapacitanceLabelB1CalB.Location = new System.Drawing.Point(308, 16);
            this.loadyCapacitanceLabelB1CalB.Name = "loadyCapacitanceLabelB1CalB";
            this.loadyCapacitanceLabelB1CalB.Size = new System.Drawing.Size(50, 13);
            this.loadyCapacitanceLabelB1CalB.TabIndex = 42;
            this.loadyCapacitanceLabelB1CalB.Text = "C0 (e-15)";
            // 
            // loadyInductance0LabelB1CalB
            // 
            this.loadyInductance0LabelB1CalB.AutoSize = true;
            this.loadyInductance0LabelB1CalB.Location = new System.Drawing.Point(232, 16);
            this.loadyInductance0LabelB1CalB.Name = "loadyInductance0LabelB1CalB";
            this.loadyInductance0LabelB1CalB.Size = new System.Drawing.Size(49, 13);
            this.loadyInductance0LabelB1CalB.TabIndex = 41;
            this.loadyInductance0LabelB1CalB.Text = "L0 (e-12)";
            // 
            // loadyResistanceLabelB1CalB
            // 
            this.loadyResistanceLabelB1CalB.AutoSize = true;
            this.loadyResistanceLabelB1CalB.Location = new System.Drawing.Point(6, 16);
            this.loadyResistanceLabelB1CalB.Name = "loadyResistanceLabelB1CalB";
            this.loadyResistanceLabelB1CalB.Size = new System.Drawing.Size(51, 13);
            this.loadyResistanceLabelB1CalB.TabIndex = 38;
            this.loadyResistanceLabelB1CalB.Text = "R (Ohms)";
            // 
            // loadyImpedanceLabelB1CalB
            // 
            this.loadyImpedanceLabelB1CalB.AutoSize = true;
            this.loadyImpedanceLabelB1CalB.Location = new System.Drawing.Point(88, 16);
            this.loadyImpedanceLabelB1CalB.Name = "loadyImpedanceLabelB1CalB";
            this.loadyImpedanceLabelB1CalB.Size = new System.Drawing.Size(56, 13);
            this.loadyImpedanceLabelB1CalB.TabIndex = 39;
            this.loadyImpedanceLabelB1CalB.Text = "Z0 (Ohms)";
            // 
            // loadyLineLengthLabelB1CalB
            // 
            this.loadyLineLengthLabelB1CalB.AutoSize = true;
            this.loadyLineLengthLabelB1CalB.Location = new System.Drawing.Point(157, 16);
            this.loadyLineLengthLabelB1CalB.Name = "loadyLineLengthLabelB1CalB";
            this.loadyLineLengthLabelB1CalB.Size = new System.Drawing.Size(40, 13);
            this.loadyLineLengthLabelB1CalB.TabIndex = 40;
            this.loadyLineLengthLabelB1CalB.Text = "l0 (mm)";
            // 
            // noteCalB
            // 
            this.noteCalB.AutoSize = true;
            this.noteCalB.Location = new System.Drawing.Point(14, 160);
            this.noteCalB.Name = "noteCalB";
            this.noteCalB.Size = new System.Drawing.Size(202, 13);
            this.noteCalB.TabIndex = 23;
            this.noteCalB.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // pictureBoxCalB
            // 
            this.pictureBoxCalB.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pictureBoxCalB.Image = global::SolriFen.Properties.Resources.loadModel;
            this.pictureBoxCalB.Location = new System.Drawing.Point(17, 29);
            this.pictureBoxCalB.Name = "pictureBoxCalB";
            this.pictureBoxCalB.Size = new System.Drawing.Size(216, 127);
            this.pictureBoxCalB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCalB.TabIndex = 24;
            this.pictureBoxCalB.TabStop = false;
            // 
            // instructionLO
            // 
            this.instructionLO.AutoSize = true;
            this.instructionLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionLO.ForeColor = System.Drawing.Color.Blue;
            this.instructionLO.Location = new System.Drawing.Point(10, 7);
            this.instructionLO.Name = "instructionLO";
            this.instructionLO.Size = new System.Drawing.Size(508, 16);
            this.instructionLO.TabIndex = 4;
            this.instructionLO.Text = "Please modify to appropriate values if needed and select <DONE> when completed.";
            // 
            // doneButton
            // 
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.doneButton.Location = new System.Drawing.Point(272, 540);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 5;
            this.doneButton.Text = "DONE";
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // editPolyTermsLoadXB1CalA
            // 
            this.editPolyTermsLoadXB1CalA.Location = new System.Drawing.Point(160, 56);
            this.editPolyTermsLoadXB1CalA.Name = "editPolyTermsLoadXB1CalA";
            this.editPolyTermsLoadXB1CalA.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadXB1CalA.TabIndex = 50;
            this.editPolyTermsLoadXB1CalA.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadXB1CalA.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadXB1CalA.Visible = false;
            this.editPolyTermsLoadXB1CalA.Click += new System.EventHandler(this.editPolyTermsLoadXB1CalA_Click);
            // 
            // editPolyTermsLoadYB1CalA
            // 
            this.editPolyTermsLoadYB1CalA.Location = new System.Drawing.Point(160, 57);
            this.editPolyTermsLoadYB1CalA.Name = "editPolyTermsLoadYB1CalA";
            this.editPolyTermsLoadYB1CalA.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadYB1CalA.TabIndex = 51;
            this.editPolyTermsLoadYB1CalA.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadYB1CalA.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadYB1CalA.Visible = false;
            this.editPolyTermsLoadYB1CalA.Click += new System.EventHandler(this.editPolyTermsLoadYB1CalA_Click);
            // 
            // editPolyTermsLoadXB2CalA
            // 
            this.editPolyTermsLoadXB2CalA.Location = new System.Drawing.Point(160, 58);
            this.editPolyTermsLoadXB2CalA.Name = "editPolyTermsLoadXB2CalA";
            this.editPolyTermsLoadXB2CalA.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadXB2CalA.TabIndex = 51;
            this.editPolyTermsLoadXB2CalA.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadXB2CalA.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadXB2CalA.Visible = false;
            this.editPolyTermsLoadXB2CalA.Click += new System.EventHandler(this.editPolyTermsLoadXB2CalA_Click);
            // 
            // editPolyTermsLoadYB2CalA
            // 
            this.editPolyTermsLoadYB2CalA.Location = new System.Drawing.Point(160, 58);
            this.editPolyTermsLoadYB2CalA.Name = "editPolyTermsLoadYB2CalA";
            this.editPolyTermsLoadYB2CalA.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadYB2CalA.TabIndex = 51;
            this.editPolyTermsLoadYB2CalA.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoadYB2CalA.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadYB2CalA.Visible = false;
            this.editPolyTermsLoadYB2CalA.Click += new System.EventHandler(this.editPolyTermsLoadYB2CalA_Click);
            // 
            // ALRMTwoBandsMatchInfoTwoCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(722, 570);
            this.Name = "ALRMTwoBandsMatchInfoTwoCalDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.broadBandLoadGrpBoxCalA.ResumeLayout(false);
            this.broadBandLoadGrpBoxCalA.PerformLayout();
            this.band2GrpBoxCalA.ResumeLayout(false);
            this.portXGrpBoxB2CalA.ResumeLayout(false);
            this.portXGrpBoxB2CalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB2CalA)).EndInit();
            this.portYGrpBoxB2CalA.ResumeLayout(false);
            this.portYGrpBoxB2CalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB2CalA)).EndInit();
            this.band1GrpBoxCalA.ResumeLayout(false);
            this.portXGrpBoxB1CalA.ResumeLayout(false);
            this.portXGrpBoxB1CalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB1CalA)).EndInit();
            this.portYGrpBoxB1CalA.ResumeLayout(false);
            this.portYGrpBoxB1CalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB1CalA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalA)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.broadBandLoadGrpBoxCalB.ResumeLayout(false);
            this.broadBandLoadGrpBoxCalB.PerformLayout();
            this.band2GrpBoxCalB.ResumeLayout(false);
            this.portXGrpBoxB2CalB.ResumeLayout(false);
            this.portXGrpBoxB2CalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB2CalB)).EndInit();
            this.portYGrpBoxB2CalB.ResumeLayout(false);
            this.portYGrpBoxB2CalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB2CalB)).EndInit();
            this.band1GrpBoxCalB.ResumeLayout(false);
            this.portXGrpBoxB1CalB.ResumeLayout(false);
            this.portXGrpBoxB1CalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculatorB1CalB)).EndInit();
            this.portYGrpBoxB1CalB.ResumeLayout(false);
            this.portYGrpBoxB1CalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculatorB1CalB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalB)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
