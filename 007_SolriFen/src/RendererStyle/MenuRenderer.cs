/*
 * Paints tool strip backgrounds either in the stock professional style or, when the
 * OriginalBackGround setting is off, as a diagonal green gradient; separators and panel
 * backgrounds go straight to the base renderer.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing; 
using SolriFen.Properties;

namespace SolriFen.RendererStyle
{
   public class MenuRenderer : ToolStripProfessionalRenderer
   {
      public MenuRenderer()
         : base()
      {}

      protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
      {            
         base.OnRenderSeparator(e);      
      }
      
      protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e)
      {
         base.OnRenderToolStripPanelBackground(e);
      }

      protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
      {
         // The setting is read on every paint, so a change shows at the strip's next repaint.
         if (Settings.Default.OriginalBackGround)
         {
            base.OnRenderToolStripBackground(e);
         }
         else
         {
            Color start = Color.FromArgb(194,211,194);
            Color end = Color.FromArgb(104,154,121);
            ToolStrip toolStrip = e.ToolStrip;
            Graphics graphics = e.Graphics;
            int height=
               e.AffectedBounds.Height;
            int width = e.AffectedBounds.Width;
            // The gradient is laid out from the origin over a rectangle one pixel shorter than the
            // affected area, not over AffectedBounds itself.
            int brushHeight = height - 1;
            // The using block disposes the brush once the fill is done.
            using (Brush brush = new LinearGradientBrush(new Rectangle(0, 0, width, brushHeight), start, end, LinearGradientMode.ForwardDiagonal))
            {
               graphics.FillRectangle(brush, e.AffectedBounds);
            }
   
         }              
      }          
   }
}
