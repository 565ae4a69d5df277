/*
 * Paints a ToolStrip background as a stack of horizontal gradient bands separated by one-pixel
 * gaps, optionally with a grey bottom line, and adds an etched 3D border. The four properties are
 * read on each paint, so changes apply on the next redraw.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SolriFen.RendererStyle
{
    public class TitleRenderer : ToolStripProfessionalRenderer
    {
        private Color startColor = Color.White;
        private Color endColor = Color.RoyalBlue;
        private int lines = 6;
        private bool drawEndLine = true;

        public TitleRenderer()
        {
        }

        public Color EndColor
        {
            get
            {
                return endColor;
            }
            set
            {
                endColor = value;
            }
        }

        public Color StartColor
        {
            get
            {
                return startColor;
            }
            set
            {
                startColor = value;
            }
        }

        public int Lines
        {
            get
            {
                return lines;
            }
            set
            {
                lines = value;
            }
        }

        public bool DrawEndLine
        {
            get
            {
                return drawEndLine;
            }
            set
            {
                drawEndLine = value;
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Color sColor = startColor;
            Color eColor = endColor;

            ToolStrip toolStrip = e.ToolStrip;

            Graphics g = e.Graphics;

            int height = e.AffectedBounds.Height;
            // Ceiling division splits the height into Lines bands, so Lines must be above zero;
            // e.g. height 25 and 6 lines gives (25+5)/6 = 5.
            int lineHeight = ((height + lines - 1) / lines);
            int width = e.AffectedBounds.Width;
            int cHeight = lineHeight - 1;

            // One brush serves every band; because the gradient runs horizontally, each band shows
            // the same start-to-end colour sweep across the full width.
            using(Brush b = new LinearGradientBrush(new Rectangle(0, 0, width, cHeight), sColor, eColor, LinearGradientMode.Horizontal))
            {
                for (int i = 0; i < lines; i++)
                {
                    // The +1 offset leaves the top pixel row of each band unpainted; with
                    // lineHeight 5, bands of height 4 start at y = 1, 6, 11, 16, 21, 26.
                    Rectangle r = new Rectangle(0, lineHeight * i + 1, width, cHeight);
                    g.FillRectangle(b, r);
                }
            }
            
            // Drawn after the bands so the grey row overwrites the bottom pixel row.
            if(DrawEndLine == true)
                using(Brush b = new SolidBrush(Color.FromArgb(177,177,177)))
                    g.FillRectangle(b, new Rectangle(0, height - 1, width, 1));
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);

            // Drawn after the base border, so the etched border is painted over it.
            ControlPaint.DrawBorder3D(e.Graphics, e.AffectedBounds, Border3DStyle.Etched);
        }
    }
}
