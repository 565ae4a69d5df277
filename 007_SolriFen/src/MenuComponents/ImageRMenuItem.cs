#region Using directives

using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;
using System.Drawing.Drawing2D;



#endregion

namespace SolriFen.MenuComponents
{
	/// <summary>
	/// Summary description for RolloverItem.
	/// </summary>
	[System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All)]
	public class ImageRMenuItem : BaseRMenuItem
	{

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#region Constructor

		/// <summary>
		/// The base constructor has already run this type's layout override before this line.
		/// </summary>
		public ImageRMenuItem()
		{
			// This call is required by the Windows.Forms Designer.	
			InitializeComponent();
		}
        #endregion Constructor

		#region Methods
		//----------------------------------------------------------
		// Assigns image and text layout based on the value of 
		// TextDirection and TextImageRelation.
		// 
		protected override void ComputeImageAndTextLayout()
		{
            // Unlike the base class, the display area here is not inset.
            Rectangle cRect = this.ContentRectangle;
            displayRect = new Rectangle(cRect.Left, cRect.Top, cRect.Width, cRect.Height);

            cRect = displayRect;
            
			int halfHeight = cRect.Height / 2;

			if (this.TextImageRelation == System.Windows.Forms.TextImageRelation.ImageBeforeText && this.TextDirection == ToolStripTextDirection.Horizontal)
			{
                // With no image, imageRect keeps its previous value.
                if (base.Image != null)
                {
                    // Centres the image, then shifts it 15 px right and 8 px down. For example, a
                    // 190x50 content area and a 48x48 image give x=86, y=9, and a drawn size of
                    // 33x33.
                    int x = (cRect.Width / 2) - (Image.Width / 2)+15;
                    int y = cRect.Height / 2 - Image.Height / 2+8;
                    if (this.ShowChecked || (this.IsRadio && activeItem))
                    {
                        imageRect = new Rectangle(x, y, Image.Width - 15, Image.Height - 15);
                    }
                    else
                    {
                        imageRect= new Rectangle(x, y, Image.Width - 15, Image.Height - 15);
                    }
                }
                // Places the submenu arrow 12 px inside the right edge, at mid-height.
                triangularRect = new Rectangle(cRect.Width-12, cRect.Height/2, 10, 10);
                
			}
		}
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint draws the highlight, glyphs and label first, so the image is drawn on
            // top of them.
            base.OnPaint(e);

            // Recomputed on every paint, so image or size changes show up without a separate
            // layout call.
            ComputeImageAndTextLayout();
            ToolStripItemImageRenderEventArgs ie = new ToolStripItemImageRenderEventArgs(e.Graphics, this, Image, imageRect);
            // Requires an Owner, and draws through that owner's renderer. The item's image is
            // handed over (Mono's three-argument form leaves it null).
            Owner.Renderer.DrawItemImage(ie);

        }
        #endregion Methods

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//This method is required by the Windows.Forms Designer.
		//Do not modify the contents of this method with the 
		//code editor
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
		}
        #endregion Component Designer generated code

		
	}
}
