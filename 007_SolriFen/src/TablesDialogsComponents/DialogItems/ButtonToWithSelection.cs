/*
 * A Windows Forms button that shows two strings and can be marked as selected. The button's own
 * text, exposed as Selection, is drawn by the stock painter at the bottom centre, while
 * TextBoxLabel is drawn at the top left above a sunken inner box. Setting either string repaints
 * through the NeedRedraw setter, which may be called from a thread other than the control's own.
 * Setting IsSelected also sets the fill flag and repaints, so that OnPaint lays an orange gradient
 * over the whole face.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public class ButtonToWithSelection : Button
    {
        private Color backgroundC = System.Drawing.Color.CadetBlue;
        private Color borderC = System.Drawing.Color.Blue;
        protected bool fillRect = false;
        protected string textBoxLabel = " ";
        private bool isSelected = false;
        private string toolTipText = "";
        /// <summary>
        /// This flag only triggers a repaint: its setter clears it again right after requesting
        /// one, so it never stays true.
        /// </summary>
        private bool needRedraw = false;

        public ButtonToWithSelection()
        {
            // InitializeComponent creates the tooltip and sets a 71 by 19 size, so it must run
            // first. The 124 by 44 size below then overrides that size.
            InitializeComponent();
            this.TextAlign=System.Drawing.ContentAlignment.BottomCenter;
            this.Size = new Size(124, 44);
            this.Text = "";
        }

        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip;

        public string Selection
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Text is the button's own text, so the stock painter draws it, aligned to the
                // bottom centre by the constructor.
                base.Text = value;
                NeedRedraw = true;
            }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set 
            {
                toolTipText=value;  
                // toolTip only exists after InitializeComponent has run in the constructor.
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        [DefaultValue(false)]
        private bool NeedRedraw
        {
            get { return needRedraw; }
            set
            {
                needRedraw = value;
                if (value)
                {
                    needRedraw = false;
                    //b/c this is called from the event thread
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(this.Invalidate));
                    else
                        this.Invalidate();
                }
            }
        }


        public string TextBoxLabel
        {
            get { return textBoxLabel; }
            set { 
                    textBoxLabel   = value;
                    NeedRedraw = true;

                }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            set {
                isSelected = value;
                // Selecting drives fillRect here, but setting FillRect directly does not repaint.
                fillRect = value;
                this.Invalidate();
                }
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

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected void PaintButton(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting comes first so that the fill, the box and the label are drawn over the
            // standard button face and its text.
            PaintButton(e);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
            // The gradient rectangle starts at the origin and is one pixel larger each way than
            // the display area.
            rect.Height = this.DisplayRectangle.Height + 1;
            rect.Width = this.DisplayRectangle.Width + 1;
            Brush fillBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                rect, System.Drawing.Color.DarkOrange, System.Drawing.Color.Transparent,
                System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);

            try{ 
                if (fillRect) // filled, so its rectangle 
                {
                    e.Graphics.FillRectangle(fillBrush, this.DisplayRectangle);
                }
                    System.Drawing.Rectangle r;
                    r = new System.Drawing.Rectangle();
                    // Integer division matters here: for a 124 by 44 display rectangle, width is
                    // 124 - 13*2 = 98, height is 44 - 11*2 = 22, X is 12 and Y is 22 - 5 = 17.
                    r.Width =  this.DisplayRectangle.Width -this.DisplayRectangle.Width/9*2;
                    r.Height = this.DisplayRectangle.Height - this.DisplayRectangle.Height/4*2;
                    r.X = this.DisplayRectangle.Width/10;
                    r.Y = this.DisplayRectangle.Height/2  - this.DisplayRectangle.Height/8;

                    ControlPaint.DrawBorder(e.Graphics, r, Color.Transparent, ButtonBorderStyle.Inset);

                    ControlPaint.DrawBorder3D(e.Graphics, r,
                                              Border3DStyle.SunkenInner, Border3DSide.Top);
          
                    Brush fB = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.Color.Black, System.Drawing.Color.Black, 
                        System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
              
                    // The label is drawn at (0, 3) in the control's font, above the inset box and
                    // away from the bottom-aligned selection text.
                    e.Graphics.DrawString(textBoxLabel, this.Font,
                              fB, (float)0, (float)3, new StringFormat());

            } finally { if (fillBrush != null) ((IDisposable)fillBrush).Dispose(); }


            }



        protected override void OnPaintBackground(PaintEventArgs pevent)
        {

            base.OnPaintBackground(pevent);
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the tooltip, so disposing the container also releases the
                // tooltip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(components);
            this.SuspendLayout();
            // 
            // ButtonRadio
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ButtonRadio";
            this.Size = new System.Drawing.Size(71, 19);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
