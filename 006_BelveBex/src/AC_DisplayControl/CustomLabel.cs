#region Using directives

using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System;
using System.Drawing;

#endregion

namespace AC_DisplayControl
{
    /// <summary>
    /// Create a custom Label Control
    /// </summary>
    public class CustomLabel : ToolStripStatusLabel
    {
        #region Class Member Declarations

        /// <summary>
        /// Text origin computed on each paint from the alignment, padding and measured text size;
        /// only valid during OnPaint.
        /// </summary>
        private PointF point;
        private SizeF drawSize;
        private SolidBrush forecolorBrush;
        private SolidBrush backcolorBrush;

        #endregion

        #region Constructors

        /// <summary>
        /// Brushes are created once here from the current colors and kept in step by the
        /// color-changed overrides, so painting never allocates a brush.
        /// </summary>
        public CustomLabel()
        {
            // create a brush for the foreground color
            this.forecolorBrush = new SolidBrush(this.ForeColor);
            // Both brushes are owned by this label and released in Dispose.
            this.backcolorBrush = new SolidBrush(this.BackColor);

            // call our method to repaint the label
            Invalidate();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Content Label Dispose method
        /// </summary>
        /// <param name="disposing">True if disposing from Dispose method, False if disposing from destructor</param>
        protected override void Dispose(bool disposing)
        {
            // make sure the owner label is cleaning up properly
            if (disposing)
            {
                // get rid of our brush
                if (this.forecolorBrush != null)
                {
                    this.forecolorBrush.Dispose();
                } //end if (if the brush isn't null, it needs to be disposed)

                // Each brush is checked separately so a failure to create one does not stop the
                // other from being released.
                if (this.backcolorBrush != null)
                {
                    this.backcolorBrush.Dispose();
                } //end if (if the brush isn't null, it needs to be disposed)
            } //end if (if disposing)

            // call the base class 
            base.Dispose(disposing);
        } //end Dispose

        /// <summary>
        /// FontChanged event overload
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // perform the base class work first
            base.OnFontChanged(e);

            // call the invalidate method to repaint the label with the new font settings
            Invalidate();
        } //end OnFontChanged

        /// <summary>
        /// ForeColorChanged event overload
        /// </summary>
        /// <param name="e"></param>
        protected override void OnForeColorChanged(EventArgs e)
        {
            // set the new color on our brush
            this.forecolorBrush.Color = base.ForeColor;

            // perform the base class work first
            base.OnForeColorChanged(e);

            // call the invalidate method to repaint the label with the new foreground color settings
            Invalidate();
        } //end OnForeColorChanged

        /// <summary>
        /// The brush color must be updated before the base handler runs so any repaint it triggers
        /// uses the new background.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            // set the new color on our brush
            this.backcolorBrush.Color = base.BackColor;

            // perform the base class work first
            base.OnBackColorChanged(e);

            // call the invalidate method to repaint the label with the new background color settings
            Invalidate();
        }

        /// <summary>
        /// Paint event overload
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // perform the base class work first
            base.OnPaint(e);

            // With no text nothing is drawn, not even the background fill, so the base painting is
            // left as it is.
            if (this.Text.Length == 0)
            {
                return;
            } //end if (if this there isn't any label text then get the heck out of here)

            // set the graphics mode for the best quality results
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            // Single-bit grid-fit text is not anti-aliased even though SmoothingMode is; the
            // smoothing only affects the background fill.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            // measure the text that we are going to paint
            this.drawSize = e.Graphics.MeasureString(this.Text, this.Font, new PointF(0, 0), StringFormat.GenericTypographic);

            // see if the developer wants us to draw the text on the left of the label
            if (this.TextAlign == ContentAlignment.TopLeft ||
                this.TextAlign == ContentAlignment.MiddleLeft ||
                this.TextAlign == ContentAlignment.BottomLeft)
            {
                // set the text at the left of the label
                this.point.X = this.Padding.Left;
            }
            else if (this.TextAlign == ContentAlignment.TopCenter ||
                     this.TextAlign == ContentAlignment.MiddleCenter ||
                     this.TextAlign == ContentAlignment.BottomCenter)
            {
                // set the text at the center of the label
                this.point.X = (this.Width - this.drawSize.Width) / 2;
            }
            else
            {
                //Draw text at the right
                this.point.X = this.Width - (this.Padding.Right + this.drawSize.Width + 4);
            } //end if (see if the developer wants us to draw the text else where)

            // see if the developer wants us to draw the text on the top of the label
            if (this.TextAlign == ContentAlignment.TopLeft ||
                this.TextAlign == ContentAlignment.TopCenter ||
                this.TextAlign == ContentAlignment.TopRight)
            {
                // set the text to the top of the label
                this.point.Y = this.Padding.Top;
            }
            else if (this.TextAlign == ContentAlignment.MiddleLeft ||
                     this.TextAlign == ContentAlignment.MiddleCenter ||
                     this.TextAlign == ContentAlignment.MiddleRight)
            {
                // set the text to the middle of the label
                this.point.Y = (this.Height - this.drawSize.Height) / 2;
            }
            else
            {
                // set the text to the bottom of the boxes
                this.point.Y = (this.Height - this.Padding.Bottom - this.drawSize.Height);
            } //end if (see if the developer wants us to draw the text else where)

            // stake the text out away from the border line a little
            this.point.X -= 2;

            // reset the background
            e.Graphics.FillRectangle(this.backcolorBrush, Padding.Left + 1, Padding.Top + 1, Width - 3, this.Height - 3);
            // draw the text
            e.Graphics.DrawString(this.Text, this.Font, this.forecolorBrush, point);
        } //end OnPaint

        # endregion
    } //end class CustomLabel : ToolStripStatusLabel
} //end namespace
