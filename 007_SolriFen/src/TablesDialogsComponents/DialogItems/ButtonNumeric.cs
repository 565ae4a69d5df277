using System;
using System.Linq;
using SolriFen.Properties;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using SolriFen.TablesDialogsComponents;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    /// <summary>
    /// class to describe the button used to input a numeric value
    /// </summary>
    public class ButtonNumeric : Button
    {
        #region Fields

        #region Terminator fields
        /// <summary>
        /// Terminator prefix
        /// </summary>
        private Terminator.TerminatorPrefix terminatorPrefix = Terminator.TerminatorPrefix.mili;
        /// <summary>
        /// Terminator type
        /// </summary>
        private Terminator.TerminatorType terminatorType = Terminator.TerminatorType.Hz;
        #endregion
        #region Component fields
        /// <summary>
        /// background color of component
        /// </summary>
        private Color backgroundC = Color.CadetBlue; 
        /// <summary>
        /// border color of component
        /// </summary>
        private Color borderC = Color.Blue;
        #endregion
        #region Foreground/Value box fields
        /// <summary>
        /// numerical value represented by this numeric control
        /// </summary>
        private decimal decimalVal = 0;
        /// <summary>
        /// label associated with the value box
        /// </summary>
        protected string textBoxLabel = " ";
        #endregion
        #region Tool tip and control fields
        /// <summary>
        /// maximum value of total numeric input
        /// </summary>
        private Decimal maximumVal = 80000000;
        /// <summary>
        /// flag that indicates whether the component is selected
        /// </summary>
        private bool isSelected = false;
        /// <summary>
        /// flag that indicates whether the component has a rectangle
        /// corresponding to it drawn under it; allows for mouse clicks on the 
        /// area under the component to be registered
        /// </summary>
        protected bool fillRect = false;
        /// <summary>
        /// tool tip that describes the component
        /// </summary>
        private string toolTipText = "";
        #endregion
        /// <summary>
        /// the number of decimal places needed to correctly depict the value
        /// </summary>
        private int decimalPlaces = 0;
        #region Numerical control values
        /// <summary>
        /// large value by which the control should be incremented
        /// </summary>
        private decimal largeIncrment = 5;
        /// <summary>
        /// minimum allowable value of input to control
        /// </summary>
        private decimal minimumVal = 0;
        /// <summary>
        /// small value by which the control should be incremented
        /// </summary>
        private decimal smallIncrement = 1; 
        #endregion

        #endregion
        #region Initialer and deinitializer fields
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// tool tip with which the component is identified
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// deinitializer
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The tooltip is owned by this container, so it is disposed here as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Initializer method
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new ToolTip(components);

            this.SuspendLayout();

            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            this.Name = "ButtonRadio";
            this.Size = new System.Drawing.Size(71, 19);
            this.ResumeLayout(false);
        }
        #endregion
        #region Properties

        public string ToolTipText
        {
            get { return toolTipText; }
            set 
            {
                toolTipText = value; 
                // The tooltip is created in InitializeComponent, so this setter is only valid
                // after construction.
                toolTip.SetToolTip(this, toolTipText);
            }
        }
        public Terminator.TerminatorType TerminatorType
        {
            get { return terminatorType; }
            set { terminatorType = value; }
        }
        public decimal MinimumVal
        {
            get { return minimumVal; }
            set { minimumVal = value; }
        }
        public decimal MaximumVal
        {
            get { return maximumVal; }
            set { maximumVal = value; }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            // Selection also sets fillRect, so the gradient is drawn. Invalidate repaints the
            // button at once.
            set { isSelected = value; 
                    fillRect = value;
                    this.Invalidate();
            }
        }
        public decimal LargeIncrment
        {
            get { return largeIncrment; }
            set { largeIncrment = value; }
        }
        public decimal SmallIncrement
        {
            get { return smallIncrement; }
            set { smallIncrement = value; }
        }

        public string TextBoxLabel
        {
            get { return textBoxLabel; }
            set { textBoxLabel = value; }
        }
        public decimal DecimalVal
        {
            get { return decimalVal; }
            set { decimalVal = value; }
        }
        /// <summary>
        /// Only values whose invariant string contains '.' are reformatted, with the "N" format and
        /// the decimal count for the prefix, then trailing zeros and any bare '.' are trimmed. For
        /// example 2.5 with 3 decimals gives "2.500", then "2.5", and 1234.5 gives "1,234.5", while
        /// a whole 1234 stays "1234" without a group separator.
        /// </summary>
        private string GetFreqString(double val, Terminator.TerminatorType tmType, Terminator.TerminatorPrefix code)
        {
            string s = val.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if ( s.Contains('.'))
            {
                System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();
                f.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                s = val.ToString("N", f);
                s = s.TrimEnd('0');
                if (s.EndsWith("."))
                    s = s.Trim('.');
            }
            return s;
        }
        public override string Text
        {
            get
            {
                // Text ignores base.Text and is always rebuilt from DecimalVal, the prefix string
                // and the unit string, with InvariantCulture so the decimal separator is always
                // '.'. For example 1.5 gives "1.5 " followed by both strings. Both string tables
                // are indexed by the enum cast to int, so their order must match the enum order.
                return Convert.ToDouble(decimalVal).ToString(System.Globalization.CultureInfo.InvariantCulture) + " "
                        + Terminator.TerminatorPrefixString[(int)this.TerminatorPrefix] 
                        + Terminator.TerminatorTypeString[(int)this.TerminatorType];
            }
            set
            {
                base.Text = value;
            }
        }
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }
        public Terminator.TerminatorPrefix TerminatorPrefix
        {
            get { return terminatorPrefix; }
            set { terminatorPrefix = value; }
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
        #region Constructors
        public ButtonNumeric()
        {
            // InitializeComponent must run first because the ToolTipText setter and OnPaint use
            // the tooltip it creates.
            InitializeComponent();
            this.Text = "";
        }
        #endregion
        #region Event methods
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }
        #endregion
        #region Control methods
      
        protected void PaintButton(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base button is painted first, so the gradient and the border are drawn over it.
            base.OnPaint(e);

            // The tooltip is applied again on each paint, so the current text is used even if the
            // field changed without the setter.
            toolTip.SetToolTip(this, toolTipText);//set the tool tip text
            // The brush rectangle is one pixel larger in each direction, so its size is never zero
            // even when DisplayRectangle is empty. A zero width or height makes
            // LinearGradientBrush throw.
            Brush backGround = new LinearGradientBrush(
                            new Rectangle
                            {
                                Height = this.DisplayRectangle.Height + 1,
                                Width = this.DisplayRectangle.Width + 1
                            },
                                Color.DarkOrange,
                                Color.Transparent,
                                LinearGradientMode.BackwardDiagonal);
            // The finally block disposes the brush even if drawing throws.
            try
            {
                //fill the gradient rectangle
                if (fillRect)
                    e.Graphics.FillRectangle(backGround, this.DisplayRectangle);
                //inset border
                Rectangle inset = new Rectangle();
                // The inset keeps a 15 pixel margin at the sides and 5 at the top and bottom. At
                // the default 71x19 size this gives a 41x9 rectangle at (15,5).
                inset.Width = this.DisplayRectangle.Width - 30;
                inset.Height = this.DisplayRectangle.Height - 10;
                inset.X = 15;
                inset.Y = 5;
                ControlPaint.DrawBorder(e.Graphics, inset, Color.Transparent, ButtonBorderStyle.Inset);
                // Only the top edge gets the sunken 3D line.
                ControlPaint.DrawBorder3D(e.Graphics, inset, Border3DStyle.SunkenInner, Border3DSide.Top);
            }
            finally
            {
                backGround.Dispose();
            }
        }
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }
        #endregion
    }
}
