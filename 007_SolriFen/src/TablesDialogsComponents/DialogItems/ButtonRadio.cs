using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    /// <summary>
    /// This class is basically RadioButton. OnPaint() is overridden so that the border and the
    /// optional gradient fill of the control can be drawn.
    /// </summary>
    public class ButtonRadio : System.Windows.Forms.RadioButton
    {
        private Color backgroundC = Color.CadetBlue;
        private Color borderC = Color.Blue;
        private ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid;
        private bool fillRect = false;

        private System.ComponentModel.IContainer components = null;

        public ButtonRadio()
        {
            InitializeComponent();

            this.Padding = new System.Windows.Forms.Padding(14);
            this.Text = "";
        }

        /// <summary>
        /// These setters only store the value and do not invalidate, so a change shows on the next
        /// paint.
        /// </summary>
        public System.Drawing.Color BackGroundColor
        {
            get { return backgroundC; }
            set { backgroundC = value; }

        }

        public Color BorderColor
        {
            get { return borderC; }
            set { borderC = value; }
        }

        public ButtonBorderStyle BorderStyle
        {
            get{ return borderStyle;}
            set { borderStyle = value; }
        }

        public bool FillRect
        {
            get { return fillRect; }
            set { fillRect = value; }
        }

        /// <summary>
        /// User interface painting code is here.
        /// Draws the optional gradient fill and the border around the display rectangle.
        /// </summary>
        /// <param name="e">Event Args</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so the fill and border below are drawn over the standard
            // glyph and caption.
            base.OnPaint(e);

            // The gradient runs from backgroundC to transparent along the backward diagonal. It is
            // built even when fillRect is false, and the finally block always disposes of it.
            Brush b = new LinearGradientBrush(new Rectangle { Height = DisplayRectangle.Height + 1, Width = DisplayRectangle.Width + 1 },
               backgroundC, Color.Transparent, LinearGradientMode.BackwardDiagonal);

            try
            {
                if (fillRect) {//Then fill the rectangle with a gradient brush
                    e.Graphics.FillRectangle(b, DisplayRectangle);
                }
                // The border is drawn after the fill so the fill never covers it.
                ControlPaint.DrawBorder(e.Graphics, DisplayRectangle, this.BorderColor, this.borderStyle);
            }
            finally
            {
                if (b != null) ((IDisposable)b).Dispose();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ButtonRadio
            // 
            this.Name = "ButtonRadio";
            this.Size = new System.Drawing.Size(71, 19);
            this.ResumeLayout(false);

        }
        #endregion
    }// End of class
}// End of namespace
