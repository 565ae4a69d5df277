/*
 * Implements a progress bar that paints itself instead of using the system drawing. Setting a
 * property stores its value and then calls Redraw to schedule a repaint. Percentage and Value
 * check the number against Minimum and Maximum and store it in the percentage field. OnPaint
 * copies that field into the base control's Value and works out a fill width in proportion to it.
 * It then paints the fill in the selected style and can draw the number as text over the whole
 * bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public class SmoothProgressBar : System.Windows.Forms.ProgressBar
    {
        #region Property Write Methods

        public Color FontColor
        {
            get { return fontColor; }
            set { fontColor = value; Redraw(); }
        }

        /// <summary>
        /// Invalidate has to run on the thread that owns the control, so a call from another thread
        /// is queued with BeginInvoke. Any exception from queuing or invalidating is written to the
        /// console and not rethrown, so a property setter never fails here.
        /// </summary>
        private void Redraw()
        {
            try
            {
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(Invalidate));
                else
                    Invalidate();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public Color GradientBottom
        {
            get { return gradientBottom; }
            // Setting either gradient color marks the colors as Custom.
            set { gradientBottom = value; gradColor = GradientColor.Custom; Redraw(); }
        }

        public Color GradientTop
        {
            get { return gradientTop; }
            set { gradientTop = value; gradColor = GradientColor.Custom; Redraw(); }
        }
        public bool ShowText
        {
            get { return showText; }
            set { showText = value; Redraw(); }
        }



        public ProgressBarStyles ProgressStyle
        {
            get { return style; }
            set
            {
                style = value;
                // Simple and Blocks paint only with gradientTop, so gradientBottom is cleared to
                // Color.Empty for them; only Gradient uses gradientBottom.
                if (value == ProgressBarStyles.Blocks || value == ProgressBarStyles.Simple)
                {
                    gradColor = GradientColor.Custom;
                    GradientBottom = Color.Empty;
                }
                Redraw();
            }
        }
        public GradientColor GradColor
        {
            get { return gradColor; }
            set
            {
                gradColor = value;
                // Custom has no case in SetGradientColors, so choosing it keeps the current
                // colors.
                SetGradientColors(value);
                Invalidate();
            }
        }

        private TextLocation txtLocation = TextLocation.Center;
        /// <summary>
        /// This setter does not call Redraw, so a new alignment appears only at the next repaint.
        /// </summary>
        public TextLocation TxtLocation { get { return txtLocation; } set { txtLocation = value; } }

        #region Properties

        private GradientColor gradColor = GradientColor.Custom;
        public enum GradientColor
        {
            Custom,
            Red,
            Blue,
            Green,
            Yellow,
            Silver
        }

        private ProgressBarStyles style = ProgressBarStyles.Simple;
        public enum ProgressBarStyles
        {
            Simple,
            Gradient,
            Blocks
        }

        private bool showText = true;

        private Color gradientTop = Color.White;

        private Color gradientBottom = Color.Black;

        private Color fontColor = Color.Black;

        private int percentage = 0;

        public enum TextLocation { Left, Center, Right }
        #endregion
        #endregion

        #region Constructor

        System.ComponentModel.IContainer components = null;

        public SmoothProgressBar()
            : base()
        {
            // UserPaint hands all drawing to OnPaint. ResizeRedraw repaints after a resize so the
            // fill width is worked out again. AllPaintingInWmPaint with OptimizedDoubleBuffer
            // draws into a buffer to reduce flicker.
            SetStyle(
              ControlStyles.UserPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void SetGradientColors(GradientColor gradient)
        {
            switch (gradient)
            {
                case GradientColor.Blue:
                    GradientTop = Color.AliceBlue;
                    GradientBottom = Color.DarkBlue;
                    break;

                case GradientColor.Green:
                    GradientTop = Color.LightGreen;
                    GradientBottom = Color.DarkGreen;
                    break;

                case GradientColor.Red:
                    GradientTop = Color.MistyRose;
                    GradientBottom = Color.DarkRed;
                    break;

                case GradientColor.Silver:
                    GradientTop = Color.WhiteSmoke;
                    GradientBottom = Color.Black;
                    break;

                case GradientColor.Yellow:
                    GradientBottom = Color.DarkOrange;
                    GradientTop = Color.LightYellow;
                    break;
            }
        }

        #endregion

        public int Percentage
        {
            get { return percentage; }
            // The number is checked against Minimum and Maximum, not against 0 to 100, so the
            // field always stays in that range. For example, with Maximum 200 a value of 150 is
            // stored as is and shown as "150%".
            set { if (value < Minimum || value > Maximum) throw new ArgumentOutOfRangeException("value"); percentage = value; Redraw(); }
        }

        /// <summary>
        /// This property hides the base Value, so setting it runs the range check in Percentage.
        /// </summary>
        public int Value
        {
            get { return Percentage; }
            set { Percentage = value; }
        }

        #region UserPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            const int offset = 2;
            const float blendFocus = .8f;

            // Keeps the base control's own Value in step with the stored number before the base
            // paint runs.
            if (base.Value != percentage)
                base.Value = percentage;

            base.OnPaint(e);

            Graphics gr = e.Graphics;
            gr.SmoothingMode = SmoothingMode.HighSpeed;
            // Multiplying before dividing keeps integer precision. For example, Minimum 0, Maximum
            // 100, Value 40 and width 204 give 40 * (204 - 4) / 100 = 80 pixels of fill.
            int fillWidth = Value - Minimum;
            fillWidth *= Size.Width - 2 * offset;
            fillWidth /= Maximum - Minimum;
            Rectangle fillRect = new Rectangle(ClientRectangle.X + offset, ClientRectangle.Y + offset,
             fillWidth, ClientRectangle.Height - 2 * offset);

            // for visual styles, render normal background
            if (Application.RenderWithVisualStyles)
                ProgressBarRenderer.DrawHorizontalBar(gr, ClientRectangle);

            switch (ProgressStyle)
            {
                case ProgressBarStyles.Simple:
                    using (SolidBrush sBrush = new SolidBrush(gradientTop))
                        gr.FillRectangle(sBrush, fillRect);
                    break;
                case ProgressBarStyles.Gradient:
                    // The brush covers the whole client area at 90 degrees, so the colors run from
                    // top to bottom and do not stretch with the fill width.
                    // SetBlendTriangularShape(0.8) puts the full gradientBottom color at 80% of
                    // the height and fades back to gradientTop on both sides.
                    using (LinearGradientBrush gradBrush = new LinearGradientBrush(ClientRectangle,
                      gradientTop, gradientBottom, 90))
                    {
                        gradBrush.SetBlendTriangularShape(blendFocus);
                        gr.FillRectangle(gradBrush, fillRect);
                    }
                    break;
                case ProgressBarStyles.Blocks:
                    // With visual styles on, the theme draws chunks inside the fill rectangle;
                    // otherwise Blocks is drawn the same way as Simple.
                    if (Application.RenderWithVisualStyles)
                        ProgressBarRenderer.DrawHorizontalChunks(gr, fillRect);
                    else
                        using (SolidBrush sBrush = new SolidBrush(gradientTop))
                            gr.FillRectangle(sBrush, fillRect);
                    break;
            }

            // The text is placed in the whole client area, not only the filled part, so it stays
            // in the same spot as the bar fills. A value of 40 is drawn as "40%".
            if (showText)
            {
                using (SolidBrush TextBrush = new SolidBrush(fontColor))
                    using (StringFormat stringFormat = new StringFormat())
                    {
                        switch (TxtLocation)
                        {
                            case TextLocation.Center:
                                stringFormat.Alignment = StringAlignment.Center;
                                break;
                            case TextLocation.Left:
                                stringFormat.Alignment = StringAlignment.Near;
                                break;
                            case TextLocation.Right:
                                stringFormat.Alignment = StringAlignment.Far;
                                break;
                        }
                        stringFormat.LineAlignment = StringAlignment.Center;
                        gr.DrawString(String.Format("{0}%", Value), this.Font, TextBrush, ClientRectangle, stringFormat);
                    }
            }
        }

        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// The components container is disposed only on an explicit dispose and only when it
        /// exists. The base class then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }// End of class
}// End of namespace
