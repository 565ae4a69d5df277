/*
 * Extends TextBox to hold a decimal value together with a unit prefix and a unit type, and shows
 * them as text. Setting DecimalVal or TerminatorPrefix rebuilds Text from the value and the
 * Terminator string tables. TerminatorType is only stored, so it must be set before either of
 * those for its unit to appear. Limits, increments and decimal places are kept as plain properties
 * for callers, while ToolTipText and IsSelected tie into the tooltip and repainting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;





namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public class TextBoxNumeric : TextBox
    {
        private Color backgroundC = Color.CadetBlue;
        private Color borderC = Color.Blue;

        /// <summary>
        /// Set together with IsSelected; it can also be set directly through FillRect, which does
        /// not request a repaint.
        /// </summary>
        protected bool fillRect = false;
        private Terminator.TerminatorPrefix terminatorPrefix = Terminator.TerminatorPrefix.NONE;
        private Terminator.TerminatorType terminatorType = Terminator.TerminatorType.Hz;
        private decimal decimalVal = 0;
        protected string textBoxLabel = " ";

 
        private decimal maximumVal = 80000000M;
        private bool isSelected = false;
        private string toolTipText = "";
        private int decimalPlaces = 0;

        private decimal largeIncrment = 5;
        private decimal minimumVal = 0;
        private decimal smallIncrement = 1;


 


        System.ComponentModel.IContainer components = null;
       
        

        /// <summary>
        /// Replaces the 71 x 19 designer size with 124 x 44 and clears Text, which stays empty
        /// until DecimalVal or TerminatorPrefix is set.
        /// </summary>
        public TextBoxNumeric()  
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            
            //Defualt size
            this.Size =new Size( 124, 44);

            this.Text = "";
        }


       

        #region Properties

        public Terminator.TerminatorType TerminatorType
        {
            get { return this.terminatorType; }
            set {
                this.terminatorType = value;
            }
        }

        public int DecimalPlaces
        {
            get
            {
                return decimalPlaces;
            }
            set
            {
                decimalPlaces = value;
            }
        }

        /// <summary>
        /// Copies the flag into fillRect and calls Invalidate, so the control repaints with the new
        /// state.
        /// </summary>
        public bool IsSelected
        {get { return isSelected;} 
        set { isSelected = value;
        fillRect = value;
        this.Invalidate();}}



        /// <summary>
        /// Registers the text with the tooltip for normal hover display; OnMouseHover also shows it
        /// directly.
        /// </summary>
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                toolTip.SetToolTip(this,toolTipText);
                
            }
        }

        public decimal MinimumVal
        {get { return minimumVal; } 
        set {minimumVal = value;}}
        public decimal MaximumVal
        {
            get
            {
                return maximumVal;
            }
            set
            {
                maximumVal = value;
            }
        }
        public decimal LargeIncrement
        {get { return largeIncrment; } 
        set {largeIncrment = value;}}
        public decimal SmallIncrement
        {get { return smallIncrement; } 
        set {smallIncrement = value;}}
        public string TextBoxLabel
        {get { return textBoxLabel; } 
        set {textBoxLabel = value;}}




        /// <summary>
        /// Text is built as the value, a space, then the prefix string and the type string, each
        /// looked up by its enum's integer value. Going through double drops a decimal's trailing
        /// zeros: 2.50M shows as 2.5 followed by the unit strings.
        /// </summary>
        public decimal DecimalVal
        {
            get { return decimalVal; }
            set { 
                decimalVal = value;
                this.Text = Convert.ToDouble(decimalVal).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefixString[(int)this.TerminatorPrefix] + AC_MiddleTierPublic.Utilities.Terminator.TerminatorTypeString[(int)this.TerminatorType];
            
            }
        }

        /// <summary>
        /// Rebuilds Text from the current value, so changing only the prefix relabels the same
        /// number rather than converting it.
        /// </summary>
        public AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix TerminatorPrefix
        {
            get
            {
                return terminatorPrefix;
            }
            set
            {
                terminatorPrefix = value;
                this.Text = Convert.ToDouble(decimalVal).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefixString[(int)this.TerminatorPrefix] + AC_MiddleTierPublic.Utilities.Terminator.TerminatorTypeString[(int)this.TerminatorType];
            }
        }

        public Color BackGroundColor
        {
            get { return backgroundC; }
            set { backgroundC = value; }
        }

        public Color BorderColor
        {
            get { return borderC; }
            set { borderC = value; }
        }

        public bool FillRect
        {
            get { return fillRect; }
            set { fillRect = value; }
        }

        #endregion
      

        #region Overrides

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Shows the stored text on hover after the base handling runs.
            toolTip.Show(toolTipText, this);
        }

        #endregion
        #region IContainer Members

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the tooltip, so disposing it
            // also disposes the tooltip.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Whole numbers come back in invariant form, e.g. 1234 stays "1234"; so do values printed
        /// in exponent form such as 1E-05, since neither contains a dot. Otherwise the value is
        /// reformatted with "N" and the decimal count from GetCorrectFreqDecimals, which groups
        /// thousands with commas under a new NumberFormatInfo. With 3 digits, 1234.5 becomes
        /// "1,234.500" and then "1,234.5", and 0.9999 rounds to "1.000", trims to "1." and ends as
        /// "1".
        /// </summary>
        private string GetFreqString(double val, Terminator.TerminatorType tmType, Terminator.TerminatorPrefix code)
        {
            string fStr = val.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (fStr.Contains("."))
            {
                System.Globalization.NumberFormatInfo numfrmt = new System.Globalization.NumberFormatInfo();
                numfrmt.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                fStr = val.ToString("N", numfrmt);
                fStr = fStr.TrimEnd('0');
                if (fStr.EndsWith("."))
                {
                    fStr = fStr.Trim('.');
                }
            }
            return fStr;
        }




        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ButtonRadio
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ButtonRadio";
            this.Size = new System.Drawing.Size(71, 19);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
