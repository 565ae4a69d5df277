using System;
using System.Windows.Forms;
using System.Globalization;

/// <summary>
/// Textbox that is used for inputting decimal numbers. Can be used for integer inputs as well.
/// Provides methods that return decimal value of the contents of the textbox, and also provides
/// many properties (defaults are in parenthesis):
/// IntValue (int) - returns value as an int
/// DecimalValue (decimal) - returns value as a decimal
/// Maximum (1e10) - defines maximum value the textbox can take.
/// Minimum (0) - defines minimum value the textbox can take.
///
/// ------------------------NOTE----------------------------------------
/// It can be instantiated in the designer and then dragged to the place
/// where it will be used.
/// </summary>
namespace SolriFen.TablesDialogsComponents.Dialog_Items
{
    public partial class NumericTextBox : TextBox
    {
        /// <summary>
        /// Limits and ZeroNotAllowed are applied to Value only in OnLeave. Typing and setting Text
        /// do not clamp.
        /// </summary>
        private double maximumVal = 1e10;
        private double minimumVal = 0.0;
        private bool zeroNotAllowed = false;
        private double numValue = 0.0;
        private bool allowSpace = false;

        public NumericTextBox()
        {
            InitializeComponent();

            //Limit length of textbox to 9 for all timing errors, so that keypad can show all digits & decimal point
            MaxLength = 9;
        }

        /// <summary>
        /// Each key is judged alone, not by its place in the text, so text such as "1-2" can be
        /// typed and TryParse on leave settles it. Separators come from the current culture, and
        /// parsing uses the current culture too.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = nfi.NumberDecimalSeparator;
            string numberGroupSeparator = nfi.NumberGroupSeparator;
            string negativeSign = nfi.NegativeSign;

            string keyInput = e.KeyChar.ToString();


            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
                return;
            }
            else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(numberGroupSeparator) ||
                    keyInput.Equals(negativeSign))
            {
                return;
            }
            else if (e.KeyChar == '\r')
            {
                // The user wants to move onto next control
                TopLevelControl.SelectNextControl(this, true, true, true, true);
            }
            else if (e.KeyChar == '\b')
            {
                // Backspace key is OK
                return;
            }
            else if (AllowSpace && e.KeyChar == ' ') //Space is ok
            {
                return;
            }
            else
            {
                // Ignore all other keystrokes
                e.Handled = true;
                return;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // value must not be null, because CompareTo is called on it. Empty text leaves
                // Value at its last number. Unparseable text sets Value to 0, since TryParse
                // outputs 0 on failure.
                if (value.CompareTo("") != 0)
                {
                    Double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out numValue);
                }
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // A lone point or sign counts as 0 rather than as a parse failure.
            if (this.Text == "" || (this.Text == ".") || (this.Text == "-") || (this.Text == "+"))
                numValue = 0.0;
            else
            {
                Double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out numValue);
            }
            // Order matters: the zero bump runs first, then the maximum, then the minimum. With
            // Minimum 0 and Maximum 10, "0" gives 1 and "25" gives 10, while Text still shows what
            // was typed.
            if (ZeroNotAllowed) //Is a timing error, so we shouldn't allow 0 entries b/c this will result in a -1 value for timing error
            {
                if (Value == 0.0)
                {
                    numValue = Value + 1;
                }
            }

            if (Value > this.Maximum)
            {
                numValue = this.Maximum;
            }

            if (Value < this.Minimum)
            {
                numValue = this.Minimum;
            }

            base.OnLeave(e);
        }

        /// <summary>
        /// Returns the numeric value in this textbox as an integer.
        /// </summary>
        public int IntValue
        {
            // This parses Text, not Value, so it ignores clamping and throws on empty or
            // non-numeric text.
            get
            {
                return int.Parse(this.Text, NumberStyles.Any, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Returns the numeric value in this textbox as a decimal.
        /// </summary>
        public decimal DecimalValue
        {
            get
            {
                // Like IntValue, this reads Text and throws on empty or non-numeric text.
                return decimal.Parse(this.Text, NumberStyles.Any, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Determines whether or not to allow spaces in the textbox. Some textboxes may require spaces.
        /// Default is false. To change set the appropriate value in the initialization.
        /// </summary>
        public bool AllowSpace
        {
            set { allowSpace = value; }
            get { return allowSpace; }
        }

        public double Value
        {
            get { return numValue; }
        }

        public double Maximum
        {
            set { maximumVal = value; }
            get { return maximumVal; }
        }

        public double Minimum
        {
            set { minimumVal = value; }
            get { return minimumVal; }
        }

        public bool ZeroNotAllowed
        {
            set { zeroNotAllowed = value; }
            get { return zeroNotAllowed; }
        }
    }
}
