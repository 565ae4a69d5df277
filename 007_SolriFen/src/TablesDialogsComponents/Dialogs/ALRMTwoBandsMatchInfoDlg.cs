/*
 * Shows the calculated match-device values for two bands and two ports in one dialog, lets a
 * technician edit some of them, and writes the edits back into the calibrator's model objects.
 * Each time the dialog becomes visible, OnVisibleChanged calls SubscribeEvents, which fetches the
 * active channel's RFCalibrator and then calls updateBaseLocalVariables to fill the text boxes and
 * relabel the port group boxes. Resistance and C0 come from the LRXDevice match models, while Z0,
 * length and L0 come from the CalculatedMatches models selected by CalNum. The four edit buttons
 * open PolynomialLoadTerms sub-dialogs that stay stored in fields. On DONE, updateMTLoadModel
 * converts the displayed units back to base units, writes the values and any stored polynomial
 * terms into the CalculatedMatches models, and then the stored references are cleared.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
	using System;
	using System.Globalization;
	using System.Windows.Forms;
	using BrireZo;
	using SolriFen.TablesDialogsComponents.Dialog_Items;
	using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
	using AC_MiddleTierPublic;
	using static AC_MiddleTierPublic.MTEnum;
	using AC_MiddleTierPublic.PostProcessing;
	using AC_MiddleTierPublic.PostProcessing.Calibration;
	using AC_MiddleTierPublic.Utilities;

	/// <summary>
	/// This dialog shows the calculated match device values of both bands and lets the technician modify them.
	/// </summary>
	public class ALRMTwoBandsMatchInfoDlg : BaseDialogControl
	{
		#region class members
		private Button		doneButton;
		/// <summary>
		/// Stays null until the dialog is shown while Channels is set; every LrxRFCal lookup goes
		/// through it, so the calculated-match properties cannot be read before that.
		/// </summary>
		private IRFCalibrator calibrator = null; 
		/// <summary>
		/// The defaults Port1 and Port2 agree with the designer's "Port 1 Match" and "Port 2 Match"
		/// titles until SelectedPort is first assigned.
		/// </summary>
		private PortNumberEnum	pX = PortNumberEnum.Port1;
		private PortNumberEnum pY = PortNumberEnum.Port2;
		private TransmissionPort selectedPort = TransmissionPort.Port_12;
		/// <summary>
		/// Selects which LRX subset LrxRFCal reads; it starts at Cal1 unless SetCalNum is called
		/// before the dialog is shown.
		/// </summary>
		private CalNum calNum = CalNum.Cal1;

		private RichTextBox richTextBox1;
		private GroupBox broadbandLoadGroupBox;
		private PictureBox broadbandLoad1ModelPic;
		private GroupBox bnd1GrpBox;
		private GroupBox band2GrpBox;
		private GroupBox bnd1Port2GrpBox;
		private PictureBox bnd1P2Calculator;
		private NumericTextBox bnd1Port2InductancePE;
		private NumericTextBox bnd1Port2LengthPE;
		private NumericTextBox bnd1Port2CapacitancePE;
		private Label bnd1Port2CapacitanceLO;
		private NumericTextBox bnd1Port2ImpedancePE;
		private NumericTextBox bnd1Port2ResistancePE;
		private Label bnd1Port2InductanceLO;
		private Label bnd1Port2ResistanceLO;
		private Label bnd1Port2ImpedanceLO;
		private Label bnd1Port2LengthLO;
		private GroupBox bnd1Port1GrpBox;
		private PictureBox bnd1P1Calculator;
		private NumericTextBox bnd1Port1InductancePE;
		private NumericTextBox bnd1Port1LengthPE;
		private NumericTextBox bnd1Port1ImpedancePE;
		private Label bnd1Port1CapacitanceLO;
		private NumericTextBox bnd1Port1CapacitancePE;
		private NumericTextBox bnd1Port1ResistancePE;
		private Label bnd1Port1InductanceLO;
		private Label bnd1Port1ResistanceLO;
		private Label bnd1Port1ImpedanceLO;
		private Label bnd1Port1LengthLO;
		private GroupBox bnd2Port2GrpBox;
		private PictureBox bnd2P2Calculator;
		private NumericTextBox bnd2Port2InductancePE;
		private NumericTextBox bnd2Port2LengthPE;
		private NumericTextBox bnd2Port2CapacitancePE;
		private Label bnd2Port2CapacitanceLO;
		private NumericTextBox bnd2Port2ImpedancePE;
		private NumericTextBox bnd2Port2ResistancePE;
		private Label bnd2Port2InductanceLO;
		private Label bnd2Port2ResistanceLO;
		private Label bnd2Port2ImpedanceLO;
		private Label bnd2Port2LengthLO;
		private GroupBox bnd2Port1GrpBox;
		private PictureBox bnd2P1Calculator;
		private NumericTextBox bnd2Port1InductancePE;
		private NumericTextBox bnd2Port1LengthPE;
		private NumericTextBox bnd2Port1ImpedancePE;
		private Label bnd2Port1CapacitanceLO;
		private NumericTextBox bnd2Port1CapacitancePE;
		private NumericTextBox bnd2Port1ResistancePE;
		private Label bnd2Port1InductanceLO;
		private Label bnd2Port1ResistanceLO;
		private Label bnd2Port1ImpedanceLO;
		private Label bnd2Port1LengthLO;
		private Label note1;
		private Label polynomialNote;

		/// <summary>
		/// Each field is non-null only after its edit button was clicked during the current
		/// showing; updateMTLoadModel uses that to decide whether to write that port's higher-order
		/// polynomial terms.
		/// </summary>
		private PolynomialLoadTerms dlg1 = null;
		private PolynomialLoadTerms dlg2 = null;
		private PolynomialLoadTerms dlg1B2 = null;
		private PolynomialLoadTerms dlg2B2 = null;

		/// <summary>
		/// Each field wraps the CalculatedMatches model of one band and port;
		/// updateBaseLocalVariables creates it and the matching edit handler passes it to the
		/// sub-dialog.
		/// </summary>
		private IPolyload polyLoad1 = null;
		private IPolyload polyLoad2 = null;
		private IPolyload polyLoad1B2 = null;
		private IPolyload polyLoad2B2 = null;

		private Button editPolyTermsLoad1B1;
		private Button editPolyTermsLoad1B2;
		private Button editPolyTermsLoad2B1;
		private Button editPolyTermsLoad2B2;

		private System.ComponentModel.IContainer components = null;
		#endregion  class members

		/// <summary>
		/// GET/SET the Poly2 Load Terms class
		/// </summary>
		internal IPolyload PolyLoad2
		{
			get
			{
				return this.polyLoad2;
			}
			set
			{
				this.polyLoad2 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly1 Load Terms class
		/// </summary>
		internal IPolyload PolyLoad1
		{
			get
			{
				return this.polyLoad1;
			}
			set
			{
				this.polyLoad1 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly1 Load Terms class for band 2
		/// </summary>
		internal IPolyload PolyLoad1B2
		{
			get
			{
				return this.polyLoad1B2;
			}
			set
			{
				this.polyLoad1B2 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly2 Load Terms class for band 2
		/// </summary>
		internal IPolyload PolyLoad2B2
		{
			get
			{
				return this.polyLoad2B2;
			}
			set
			{
				this.polyLoad2B2 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly1 Load Terms dialog class
		/// </summary>
		PolynomialLoadTerms PolyLoad1Dlg
		{
			// A non-null value here means the band 1 port 1 polynomial dialog was opened;
			// doneButton_Click and updateBaseLocalVariables reset it to null.
			get
			{
				return this.dlg1;
			}
			set
			{
				this.dlg1 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly2 Load Terms dialog class
		/// </summary>
		PolynomialLoadTerms PolyLoad2Dlg
		{
			get
			{
				return this.dlg2;
			}
			set
			{
				this.dlg2 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly1 Load Terms dialog class for band 2
		/// </summary>
		PolynomialLoadTerms PolyLoad1DlgB2
		{
			get
			{
				return this.dlg1B2;
			}
			set
			{
				this.dlg1B2 = value;
			}
		}
		/// <summary>
		/// GET/SET the Poly2 Load Terms dialog class for band 2
		/// </summary>
		PolynomialLoadTerms PolyLoad2DlgB2
		{
			get
			{
				return this.dlg2B2;
			}
			set
			{
				this.dlg2B2 = value;
			}
		}

		#region Methods and properties to interface to process this dialog
		/// <summary>
		/// Set the cal number
		/// </summary>
		/// <param name="calNum"></param>
		public void SetCalNum(CalNum calNum)
		{
			// This only records the number; the displayed values follow it only on the next
			// refresh, when LrxRFCal indexes the subset collection with it.
			this.CalNum = calNum;
		}
		/// <summary>
		/// GET/SET the Port X for nomenclature usage
		/// Change - Added also to name the group boxes
		/// </summary>
		PortNumberEnum PortX
		{
			get 
			{ 
				return pX; 
			}
			set 
			{ 
				pX = value;
				// Both bands share the same X port, so both port-1 group boxes get the same title.
				string portNumX = this.GetAppropriatePortLO( value );
				bnd1Port1GrpBox.Text = portNumX;
				bnd2Port1GrpBox.Text = portNumX;
			}
		}
		/// <summary>
		/// GET/SET the Port Y for nomenclature usage
		/// Change - Added also to name the group boxes
		/// </summary>
		PortNumberEnum PortY
		{
			get 
			{ 
				return pY; 
			}
			set 
			{ 
				pY = value;
				string portNumY = this.GetAppropriatePortLO( value );
				bnd1Port2GrpBox.Text = portNumY;
				bnd2Port2GrpBox.Text = portNumY;
			}
		}

		string GetAppropriatePortLO(PortNumberEnum p)
		{
			// Any enum value not listed in the switch falls back to the "Port 1 Match" title.
			string portNum = "Port 1 Match";
			switch( p )
			{
				case PortNumberEnum.Port1:
					portNum = "Port 1 Match";
					break;
				case PortNumberEnum.Port2:
					portNum = "Port 2 Match";
					break;
				case PortNumberEnum.Port3:
					portNum = "Port 3 Match";
					break;
				case PortNumberEnum.Port4:
					portNum = "Port 4 Match";
					break;
			}
			return portNum;
		}
		/// <summary>
		/// GET/SET selected Port - Change
		/// </summary>
		TransmissionPort SelectedPort
		{
			get
			{ 
				return this.selectedPort; 
			}
			set
			{
				this.selectedPort = value;
				// The field is stored first and then SetPortXY renames all four port group boxes
				// through the PortX and PortY setters.
				this.SetPortXY( value );
			}
		}
		/// <summary>
		/// set port X and Y based on the port
		/// Change - Added Method to Set Ports X and Y
		/// </summary>
		/// <param name="t"></param>
		void SetPortXY(TransmissionPort t)
		{
			// Only the six listed pairs change PortX and PortY; any other TransmissionPort value
			// leaves the previous titles in place.
			switch( t )
			{
				// Only the titles change with the pair: the values still come from the Port1 and
				// Port2 model slots, so for Port_23 the boxes read "Port 2 Match" and "Port 3
				// Match" while showing slots Port1 and Port2.
				case TransmissionPort.Port_12:
					PortX = PortNumberEnum.Port1; 
					PortY = PortNumberEnum.Port2;
					break;
				case TransmissionPort.Port_13:
					PortX = PortNumberEnum.Port1; 
					PortY = PortNumberEnum.Port3;
					break;
				case TransmissionPort.Port_14:
					PortX = PortNumberEnum.Port1; 
					PortY = PortNumberEnum.Port4;
					break;
				case TransmissionPort.Port_23:
					PortX = PortNumberEnum.Port2; 
					PortY = PortNumberEnum.Port3;
					break;
				case TransmissionPort.Port_24:
					PortX = PortNumberEnum.Port2; 
					PortY = PortNumberEnum.Port4;
					break;
				case TransmissionPort.Port_34:
					PortX = PortNumberEnum.Port3; 
					PortY = PortNumberEnum.Port4;
					break;
			}
		}
		/// <summary>
		/// CalNum
		/// </summary>
		CalNum CalNum
		{
			get 
			{ 
				return calNum; 
			}
			set 
			{ 
				calNum = value; 
			}
		}
		/// <summary>
		/// Get/set the IRFCalibrator
		/// </summary>
		IRFCalibrator MTcalibrator
		{
			get 
			{ 
				return calibrator; 
			}
			set 
			{ 
				calibrator = value; 
			}
		}
		/// <summary>
		/// Get the IRSubSet
		/// </summary>
		ILRXSubSet LrxRFCal
		{
			get
			{
				// This needs MTcalibrator to be set first; SubscribeEvents assigns it before it
				// calls updateBaseLocalVariables, and with a null calibrator this dereference
				// throws.
				return this.MTcalibrator.LRXParams.LRXSubSetCollections[this.CalNum]; 
			}
		}
		/// <summary>
		/// Change - To simplify coding - Get the Load model for band 1 and Port 1
		/// </summary>
		ILoadModel B1P1CalculatedMatch
		{
			get 
			{ 
				// The index is the fixed Port1 slot, not PortX, so the band 1 port 1 boxes always
				// map to this model whatever port pair is selected.
				return LrxRFCal.CalculatedMatches[BandNum.Band1].MatchModels[PortNumberEnum.Port1]; 
			}
		}
		/// <summary>
		/// Change - To simplify coding - Get the Load model for band 1 and Port 2
		/// </summary>
		ILoadModel B1P2CalculatedMatch
		{
			get 
			{ 
				return LrxRFCal.CalculatedMatches[BandNum.Band1].MatchModels[PortNumberEnum.Port2]; 
			}
		}
		/// <summary>
		/// Change - To simplify coding - Get the Load model for band 2 and Port 1
		/// </summary>
		ILoadModel B2P1CalculatedMatch
		{
			get 
			{ 
				// Band 2 reads the same subset's Band2 entry, so the two bands differ only by this
				// key.
				return LrxRFCal.CalculatedMatches[BandNum.Band2].MatchModels[PortNumberEnum.Port1]; 
			}
		}
		/// <summary>
		/// Change - To simplify coding - Get the Load model for band 2 and Port 2
		/// </summary>
		ILoadModel B2P2CalculatedMatch
		{
			get 
			{ 
				return LrxRFCal.CalculatedMatches[BandNum.Band2].MatchModels[PortNumberEnum.Port2]; 
			}
		}

		#endregion Methods and properties to interface to process this dialog


		/// <summary>
		/// ALRMTwoBandsMatchInfoDlg Constructor.
		/// </summary>
		public ALRMTwoBandsMatchInfoDlg()
			: base()
		{
			// This must run before the label edits below, because the labels are created here and
			// their designer text would otherwise override nothing.
			InitializeComponent();
			this.ControlBox = false;

			// Do this here since we hard code the omega
			this.bnd1Port1ResistanceLO.Text = "R (" + Terminator.GreekOmega + ")";
			this.bnd1Port2ResistanceLO.Text = "R (" + Terminator.GreekOmega + ")";
			this.bnd2Port1ResistanceLO.Text = "R (" + Terminator.GreekOmega + ")";
			this.bnd2Port2ResistanceLO.Text = "R (" + Terminator.GreekOmega + ")";
			this.bnd1Port1ImpedanceLO.Text = "Z0 (" + Terminator.GreekOmega + ")";
			this.bnd1Port2ImpedanceLO.Text = "Z0 (" + Terminator.GreekOmega + ")";
			this.bnd2Port1ImpedanceLO.Text = "Z0 (" + Terminator.GreekOmega + ")";
			this.bnd2Port2ImpedanceLO.Text = "Z0 (" + Terminator.GreekOmega + ")";
		}
		/// <summary>
		/// Format a value with up to 5 decimals, trailing zeros removed
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		string GetAppropriateString(double val)
		{
			string retString;
			// A fresh NumberFormatInfo uses "." as the decimal point and "," as the group
			// separator, so the output does not depend on the current culture.
			NumberFormatInfo nfi = new NumberFormatInfo();
			nfi.NumberDecimalDigits = 5;
			// The "N" format rounds to five decimals with grouping: 1234.5 becomes "1,234.50000"
			// and 2.5e-14 F times 1e15 becomes "25.00000".
			retString = val.ToString( "N", nfi );
			// Trailing zeros stop at the decimal point, so "1,234.50000" becomes "1,234.5",
			// "10.00000" becomes "10." and "0.00000" becomes "0.".
			retString = retString.TrimEnd( new char[]{'0'}) ;
			// This removes the dangling point left by whole numbers, so "10." becomes "10" and
			// "0." becomes "0".
			if (retString.EndsWith("."))
				retString = retString.Trim(new char[]{'.'});

			return retString;
		}
		/// <summary>
		/// 
		/// Change - updated the Load Model fields and ones that are updateable per the dialog change 
		/// request.
		/// </summary>
		protected void updateBaseLocalVariables()
		{
			// Sub-dialogs and wrappers from an earlier showing are dropped first, so their
			// polynomial terms cannot be written by a later DONE.
			this.PolyLoad1Dlg = null;
			this.PolyLoad1DlgB2 = null;
			this.PolyLoad2Dlg = null;
			this.PolyLoad2DlgB2 = null;
			this.PolyLoad1 = null;
			this.PolyLoad1B2 = null;
			this.PolyLoad2 = null;
			this.PolyLoad2B2 = null;
			// Assigning this runs SetPortXY, which retitles the group boxes from the subset's
			// stored port pair.
			this.SelectedPort = this.LrxRFCal.PortSelection; 
			// Variables declared up here because they are just pointing to the cal results - do not
			// decalre these in this method as variable declarations they are temporarily 
			double val = 0;
			double cap = 0;
			NumberFormatInfo nfi = new NumberFormatInfo();
			nfi.NumberDecimalDigits = 5;
	
			// Band 1 Port 1
			ILoadModel matchModel = LrxRFCal.LRXDevice[LRXDevicesNum.Match1].MatchModel.Matches[PortNumberEnum.Port1];
			// Resistance
			this.bnd1Port1ResistancePE.Text = matchModel.Resistance.ToString();
			// Capacitance
			val = matchModel.Capacitance;
			// C0 is shown in units of 1e-15, so a model value of 2.5e-14 is displayed as 25; the
			// box is disabled in the designer and this value is never written back.
			cap = val*1e15;
			this.bnd1Port1CapacitancePE.Text = this.GetAppropriateString( cap );
			// Change - Moved all of the calibrated model parameters from the SubSet CalModelCollections
			// back into the CalculatedMatches[BandNum].MatchModels ready for save back to the parameter
			// file per new changes
			matchModel = this.B1P1CalculatedMatch;
			// Impedance
			this.bnd1Port1ImpedancePE.Text = matchModel.LineImped.ToString();
			// Length in mm
			val = matchModel.Length;
			// Metres become millimetres, so 0.0123 is shown as about 12.3; Convert.ToString uses
			// the current culture and no digit limit, unlike GetAppropriateString.
			this.bnd1Port1LengthPE.Text = Convert.ToString( val*1000 );
			// Inductance
			val = matchModel.Inductance0;
			// L0 is shown in units of 1e-12, so 1.2e-11 is displayed as 12.
			cap = val*1e12;
			this.bnd1Port1InductancePE.Text = this.GetAppropriateString( cap );
			// The wrapper is built from the calculated model, so the polynomial sub-dialog starts
			// from the same object that DONE updates.
			this.polyLoad1 = new PolyLoad( matchModel );

			// Band 1 Port 2
			matchModel = LrxRFCal.LRXDevice[LRXDevicesNum.Match1].MatchModel.Matches[PortNumberEnum.Port2];
			// Resistance
			this.bnd1Port2ResistancePE.Text = matchModel.Resistance.ToString();
			// Capacitance

			val = matchModel.Capacitance;
			cap = val*1e15;
			this.bnd1Port2CapacitancePE.Text = this.GetAppropriateString( cap );
			// Change - Moved all of the calibrated model parameters from the SubSet CalModelCollections
			// back into the CalculatedMatches[BandNum].MatchModels ready for save back to the parameter
			// file per new changes
			matchModel = this.B1P2CalculatedMatch;
			// Impedance
			this.bnd1Port2ImpedancePE.Text = matchModel.LineImped.ToString();
			// Length in mm
			val = matchModel.Length;
			this.bnd1Port2LengthPE.Text = Convert.ToString( val*1000 );
			// Inductance
			val = matchModel.Inductance0;
			cap = val*1e12;
			this.bnd1Port2InductancePE.Text = this.GetAppropriateString( cap );
			// This wrapper belongs to band 1 port 2 and is what editPolyTermsLoad2B1_Click passes
			// on.
			this.polyLoad2 = new PolyLoad( matchModel );

			// Band 2 Port 1
			matchModel = LrxRFCal.LRXDevice[LRXDevicesNum.Match2].MatchModel.Matches[PortNumberEnum.Port1];
			// Resistance
			this.bnd2Port1ResistancePE.Text = matchModel.Resistance.ToString();
			// Capacitance

			val = matchModel.Capacitance;
			// Band 2's R and C0 come from the second match device, Match2, while band 1 uses
			// Match1.
			cap = val*1e15;
			this.bnd2Port1CapacitancePE.Text = this.GetAppropriateString( cap );
			// Change - Moved all of the calibrated model parameters from the SubSet CalModelCollections
			// back into the CalculatedMatches[BandNum].MatchModels ready for save back to the parameter
			// file per new changes
			matchModel = this.B2P1CalculatedMatch;
			// Impedance
			this.bnd2Port1ImpedancePE.Text = matchModel.LineImped.ToString();
			// Length in mm
			val = matchModel.Length;
			this.bnd2Port1LengthPE.Text = Convert.ToString( val*1000 );
			// Inductance
			val = matchModel.Inductance0;
			cap = val*1e12;
			this.bnd2Port1InductancePE.Text = this.GetAppropriateString( cap );
			this.polyLoad1B2 = new PolyLoad( matchModel );

			// Band 2 Port 2
			matchModel = LrxRFCal.LRXDevice[LRXDevicesNum.Match2].MatchModel.Matches[PortNumberEnum.Port2];
			// Resistance
			this.bnd2Port2ResistancePE.Text = matchModel.Resistance.ToString();
			// Capacitance

			val = matchModel.Capacitance;
			cap = val*1e15;
			this.bnd2Port2CapacitancePE.Text = this.GetAppropriateString( cap );
			// Change - Moved all of the calibrated model parameters from the SubSet CalModelCollections
			// back into the CalculatedMatches[BandNum].MatchModels ready for save back to the parameter
			// file per new changes
			matchModel = this.B2P2CalculatedMatch;
			// Impedance
			this.bnd2Port2ImpedancePE.Text = matchModel.LineImped.ToString();
			// Length in mm
			val = matchModel.Length;
			this.bnd2Port2LengthPE.Text = Convert.ToString( val*1000 );
			// Inductance
			val = matchModel.Inductance0;
			cap = val*1e12;
			this.bnd2Port2InductancePE.Text = this.GetAppropriateString( cap );
			// After this, all four wrappers are set, which the edit handlers require because they
			// call updateFromPolyDlg on them without a null check.
			this.polyLoad2B2 = new PolyLoad( matchModel );
		}

		#region base class overriders
		/// <summary>
		/// Want to unsubscribe to events if not visibible and vice-versa, overriding the Visibility
		/// </summary>
		/// <param name="e"></param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base handler runs first, so Visible already holds the new state when it is
			// passed on.
			base.OnVisibleChanged (e);

			// Without channels there is no calibrator to read, so the dialog keeps whatever it
			// showed before.
			if( Channels != null )
			{
				// Becoming visible reloads every value from the calibrator and discards any
				// unsaved edits in the boxes; hiding only updates CurrentApp.
				SubscribeEvents(Visible);
			}
		}
		/// <summary>
		/// Load the calibrator and refresh the displayed values when shown
		/// </summary>
		/// <param name="subscribe"></param>
		protected void SubscribeEvents(bool subscribe)
		{
			CurrentApp = Channels.ActiveChannel.CurrentApplication;
			if(subscribe)
			{
				// The calibrator is fetched again on every showing, so a channel change between
				// showings is picked up before the values are read.
				this.MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
				this.updateBaseLocalVariables();
			}
			else
			{
			}
		}
		#endregion base class overriders

		/// <summary>
		/// update the MT load model accordingly
		/// </summary>
		private void updateMTLoadModel()
		{
			ILoadModel model;
			double val;

			try
			{
				// Only the band 1 port 1 sub-dialog is read here; each later block reloads dlg
				// with its own port's sub-dialog before use.
				PolynomialLoadTerms dlg = this.PolyLoad1Dlg;
				// Band 1 Port 1
				model = this.B1P1CalculatedMatch;
				// Impedance
				if( bnd1Port1ImpedancePE.Value != model.LineImped )
					model.LineImped = bnd1Port1ImpedancePE.Value;
				// Length in mm
				val = this.bnd1Port1LengthPE.Value/1000;
				// The box holds millimetres, so 12.3 becomes 0.0123 m; values are written only
				// when they differ, so untouched fields keep their exact stored value.
				if( val != model.Length )
					model.Length = val;
				// Inductance
				val = this.bnd1Port1InductancePE.Value/1e12;
				// This reverses the 1e12 display scale, so an entry of 12 is written as 1.2e-11.
				if( val != model.Inductance0 )
					model.Inductance0 = val;

				// change these if the poly terms are not zero
				if( dlg != null )
				{
					// The sub-dialog gives each higher-order term in its own display units; each
					// further order adds a factor of 1e9, which gives 1e27, 1e36 and 1e45 for
					// capacitance, 1e24, 1e33 and 1e42 for inductance, and 1e12, 1e21 and 1e30 for
					// length.
					val = dlg.Capacitance1/1e27;
					if( val != model.Capacitance1 )
						model.Capacitance1 = val;

					val = dlg.Capacitance2/1e36;
					if( val != model.Capacitance2 )
						model.Capacitance2 = val;

					val = dlg.Capacitance3/1e45;
					if( val != model.Capacitance3 )
						model.Capacitance3 = val;

					val = dlg.Inductance1/1e24;
					if( val != model.Inductance1 )
						model.Inductance1 = val;

					val = dlg.Inductance2/1e33;
					if( val != model.Inductance2 )
						model.Inductance2 = val;

					val = dlg.Inductance3/1e42;
					if( val != model.Inductance3 )
						model.Inductance3 = val;

					val = dlg.Length1/1e12;
					if( val != model.Length1 )
						model.Length1 = val;

					val = dlg.Length2/1e21;
					if( val != model.Length2 )
						model.Length2 = val;

					val = dlg.Length3/1e30;
					if( val != model.Length3 )
						model.Length3 = val;
				}

				// Band 1 Port 2
				model = this.B1P2CalculatedMatch;
				// Impedance
				if( bnd1Port2ImpedancePE.Value != model.LineImped )
					model.LineImped = bnd1Port2ImpedancePE.Value;
				// Length in mm
				val = this.bnd1Port2LengthPE.Value/1000;
				if( val != model.Length )
					model.Length = val;
				// Inductance
				val = this.bnd1Port2InductancePE.Value/1e12;
				if( val != model.Inductance0 )
					model.Inductance0 = val;

				// change these if the poly terms are not zero
				dlg = this.PolyLoad2Dlg;
				// If this port's edit button was not used during this showing, its higher-order
				// terms stay as they are and only Z0, length and L0 change.
				if( dlg != null )
				{
					val = dlg.Capacitance1/1e27;
					if( val != model.Capacitance1 )
						model.Capacitance1 = val;

					val = dlg.Capacitance2/1e36;
					if( val != model.Capacitance2 )
						model.Capacitance2 = val;

					val = dlg.Capacitance3/1e45;
					if( val != model.Capacitance3 )
						model.Capacitance3 = val;

					val = dlg.Inductance1/1e24;
					if( val != model.Inductance1 )
						model.Inductance1 = val;

					val = dlg.Inductance2/1e33;
					if( val != model.Inductance2 )
						model.Inductance2 = val;

					val = dlg.Inductance3/1e42;
					if( val != model.Inductance3 )
						model.Inductance3 = val;

					val = dlg.Length1/1e12;
					if( val != model.Length1 )
						model.Length1 = val;

					val = dlg.Length2/1e21;
					if( val != model.Length2 )
						model.Length2 = val;

					val = dlg.Length3/1e30;
					if( val != model.Length3 )
						model.Length3 = val;
				}

				// Band 2 Port 1
				model = this.B2P1CalculatedMatch;
				// Impedance
				if( bnd2Port1ImpedancePE.Value != model.LineImped )
					model.LineImped = bnd2Port1ImpedancePE.Value;
				// Length in mm
				val = this.bnd2Port1LengthPE.Value/1000;
				if( val != model.Length )
					model.Length = val;
				// Inductance
				val = this.bnd2Port1InductancePE.Value/1e12;
				if( val != model.Inductance0 )
					model.Inductance0 = val;

				// change these if the poly terms are not zero
				dlg = this.PolyLoad1DlgB2;
				// The band 2 port 1 block pairs with editPolyTermsLoad1B2, through the
				// PolyLoad1DlgB2 field.
				if( dlg != null )
				{
					val = dlg.Capacitance1/1e27;
					if( val != model.Capacitance1 )
						model.Capacitance1 = val;

					val = dlg.Capacitance2/1e36;
					if( val != model.Capacitance2 )
						model.Capacitance2 = val;

					val = dlg.Capacitance3/1e45;
					if( val != model.Capacitance3 )
						model.Capacitance3 = val;

					val = dlg.Inductance1/1e24;
					if( val != model.Inductance1 )
						model.Inductance1 = val;

					val = dlg.Inductance2/1e33;
					if( val != model.Inductance2 )
						model.Inductance2 = val;

					val = dlg.Inductance3/1e42;
					if( val != model.Inductance3 )
						model.Inductance3 = val;

					val = dlg.Length1/1e12;
					if( val != model.Length1 )
						model.Length1 = val;

					val = dlg.Length2/1e21;
					if( val != model.Length2 )
						model.Length2 = val;

					val = dlg.Length3/1e30;
					if( val != model.Length3 )
						model.Length3 = val;
				}

				// Band 2 Port 2
				model = this.B2P2CalculatedMatch;
				// Impedance
				if( bnd2Port2ImpedancePE.Value != model.LineImped )
					model.LineImped = bnd2Port2ImpedancePE.Value;
				// Length in mm
				val = this.bnd2Port2LengthPE.Value/1000;
				if( val != model.Length )
					model.Length = val;
				// Inductance
				val = this.bnd2Port2InductancePE.Value/1e12;
				if( val != model.Inductance0 )
					model.Inductance0 = val;

				// change these if the poly terms are not zero
				dlg = this.PolyLoad2DlgB2;
				// The band 2 port 2 block pairs with editPolyTermsLoad2B2, through the
				// PolyLoad2DlgB2 field.
				if( dlg != null )
				{
					val = dlg.Capacitance1/1e27;
					if( val != model.Capacitance1 )
						model.Capacitance1 = val;

					val = dlg.Capacitance2/1e36;
					if( val != model.Capacitance2 )
						model.Capacitance2 = val;

					val = dlg.Capacitance3/1e45;
					if( val != model.Capacitance3 )
						model.Capacitance3 = val;

					val = dlg.Inductance1/1e24;
					if( val != model.Inductance1 )
						model.Inductance1 = val;

					val = dlg.Inductance2/1e33;
					if( val != model.Inductance2 )
						model.Inductance2 = val;

					val = dlg.Inductance3/1e42;
					if( val != model.Inductance3 )
						model.Inductance3 = val;

					val = dlg.Length1/1e12;
					if( val != model.Length1 )
						model.Length1 = val;

					val = dlg.Length2/1e21;
					if( val != model.Length2 )
						model.Length2 = val;

					val = dlg.Length3/1e30;
					if( val != model.Length3 )
						model.Length3 = val;
				}
			}
			catch(Exception e)
			{
				// A failure stops the remaining blocks, so ports after the failing one keep their
				// old values while earlier ones are already changed.
				WriteErrorToEventLog( "Exception caught when updating updateMTLoadModel in ALRMTwoBands.", e );
			}
			finally
			{
				// The commit flag is raised whether or not the update succeeded.
				this.SendCommit = true;
			}
		}
		/// <summary>
		/// Change - Cleaned up this dialog and serveral dialogs to do just what it says done no
		/// interaction with anything but this dialog except for setting a couple of variables
		/// for restarting of the adapter app.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void doneButton_Click(object sender, System.EventArgs e)
		{
			// The write-back must run before the references are cleared, because it reads the
			// stored sub-dialogs to find the polynomial terms.
			this.updateMTLoadModel();
			// Clearing the fields means a later DONE without new edits writes only the text box
			// values and no stale polynomial terms.
			this.PolyLoad1Dlg = null;
			this.PolyLoad1DlgB2 = null;
			this.PolyLoad2Dlg = null;
			this.PolyLoad2DlgB2 = null;
			this.PolyLoad1 = null;
			this.PolyLoad2 = null;
			this.PolyLoad1B2 = null;
			this.PolyLoad2B2 = null;

		}

		/// <summary>
		/// convertps calculator
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void convertPsToMMCalculator_Click(object sender, EventArgs e)
		{
			// The name is set first because changeDialog_Click and the lookup below both use it to
			// find the conversion dialog.
			this.subDialogName = "ConvertPsToMmDialog";
			this.changeDialog_Click(sender, e);

			ConvertpsTOmmDlg dlg = (ConvertpsTOmmDlg)this.DialogCollections[this.subDialogName];

			// The converted length is read after changeDialog_Click returns and is copied as text,
			// so the length box gets it in millimetres with no rescaling.
			string lengthInMM = Convert.ToString( dlg.LengthInMM );

			NumericTextBox to = null;
			// Only the four calculator picture boxes are wired to this handler, so the cast holds
			// for them.
			PictureBox pb = (PictureBox)sender;

			switch( pb.Name )
			{
				case "bnd1P1Calculator":
				{
					to = bnd1Port1LengthPE;
					break;
				}
				case "bnd1P2Calculator":
				{
					to = bnd1Port2LengthPE;
					break;
				}
				case "bnd2P1Calculator":
				{
					to = bnd2Port1LengthPE;
					break;
				}
				case "bnd2P2Calculator":
				{
					to = bnd2Port2LengthPE;
					break;
				}
				default:
				{
					break;
				}
			}

			// A sender with any other name leaves every length box unchanged.
			if( to != null )
				to.Text = lengthInMM;
		}
		/// <summary>
		/// Base overriden for state changes during leaving control focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
		{
			// Every numeric box's Leave event is routed here, and the handler forwards straight to
			// the base class handling.
			base.numericEntries_Leave_Generic (sender, e);
		}

		/// <summary>
		/// bring up poly terms dialog for band 1 port 1
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editPolyTermsLoad1B1_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = DialogResult.None;
			// The sub-dialog is seeded with the box values in display units (mm, e-15, e-12) and
			// kept in a field so that DONE can later read its higher-order terms.
			this.PolyLoad1Dlg = new PolynomialLoadTerms(this.PolyLoad1, this.bnd1Port1LengthPE.Value, this.bnd1Port1CapacitancePE.Value, this.bnd1Port1InductancePE.Value);
			// Show modally
			dr = this.PolyLoad1Dlg.ShowDialog();
			this.bnd1Port1LengthPE.Text = Convert.ToString( this.PolyLoad1Dlg.Length0 );
			this.bnd1Port1CapacitancePE.Text = Convert.ToString( this.PolyLoad1Dlg.Capacitance0 );
			this.bnd1Port1InductancePE.Text = Convert.ToString( this.PolyLoad1Dlg.Inductance0 );
			// This needs PolyLoad1 to be set by the last refresh; after DONE clears it, clicking
			// again before the next showing would dereference null.
			this.PolyLoad1.updateFromPolyDlg( this.PolyLoad1Dlg );
		}
		/// <summary>
		/// bring up poly terms dialog for band 1 port 2
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editPolyTermsLoad2B1_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = DialogResult.None;
			// The band 1 port 2 sub-dialog is wrapped around PolyLoad2 and the band 1 port 2
			// boxes.
			this.PolyLoad2Dlg = new PolynomialLoadTerms(this.PolyLoad2, this.bnd1Port2LengthPE.Value, this.bnd1Port2CapacitancePE.Value, this.bnd1Port2InductancePE.Value);
			// Show modally
			dr = this.PolyLoad2Dlg.ShowDialog();
			this.bnd1Port2LengthPE.Text = Convert.ToString( this.PolyLoad2Dlg.Length0 );
			this.bnd1Port2CapacitancePE.Text = Convert.ToString( this.PolyLoad2Dlg.Capacitance0 );
			this.bnd1Port2InductancePE.Text = Convert.ToString( this.PolyLoad2Dlg.Inductance0 );
			this.PolyLoad2.updateFromPolyDlg( this.PolyLoad2Dlg );
		}
		/// <summary>
		/// bring up poly terms dialog for band 2 port 1
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editPolyTermsLoad1B2_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = DialogResult.None;
			// The band 2 port 1 sub-dialog is wrapped around PolyLoad1B2 and the band 2 port 1
			// boxes.
			this.PolyLoad1DlgB2 = new PolynomialLoadTerms(this.PolyLoad1B2, this.bnd2Port1LengthPE.Value, this.bnd2Port1CapacitancePE.Value, this.bnd2Port1InductancePE.Value);
			// Show modally
			dr = this.PolyLoad1DlgB2.ShowDialog();
			this.bnd2Port1LengthPE.Text = Convert.ToString( this.PolyLoad1DlgB2.Length0 );
			this.bnd2Port1CapacitancePE.Text = Convert.ToString( this.PolyLoad1DlgB2.Capacitance0 );
			this.bnd2Port1InductancePE.Text = Convert.ToString( this.PolyLoad1DlgB2.Inductance0 );
			this.PolyLoad1B2.updateFromPolyDlg( this.PolyLoad1DlgB2 );
		}
		/// <summary>
		/// bring up poly terms dialog for band 2 port 2
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editPolyTermsLoad2B2_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = DialogResult.None;
			// The band 2 port 2 sub-dialog is wrapped around PolyLoad2B2 and the band 2 port 2
			// boxes; all four edit buttons start hidden in the designer layout.
			this.PolyLoad2DlgB2 = new PolynomialLoadTerms(this.PolyLoad2B2, this.bnd2Port2LengthPE.Value, this.bnd2Port2CapacitancePE.Value, this.bnd2Port2InductancePE.Value);
			// Show modally
			dr = this.PolyLoad2DlgB2.ShowDialog();
			this.bnd2Port2LengthPE.Text = Convert.ToString( this.PolyLoad2DlgB2.Length0 );
			this.bnd2Port2CapacitancePE.Text = Convert.ToString( this.PolyLoad2DlgB2.Capacitance0 );
			this.bnd2Port2InductancePE.Text = Convert.ToString( this.PolyLoad2DlgB2.Inductance0 );
			this.PolyLoad2B2.updateFromPolyDlg( this.PolyLoad2DlgB2 );
		}
		/// <summary>
		/// Cleanup any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the stored sub-dialogs are not
			// disposed by this method.
			if( disposing && ( components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 	Required method for Designer support - do not modify
		/// 	the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALRMTwoBandsMatchInfoDlg));
			this.doneButton = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
			this.note1 = new System.Windows.Forms.Label();
			this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
			this.bnd1GrpBox = new System.Windows.Forms.GroupBox();
			this.bnd1Port2GrpBox = new System.Windows.Forms.GroupBox();
			this.bnd1P2Calculator = new System.Windows.Forms.PictureBox();
			this.bnd1Port2InductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port2LengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port2CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port2CapacitanceLO = new System.Windows.Forms.Label();
			this.bnd1Port2ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port2ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port2InductanceLO = new System.Windows.Forms.Label();
			this.bnd1Port2ResistanceLO = new System.Windows.Forms.Label();
			this.bnd1Port2ImpedanceLO = new System.Windows.Forms.Label();
			this.bnd1Port2LengthLO = new System.Windows.Forms.Label();
			this.bnd1Port1GrpBox = new System.Windows.Forms.GroupBox();
			this.bnd1P1Calculator = new System.Windows.Forms.PictureBox();
			this.bnd1Port1InductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port1LengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port1CapacitanceLO = new System.Windows.Forms.Label();
			this.bnd1Port1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd1Port1InductanceLO = new System.Windows.Forms.Label();
			this.bnd1Port1ResistanceLO = new System.Windows.Forms.Label();
			this.bnd1Port1ImpedanceLO = new System.Windows.Forms.Label();
			this.bnd1Port1LengthLO = new System.Windows.Forms.Label();
			this.band2GrpBox = new System.Windows.Forms.GroupBox();
			this.bnd2Port2GrpBox = new System.Windows.Forms.GroupBox();
			this.bnd2P2Calculator = new System.Windows.Forms.PictureBox();
			this.bnd2Port2InductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port2LengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port2CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port2CapacitanceLO = new System.Windows.Forms.Label();
			this.bnd2Port2ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port2ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port2InductanceLO = new System.Windows.Forms.Label();
			this.bnd2Port2ResistanceLO = new System.Windows.Forms.Label();
			this.bnd2Port2ImpedanceLO = new System.Windows.Forms.Label();
			this.bnd2Port2LengthLO = new System.Windows.Forms.Label();
			this.bnd2Port1GrpBox = new System.Windows.Forms.GroupBox();
			this.bnd2P1Calculator = new System.Windows.Forms.PictureBox();
			this.bnd2Port1InductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port1LengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port1CapacitanceLO = new System.Windows.Forms.Label();
			this.bnd2Port1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.bnd2Port1InductanceLO = new System.Windows.Forms.Label();
			this.bnd2Port1ResistanceLO = new System.Windows.Forms.Label();
			this.bnd2Port1ImpedanceLO = new System.Windows.Forms.Label();
			this.bnd2Port1LengthLO = new System.Windows.Forms.Label();
			this.polynomialNote = new System.Windows.Forms.Label();
			this.editPolyTermsLoad1B2 = new System.Windows.Forms.Button();
			this.editPolyTermsLoad1B1 = new System.Windows.Forms.Button();
			this.editPolyTermsLoad2B1 = new System.Windows.Forms.Button();
			this.editPolyTermsLoad2B2 = new System.Windows.Forms.Button();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
			this.broadbandLoadGroupBox.SuspendLayout();
			this.bnd1GrpBox.SuspendLayout();
			this.bnd1Port2GrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd1P2Calculator)).BeginInit();
			this.bnd1Port1GrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd1P1Calculator)).BeginInit();
			this.band2GrpBox.SuspendLayout();
			this.bnd2Port2GrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd2P2Calculator)).BeginInit();
			this.bnd2Port1GrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd2P1Calculator)).BeginInit();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.richTextBox1);
			this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
			this.scrollablePanel.Controls.Add(this.doneButton);
			this.scrollablePanel.Size = new System.Drawing.Size(721, 543);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(721, 543);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(721, 568);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.Location = new System.Drawing.Point(253, 506);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 42;
			this.doneButton.Text = "DONE";
			this.doneButton.UseVisualStyleBackColor = true;
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.ForeColor = System.Drawing.Color.Blue;
			this.richTextBox1.Location = new System.Drawing.Point(10, 13);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(661, 34);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "Please modify to appropriate values if needed and select <DONE> when completed.";
			// 
			// broadbandLoad1ModelPic
			// 
			this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
			this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(12, 25);
			this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
			this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
			this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.broadbandLoad1ModelPic.TabIndex = 22;
			this.broadbandLoad1ModelPic.TabStop = false;
			// 
			// note1
			// 
			this.note1.AutoSize = true;
			this.note1.Location = new System.Drawing.Point(9, 155);
			this.note1.Name = "note1";
			this.note1.Size = new System.Drawing.Size(202, 13);
			this.note1.TabIndex = 0;
			this.note1.Text = "l0*: air equivalent length polynomial coef0";
			// 
			// broadbandLoadGroupBox
			// 
			this.broadbandLoadGroupBox.Controls.Add(this.polynomialNote);
			this.broadbandLoadGroupBox.Controls.Add(this.bnd1GrpBox);
			this.broadbandLoadGroupBox.Controls.Add(this.band2GrpBox);
			this.broadbandLoadGroupBox.Controls.Add(this.note1);
			this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
			this.broadbandLoadGroupBox.Location = new System.Drawing.Point(10, 53);
			this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
			this.broadbandLoadGroupBox.Size = new System.Drawing.Size(697, 447);
			this.broadbandLoadGroupBox.TabIndex = 1;
			this.broadbandLoadGroupBox.TabStop = false;
			this.broadbandLoadGroupBox.Text = "Broadband Load";
			// 
			// bnd1GrpBox
			// 
			this.bnd1GrpBox.Controls.Add(this.bnd1Port2GrpBox);
			this.bnd1GrpBox.Controls.Add(this.bnd1Port1GrpBox);
			this.bnd1GrpBox.Location = new System.Drawing.Point(243, 19);
			this.bnd1GrpBox.Name = "bnd1GrpBox";
			this.bnd1GrpBox.Size = new System.Drawing.Size(444, 204);
			this.bnd1GrpBox.TabIndex = 1;
			this.bnd1GrpBox.TabStop = false;
			this.bnd1GrpBox.Text = "Band 1";
			// 
			// bnd1Port2GrpBox
			// 
			this.bnd1Port2GrpBox.Controls.Add(this.editPolyTermsLoad2B1);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1P2Calculator);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2InductancePE);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2LengthPE);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2CapacitancePE);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2CapacitanceLO);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2ImpedancePE);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2ResistancePE);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2InductanceLO);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2ResistanceLO);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2ImpedanceLO);
			this.bnd1Port2GrpBox.Controls.Add(this.bnd1Port2LengthLO);
			this.bnd1Port2GrpBox.Location = new System.Drawing.Point(10, 108);
			this.bnd1Port2GrpBox.Name = "bnd1Port2GrpBox";
			this.bnd1Port2GrpBox.Size = new System.Drawing.Size(417, 86);
			this.bnd1Port2GrpBox.TabIndex = 2;
			this.bnd1Port2GrpBox.TabStop = false;
			this.bnd1Port2GrpBox.Text = "Port 2 Match";
			// 
			// bnd1P2Calculator
			// 
			this.bnd1P2Calculator.Image = ((System.Drawing.Image)(resources.GetObject("bnd1P2Calculator.Image")));
			this.bnd1P2Calculator.Location = new System.Drawing.Point(209, 14);
			this.bnd1P2Calculator.Name = "bnd1P2Calculator";
			this.bnd1P2Calculator.Size = new System.Drawing.Size(13, 17);
			this.bnd1P2Calculator.TabIndex = 38;
			this.bnd1P2Calculator.TabStop = false;
			this.bnd1P2Calculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
			// 
			// bnd1Port2InductancePE
			// 
			this.bnd1Port2InductancePE.AllowSpace = false;
			this.bnd1Port2InductancePE.Location = new System.Drawing.Point(246, 34);
			this.bnd1Port2InductancePE.Maximum = 10000000000;
			this.bnd1Port2InductancePE.MaxLength = 9;
			this.bnd1Port2InductancePE.Minimum = -10000000000;
			this.bnd1Port2InductancePE.Name = "bnd1Port2InductancePE";
			this.bnd1Port2InductancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port2InductancePE.TabIndex = 4;
			this.bnd1Port2InductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port2InductancePE.ZeroNotAllowed = false;
			this.bnd1Port2InductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port2LengthPE
			// 
			this.bnd1Port2LengthPE.AllowSpace = false;
			this.bnd1Port2LengthPE.Location = new System.Drawing.Point(171, 34);
			this.bnd1Port2LengthPE.Maximum = 10000000000;
			this.bnd1Port2LengthPE.MaxLength = 9;
			this.bnd1Port2LengthPE.Minimum = -10000000000;
			this.bnd1Port2LengthPE.Name = "bnd1Port2LengthPE";
			this.bnd1Port2LengthPE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port2LengthPE.TabIndex = 3;
			this.bnd1Port2LengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port2LengthPE.ZeroNotAllowed = false;
			this.bnd1Port2LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port2CapacitancePE
			// 
			this.bnd1Port2CapacitancePE.AllowSpace = false;
			this.bnd1Port2CapacitancePE.Enabled = false;
			this.bnd1Port2CapacitancePE.Location = new System.Drawing.Point(322, 33);
			this.bnd1Port2CapacitancePE.Maximum = 10000000000;
			this.bnd1Port2CapacitancePE.MaxLength = 9;
			this.bnd1Port2CapacitancePE.Minimum = -10000000000;
			this.bnd1Port2CapacitancePE.Name = "bnd1Port2CapacitancePE";
			this.bnd1Port2CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port2CapacitancePE.TabIndex = 5;
			this.bnd1Port2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port2CapacitancePE.ZeroNotAllowed = false;
			this.bnd1Port2CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port2CapacitanceLO
			// 
			this.bnd1Port2CapacitanceLO.AutoSize = true;
			this.bnd1Port2CapacitanceLO.Location = new System.Drawing.Point(319, 18);
			this.bnd1Port2CapacitanceLO.Name = "bnd1Port2CapacitanceLO";
			this.bnd1Port2CapacitanceLO.Size = new System.Drawing.Size(50, 13);
			this.bnd1Port2CapacitanceLO.TabIndex = 0;
			this.bnd1Port2CapacitanceLO.Text = "C0 (e-15)";
			// 
			// bnd1Port2ImpedancePE
			// 
			this.bnd1Port2ImpedancePE.AllowSpace = false;
			this.bnd1Port2ImpedancePE.Location = new System.Drawing.Point(95, 34);
			this.bnd1Port2ImpedancePE.Maximum = 10000000000;
			this.bnd1Port2ImpedancePE.MaxLength = 9;
			this.bnd1Port2ImpedancePE.Minimum = 0;
			this.bnd1Port2ImpedancePE.Name = "bnd1Port2ImpedancePE";
			this.bnd1Port2ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port2ImpedancePE.TabIndex = 2;
			this.bnd1Port2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port2ImpedancePE.ZeroNotAllowed = true;
			this.bnd1Port2ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port2ResistancePE
			// 
			this.bnd1Port2ResistancePE.AllowSpace = false;
			this.bnd1Port2ResistancePE.Enabled = false;
			this.bnd1Port2ResistancePE.Location = new System.Drawing.Point(20, 33);
			this.bnd1Port2ResistancePE.Maximum = 10000000000;
			this.bnd1Port2ResistancePE.MaxLength = 9;
			this.bnd1Port2ResistancePE.Minimum = -10000000000;
			this.bnd1Port2ResistancePE.Name = "bnd1Port2ResistancePE";
			this.bnd1Port2ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port2ResistancePE.TabIndex = 1;
			this.bnd1Port2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port2ResistancePE.ZeroNotAllowed = false;
			this.bnd1Port2ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port2InductanceLO
			// 
			this.bnd1Port2InductanceLO.AutoSize = true;
			this.bnd1Port2InductanceLO.Location = new System.Drawing.Point(243, 18);
			this.bnd1Port2InductanceLO.Name = "bnd1Port2InductanceLO";
			this.bnd1Port2InductanceLO.Size = new System.Drawing.Size(49, 13);
			this.bnd1Port2InductanceLO.TabIndex = 0;
			this.bnd1Port2InductanceLO.Text = "L0 (e-12)";
			// 
			// bnd1Port2ResistanceLO
			// 
			this.bnd1Port2ResistanceLO.AutoSize = true;
			this.bnd1Port2ResistanceLO.Location = new System.Drawing.Point(17, 18);
			this.bnd1Port2ResistanceLO.Name = "bnd1Port2ResistanceLO";
			this.bnd1Port2ResistanceLO.Size = new System.Drawing.Size(51, 13);
			this.bnd1Port2ResistanceLO.TabIndex = 0;
			this.bnd1Port2ResistanceLO.Text = "R (Ohms)";
			// 
			// bnd1Port2ImpedanceLO
			// 
			this.bnd1Port2ImpedanceLO.AutoSize = true;
			this.bnd1Port2ImpedanceLO.Location = new System.Drawing.Point(92, 18);
			this.bnd1Port2ImpedanceLO.Name = "bnd1Port2ImpedanceLO";
			this.bnd1Port2ImpedanceLO.Size = new System.Drawing.Size(56, 13);
			this.bnd1Port2ImpedanceLO.TabIndex = 0;
			this.bnd1Port2ImpedanceLO.Text = "Z0 (Ohms)";
			// 
			// bnd1Port2LengthLO
			// 
			this.bnd1Port2LengthLO.AutoSize = true;
			this.bnd1Port2LengthLO.Location = new System.Drawing.Point(168, 18);
			this.bnd1Port2LengthLO.Name = "bnd1Port2LengthLO";
			this.bnd1Port2LengthLO.Size = new System.Drawing.Size(40, 13);
			this.bnd1Port2LengthLO.TabIndex = 0;
			this.bnd1Port2LengthLO.Text = "l0 (mm)";
			// 
			// bnd1Port1GrpBox
			// 
			this.bnd1Port1GrpBox.Controls.Add(this.editPolyTermsLoad1B1);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1P1Calculator);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1InductancePE);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1LengthPE);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1ImpedancePE);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1CapacitanceLO);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1CapacitancePE);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1ResistancePE);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1InductanceLO);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1ResistanceLO);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1ImpedanceLO);
			this.bnd1Port1GrpBox.Controls.Add(this.bnd1Port1LengthLO);
			this.bnd1Port1GrpBox.Location = new System.Drawing.Point(10, 15);
			this.bnd1Port1GrpBox.Name = "bnd1Port1GrpBox";
			this.bnd1Port1GrpBox.Size = new System.Drawing.Size(417, 88);
			this.bnd1Port1GrpBox.TabIndex = 1;
			this.bnd1Port1GrpBox.TabStop = false;
			this.bnd1Port1GrpBox.Text = "Port 1 Match";
			// 
			// bnd1P1Calculator
			// 
			this.bnd1P1Calculator.Image = ((System.Drawing.Image)(resources.GetObject("bnd1P1Calculator.Image")));
			this.bnd1P1Calculator.Location = new System.Drawing.Point(209, 16);
			this.bnd1P1Calculator.Name = "bnd1P1Calculator";
			this.bnd1P1Calculator.Size = new System.Drawing.Size(13, 17);
			this.bnd1P1Calculator.TabIndex = 37;
			this.bnd1P1Calculator.TabStop = false;
			this.bnd1P1Calculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
			// 
			// bnd1Port1InductancePE
			// 
			this.bnd1Port1InductancePE.AllowSpace = false;
			this.bnd1Port1InductancePE.Location = new System.Drawing.Point(246, 34);
			this.bnd1Port1InductancePE.Maximum = 10000000000;
			this.bnd1Port1InductancePE.MaxLength = 9;
			this.bnd1Port1InductancePE.Minimum = -10000000000;
			this.bnd1Port1InductancePE.Name = "bnd1Port1InductancePE";
			this.bnd1Port1InductancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port1InductancePE.TabIndex = 4;
			this.bnd1Port1InductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port1InductancePE.ZeroNotAllowed = false;
			this.bnd1Port1InductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port1LengthPE
			// 
			this.bnd1Port1LengthPE.AllowSpace = false;
			this.bnd1Port1LengthPE.Location = new System.Drawing.Point(171, 34);
			this.bnd1Port1LengthPE.Maximum = 10000000000;
			this.bnd1Port1LengthPE.MaxLength = 9;
			this.bnd1Port1LengthPE.Minimum = -10000000000;
			this.bnd1Port1LengthPE.Name = "bnd1Port1LengthPE";
			this.bnd1Port1LengthPE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port1LengthPE.TabIndex = 3;
			this.bnd1Port1LengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port1LengthPE.ZeroNotAllowed = false;
			this.bnd1Port1LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port1ImpedancePE
			// 
			this.bnd1Port1ImpedancePE.AllowSpace = false;
			this.bnd1Port1ImpedancePE.Location = new System.Drawing.Point(95, 34);
			this.bnd1Port1ImpedancePE.Maximum = 10000000000;
			this.bnd1Port1ImpedancePE.MaxLength = 9;
			this.bnd1Port1ImpedancePE.Minimum = 0;
			this.bnd1Port1ImpedancePE.Name = "bnd1Port1ImpedancePE";
			this.bnd1Port1ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port1ImpedancePE.TabIndex = 2;
			this.bnd1Port1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port1ImpedancePE.ZeroNotAllowed = true;
			this.bnd1Port1ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port1CapacitanceLO
			// 
			this.bnd1Port1CapacitanceLO.AutoSize = true;
			this.bnd1Port1CapacitanceLO.Location = new System.Drawing.Point(319, 20);
			this.bnd1Port1CapacitanceLO.Name = "bnd1Port1CapacitanceLO";
			this.bnd1Port1CapacitanceLO.Size = new System.Drawing.Size(50, 13);
			this.bnd1Port1CapacitanceLO.TabIndex = 0;
			this.bnd1Port1CapacitanceLO.Text = "C0 (e-15)";
			// 
			// bnd1Port1CapacitancePE
			// 
			this.bnd1Port1CapacitancePE.AllowSpace = false;
			this.bnd1Port1CapacitancePE.Enabled = false;
			this.bnd1Port1CapacitancePE.Location = new System.Drawing.Point(322, 36);
			this.bnd1Port1CapacitancePE.Maximum = 10000000000;
			this.bnd1Port1CapacitancePE.MaxLength = 9;
			this.bnd1Port1CapacitancePE.Minimum = -10000000000;
			this.bnd1Port1CapacitancePE.Name = "bnd1Port1CapacitancePE";
			this.bnd1Port1CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port1CapacitancePE.TabIndex = 5;
			this.bnd1Port1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port1CapacitancePE.ZeroNotAllowed = false;
			this.bnd1Port1CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port1ResistancePE
			// 
			this.bnd1Port1ResistancePE.AllowSpace = false;
			this.bnd1Port1ResistancePE.Enabled = false;
			this.bnd1Port1ResistancePE.Location = new System.Drawing.Point(20, 34);
			this.bnd1Port1ResistancePE.Maximum = 10000000000;
			this.bnd1Port1ResistancePE.MaxLength = 9;
			this.bnd1Port1ResistancePE.Minimum = -10000000000;
			this.bnd1Port1ResistancePE.Name = "bnd1Port1ResistancePE";
			this.bnd1Port1ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd1Port1ResistancePE.TabIndex = 1;
			this.bnd1Port1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd1Port1ResistancePE.ZeroNotAllowed = false;
			this.bnd1Port1ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd1Port1InductanceLO
			// 
			this.bnd1Port1InductanceLO.AutoSize = true;
			this.bnd1Port1InductanceLO.Location = new System.Drawing.Point(243, 16);
			this.bnd1Port1InductanceLO.Name = "bnd1Port1InductanceLO";
			this.bnd1Port1InductanceLO.Size = new System.Drawing.Size(49, 13);
			this.bnd1Port1InductanceLO.TabIndex = 0;
			this.bnd1Port1InductanceLO.Text = "L0 (e-12)";
			// 
			// bnd1Port1ResistanceLO
			// 
			this.bnd1Port1ResistanceLO.AutoSize = true;
			this.bnd1Port1ResistanceLO.Location = new System.Drawing.Point(17, 16);
			this.bnd1Port1ResistanceLO.Name = "bnd1Port1ResistanceLO";
			this.bnd1Port1ResistanceLO.Size = new System.Drawing.Size(51, 13);
			this.bnd1Port1ResistanceLO.TabIndex = 0;
			this.bnd1Port1ResistanceLO.Text = "R (Ohms)";
			// 
			// bnd1Port1ImpedanceLO
			// 
			this.bnd1Port1ImpedanceLO.AutoSize = true;
			this.bnd1Port1ImpedanceLO.Location = new System.Drawing.Point(99, 16);
			this.bnd1Port1ImpedanceLO.Name = "bnd1Port1ImpedanceLO";
			this.bnd1Port1ImpedanceLO.Size = new System.Drawing.Size(56, 13);
			this.bnd1Port1ImpedanceLO.TabIndex = 0;
			this.bnd1Port1ImpedanceLO.Text = "Z0 (Ohms)";
			// 
			// bnd1Port1LengthLO
			// 
			this.bnd1Port1LengthLO.AutoSize = true;
			this.bnd1Port1LengthLO.Location = new System.Drawing.Point(168, 16);
			this.bnd1Port1LengthLO.Name = "bnd1Port1LengthLO";
			this.bnd1Port1LengthLO.Size = new System.Drawing.Size(40, 13);
			this.bnd1Port1LengthLO.TabIndex = 0;
			this.bnd1Port1LengthLO.Text = "l0 (mm)";
			// 
			// band2GrpBox
			// 
			this.band2GrpBox.Controls.Add(this.bnd2Port2GrpBox);
			this.band2GrpBox.Controls.Add(this.bnd2Port1GrpBox);
			this.band2GrpBox.Location = new System.Drawing.Point(243, 229);
			this.band2GrpBox.Name = "band2GrpBox";
			this.band2GrpBox.Size = new System.Drawing.Size(444, 212);
			this.band2GrpBox.TabIndex = 2;
			this.band2GrpBox.TabStop = false;
			this.band2GrpBox.Text = "Band 2";
			// 
			// bnd2Port2GrpBox
			// 
			this.bnd2Port2GrpBox.Controls.Add(this.editPolyTermsLoad2B2);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2P2Calculator);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2InductancePE);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2LengthPE);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2CapacitancePE);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2CapacitanceLO);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2ImpedancePE);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2ResistancePE);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2InductanceLO);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2ResistanceLO);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2ImpedanceLO);
			this.bnd2Port2GrpBox.Controls.Add(this.bnd2Port2LengthLO);
			this.bnd2Port2GrpBox.Location = new System.Drawing.Point(10, 114);
			this.bnd2Port2GrpBox.Name = "bnd2Port2GrpBox";
			this.bnd2Port2GrpBox.Size = new System.Drawing.Size(417, 92);
			this.bnd2Port2GrpBox.TabIndex = 2;
			this.bnd2Port2GrpBox.TabStop = false;
			this.bnd2Port2GrpBox.Text = "Port 2 Match";
			// 
			// bnd2P2Calculator
			// 
			this.bnd2P2Calculator.Image = ((System.Drawing.Image)(resources.GetObject("bnd2P2Calculator.Image")));
			this.bnd2P2Calculator.Location = new System.Drawing.Point(209, 12);
			this.bnd2P2Calculator.Name = "bnd2P2Calculator";
			this.bnd2P2Calculator.Size = new System.Drawing.Size(13, 17);
			this.bnd2P2Calculator.TabIndex = 38;
			this.bnd2P2Calculator.TabStop = false;
			this.bnd2P2Calculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
			// 
			// bnd2Port2InductancePE
			// 
			this.bnd2Port2InductancePE.AllowSpace = false;
			this.bnd2Port2InductancePE.Location = new System.Drawing.Point(246, 32);
			this.bnd2Port2InductancePE.Maximum = 10000000000;
			this.bnd2Port2InductancePE.MaxLength = 9;
			this.bnd2Port2InductancePE.Minimum = -10000000000;
			this.bnd2Port2InductancePE.Name = "bnd2Port2InductancePE";
			this.bnd2Port2InductancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port2InductancePE.TabIndex = 4;
			this.bnd2Port2InductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port2InductancePE.ZeroNotAllowed = false;
			this.bnd2Port2InductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port2LengthPE
			// 
			this.bnd2Port2LengthPE.AllowSpace = false;
			this.bnd2Port2LengthPE.Location = new System.Drawing.Point(171, 32);
			this.bnd2Port2LengthPE.Maximum = 10000000000;
			this.bnd2Port2LengthPE.MaxLength = 9;
			this.bnd2Port2LengthPE.Minimum = -10000000000;
			this.bnd2Port2LengthPE.Name = "bnd2Port2LengthPE";
			this.bnd2Port2LengthPE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port2LengthPE.TabIndex = 3;
			this.bnd2Port2LengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port2LengthPE.ZeroNotAllowed = false;
			this.bnd2Port2LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port2CapacitancePE
			// 
			this.bnd2Port2CapacitancePE.AllowSpace = false;
			this.bnd2Port2CapacitancePE.Enabled = false;
			this.bnd2Port2CapacitancePE.Location = new System.Drawing.Point(322, 31);
			this.bnd2Port2CapacitancePE.Maximum = 10000000000;
			this.bnd2Port2CapacitancePE.MaxLength = 9;
			this.bnd2Port2CapacitancePE.Minimum = -10000000000;
			this.bnd2Port2CapacitancePE.Name = "bnd2Port2CapacitancePE";
			this.bnd2Port2CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port2CapacitancePE.TabIndex = 5;
			this.bnd2Port2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port2CapacitancePE.ZeroNotAllowed = false;
			this.bnd2Port2CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port2CapacitanceLO
			// 
			this.bnd2Port2CapacitanceLO.AutoSize = true;
			this.bnd2Port2CapacitanceLO.Location = new System.Drawing.Point(319, 16);
			this.bnd2Port2CapacitanceLO.Name = "bnd2Port2CapacitanceLO";
			this.bnd2Port2CapacitanceLO.Size = new System.Drawing.Size(50, 13);
			this.bnd2Port2CapacitanceLO.TabIndex = 0;
			this.bnd2Port2CapacitanceLO.Text = "C0 (e-15)";
			// 
			// bnd2Port2ImpedancePE
			// 
			this.bnd2Port2ImpedancePE.AllowSpace = false;
			this.bnd2Port2ImpedancePE.Location = new System.Drawing.Point(95, 32);
			this.bnd2Port2ImpedancePE.Maximum = 10000000000;
			this.bnd2Port2ImpedancePE.MaxLength = 9;
			this.bnd2Port2ImpedancePE.Minimum = 0;
			this.bnd2Port2ImpedancePE.Name = "bnd2Port2ImpedancePE";
			this.bnd2Port2ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port2ImpedancePE.TabIndex = 2;
			this.bnd2Port2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port2ImpedancePE.ZeroNotAllowed = true;
			this.bnd2Port2ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port2ResistancePE
			// 
			this.bnd2Port2ResistancePE.AllowSpace = false;
			this.bnd2Port2ResistancePE.Enabled = false;
			this.bnd2Port2ResistancePE.Location = new System.Drawing.Point(20, 31);
			this.bnd2Port2ResistancePE.Maximum = 10000000000;
			this.bnd2Port2ResistancePE.MaxLength = 9;
			this.bnd2Port2ResistancePE.Minimum = -10000000000;
			this.bnd2Port2ResistancePE.Name = "bnd2Port2ResistancePE";
			this.bnd2Port2ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port2ResistancePE.TabIndex = 1;
			this.bnd2Port2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port2ResistancePE.ZeroNotAllowed = false;
			this.bnd2Port2ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port2InductanceLO
			// 
			this.bnd2Port2InductanceLO.AutoSize = true;
			this.bnd2Port2InductanceLO.Location = new System.Drawing.Point(243, 16);
			this.bnd2Port2InductanceLO.Name = "bnd2Port2InductanceLO";
			this.bnd2Port2InductanceLO.Size = new System.Drawing.Size(49, 13);
			this.bnd2Port2InductanceLO.TabIndex = 0;
			this.bnd2Port2InductanceLO.Text = "L0 (e-12)";
			// 
			// bnd2Port2ResistanceLO
			// 
			this.bnd2Port2ResistanceLO.AutoSize = true;
			this.bnd2Port2ResistanceLO.Location = new System.Drawing.Point(17, 16);
			this.bnd2Port2ResistanceLO.Name = "bnd2Port2ResistanceLO";
			this.bnd2Port2ResistanceLO.Size = new System.Drawing.Size(51, 13);
			this.bnd2Port2ResistanceLO.TabIndex = 0;
			this.bnd2Port2ResistanceLO.Text = "R (Ohms)";
			// 
			// bnd2Port2ImpedanceLO
			// 
			this.bnd2Port2ImpedanceLO.AutoSize = true;
			this.bnd2Port2ImpedanceLO.Location = new System.Drawing.Point(92, 16);
			this.bnd2Port2ImpedanceLO.Name = "bnd2Port2ImpedanceLO";
			this.bnd2Port2ImpedanceLO.Size = new System.Drawing.Size(56, 13);
			this.bnd2Port2ImpedanceLO.TabIndex = 0;
			this.bnd2Port2ImpedanceLO.Text = "Z0 (Ohms)";
			// 
			// bnd2Port2LengthLO
			// 
			this.bnd2Port2LengthLO.AutoSize = true;
			this.bnd2Port2LengthLO.Location = new System.Drawing.Point(168, 16);
			this.bnd2Port2LengthLO.Name = "bnd2Port2LengthLO";
			this.bnd2Port2LengthLO.Size = new System.Drawing.Size(40, 13);
			this.bnd2Port2LengthLO.TabIndex = 0;
			this.bnd2Port2LengthLO.Text = "l0 (mm)";
			// 
			// bnd2Port1GrpBox
			// 
			this.bnd2Port1GrpBox.Controls.Add(this.editPolyTermsLoad1B2);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2P1Calculator);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1InductancePE);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1LengthPE);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1ImpedancePE);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1CapacitanceLO);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1CapacitancePE);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1ResistancePE);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1InductanceLO);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1ResistanceLO);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1ImpedanceLO);
			this.bnd2Port1GrpBox.Controls.Add(this.bnd2Port1LengthLO);
			this.bnd2Port1GrpBox.Location = new System.Drawing.Point(10, 19);
			this.bnd2Port1GrpBox.Name = "bnd2Port1GrpBox";
			this.bnd2Port1GrpBox.Size = new System.Drawing.Size(417, 89);
			this.bnd2Port1GrpBox.TabIndex = 1;
			this.bnd2Port1GrpBox.TabStop = false;
			this.bnd2Port1GrpBox.Text = "Port 1 Match";
			// 
			// bnd2P1Calculator
			// 
			this.bnd2P1Calculator.Image = ((System.Drawing.Image)(resources.GetObject("bnd2P1Calculator.Image")));
			this.bnd2P1Calculator.Location = new System.Drawing.Point(209, 16);
			this.bnd2P1Calculator.Name = "bnd2P1Calculator";
			this.bnd2P1Calculator.Size = new System.Drawing.Size(13, 17);
			this.bnd2P1Calculator.TabIndex = 37;
			this.bnd2P1Calculator.TabStop = false;
			this.bnd2P1Calculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
			// 
			// bnd2Port1InductancePE
			// 
			this.bnd2Port1InductancePE.AllowSpace = false;
			this.bnd2Port1InductancePE.Location = new System.Drawing.Point(246, 34);
			this.bnd2Port1InductancePE.Maximum = 10000000000;
			this.bnd2Port1InductancePE.MaxLength = 9;
			this.bnd2Port1InductancePE.Minimum = -10000000000;
			this.bnd2Port1InductancePE.Name = "bnd2Port1InductancePE";
			this.bnd2Port1InductancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port1InductancePE.TabIndex = 4;
			this.bnd2Port1InductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port1InductancePE.ZeroNotAllowed = false;
			this.bnd2Port1InductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port1LengthPE
			// 
			this.bnd2Port1LengthPE.AllowSpace = false;
			this.bnd2Port1LengthPE.Location = new System.Drawing.Point(171, 34);
			this.bnd2Port1LengthPE.Maximum = 10000000000;
			this.bnd2Port1LengthPE.MaxLength = 9;
			this.bnd2Port1LengthPE.Minimum = -10000000000;
			this.bnd2Port1LengthPE.Name = "bnd2Port1LengthPE";
			this.bnd2Port1LengthPE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port1LengthPE.TabIndex = 3;
			this.bnd2Port1LengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port1LengthPE.ZeroNotAllowed = false;
			this.bnd2Port1LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port1ImpedancePE
			// 
			this.bnd2Port1ImpedancePE.AllowSpace = false;
			this.bnd2Port1ImpedancePE.Location = new System.Drawing.Point(95, 34);
			this.bnd2Port1ImpedancePE.Maximum = 10000000000;
			this.bnd2Port1ImpedancePE.MaxLength = 9;
			this.bnd2Port1ImpedancePE.Minimum = 0;
			this.bnd2Port1ImpedancePE.Name = "bnd2Port1ImpedancePE";
			this.bnd2Port1ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port1ImpedancePE.TabIndex = 2;
			this.bnd2Port1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port1ImpedancePE.ZeroNotAllowed = true;
			this.bnd2Port1ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port1CapacitanceLO
			// 
			this.bnd2Port1CapacitanceLO.AutoSize = true;
			this.bnd2Port1CapacitanceLO.Location = new System.Drawing.Point(319, 20);
			this.bnd2Port1CapacitanceLO.Name = "bnd2Port1CapacitanceLO";
			this.bnd2Port1CapacitanceLO.Size = new System.Drawing.Size(50, 13);
			this.bnd2Port1CapacitanceLO.TabIndex = 0;
			this.bnd2Port1CapacitanceLO.Text = "C0 (e-15)";
			// 
			// bnd2Port1CapacitancePE
			// 
			this.bnd2Port1CapacitancePE.AllowSpace = false;
			this.bnd2Port1CapacitancePE.Enabled = false;
			this.bnd2Port1CapacitancePE.Location = new System.Drawing.Point(322, 36);
			this.bnd2Port1CapacitancePE.Maximum = 10000000000;
			this.bnd2Port1CapacitancePE.MaxLength = 9;
			this.bnd2Port1CapacitancePE.Minimum = -10000000000;
			this.bnd2Port1CapacitancePE.Name = "bnd2Port1CapacitancePE";
			this.bnd2Port1CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port1CapacitancePE.TabIndex = 5;
			this.bnd2Port1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port1CapacitancePE.ZeroNotAllowed = false;
			this.bnd2Port1CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port1ResistancePE
			// 
			this.bnd2Port1ResistancePE.AllowSpace = false;
			this.bnd2Port1ResistancePE.Enabled = false;
			this.bnd2Port1ResistancePE.Location = new System.Drawing.Point(20, 34);
			this.bnd2Port1ResistancePE.Maximum = 10000000000;
			this.bnd2Port1ResistancePE.MaxLength = 9;
			this.bnd2Port1ResistancePE.Minimum = -10000000000;
			this.bnd2Port1ResistancePE.Name = "bnd2Port1ResistancePE";
			this.bnd2Port1ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.bnd2Port1ResistancePE.TabIndex = 1;
			this.bnd2Port1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.bnd2Port1ResistancePE.ZeroNotAllowed = false;
			this.bnd2Port1ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// bnd2Port1InductanceLO
			// 
			this.bnd2Port1InductanceLO.AutoSize = true;
			this.bnd2Port1InductanceLO.Location = new System.Drawing.Point(243, 16);
			this.bnd2Port1InductanceLO.Name = "bnd2Port1InductanceLO";
			this.bnd2Port1InductanceLO.Size = new System.Drawing.Size(49, 13);
			this.bnd2Port1InductanceLO.TabIndex = 0;
			this.bnd2Port1InductanceLO.Text = "L0 (e-12)";
			// 
			// bnd2Port1ResistanceLO
			// 
			this.bnd2Port1ResistanceLO.AutoSize = true;
			this.bnd2Port1ResistanceLO.Location = new System.Drawing.Point(17, 16);
			this.bnd2Port1ResistanceLO.Name = "bnd2Port1ResistanceLO";
			this.bnd2Port1ResistanceLO.Size = new System.Drawing.Size(51, 13);
			this.bnd2Port1ResistanceLO.TabIndex = 0;
			this.bnd2Port1ResistanceLO.Text = "R (Ohms)";
			// 
			// bnd2Port1ImpedanceLO
			// 
			this.bnd2Port1ImpedanceLO.AutoSize = true;
			this.bnd2Port1ImpedanceLO.Location = new System.Drawing.Point(99, 16);
			this.bnd2Port1ImpedanceLO.Name = "bnd2Port1ImpedanceLO";
			this.bnd2Port1ImpedanceLO.Size = new System.Drawing.Size(56, 13);
			this.bnd2Port1ImpedanceLO.TabIndex = 0;
			this.bnd2Port1ImpedanceLO.Text = "Z0 (Ohms)";
			// 
			// bnd2Port1LengthLO
			// 
			this.bnd2Port1LengthLO.AutoSize = true;
			this.bnd2Port1LengthLO.Location = new System.Drawing.Point(168, 16);
			this.bnd2Port1LengthLO.Name = "bnd2Port1LengthLO";
			this.bnd2Port1LengthLO.Size = new System.Drawing.Size(40, 13);
			this.bnd2Port1LengthLO.TabIndex = 0;
			this.bnd2Port1LengthLO.Text = "l0 (mm)";
			// 
			// polynomialNote
			// 
			this.polynomialNote.AutoSize = true;
			this.polynomialNote.Location = new System.Drawing.Point(9, 168);
			this.polynomialNote.Name = "polynomialNote";
			this.polynomialNote.Size = new System.Drawing.Size(149, 13);
			this.polynomialNote.TabIndex = 24;
			this.polynomialNote.Text = "l0,L0,C0 are polynomial coeff0";
			// 
			// editPolyTermsLoad1B2
			// 
			this.editPolyTermsLoad1B2.Location = new System.Drawing.Point(171, 59);
			this.editPolyTermsLoad1B2.Name = "editPolyTermsLoad1B2";
			this.editPolyTermsLoad1B2.Size = new System.Drawing.Size(211, 24);
			this.editPolyTermsLoad1B2.TabIndex = 39;
			this.editPolyTermsLoad1B2.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
			this.editPolyTermsLoad1B2.UseVisualStyleBackColor = true;
			this.editPolyTermsLoad1B2.Visible = false;
			this.editPolyTermsLoad1B2.Click += new System.EventHandler(this.editPolyTermsLoad1B2_Click);
			// 
			// editPolyTermsLoad1B1
			// 
			this.editPolyTermsLoad1B1.Location = new System.Drawing.Point(171, 56);
			this.editPolyTermsLoad1B1.Name = "editPolyTermsLoad1B1";
			this.editPolyTermsLoad1B1.Size = new System.Drawing.Size(211, 24);
			this.editPolyTermsLoad1B1.TabIndex = 39;
			this.editPolyTermsLoad1B1.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
			this.editPolyTermsLoad1B1.UseVisualStyleBackColor = true;
			this.editPolyTermsLoad1B1.Visible = false;
			this.editPolyTermsLoad1B1.Click += new System.EventHandler(this.editPolyTermsLoad1B1_Click);
			// 
			// editPolyTermsLoad2B1
			// 
			this.editPolyTermsLoad2B1.Location = new System.Drawing.Point(171, 56);
			this.editPolyTermsLoad2B1.Name = "editPolyTermsLoad2B1";
			this.editPolyTermsLoad2B1.Size = new System.Drawing.Size(211, 24);
			this.editPolyTermsLoad2B1.TabIndex = 40;
			this.editPolyTermsLoad2B1.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
			this.editPolyTermsLoad2B1.UseVisualStyleBackColor = true;
			this.editPolyTermsLoad2B1.Visible = false;
			this.editPolyTermsLoad2B1.Click += new System.EventHandler(this.editPolyTermsLoad2B1_Click);
			// 
			// editPolyTermsLoad2B2
			// 
			this.editPolyTermsLoad2B2.Location = new System.Drawing.Point(171, 55);
			this.editPolyTermsLoad2B2.Name = "editPolyTermsLoad2B2";
			this.editPolyTermsLoad2B2.Size = new System.Drawing.Size(211, 24);
			this.editPolyTermsLoad2B2.TabIndex = 40;
			this.editPolyTermsLoad2B2.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
			this.editPolyTermsLoad2B2.UseVisualStyleBackColor = true;
			this.editPolyTermsLoad2B2.Visible = false;
			this.editPolyTermsLoad2B2.Click += new System.EventHandler(this.editPolyTermsLoad2B2_Click);
			// 
			// ALRMTwoBandsMatchInfoDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(721, 568);
			this.Name = "ALRMTwoBandsMatchInfoDlg";
			this.Text = "ALRM Match Devices Calculated Values";
			this.scrollablePanel.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
			this.broadbandLoadGroupBox.ResumeLayout(false);
			this.broadbandLoadGroupBox.PerformLayout();
			this.bnd1GrpBox.ResumeLayout(false);
			this.bnd1Port2GrpBox.ResumeLayout(false);
			this.bnd1Port2GrpBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd1P2Calculator)).EndInit();
			this.bnd1Port1GrpBox.ResumeLayout(false);
			this.bnd1Port1GrpBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd1P1Calculator)).EndInit();
			this.band2GrpBox.ResumeLayout(false);
			this.bnd2Port2GrpBox.ResumeLayout(false);
			this.bnd2Port2GrpBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd2P2Calculator)).EndInit();
			this.bnd2Port1GrpBox.ResumeLayout(false);
			this.bnd2Port1GrpBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnd2P1Calculator)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
