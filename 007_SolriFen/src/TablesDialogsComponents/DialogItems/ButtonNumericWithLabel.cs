/*
 * Paints a numeric button that shows a text label over an optional orange gradient and a sunken
 * frame. OnPaint lets the inherited PaintButton draw first and then layers the fill, the frame and
 * the label on top of it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.DialogItems {
    public partial class ButtonNumericWithLabel : ButtonNumeric {

        public ButtonNumericWithLabel( )
        {
        }

        protected override void OnPaint( PaintEventArgs e )
        {
           PaintButton( e );
           Rectangle rect = new Rectangle();

           // The extra pixel keeps the gradient rectangle at least one pixel wide and high, which
           // LinearGradientBrush requires, even if the control collapses to zero size.
           rect.Height = DisplayRectangle.Height + 1;
           rect.Width = DisplayRectangle.Width + 1;

           using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.DarkOrange, Color.Transparent, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal))
           {
               if (fillRect)
               {
                   e.Graphics.FillRectangle(brush, DisplayRectangle);
               }

               //Background rectangle of textbox
               Rectangle innerRect = new Rectangle();
               // For a 71 by 19 display rectangle: width 71 - 7*2 = 57, height 19 - 4*2 = 11, X =
               // 7, Y = 9 - 2 = 7.
               innerRect.Width = DisplayRectangle.Width - (DisplayRectangle.Width / 9) * 2;
               innerRect.Height = DisplayRectangle.Height - (DisplayRectangle.Height / 4) * 2;
               innerRect.X = DisplayRectangle.Width / 10;
               innerRect.Y = DisplayRectangle.Height / 2 - DisplayRectangle.Height / 8;
               ControlPaint.DrawBorder(e.Graphics, innerRect, Color.Transparent, ButtonBorderStyle.Inset);
               ControlPaint.DrawBorder3D(e.Graphics, innerRect, Border3DStyle.SunkenInner, Border3DSide.Top);

               //text
               Brush textBrush = new System.Drawing.Drawing2D.LinearGradientBrush( rect, Color.Black, Color.Black, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
               // The label sits at a fixed offset (0, 3) from the top-left corner, not inside
               // innerRect, so its text is not clipped to the frame.
               e.Graphics.DrawString(textBoxLabel, Font, textBrush, 0, 3, new StringFormat());
           }
  
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            
        }
    }
}
