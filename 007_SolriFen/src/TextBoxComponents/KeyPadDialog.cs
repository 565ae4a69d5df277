/*
 * An on-screen keypad form that types into a parent spin-button text box by focusing that box's
 * up/down control and sending keystrokes with SendKeys. Digit, sign, backspace, clear and enter
 * buttons all go through FocusKeyOnParentUpDown. Unit buttons set the parent's terminator prefix
 * from their caption and then commit with Enter. AddUnits refills the fifth table column with the
 * unit buttons for a terminator type. Opacity, calc/phone layout and start position are read from
 * an XML file at construction and written back in Dispose, while the showOnFocusOnly,
 * keypadActivate and keypadShow flags decide when focus changes hide the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTier.Impl;
using AC_MiddleTierPublic.Utilities;
using TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType;
using TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix;
using SolriFen.MainTextBoxComponents;
namespace SolriFen.TextBoxComponents
{
	public class KeyPadDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so every keypad instance shares it; when true, OnClosing and OnClosed hide the
		/// form instead of passing the close on, and SetParametersToXml saves it as ShowKeyPad.
		/// </summary>
		public static bool displayKeyPad;
		/// <summary>
		/// Resolved once per type; both the instance loader and the static GetKeyPadXmlTag read
		/// this same file.
		/// </summary>
		private static string KeyPadConfigFile = Path.Combine(Utlities.getPath(Utlities.PATHCONSTANTS.CAL_DATA_DIR), "KeyPadConfig.xml");

		/// <summary>
		/// Set when the form becomes visible and consumed by the next Activated event, which then
		/// hands focus back to the parent text box.
		/// </summary>
		public bool keypadActivate = false;
		public bool keypadShow = false;
		#region public accesors

		public delegate void ButtonClickedHandler(GUIEnum.IncrementMode mtIncrementMode);

		#endregion
		#region private member data
		/// <summary>
		/// Position restored in OnShown; captured in the constructor after the XML start position
		/// is applied, and again on DragDrop.
		/// </summary>
		private Point formLocation = new Point(0,0);
		/// <summary>
		/// Index of the fifth table column (ColumnCount is 5), which holds only unit buttons.
		/// </summary>
		private int unitColNum = 4;
		/// <summary>
		/// When true, losing focus hides the keypad; handlers clear it while they move focus to the
		/// parent so that move does not hide the form.
		/// </summary>
		public bool showOnFocusOnly = true;
		/// <summary>
		/// True means 7-8-9 on the top row, false means 1-2-3 on top; saved as Calc or Phone.
		/// </summary>
		public bool isCalcKeyPad = true;
		public double OpacityValue = 0.85;

		private TextWRepeatSpinButton parentRef = null;
		private TerminatorType crtTermType = TerminatorType.NONE;

		#endregion
		#region WinForm & child controls delcarations
		private System.Windows.Forms.Button btnEnter;
		private System.Windows.Forms.Button btncoma;
		private System.Windows.Forms.Button btn0;
		private System.Windows.Forms.Button btn9;
		private System.Windows.Forms.Button btn8;
		private System.Windows.Forms.Button btn7;
		private System.Windows.Forms.Button btn6;
		private System.Windows.Forms.Button btn5;
		private System.Windows.Forms.Button btn4;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnBksp;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnDB;
		private System.Windows.Forms.Button btnDeg;
		private System.Windows.Forms.Button btnMHz;
		private System.Windows.Forms.Button btnGHz;
		private System.Windows.Forms.Button btnKHz;
		private System.Windows.Forms.Button btnHz;
		private System.Windows.Forms.Button btnMeter;
		private System.Windows.Forms.Button btnKMeter;
		private System.Windows.Forms.Button btnCm;
		private System.Windows.Forms.Button btnMm;
		private System.Windows.Forms.Button btnUMeter;
		private System.Windows.Forms.Button btnDBm;
		private System.Windows.Forms.Button btnSec;
		private System.Windows.Forms.Button btnMSec;
		private System.Windows.Forms.Button btnUSec;
		private System.Windows.Forms.Button btnNSec;
		private System.Windows.Forms.Button btnPSec;
		private System.Windows.Forms.Button btnOhm;
		private RepeatButton repeatButton1;
		private RepeatButton repeatButton2;
		private System.Windows.Forms.Button btnplus;
		private System.Windows.Forms.Button btnminus;
		private System.Windows.Forms.Button btn_nU;
		private System.Windows.Forms.Button btn_uU;
		private System.Windows.Forms.Button btn_mU;
		private System.Windows.Forms.Button btn_U;
		private System.Windows.Forms.Button btn_fF;
		private System.Windows.Forms.Button btn_pF;
		private System.Windows.Forms.Button btn_uF;
		private System.Windows.Forms.Button btn_nF;
		private System.Windows.Forms.Button btn_mH;
		private System.Windows.Forms.Button btn_nH;
		private System.Windows.Forms.Button btn_pH;
		private System.Windows.Forms.Button btn_fH;
		private System.Windows.Forms.Button btn_uH;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region constructors, destructors and creators

		/// <summary>
		/// InitializeComponent must run before LoadXmlParameters, which changes Opacity and
		/// rearranges buttons in tableLayoutPanel1; formLocation is read afterwards so OnShown
		/// reapplies the configured position instead of the CenterParent placement.
		/// </summary>
		public KeyPadDialog(TextWRepeatSpinButton ParentSpinB)
		{
			InitializeComponent();
			parentRef = ParentSpinB;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			LoadXmlParameters();
			formLocation = new Point(Location.X, Location.Y);
		}
		#endregion

		#region public accessors
		[DescriptionAttribute("Fires when the up/down button is clicked."), CategoryAttribute("Action")]
		public event ButtonClickedHandler UpDwnBtnClicked;
		
		/// <summary>
		/// Skips the call when nobody subscribed, since invoking a null delegate would throw.
		/// </summary>
		protected virtual void OnUpDwnBtnClicked( GUIEnum.IncrementMode mtIncrementMode ) 
		{
			if ( UpDwnBtnClicked != null ) 
			{
				UpDwnBtnClicked( mtIncrementMode );
			}
		}
		
		public static bool DisplayKeyPad
		{
			get
			{
				return displayKeyPad;
			}
			set
			{
				displayKeyPad = value;
			}
		}
		#endregion

		#region Button Click handlers
		/// <summary>
		/// Sends the button caption as the keystroke, so btn7 types "7".
		/// </summary>
		private void numBtn_Click(object sender, System.EventArgs e) 
		{
			System.Windows.Forms.Button theBtn = (System.Windows.Forms.Button)sender;
			FocusKeyOnParentUpDown(theBtn.Text, false);			
		}

		/// <summary>
		/// SendKeys treats parentheses as grouping, so "(.)" types a period even though the button
		/// caption is a comma.
		/// </summary>
		private void percBtn_Click(object sender, System.EventArgs e) 
		{
			FocusKeyOnParentUpDown("(.)", false);
		}

		private void minusBtn_Click(object sender, System.EventArgs e) 
		{
			FocusKeyOnParentUpDown("(-)", false);
		}

		/// <summary>
		/// Braces are needed because a bare + means Shift to SendKeys.
		/// </summary>
		private void plusBtn_Click(object sender, System.EventArgs e) 
		{
			FocusKeyOnParentUpDown("{+}", false);
		}

		private void btnBksp_Click(object sender, System.EventArgs e) 
		{
			FocusKeyOnParentUpDown("{BKSP}", false);
			
		}

		/// <summary>
		/// Does nothing while the parent control is disabled; otherwise commits the entry and hides
		/// the keypad.
		/// </summary>
		private void btnEnter_Click(object sender, System.EventArgs e) 
		{
			if(parentRef != null && parentRef.upDownCtrl.Enabled) 
			{
				FocusKeyOnParentUpDown("{ENTER}", false);
				this.Visible = false;		
			}
		}

		/// <summary>
		/// Selecting the text first makes the single backspace delete the whole value.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e) 
		{
			FocusKeyOnParentUpDown("{BKSP}", true);
		}

		/// <summary>
		/// The order matters: End drops the selection to the end of the text, the prefix is then
		/// set from the caption (for example "kHz" gives KILO), and Enter commits the value with
		/// that prefix before the form hides.
		/// </summary>
		private void unitBtn_Click(object sender, EventArgs e)
		{
			if(parentRef != null) 
			{
				System.Windows.Forms.Button theBtn = (System.Windows.Forms.Button)sender;

				FocusKeyOnParentUpDown("{END}", true);
				parentRef.upDownCtrl.TerminatorPrefix = stringToPrefix(theBtn.Text);
				FocusKeyOnParentUpDown("{ENTER}", false);
				this.Visible = false;
			}
		}

		/// <summary>
		/// showOnFocusOnly is cleared while the parent handles the page step so focus moves during
		/// it cannot hide the keypad; subscribers are told afterwards.
		/// </summary>
		private void repeatButton1_Click(object sender, System.EventArgs e) 
		{
			if(parentRef != null) 
			{
				showOnFocusOnly = false;
				parentRef.repeatSpinButton1_SpinBtnClicked(GUIEnum.IncrementMode.mtPageUp);
				this.OnUpDwnBtnClicked( GUIEnum.IncrementMode.mtPageUp );
				showOnFocusOnly = true;
			}
		}

		private void repeatButton2_Click(object sender, System.EventArgs e) 
		{
			if(parentRef != null) 
			{
				showOnFocusOnly = false;
				parentRef.repeatSpinButton1_SpinBtnClicked(GUIEnum.IncrementMode.mtPageDown);
				this.OnUpDwnBtnClicked( GUIEnum.IncrementMode.mtPageDown );
				showOnFocusOnly = true;
			}
		}
		#endregion

		#region Private support functions

		/// <summary>
		/// Defaults to 300,200 when the file is missing. Any exception, such as malformed XML or
		/// non-numeric text, is swallowed and keeps whatever values were read before it; a
		/// TransparecyPercent of 85 gives an opacity of 0.85.
		/// </summary>
		private void LoadXmlParameters()
		{
					
			int last_X = 300;
			int last_Y = 200;

			try
			{
				if ( System.IO.File.Exists(KeyPadConfigFile ) )
				{
					XmlDocument xmlConfigDoc = new XmlDocument();
					// A null resolver stops the loader from fetching external DTDs or entities
					// referenced by the file.
					xmlConfigDoc.XmlResolver = null;
					xmlConfigDoc.Load( KeyPadConfigFile );
					
					XmlNode xmlNode;
					xmlNode = xmlConfigDoc.SelectSingleNode("/KeyPadConfig/TransparecyPercent");
					
					if ( xmlNode != null )
					{
						this.Opacity = Convert.ToInt32(xmlNode.InnerText)/100.0;
					}
					xmlNode = xmlConfigDoc.SelectSingleNode("/KeyPadConfig/KeyPadMode");
					// Only the exact text "Phone" switches layout; any other value keeps the
					// calculator layout.
					if ( (xmlNode != null) && (xmlNode.InnerText == "Phone" ) )
					{
						this.SetPhoneStyle();
					}
					xmlNode = xmlConfigDoc.SelectSingleNode("/KeyPadConfig/KeyPadStartX");
					if ( xmlNode != null )
					{
						last_X = Convert.ToInt32(xmlNode.InnerText);
					}
					xmlNode = xmlConfigDoc.SelectSingleNode("/KeyPadConfig/KeyPadStartY");
					if ( xmlNode != null )
					{
						last_Y = Convert.ToInt32(xmlNode.InnerText);
					}
				}
			}
			catch (Exception)
			{
			}

			// Runs on every path, so the form is always placed, at the defaults if nothing was
			// read.
			this.SetDesktopLocation( last_X, last_Y );

			Refresh();
		}

		/// <summary>
		/// Writes the current visibility flag, opacity as a percent (0.5 becomes 50), layout mode
		/// and screen position; if reading those throws, neutral values are written instead.
		/// </summary>
		private void SetParametersToXml()
		{
			string keypadVis = "";
			if ( displayKeyPad == true )
			{
				keypadVis = "true";
			}
			else
			{
				keypadVis = "false";
			}

			string mode = "";
			double transparency = 100;
			int keypadX=0;
			int keypadY=0;
			try
			{
				if (  isCalcKeyPad == true )
				{
					mode = "Calc";
				}
				else
				{
					mode = "Phone";
				}

				transparency = Opacity * 100;
				keypadX = Location.X;
				keypadY = Location.Y;
			}
			catch (Exception)
			{
				mode = "";
				transparency = 100;
				keypadX=0;
				keypadY=0;
			}

			string xmlString = "<KeyPadConfig>"  +
				"<ShowKeyPad>" + keypadVis + "</ShowKeyPad>" +
				"<TransparecyPercent>" + transparency + "</TransparecyPercent>" +
				"<KeyPadMode>" + mode + "</KeyPadMode>" +
				"<KeyPadStartX>" + keypadX + "</KeyPadStartX>" +
				"<KeyPadStartY>" + keypadY + "</KeyPadStartY>" +
				"</KeyPadConfig>";
			// Replaces the whole file each time.
			File.WriteAllText(KeyPadConfigFile, xmlString );
		}

		/// <summary>
		/// Returns the text of the first element named Tag anywhere in the file, e.g. "true" for
		/// "ShowKeyPad"; returns an empty string when the file is missing, the tag is absent or
		/// reading fails.
		/// </summary>
		public static string GetKeyPadXmlTag( string Tag )
		{
			string tagValue = "";

			try
			{
				if ( System.IO.File.Exists(KeyPadConfigFile ) )
				{

					using (XmlTextReader reader = new XmlTextReader(KeyPadConfigFile))
					{
						reader.DtdProcessing = DtdProcessing.Ignore;
						reader.XmlResolver = null;
						if(reader.ReadToFollowing(Tag))  tagValue += reader.ReadElementContentAsString();
					}
				}
			}
			catch (Exception)
			{
			}

			return tagValue;
		}

		/// <summary>
		/// Swaps rows 0 and 2 of the first three columns back to 7-8-9 on top; the guard makes
		/// repeated calls do nothing.
		/// </summary>
		private void SetCalcStyle() 
		{
			if(isCalcKeyPad) return;

			tableLayoutPanel1.Controls.Add(this.btn7, 0, 0);
			tableLayoutPanel1.Controls.Add(this.btn1, 0, 2);
			tableLayoutPanel1.Controls.Add(this.btn8, 1, 0);
			tableLayoutPanel1.Controls.Add(this.btn2, 1, 2);
			tableLayoutPanel1.Controls.Add(this.btn3, 2, 2);
			tableLayoutPanel1.Controls.Add(this.btn9, 2, 0);
			isCalcKeyPad = true;
			Refresh();
		}

		/// <summary>
		/// Mirror of SetCalcStyle, putting 1-2-3 on the top row and 7-8-9 on row 2.
		/// </summary>
		private void SetPhoneStyle() 
		{
			if(!isCalcKeyPad) return;
			
			tableLayoutPanel1.Controls.Add(this.btn7, 0, 2);
			tableLayoutPanel1.Controls.Add(this.btn1, 0, 0);
			tableLayoutPanel1.Controls.Add(this.btn8, 1, 2);
			tableLayoutPanel1.Controls.Add(this.btn2, 1, 0);
			tableLayoutPanel1.Controls.Add(this.btn3, 2, 0);
			tableLayoutPanel1.Controls.Add(this.btn9, 2, 2);
			isCalcKeyPad = false;
			Refresh();
		}

		
		/// <summary>
		/// Does nothing unless the parent, its control and the key are all present. The previous
		/// showOnFocusOnly value is restored afterwards, and SendWait blocks until the keys are
		/// processed so the flag is not restored too early.
		/// </summary>
		void  FocusKeyOnParentUpDown(string theKey, bool selectText)
		{
			if(parentRef != null && parentRef.upDownCtrl != null && theKey != null) 
			{
				bool prevState = showOnFocusOnly;
				showOnFocusOnly = false;

				if(selectText) parentRef.upDownCtrl.SelectText();
				else parentRef.upDownCtrl.Focus();
				SendKeys.SendWait(theKey);

				showOnFocusOnly = prevState;
			}
		}

		/// <summary>
		/// Checks rows 0 to 4 of the unit column, hides and detaches any button found, so the
		/// column is empty before a new family is added; the buttons stay alive as fields and can
		/// be placed again.
		/// </summary>
		public void  ClearUnitColumn()
		{
			for(int i=0; i<=4; i++) 
			{
				System.Windows.Forms.Control temp = null;
				temp = tableLayoutPanel1.GetControlFromPosition(unitColNum,  i);
				if(temp  != null)
				{
					temp.Visible = false; 
					tableLayoutPanel1.Controls.Remove(temp);
				}
			}
			crtTermType = TerminatorType.NONE;
		}

		/// <summary>
		/// Like every Add method below, clears first so families never mix, then fills rows from
		/// the top (GHz at row 0 down to Hz at row 3).
		/// </summary>
		public void  AddFreqUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnGHz, unitColNum, 0);
			btnGHz.Visible = true;
						
			tableLayoutPanel1.Controls.Add(btnMHz, unitColNum, 1);
			btnMHz.Visible = true;

			tableLayoutPanel1.Controls.Add(btnKHz, unitColNum, 2);
			btnKHz.Visible = true;

			tableLayoutPanel1.Controls.Add(btnHz, unitColNum, 3);
			btnHz.Visible = true;
		}

		
		public void  AddMetricUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnKMeter, unitColNum, 0);
			btnKMeter.Visible = true;
						
			tableLayoutPanel1.Controls.Add(btnMeter, unitColNum, 1);
			btnMeter.Visible = true;

			tableLayoutPanel1.Controls.Add(btnCm, unitColNum, 2);
			btnCm.Visible = true;

			tableLayoutPanel1.Controls.Add(btnMm, unitColNum, 3);
			btnMm.Visible = true;

			tableLayoutPanel1.Controls.Add(btnUMeter, unitColNum, 4);
			btnUMeter.Visible = true;
		}

		public void  AddDBUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnDB, unitColNum, 0);
			btnDB.Visible = true;
		}

		public void  AddDegUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnDeg, unitColNum, 0);
			btnDeg.Visible = true;
		}

		public void  AddDBmUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnDBm, unitColNum, 0);
			btnDBm.Visible = true;
		}

		
		public void  AddTimeUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnSec, unitColNum, 0);
			btnSec.Visible = true;
						
			tableLayoutPanel1.Controls.Add(btnMSec, unitColNum, 1);
			btnMSec.Visible = true;

			tableLayoutPanel1.Controls.Add(btnUSec, unitColNum, 2);
			btnUSec.Visible = true;

			tableLayoutPanel1.Controls.Add(btnNSec, unitColNum, 3);
			btnNSec.Visible = true;

			tableLayoutPanel1.Controls.Add(btnPSec, unitColNum, 4);
			btnPSec.Visible = true;
		}

		public void  AddOhmUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btnOhm, unitColNum, 0);
			btnOhm.Visible = true;
		}

		
		public void  AddUnitLessUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btn_nU, unitColNum, 0);
			btn_nU.Visible = true;
						
			tableLayoutPanel1.Controls.Add(btn_uU, unitColNum, 1);
			btn_uU.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_mU, unitColNum, 2);
			btn_mU.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_U, unitColNum, 3);
			btn_U.Visible = true;
		}

		public void  AddFaradUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btn_fF, unitColNum, 0);
			btn_fF.Visible = true;
						
			tableLayoutPanel1.Controls.Add(btn_pF, unitColNum, 1);
			btn_pF.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_nF, unitColNum, 2);
			btn_nF.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_uF, unitColNum, 3);
			btn_uF.Visible = true;
		}
		
		public void  AddHenryUnits()
		{
			ClearUnitColumn();

			tableLayoutPanel1.Controls.Add(btn_fH, unitColNum, 0);
			btn_fH.Visible = true;
						
			tableLayoutPanel1.Controls.Add(btn_pH, unitColNum, 1);
			btn_pH.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_nH, unitColNum, 2);
			btn_nH.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_uH, unitColNum, 3);
			btn_uH.Visible = true;

			tableLayoutPanel1.Controls.Add(btn_mH, unitColNum, 4);
			btn_mH.Visible = true;
		}

		/// <summary>
		/// RATIO and VSWR both get the single dB button; any type without a case leaves the unit
		/// column empty.
		/// </summary>
		public void AddUnits( TerminatorType Type )
		{
			crtTermType=Type;
			switch(Type) 
			{
				case TerminatorType.FREQUENCY: 
					AddFreqUnits();
					break;
				case TerminatorType.RATIO: 
				case TerminatorType.VSWR:
					AddDBUnits();
					break;
				case TerminatorType.DISTANCE:
					AddMetricUnits();
					break;
				case TerminatorType.PHASE:
					AddDegUnits();
					break;
				case TerminatorType.POWERABS:
					AddDBmUnits();
					break;
				case TerminatorType.TIME:
					AddTimeUnits();
					break;
				case TerminatorType.IMPEDANCE:
					AddOhmUnits();
					break;
				case TerminatorType.UNITLESS:
					AddUnitLessUnits();
					break;
				case TerminatorType.FARAD:
					AddFaradUnits();
					break;
				case TerminatorType.HENRY:
					AddHenryUnits();
					break;
				default:
					ClearUnitColumn();
					break;
			}
		}


		/// <summary>
		/// Maps a unit caption to its prefix by the leading letter, e.g. "us" gives MICRO and "pF"
		/// gives PICO; captions with no prefix such as "Hz", "m", "s", "dB" or "U" fall to BASE.
		/// </summary>
		private TerminatorPrefix stringToPrefix(string StrPrefix) 
		{
			switch(StrPrefix) {
				case "GHz":
					return TerminatorPrefix.GIGA;
				case "MHz":
					return TerminatorPrefix.MEGA;
				case "kHz":
				case "km":
					return TerminatorPrefix.KILO;
				case "cm":
					return TerminatorPrefix.CENTI;
				case "mm":
				case "ms":
				case "mU":
				case "mH":
					return TerminatorPrefix.MILLI;
				case "us":
				case "um":
				case "uU":
				case "uF":
				case "uH":
					return TerminatorPrefix.MICRO;
				case "ns":
				case "nU":
				case "nF":
				case "nH":
					return TerminatorPrefix.NANO;
				case "ps":
				case "pF":
				case "pH":
					return TerminatorPrefix.PICO;
				case "fF":
				case "fH":
					return TerminatorPrefix.FEMTO;
				default:
					return TerminatorPrefix.BASE;
			}
		}

		/// <summary>
		/// Hides on losing focus only while showOnFocusOnly is set.
		/// </summary>
		private void KeyPadDialog_Leave(object sender, System.EventArgs e)
		{
			if(showOnFocusOnly) this.Visible = false;
		}

		
		/// <summary>
		/// Modifier bits are masked off, so Shift+1 is treated like 1. Mapped keys select and click
		/// the matching button, so they take the same path as a mouse click. Every key returns
		/// true, so no key reaches the child controls.
		/// </summary>
		protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
		{
			Keys keyCode = keyData & Keys.KeyCode;

			Button keyToPerform = null;

			switch (keyCode)
			{
				// Escape only hides the form; it sends nothing to the parent.
				case Keys.Escape	: this.Visible = false;break;
				case Keys.D0 :
				case Keys.NumPad0	: keyToPerform = btn0;break;;
				case Keys.D1 :
				case Keys.NumPad1	: keyToPerform = btn1;break;
				case Keys.D2 :
				case Keys.NumPad2	: keyToPerform = btn2;break;
				case Keys.D3 :
				case Keys.NumPad3	: keyToPerform = btn3;break;
				case Keys.D4 :
				case Keys.NumPad4	: keyToPerform = btn4;break;
				case Keys.D5 :
				case Keys.NumPad5	: keyToPerform = btn5;break;
				case Keys.D6 :
				case Keys.NumPad6	: keyToPerform = btn6;break;
				case Keys.D7 :
				case Keys.NumPad7	: keyToPerform = btn7;break;
				case Keys.D8 :
				case Keys.NumPad8	: keyToPerform = btn8;break;
				case Keys.D9 :
				case Keys.NumPad9	: keyToPerform = btn9;break;
				case Keys.Add :
				case Keys.Oemplus	: keyToPerform = btnplus;break;
				case Keys.Subtract :
				case Keys.OemMinus	: keyToPerform = btnminus;break;
				case Keys.Back		: keyToPerform = btnBksp;break;
				case Keys.Decimal :
				case Keys.OemPeriod	: keyToPerform = btncoma;break;
				// Up and Down reach the parent as page steps through the repeat buttons.
				case Keys.Up		: keyToPerform = repeatButton1;break;
				case Keys.Down		: keyToPerform = repeatButton2;break;
				case Keys.Return	: keyToPerform = btnEnter;break;
			}

			if ( keyToPerform != null )
			{
				keyToPerform.Select();
				keyToPerform.PerformClick();
			}
			
			return true;
		}
		#endregion

		#region window event handlers

		/// <summary>
		/// While DisplayKeyPad is set the form is hidden and the base handler is not called, so
		/// Closing subscribers are not notified.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if ( DisplayKeyPad ) this.Visible = false;
			else base.OnClosing(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			if( DisplayKeyPad) this.Visible = false;
			else base.OnClosed (e);
		}
		
		/// <summary>
		/// Restores the saved position on first show, overriding the start position chosen by the
		/// form.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			this.SetDesktopLocation(this.formLocation.X,this.formLocation.Y);
			base.OnShown (e);
		}

		#endregion

		/// <summary>
		/// Both flags follow visibility, so becoming visible arms the focus hand-off in the
		/// Activated handler.
		/// </summary>
		private void KeyPadDialog_VisibleChanged(object sender, EventArgs e)
		{
			if ( this.Visible )
			{
				keypadActivate = true;
				keypadShow = true;
			}
			else
			{
				keypadActivate = false;
				keypadShow = false;
			}
		}

		/// <summary>
		/// Runs only on the first activation after becoming visible: it disarms the hand-off, keeps
		/// keypadShow set so Deactivate will not hide the form, and returns focus to the parent
		/// text box.
		/// </summary>
		private void KeyPadDialog_Activated(object sender, EventArgs e)
		{
			if ( keypadActivate )
			{
				keypadActivate = false;
				keypadShow = true;
				parentRef.upDownCtrl.Focus();

			}
		}

		/// <summary>
		/// Hides only when both flags are false.
		/// </summary>
		private void KeyPadDialog_Deactivate(object sender, EventArgs e)
		{
			if ( (keypadShow == false ) && (keypadActivate == false ) )
			{
				this.Visible = false;
			}
		}

		private void KeyPadDialog_DragDrop(object sender, DragEventArgs e)
		{
			formLocation = new Point(Location.X, Location.Y);
		}

		/// <summary>
		/// Settings are saved first, while Location and Opacity can still be read, before the child
		/// components are disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			SetParametersToXml();
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnEnter = new System.Windows.Forms.Button();
			this.btncoma = new System.Windows.Forms.Button();
			this.btn0 = new System.Windows.Forms.Button();
			this.btn9 = new System.Windows.Forms.Button();
			this.btn8 = new System.Windows.Forms.Button();
			this.btn7 = new System.Windows.Forms.Button();
			this.btn6 = new System.Windows.Forms.Button();
			this.btn5 = new System.Windows.Forms.Button();
			this.btn4 = new System.Windows.Forms.Button();
			this.btn3 = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn1 = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnBksp = new System.Windows.Forms.Button();
			this.btnminus = new System.Windows.Forms.Button();
			this.btnplus = new System.Windows.Forms.Button();
			this.btnDB = new System.Windows.Forms.Button();
			this.btnDeg = new System.Windows.Forms.Button();
			this.btnMHz = new System.Windows.Forms.Button();
			this.btnGHz = new System.Windows.Forms.Button();
			this.btnKHz = new System.Windows.Forms.Button();
			this.btnHz = new System.Windows.Forms.Button();
			this.btnMeter = new System.Windows.Forms.Button();
			this.btnKMeter = new System.Windows.Forms.Button();
			this.btnCm = new System.Windows.Forms.Button();
			this.btnMm = new System.Windows.Forms.Button();
			this.btnUMeter = new System.Windows.Forms.Button();
			this.btnDBm = new System.Windows.Forms.Button();
			this.btnSec = new System.Windows.Forms.Button();
			this.btnMSec = new System.Windows.Forms.Button();
			this.btnUSec = new System.Windows.Forms.Button();
			this.btnNSec = new System.Windows.Forms.Button();
			this.btnPSec = new System.Windows.Forms.Button();
			this.btnOhm = new System.Windows.Forms.Button();
			this.btn_nU = new System.Windows.Forms.Button();
			this.btn_uU = new System.Windows.Forms.Button();
			this.btn_mU = new System.Windows.Forms.Button();
			this.btn_U = new System.Windows.Forms.Button();
			this.btn_fF = new System.Windows.Forms.Button();
			this.btn_pF = new System.Windows.Forms.Button();
			this.btn_uF = new System.Windows.Forms.Button();
			this.btn_nF = new System.Windows.Forms.Button();
			this.btn_mH = new System.Windows.Forms.Button();
			this.btn_nH = new System.Windows.Forms.Button();
			this.btn_pH = new System.Windows.Forms.Button();
			this.btn_fH = new System.Windows.Forms.Button();
			this.btn_uH = new System.Windows.Forms.Button();
			this.repeatButton1 = new SolriFen.MainTextBoxComponents.RepeatButton();
			this.repeatButton2 = new SolriFen.MainTextBoxComponents.RepeatButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEnter
			// 
			this.btnEnter.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tableLayoutPanel1.SetColumnSpan(this.btnEnter, 2);
			this.btnEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEnter.Location = new System.Drawing.Point(3, 195);
			this.btnEnter.Name = "btnEnter";
			this.btnEnter.Size = new System.Drawing.Size(106, 42);
			this.btnEnter.TabIndex = 63;
			this.btnEnter.Text = "Enter";
			this.btnEnter.UseVisualStyleBackColor = false;
			this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
			// 
			// btncoma
			// 
			this.btncoma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btncoma.Location = new System.Drawing.Point(115, 147);
			this.btncoma.Name = "btncoma";
			this.btncoma.Size = new System.Drawing.Size(50, 42);
			this.btncoma.TabIndex = 62;
			this.btncoma.Text = ",";
			this.btncoma.UseVisualStyleBackColor = true;
			this.btncoma.Click += new System.EventHandler(this.percBtn_Click);
			// 
			// btn0
			// 
			this.btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn0.Location = new System.Drawing.Point(59, 147);
			this.btn0.Name = "btn0";
			this.btn0.Size = new System.Drawing.Size(50, 42);
			this.btn0.TabIndex = 61;
			this.btn0.Text = "0";
			this.btn0.UseVisualStyleBackColor = true;
			this.btn0.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn9
			// 
			this.btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn9.Location = new System.Drawing.Point(115, 3);
			this.btn9.Name = "btn9";
			this.btn9.Size = new System.Drawing.Size(50, 42);
			this.btn9.TabIndex = 60;
			this.btn9.Text = "9";
			this.btn9.UseVisualStyleBackColor = true;
			this.btn9.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn8
			// 
			this.btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn8.Location = new System.Drawing.Point(59, 3);
			this.btn8.Name = "btn8";
			this.btn8.Size = new System.Drawing.Size(50, 42);
			this.btn8.TabIndex = 59;
			this.btn8.Text = "8";
			this.btn8.UseVisualStyleBackColor = true;
			this.btn8.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn7
			// 
			this.btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn7.Location = new System.Drawing.Point(3, 3);
			this.btn7.Name = "btn7";
			this.btn7.Size = new System.Drawing.Size(50, 42);
			this.btn7.TabIndex = 58;
			this.btn7.Text = "7";
			this.btn7.UseVisualStyleBackColor = true;
			this.btn7.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn6
			// 
			this.btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn6.Location = new System.Drawing.Point(115, 51);
			this.btn6.Name = "btn6";
			this.btn6.Size = new System.Drawing.Size(50, 42);
			this.btn6.TabIndex = 57;
			this.btn6.Text = "6";
			this.btn6.UseVisualStyleBackColor = true;
			this.btn6.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn5
			// 
			this.btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn5.Location = new System.Drawing.Point(59, 51);
			this.btn5.Name = "btn5";
			this.btn5.Size = new System.Drawing.Size(50, 42);
			this.btn5.TabIndex = 56;
			this.btn5.Text = "5";
			this.btn5.UseVisualStyleBackColor = true;
			this.btn5.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn4
			// 
			this.btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn4.Location = new System.Drawing.Point(3, 51);
			this.btn4.Name = "btn4";
			this.btn4.Size = new System.Drawing.Size(50, 42);
			this.btn4.TabIndex = 55;
			this.btn4.Text = "4";
			this.btn4.UseVisualStyleBackColor = true;
			this.btn4.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn3
			// 
			this.btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn3.Location = new System.Drawing.Point(115, 99);
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(50, 42);
			this.btn3.TabIndex = 54;
			this.btn3.Text = "3";
			this.btn3.UseVisualStyleBackColor = true;
			this.btn3.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn2
			// 
			this.btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn2.Location = new System.Drawing.Point(59, 99);
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(50, 42);
			this.btn2.TabIndex = 53;
			this.btn2.Text = "2";
			this.btn2.UseVisualStyleBackColor = true;
			this.btn2.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// btn1
			// 
			this.btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn1.Location = new System.Drawing.Point(3, 99);
			this.btn1.Name = "btn1";
			this.btn1.Size = new System.Drawing.Size(50, 42);
			this.btn1.TabIndex = 52;
			this.btn1.Text = "1";
			this.btn1.UseVisualStyleBackColor = true;
			this.btn1.Click += new System.EventHandler(this.numBtn_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.btn5, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.btn6, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.btn4, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btn0, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnClear, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.btn7, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn8, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn2, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn3, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn9, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnBksp, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.btncoma, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.repeatButton1, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.repeatButton2, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnminus, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnplus, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnEnter, 0, 4);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 20);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(224, 240);
			this.tableLayoutPanel1.TabIndex = 64;
			// 
			// btnClear
			// 
			this.btnClear.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tableLayoutPanel1.SetColumnSpan(this.btnClear, 2);
			this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClear.Location = new System.Drawing.Point(115, 195);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(106, 42);
			this.btnClear.TabIndex = 67;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnBksp
			// 
			this.btnBksp.AutoSize = true;
			this.btnBksp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBksp.Location = new System.Drawing.Point(3, 147);
			this.btnBksp.Name = "btnBksp";
			this.btnBksp.Size = new System.Drawing.Size(50, 42);
			this.btnBksp.TabIndex = 66;
			this.btnBksp.Text = "Bksp";
			this.btnBksp.UseVisualStyleBackColor = true;
			this.btnBksp.Click += new System.EventHandler(this.btnBksp_Click);
			// 
			// btnminus
			// 
			this.btnminus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnminus.Location = new System.Drawing.Point(171, 99);
			this.btnminus.Name = "btnminus";
			this.btnminus.Size = new System.Drawing.Size(50, 42);
			this.btnminus.TabIndex = 68;
			this.btnminus.Text = "-";
			this.btnminus.UseVisualStyleBackColor = true;
			this.btnminus.Click += new System.EventHandler(this.minusBtn_Click);
			// 
			// btnplus
			// 
			this.btnplus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnplus.Location = new System.Drawing.Point(171, 147);
			this.btnplus.Name = "btnplus";
			this.btnplus.Size = new System.Drawing.Size(50, 42);
			this.btnplus.TabIndex = 69;
			this.btnplus.Text = "+";
			this.btnplus.UseVisualStyleBackColor = true;
			this.btnplus.Click += new System.EventHandler(this.plusBtn_Click);
			// 
			// btnDB
			// 
			this.btnDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDB.Location = new System.Drawing.Point(1, 1);
			this.btnDB.Name = "btnDB";
			this.btnDB.Size = new System.Drawing.Size(50, 42);
			this.btnDB.TabIndex = 68;
			this.btnDB.Text = "dB";
			this.btnDB.UseVisualStyleBackColor = true;
			this.btnDB.Visible = false;
			this.btnDB.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnDeg
			// 
			this.btnDeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDeg.Location = new System.Drawing.Point(1, 1);
			this.btnDeg.Name = "btnDeg";
			this.btnDeg.Size = new System.Drawing.Size(50, 42);
			this.btnDeg.TabIndex = 69;
			this.btnDeg.Text = "°";
			this.btnDeg.UseVisualStyleBackColor = true;
			this.btnDeg.Visible = false;
			this.btnDeg.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnMHz
			// 
			this.btnMHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMHz.Location = new System.Drawing.Point(1, 1);
			this.btnMHz.Name = "btnMHz";
			this.btnMHz.Size = new System.Drawing.Size(50, 42);
			this.btnMHz.TabIndex = 70;
			this.btnMHz.Text = "MHz";
			this.btnMHz.UseVisualStyleBackColor = true;
			this.btnMHz.Visible = false;
			this.btnMHz.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnGHz
			// 
			this.btnGHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnGHz.Location = new System.Drawing.Point(1, 1);
			this.btnGHz.Name = "btnGHz";
			this.btnGHz.Size = new System.Drawing.Size(50, 42);
			this.btnGHz.TabIndex = 71;
			this.btnGHz.Text = "GHz";
			this.btnGHz.UseVisualStyleBackColor = true;
			this.btnGHz.Visible = false;
			this.btnGHz.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnKHz
			// 
			this.btnKHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnKHz.Location = new System.Drawing.Point(1, 1);
			this.btnKHz.Name = "btnKHz";
			this.btnKHz.Size = new System.Drawing.Size(50, 42);
			this.btnKHz.TabIndex = 72;
			this.btnKHz.Text = "kHz";
			this.btnKHz.UseVisualStyleBackColor = true;
			this.btnKHz.Visible = false;
			this.btnKHz.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnHz
			// 
			this.btnHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHz.Location = new System.Drawing.Point(1, 1);
			this.btnHz.Name = "btnHz";
			this.btnHz.Size = new System.Drawing.Size(50, 42);
			this.btnHz.TabIndex = 73;
			this.btnHz.Text = "Hz";
			this.btnHz.UseVisualStyleBackColor = true;
			this.btnHz.Visible = false;
			this.btnHz.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnMeter
			// 
			this.btnMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMeter.Location = new System.Drawing.Point(1, 1);
			this.btnMeter.Name = "btnMeter";
			this.btnMeter.Size = new System.Drawing.Size(50, 42);
			this.btnMeter.TabIndex = 74;
			this.btnMeter.Text = "m";
			this.btnMeter.UseVisualStyleBackColor = true;
			this.btnMeter.Visible = false;
			this.btnMeter.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnKMeter
			// 
			this.btnKMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnKMeter.Location = new System.Drawing.Point(1, 1);
			this.btnKMeter.Name = "btnKMeter";
			this.btnKMeter.Size = new System.Drawing.Size(50, 42);
			this.btnKMeter.TabIndex = 75;
			this.btnKMeter.Text = "km";
			this.btnKMeter.UseVisualStyleBackColor = true;
			this.btnKMeter.Visible = false;
			this.btnKMeter.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnCm
			// 
			this.btnCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCm.Location = new System.Drawing.Point(1, 1);
			this.btnCm.Name = "btnCm";
			this.btnCm.Size = new System.Drawing.Size(50, 42);
			this.btnCm.TabIndex = 76;
			this.btnCm.Text = "cm";
			this.btnCm.UseVisualStyleBackColor = true;
			this.btnCm.Visible = false;
			this.btnCm.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnMm
			// 
			this.btnMm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMm.Location = new System.Drawing.Point(1, 1);
			this.btnMm.Name = "btnMm";
			this.btnMm.Size = new System.Drawing.Size(50, 42);
			this.btnMm.TabIndex = 77;
			this.btnMm.Text = "mm";
			this.btnMm.UseVisualStyleBackColor = true;
			this.btnMm.Visible = false;
			this.btnMm.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnUMeter
			// 
			this.btnUMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUMeter.Location = new System.Drawing.Point(1, 1);
			this.btnUMeter.Name = "btnUMeter";
			this.btnUMeter.Size = new System.Drawing.Size(50, 42);
			this.btnUMeter.TabIndex = 78;
			this.btnUMeter.Text = "um";
			this.btnUMeter.UseVisualStyleBackColor = true;
			this.btnUMeter.Visible = false;
			this.btnUMeter.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnDBm
			// 
			this.btnDBm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDBm.Location = new System.Drawing.Point(1, 1);
			this.btnDBm.Name = "btnDBm";
			this.btnDBm.Size = new System.Drawing.Size(50, 42);
			this.btnDBm.TabIndex = 79;
			this.btnDBm.Text = "dBm";
			this.btnDBm.UseVisualStyleBackColor = true;
			this.btnDBm.Visible = false;
			this.btnDBm.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnSec
			// 
			this.btnSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSec.Location = new System.Drawing.Point(1, 1);
			this.btnSec.Name = "btnSec";
			this.btnSec.Size = new System.Drawing.Size(50, 42);
			this.btnSec.TabIndex = 80;
			this.btnSec.Text = "s";
			this.btnSec.UseVisualStyleBackColor = true;
			this.btnSec.Visible = false;
			this.btnSec.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnMSec
			// 
			this.btnMSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMSec.Location = new System.Drawing.Point(1, 1);
			this.btnMSec.Name = "btnMSec";
			this.btnMSec.Size = new System.Drawing.Size(50, 42);
			this.btnMSec.TabIndex = 81;
			this.btnMSec.Text = "ms";
			this.btnMSec.UseVisualStyleBackColor = true;
			this.btnMSec.Visible = false;
			this.btnMSec.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnUSec
			// 
			this.btnUSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUSec.Location = new System.Drawing.Point(1, 1);
			this.btnUSec.Name = "btnUSec";
			this.btnUSec.Size = new System.Drawing.Size(50, 42);
			this.btnUSec.TabIndex = 82;
			this.btnUSec.Text = "us";
			this.btnUSec.UseVisualStyleBackColor = true;
			this.btnUSec.Visible = false;
			this.btnUSec.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnNSec
			// 
			this.btnNSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNSec.Location = new System.Drawing.Point(1, 1);
			this.btnNSec.Name = "btnNSec";
			this.btnNSec.Size = new System.Drawing.Size(50, 42);
			this.btnNSec.TabIndex = 83;
			this.btnNSec.Text = "ns";
			this.btnNSec.UseVisualStyleBackColor = true;
			this.btnNSec.Visible = false;
			this.btnNSec.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnPSec
			// 
			this.btnPSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPSec.Location = new System.Drawing.Point(1, 1);
			this.btnPSec.Name = "btnPSec";
			this.btnPSec.Size = new System.Drawing.Size(50, 42);
			this.btnPSec.TabIndex = 84;
			this.btnPSec.Text = "ps";
			this.btnPSec.UseVisualStyleBackColor = true;
			this.btnPSec.Visible = false;
			this.btnPSec.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btnOhm
			// 
			this.btnOhm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOhm.Location = new System.Drawing.Point(1, 1);
			this.btnOhm.Name = "btnOhm";
			this.btnOhm.Size = new System.Drawing.Size(50, 42);
			this.btnOhm.TabIndex = 85;
			this.btnOhm.Text = "Ω";
			this.btnOhm.UseVisualStyleBackColor = true;
			this.btnOhm.Visible = false;
			this.btnOhm.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_nU
			// 
			this.btn_nU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_nU.Location = new System.Drawing.Point(0, 0);
			this.btn_nU.Name = "btn_nU";
			this.btn_nU.Size = new System.Drawing.Size(50, 42);
			this.btn_nU.TabIndex = 86;
			this.btn_nU.Text = "nU";
			this.btn_nU.UseVisualStyleBackColor = true;
			this.btn_nU.Visible = false;
			this.btn_nU.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_uU
			// 
			this.btn_uU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_uU.Location = new System.Drawing.Point(0, 0);
			this.btn_uU.Name = "btn_uU";
			this.btn_uU.Size = new System.Drawing.Size(50, 42);
			this.btn_uU.TabIndex = 87;
			this.btn_uU.Text = "uU";
			this.btn_uU.UseVisualStyleBackColor = true;
			this.btn_uU.Visible = false;
			this.btn_uU.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_mU
			// 
			this.btn_mU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_mU.Location = new System.Drawing.Point(0, 0);
			this.btn_mU.Name = "btn_mU";
			this.btn_mU.Size = new System.Drawing.Size(50, 42);
			this.btn_mU.TabIndex = 88;
			this.btn_mU.Text = "mU";
			this.btn_mU.UseVisualStyleBackColor = true;
			this.btn_mU.Visible = false;
			this.btn_mU.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_U
			// 
			this.btn_U.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_U.Location = new System.Drawing.Point(0, 0);
			this.btn_U.Name = "btn_U";
			this.btn_U.Size = new System.Drawing.Size(50, 42);
			this.btn_U.TabIndex = 89;
			this.btn_U.Text = "U";
			this.btn_U.UseVisualStyleBackColor = true;
			this.btn_U.Visible = false;
			this.btn_U.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_fF
			// 
			this.btn_fF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_fF.Location = new System.Drawing.Point(0, 0);
			this.btn_fF.Name = "btn_fF";
			this.btn_fF.Size = new System.Drawing.Size(50, 42);
			this.btn_fF.TabIndex = 90;
			this.btn_fF.Text = "fF";
			this.btn_fF.UseVisualStyleBackColor = true;
			this.btn_fF.Visible = false;
			this.btn_fF.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_pF
			// 
			this.btn_pF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_pF.Location = new System.Drawing.Point(0, 0);
			this.btn_pF.Name = "btn_pF";
			this.btn_pF.Size = new System.Drawing.Size(50, 42);
			this.btn_pF.TabIndex = 91;
			this.btn_pF.Text = "pF";
			this.btn_pF.UseVisualStyleBackColor = true;
			this.btn_pF.Visible = false;
			this.btn_pF.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_uF
			// 
			this.btn_uF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_uF.Location = new System.Drawing.Point(0, 0);
			this.btn_uF.Name = "btn_uF";
			this.btn_uF.Size = new System.Drawing.Size(50, 42);
			this.btn_uF.TabIndex = 92;
			this.btn_uF.Text = "uF";
			this.btn_uF.UseVisualStyleBackColor = true;
			this.btn_uF.Visible = false;
			this.btn_uF.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_nF
			// 
			this.btn_nF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_nF.Location = new System.Drawing.Point(0, 0);
			this.btn_nF.Name = "btn_nF";
			this.btn_nF.Size = new System.Drawing.Size(50, 42);
			this.btn_nF.TabIndex = 93;
			this.btn_nF.Text = "nF";
			this.btn_nF.UseVisualStyleBackColor = true;
			this.btn_nF.Visible = false;
			this.btn_nF.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_mH
			// 
			this.btn_mH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_mH.Location = new System.Drawing.Point(0, 0);
			this.btn_mH.Name = "btn_mH";
			this.btn_mH.Size = new System.Drawing.Size(50, 42);
			this.btn_mH.TabIndex = 94;
			this.btn_mH.Text = "mH";
			this.btn_mH.UseVisualStyleBackColor = true;
			this.btn_mH.Visible = false;
			this.btn_mH.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_nH
			// 
			this.btn_nH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_nH.Location = new System.Drawing.Point(0, 0);
			this.btn_nH.Name = "btn_nH";
			this.btn_nH.Size = new System.Drawing.Size(50, 42);
			this.btn_nH.TabIndex = 95;
			this.btn_nH.Text = "nH";
			this.btn_nH.UseVisualStyleBackColor = true;
			this.btn_nH.Visible = false;
			this.btn_nH.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_pH
			// 
			this.btn_pH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_pH.Location = new System.Drawing.Point(0, 0);
			this.btn_pH.Name = "btn_pH";
			this.btn_pH.Size = new System.Drawing.Size(50, 42);
			this.btn_pH.TabIndex = 96;
			this.btn_pH.Text = "pH";
			this.btn_pH.UseVisualStyleBackColor = true;
			this.btn_pH.Visible = false;
			this.btn_pH.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_fH
			// 
			this.btn_fH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_fH.Location = new System.Drawing.Point(0, 0);
			this.btn_fH.Name = "btn_fH";
			this.btn_fH.Size = new System.Drawing.Size(50, 42);
			this.btn_fH.TabIndex = 97;
			this.btn_fH.Text = "fH";
			this.btn_fH.UseVisualStyleBackColor = true;
			this.btn_fH.Visible = false;
			this.btn_fH.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// btn_uH
			// 
			this.btn_uH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn_uH.Location = new System.Drawing.Point(0, 0);
			this.btn_uH.Name = "btn_uH";
			this.btn_uH.Size = new System.Drawing.Size(50, 42);
			this.btn_uH.TabIndex = 98;
			this.btn_uH.Text = "uH";
			this.btn_uH.UseVisualStyleBackColor = true;
			this.btn_uH.Visible = false;
			this.btn_uH.Click += new System.EventHandler(this.unitBtn_Click);
			// 
			// repeatButton1
			// 
			this.repeatButton1.Font = new System.Drawing.Font("Arial Narrow", 14.25F);
			this.repeatButton1.InitialDelay = 100;
			this.repeatButton1.Location = new System.Drawing.Point(171, 3);
			this.repeatButton1.Name = "repeatButton1";
			this.repeatButton1.RepeatDelay = 50;
			this.repeatButton1.RotateText = false;
			this.repeatButton1.Size = new System.Drawing.Size(50, 42);
			this.repeatButton1.TabIndex = 100;
			this.repeatButton1.Text = "^";
			this.repeatButton1.UseVisualStyleBackColor = true;
			this.repeatButton1.Click += new System.EventHandler(this.repeatButton1_Click);
			// 
			// repeatButton2
			// 
			this.repeatButton2.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.repeatButton2.InitialDelay = 100;
			this.repeatButton2.Location = new System.Drawing.Point(171, 51);
			this.repeatButton2.Name = "repeatButton2";
			this.repeatButton2.RepeatDelay = 50;
			this.repeatButton2.RotateText = false;
			this.repeatButton2.Size = new System.Drawing.Size(50, 42);
			this.repeatButton2.TabIndex = 101;
			this.repeatButton2.Text = "v";
			this.repeatButton2.UseVisualStyleBackColor = true;
			this.repeatButton2.Click += new System.EventHandler(this.repeatButton2_Click);
			// 
			// KeyPadDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(241, 280);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.btnDB);
			this.Controls.Add(this.btnMHz);
			this.Controls.Add(this.btnGHz);
			this.Controls.Add(this.btnKHz);
			this.Controls.Add(this.btnHz);
			this.Controls.Add(this.btnMeter);
			this.Controls.Add(this.btnKMeter);
			this.Controls.Add(this.btnCm);
			this.Controls.Add(this.btnMm);
			this.Controls.Add(this.btnUMeter);
			this.Controls.Add(this.btnDBm);
			this.Controls.Add(this.btnSec);
			this.Controls.Add(this.btnMSec);
			this.Controls.Add(this.btnUSec);
			this.Controls.Add(this.btnNSec);
			this.Controls.Add(this.btnPSec);
			this.Controls.Add(this.btnDeg);
			this.Controls.Add(this.btnOhm);
			this.Controls.Add(this.btn_nU);
			this.Controls.Add(this.btn_uU);
			this.Controls.Add(this.btn_mU);
			this.Controls.Add(this.btn_U);
			this.Controls.Add(this.btn_fF);
			this.Controls.Add(this.btn_pF);
			this.Controls.Add(this.btn_nF);
			this.Controls.Add(this.btn_uF);
			this.Controls.Add(this.btn_fH);
			this.Controls.Add(this.btn_pH);
			this.Controls.Add(this.btn_nH);
			this.Controls.Add(this.btn_mH);
			this.Controls.Add(this.btn_uH);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KeyPadDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Keypad";
			this.Deactivate += new System.EventHandler(this.KeyPadDialog_Deactivate);
			this.Activated += new System.EventHandler(this.KeyPadDialog_Activated);
			this.VisibleChanged += new System.EventHandler(this.KeyPadDialog_VisibleChanged);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.KeyPadDialog_DragDrop);
			this.Leave += new System.EventHandler(this.KeyPadDialog_Leave);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
