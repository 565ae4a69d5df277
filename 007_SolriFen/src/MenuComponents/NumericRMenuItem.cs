/*
 * A menu item that shows a parameter label above a sunken box holding a formatted value with its
 * units. Values enter through NumericVal or DNumericVal. UnitConversion.ConvertToCurrentUnit
 * scales them to a unit prefix, and SetValues builds the value text into ParamValue and flags a
 * redraw. Almost all numeric state lives in one NumericTextBoxArgs object, so InitializeComponent
 * must create it before any property runs. Each paint recomputes the layout rectangles and then
 * calls the virtual DrawSelf. Edits come back through TextBoxValueChanged, which converts them to
 * base units and raises NumericValueChanged.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using System.Globalization;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class NumericRMenuItem : BaseRMenuItem, INumericRMenuItem
    {
        #region Variables

        private EventHandler numericValueChanged;

        private NumericTextBoxArgs textBoxArgs;

        private string trailingString = "";
        
        private string preceedingString = "";
        
        private string decimalPlacesStr;

        /// <summary>
        /// This is the default dielectric that turns a time into a distance for Distance items.
        /// </summary>
        private double dielectricVal = 1.000649;

        private string labelTrailingString = "";


        #endregion Variables

        #region Constructor

        public NumericRMenuItem()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Public Methods

        public void SetText(String strDisplayVal)
        {
            ParamValue = strDisplayVal;
        }

        /// <summary>
        /// This builds the value text from an already scaled value and its prefix. It also records
        /// both in textBoxArgs, so NumericVal and TerminatorPrefix read back what was shown.
        /// </summary>
        public void SetValues(NumericItemEvent args)
        {
            textBoxArgs.TerminatorPrefix = args.TerminatorPrefix;
            textBoxArgs.NumericValue = args.NumericVal;

            textBoxArgs.ParamLabel = ParamLabel;    // used to restore the param label

            decimal numericVal = textBoxArgs.NumericValue;

            string decimalValue = numericVal.ToString();

            // force period typeface to format us in engl from British
            NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();

            // Frequency values keep a fixed count of decimals. Every other type is trimmed to the
            // digits it needs.
            if (TerminatorType != Terminator.TerminatorType.Frequency)
            {
                // A decimal keeps its scale, so 2.0M prints as "2.0" and takes this branch. It
                // ends up as "2", because the zeros and the bare point are trimmed below.
                if (numericVal.ToString(CultureInfo.InvariantCulture).Contains("."))
                {
                    if(TerminatorType == Terminator.TerminatorType.None)
                        nfi.NumberDecimalDigits = this.DecimalPlaces;
                    else
                        nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(TerminatorType);
                    // For example, 1.5M with 9 digits becomes "1.500000000" and then "1.5" after
                    // trimming. The "N" format also inserts ',' group separators, so 1234.5 gives
                    // "1,234.5".
                    decimalValue = numericVal.ToString("N", nfi);

                    if (decimalValue.Contains("."))
                        decimalValue = decimalValue.TrimEnd(new char[] { '0' });
                    if (decimalValue.EndsWith("."))
                        decimalValue = decimalValue.Trim(new char[] { '.' });
                }
                else
                {
                    // A whole number without a point is printed with the current culture and no
                    // group separators.
                    decimalValue = numericVal.ToString();
                }
            }
            else
            {
                if (DecimalPlaces > 0)
                    nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(TerminatorPrefix);
                else
                    nfi.NumberDecimalDigits = 0;

                decimalValue = numericVal.ToString("N", nfi);
            }


            
            // Percent text has no space between the number and the unit. Every other type gets
            // one. Both strings are indexed by the enum's integer value.
            if (TerminatorType == Terminator.TerminatorType.Percent)
            {
                ParamValue = PreceedingString + decimalValue.Trim()
                    + Terminator.TerminatorPrefixString[(int)textBoxArgs.TerminatorPrefix] +
                    Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
            }
            else
            {                
                ParamValue = PreceedingString + decimalValue + " " + Terminator.TerminatorPrefixString[(int)textBoxArgs.TerminatorPrefix] +
                    Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
            }

            NeedRedraw = true;
        }

        #region Protected Overrides

        protected override void ComputeImageAndTextLayout()
        {
            Rectangle rcTemp = this.ContentRectangle;

            //rect height is taken 2 pixels more than actual. Because - for some unknown reason
            //the text at the bottom is not rendered completely.
            //but when it is apparently rendered completely, it is overflowing into the menu.
            //it hides the text under the menu.
            //Therefore rect height is taken to be 2 h pixels more.

            displayRect = new Rectangle(rcTemp.Left, rcTemp.Top, rcTemp.Width, rcTemp.Height + 2);

            rcTemp = displayRect;
            // intmid is computed but is not used later in this method.
            int intmid = rcTemp.Height / 2;

            // The rectangles are rebuilt only for a horizontal image-before-text layout. In any
            // other layout they keep whatever they held before.
            if (this.TextImageRelation == TextImageRelation.ImageBeforeText
                && TextDirection == ToolStripTextDirection.Horizontal)
            {
                labelRect = new Rectangle(rcTemp.Left, rcTemp.Top, rcTemp.Width, Font.Height);

                // For example, with a content width of 100 and a Font.Height of 13, the value box
                // starts 5 right and 18 down, and is 88 wide and 19 tall.
                btnValRect = new Rectangle(rcTemp.Left + 5, rcTemp.Top + labelRect.Height + 5,
                    rcTemp.Width - 12, Font.Height + 6);

                // The value text sits 5 pixels below the top of its box, with the same width.
                valRect = new Rectangle(btnValRect.Left, btnValRect.Top + 5, btnValRect.Width, Font.Height);

                triangularRect = new Rectangle(btnValRect.Width - 5, btnValRect.Y - 10, 10, 10);
            }

        }

        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);

            // The layout is redone on every paint, so a resized item is drawn with current
            // rectangles. DrawSelf depends on this order.
            ComputeImageAndTextLayout();

            DrawSelf(e);

        }

        protected virtual void DrawSelf(PaintEventArgs e)
        {
            // The text is drawn in this rollover colour while the pointer is over the item, and in
            // ForeColor otherwise.
            Color backcolor = this.IsOnDropDown ? Color.Salmon : Color.DarkBlue;

            Rectangle rcTemp;

            // A checked or radio item has its box, value and label moved 15 pixels right and
            // narrowed by 15. This leaves a strip free on the left.
            if (ShowChecked || IsRadio)
            {
                rcTemp = new Rectangle(btnValRect.X + 15, btnValRect.Y, btnValRect.Width - 15, btnValRect.Height);
                // The sunken box is drawn before the value, so the text lies on top of it.
                ControlPaint.DrawButton(e.Graphics, rcTemp, ButtonState.Pushed);

                rcTemp.X = valRect.X + 15;
                rcTemp.Y = valRect.Y;
                rcTemp.Width = valRect.Width - 15;
                rcTemp.Height = valRect.Height;

                ToolStripItemTextRenderEventArgs args = new ToolStripItemTextRenderEventArgs(e.Graphics,
                    this, ParamValue, rcTemp, rolloverState ? backcolor : ForeColor, Font, ContentAlignment.TopCenter);

                Owner.Renderer.DrawItemText(args);


                rcTemp.X = labelRect.X + 15;
                rcTemp.Y = labelRect.Y;
                rcTemp.Width = labelRect.Width - 15;
                rcTemp.Height = labelRect.Height;

                ToolStripItemTextRenderEventArgs args2 = new ToolStripItemTextRenderEventArgs(e.Graphics,
                    this, ParamLabel, rcTemp, rolloverState ? backcolor : ForeColor, Font, ContentAlignment.TopLeft);

                Owner.Renderer.DrawItemText(args2);
            }
            else
            {
                ToolStripItemTextRenderEventArgs args1 = new ToolStripItemTextRenderEventArgs(e.Graphics,
                    this, ParamLabel, labelRect, rolloverState ? backcolor : ForeColor, Font, ContentAlignment.TopLeft);

                Owner.Renderer.DrawItemText(args1);

                // The label comes first, then the box, then the value inside it.
                ControlPaint.DrawButton(e.Graphics, btnValRect, ButtonState.Pushed);

                ToolStripItemTextRenderEventArgs args = new ToolStripItemTextRenderEventArgs(e.Graphics,
                    this, ParamValue, valRect, rolloverState ? backcolor : ForeColor, Font, ContentAlignment.TopCenter);

                Owner.Renderer.DrawItemText(args);
            }
        }

        #endregion Protected Overrides

        #region Virtual Overrides

        public void TextBoxValueChanged(NumericItemEvent args)
        {
            // The entered number with its chosen prefix is turned into a base-unit value. That
            // value replaces args.NumericVal, so subscribers receive base units.
            decimal mksValue = UnitConversion.ConvertToMKSUnitRtnDec(args.TerminatorPrefix, args.NumericVal, TerminatorType);

            args.NumericVal = mksValue;

            // When nothing is subscribed, the edit is converted and then dropped.
            if (null != numericValueChanged)
                numericValueChanged(this, args);
        }

        #endregion Virtual Overrides

        #region RMenuItem Private Methods

        /// <summary>
        /// A distance item is given a time and shows it as a distance, using the current dielectric
        /// value. Every other type passes through unchanged.
        /// </summary>
        private double GetAppropDisplayUnit(double timeVal)
        {
            double unit = timeVal;
            if (TerminatorType == Terminator.TerminatorType.Distance)
            {
                unit = UnitConversion.ConvertTimeToDistanceMKS(timeVal, dielectricVal);
            }
            return unit;
        }

        #endregion RMenuItem Private Methods

        #endregion Public Methods

        #region Public Properties

        public INumericTextBoxArgs Settings
        {
            get
            {
                // This is the same object that backs the numeric properties, returned through its
                // interface.
                return textBoxArgs;
            }
        }

        #region INumericRMenuItem Members

        public string LabelTrailingString
        {
            get
            {
                return labelTrailingString;
            }
            set
            {
                labelTrailingString = value;
            }
        }

        public string PreceedingString
        {
            get
            {
                return preceedingString;
            }
            set
            {
                preceedingString = value;
            }
        }

        public string TrailingString
        {
            get
            {
                return trailingString;
            }
            set
            {
                trailingString = value;
            }
        }

        public string DecimalPlacesStr
        {
            get
            {
                return decimalPlacesStr;
            }
            set
            {
                decimalPlacesStr = value;
            }
        }

        internal NumericTextBoxArgs TextBoxArgs
        {
            get
            {
                return textBoxArgs;
            }
            set
            {
                textBoxArgs = value;
            }
        }

        protected override String ParamValue
        {
            get
            {
                // Blanking masks only what is read. The stored paramValue is left as it is, so
                // turning blanking off shows the real value again.
                if (FrequencyBlanking && TerminatorType == Terminator.TerminatorType.Frequency)
                    return UnitConversion.NumericBlanking('X', paramValue);
                else
                    return paramValue;
            }
            set
            {
                paramValue = value;
            }
        }

        public double DielectricVal
        {
            get
            {
                return dielectricVal;
            }
            set
            {
                // An equal value does nothing. For distance items, the stored value is pushed back
                // through DNumericVal so the text is rebuilt with the new dielectric.
                if (value != dielectricVal)
                {
                    dielectricVal = value;
                    if (TerminatorType == Terminator.TerminatorType.Distance)
                    {
                        DNumericVal = this.textBoxArgs.DNumericValue;
                    }
                }
            }
        }

        public override bool FrequencyBlanking
        {
            get
            {
                return base.FrequencyBlanking;
            }
            set
            {
                // A redraw is requested only when the setting actually changes.
                if (base.FrequencyBlanking != value)
                {
                    base.FrequencyBlanking = value;
                    base.NeedRedraw = true;
                }

            }
        }

        public decimal MaximumVal
        {
            get
            {
                // Maximum, Minimum and the two increments are only stored on textBoxArgs. Their
                // setters here leave the shown text as it is.
                return textBoxArgs.Maximum;
            }
            set
            {
                textBoxArgs.Maximum = value;
            }
        }

        public decimal MinimumVal
        {
            get
            {
                return textBoxArgs.Minimum;
            }
            set
            {
                textBoxArgs.Minimum = value;
            }
        }

        public decimal LargeIncrement
        {
            get
            {
                return textBoxArgs.LargeIncrement;
            }
            set
            {
                textBoxArgs.LargeIncrement = value;
            }
        }

        public decimal SmallIncrement
        {
            get
            {
                return textBoxArgs.SmallIncrement;
            }
            set
            {
                textBoxArgs.SmallIncrement = value;
            }
        }

        public string ParamLabelVal
        {
            get
            {
                return textBoxArgs.ParamLabel;
            }
            set
            {
                textBoxArgs.ParamLabel = value;
            }
        }

        public string TextBoxStripLabel
        {
            get
            {
                // When the trailing string is empty, only the label is returned. Otherwise the two
                // are joined with a single space.
                if (LabelTrailingString.CompareTo("") == 0)
                {
                    return ParamLabel;
                }
                else
                {
                    return ParamLabel + " " + LabelTrailingString;
                }
            }
        }

        public int DecimalPlaces
        {
            get
            {
                return textBoxArgs.DecimalPlaces;
            }
            set
            {
                // The format string is rebuilt as "N" plus the count, so 9 gives "N9".
                textBoxArgs.DecimalPlaces = value;
                decimalPlacesStr = "N";
                decimalPlacesStr += value;

                if (TerminatorType == Terminator.TerminatorType.Percent)
                {
                    // Above six places the text is capped at six fixed decimals with the current
                    // culture's separators. At six or fewer, the value's own ToString is used. For
                    // example, 12.5 with 9 places gives "12.500000".
                    if (value > 6)
                    {
                        ParamValue = PreceedingString + NumericVal.ToString("N6").Trim()
                            + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] +
                            Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                    else
                    {
                        ParamValue = PreceedingString + NumericVal.ToString().Trim()
                            + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] +
                            Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                }
                else
                {
                    if (value > 6)
                    {

                        ParamValue = PreceedingString + NumericVal.ToString("N6") + " " +
                        Terminator.TerminatorPrefixString[(int)TerminatorPrefix] +
                        Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                    else
                    {

                        ParamValue = PreceedingString + NumericVal.ToString() + " " +
                        Terminator.TerminatorPrefixString[(int)TerminatorPrefix] +
                        Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                }
            }
        }



        /// <summary>
        /// The getter returns the value after prefix scaling as stored by SetValues, not the number
        /// that was assigned.
        /// </summary>
        public decimal NumericVal
        {
            get
            {
                return textBoxArgs.NumericValue;
            }
            set
            {
                Terminator.TerminatorPrefix prefix;
                // The conversion chooses the prefix and scales the value to it. SetValues then
                // formats the result.
                decimal value2 = UnitConversion.ConvertToCurrentUnit(value, TerminatorType, out prefix);

                NumericItemEvent args = new NumericItemEvent(value2, prefix);

                SetValues(args);
            }
        }
        

        public double DNumericVal
        {
            get
            {
                return textBoxArgs.DNumericValue;
            }
            set
            {
                // A distance item's time input is converted to a distance before prefix scaling.
                if (TerminatorType == Terminator.TerminatorType.Distance)
                {
                    value = GetAppropDisplayUnit(value);
                }

                Terminator.TerminatorPrefix prefix;
                double value2 = UnitConversion.ConvertToCurrentUnit(value, TerminatorType, out prefix);

                NumericItemEvent args = new NumericItemEvent(value2, prefix);

                SetValues(args);
            }
        }

        /// <summary>
        /// Changing the type only requests a redraw. The text stays in the old units until a value
        /// is set again.
        /// </summary>
        public Terminator.TerminatorType TerminatorType
        {
            get
            {
                return textBoxArgs.TerminatorType;
            }
            set
            {
                textBoxArgs.TerminatorType = value;
                NeedRedraw = true;
            }
        }

        public Terminator.TerminatorPrefix TerminatorPrefix
        {
            get
            {
                return textBoxArgs.TerminatorPrefix;
            }
            set
            {
                // The stored number is not rescaled here. Only its text is rebuilt with the new
                // prefix string.
                textBoxArgs.TerminatorPrefix = value;

                if (TerminatorType == Terminator.TerminatorType.Percent)
                {
                    if (this.textBoxArgs.DecimalPlaces > 6)
                    {
                        ParamValue = PreceedingString + NumericVal.ToString("N6").Trim()
                            + Terminator.TerminatorPrefixString[(int)value] +
                            Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                    else
                    {
                        ParamValue = PreceedingString + NumericVal.ToString("N9").Trim()
                            + Terminator.TerminatorPrefixString[(int)value] +
                            Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                }
                else
                {
                    if (this.textBoxArgs.DecimalPlaces > 6)
                    {

                        // "0.######" gives up to six decimals with no trailing zeros and no
                        // grouping, so 3.25 stays "3.25".
                        ParamValue = PreceedingString + NumericVal.ToString("0.######") + " " +
                        Terminator.TerminatorPrefixString[(int)value] +
                        Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                    else
                    {

                        ParamValue = PreceedingString + NumericVal.ToString("0.#########") + " " +
                        Terminator.TerminatorPrefixString[(int)value] +
                        Terminator.TerminatorTypeString[(int)TerminatorType] + TrailingString;
                    }
                }
                NeedRedraw = true;
            }
        }

        #endregion INumericRMenuItem Members

        #endregion Public Properties

        #region Events
        
        public event EventHandler NumericValueChanged
        {
            add
            {
                // Handlers are kept in the private delegate that TextBoxValueChanged invokes.
                numericValueChanged += value;
            }
            remove
            {
                numericValueChanged -= value;
            }
        }      

        #endregion Events

        #region Private Data

        private IContainer components = null;

        #endregion Private Data

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        /// <summary>
        /// textBoxArgs must be created first, because every following setter reads or writes it.
        /// TerminatorType is set before DecimalPlaces because the DecimalPlaces setter checks the
        /// type when it rebuilds the text.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxArgs = new SolriFen.MenuComponents.NumericTextBoxArgs();
            this.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.DecimalPlaces = 14;
            this.MinimumVal = 0.00M;
            this.MaximumVal = 8000000;
        }
    }
}
