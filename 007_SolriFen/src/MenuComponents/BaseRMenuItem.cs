/*
 * BaseRMenuItem is an abstract ToolStripItem that keeps per-item interaction state (rollover,
 * active, pressed, checked and radio selection) and paints that state over the base item. Its
 * state setters keep sibling items consistent by walking Parent.Items: selecting a radio item
 * deselects others with the same group name, activating an item deactivates the rest and tells the
 * parent strip, and a new rollover clears the previous one. Changes are signalled through
 * NeedRedraw, which invalidates the item at once when it has a Parent, marshalling to the UI
 * thread if needed. OnPaint then applies the stored enabled flag, shows ParamLabel as the text,
 * and draws gradients, glyphs and the submenu triangle from the current flags.
 */
#region Using directives

using System;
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
	/// Summary description for a base class for the Rollover Menu Strip.
	/// </summary>
	public abstract class BaseRMenuItem:ToolStripItem
	{
        #region Public Members

        /// <summary>
        /// Checked and radio-selected are mutually exclusive: turning the check on clears
        /// RadioSelected, which for a radio item resets the selection without touching siblings,
        /// since only a true value sweeps the group.
        /// </summary>
        public bool ShowChecked
        {
            get
            {
                return showChecked;
            }
            set
            {
                showChecked = value;
                if (showChecked && RadioSelected)
                    RadioSelected = false;
                NeedRedraw = true;
            }
        }

        /// <summary>
        /// Ignored unless IsRadio is already true, so IsRadio must be set before ShowRadio; the
        /// field starts as true.
        /// </summary>
        public bool ShowRadio
        {
            get
            {
                return showRadio;
            }
            set
            {
                if (IsRadio)
                {
                    showRadio = value;
                }
            }
        }


        public bool HasAssociatedTable
        {
            get
            {
                return hasAssociatedTable;
            }
            set
            {
                hasAssociatedTable = value;
            }
        }

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        /// <summary>
        /// Groups are matched with string.Compare, which is case-sensitive, and two null names
        /// compare equal, so all radio items left without a group name form one shared group within
        /// the same Parent.
        /// </summary>
        public string RadioGroupName
        {
            get
            {
                return radioGroupName;
            }
            set
            {
                radioGroupName = value;
            }
        }
        /// <summary>
        /// Only radio items can hold a selection; for any other item the setter forces false. The
        /// group sweep runs only when the value actually changes to true, but a redraw is requested
        /// on every assignment, even an unchanged one.
        /// </summary>
        public bool RadioSelected
        {
            get
            {
                return isRadioSelected;
            }
            set
            {
                if (!isRadio) 
                    isRadioSelected = false;
                else
                {
                    if (isRadioSelected != value)
                    {
                        isRadioSelected = value;

                        // Example: A, B and C are radio items in group "g" with B selected;
                        // setting A.RadioSelected = true clears B and marks it for redraw, while C
                        // and items in other groups are left as they are.
                        if (isRadio && value != false && Parent != null)
                        {
                            string groupName = radioGroupName;
                            BaseRMenuItem bsItem;
                            foreach (ToolStripItem item in this.Parent.Items)
                            {
                                if (item is BaseRMenuItem)
                                {
                                    bsItem = (item as BaseRMenuItem);

                                    if (bsItem != null && bsItem != this && bsItem.isRadio)
                                    {
                                        if (bsItem.isRadioSelected && string.Compare(bsItem.radioGroupName, groupName) == 0)
                                        { 
                                            // The sibling's field is written directly instead of
                                            // through RadioSelected, so the sibling neither
                                            // repeats the sweep nor recurses back into this item.
                                            bsItem.isRadioSelected = false;
                                            bsItem.NeedRedraw = true;
                                        }
                                    }
                                }                                
                            }
                        }
                        
                    }
                }
                NeedRedraw = true;
            }
        }
        [DefaultValue(false)]
        public bool IsRadio
        {
            get
            {
                return isRadio;
            }
            set
            {
                isRadio = value;
            }
        }
        /// <summary>
        /// With a Parent, assigning true invalidates immediately and resets the flag to false, so
        /// the getter can only read true for an item that had no Parent when the request was made.
        /// Off the UI thread, the invalidate is queued with BeginInvoke on the parent.
        /// </summary>
        [DefaultValue(false)]
        public bool NeedRedraw
        {
            get
            {
                return needRedraw;
            }
            set
            {
                needRedraw = value;
                if (Parent != null && value)
                {
                    needRedraw = false;
                    if (Parent.InvokeRequired)
                    {
                        Parent.BeginInvoke(new MethodInvoker(this.Invalidate));
                    }
                    else
                        this.Invalidate();
                }
            }
        }
        /// <summary>
        /// When false, SetItemActive only updates radio selection and never changes activeItem,
        /// rollover or the parent strip's active item.
        /// </summary>
        [DefaultValue(true)]
        public bool CanBeActiveItem
        {
            get
            {
                return canBeActiveItem;
            }
            set
            {
                canBeActiveItem = value;
            }
        }
        [DefaultValue(false)]
        public virtual bool FrequencyBlanking
        {
            get
            {
                return frequencyBlanking;
            }
            set
            {
                frequencyBlanking = value;
            }
        }
        protected virtual string ParamValue
        {
            get
            {
                return paramValue;
            }
            set
            {
                paramValue = value;
            }
        }

        public string SubMenuName
        {
            get
            {
                return subMenuName;
            }
            set
            {
                subMenuName = value;
            }
        }

        /// <summary>
        /// When true, OnPaint draws the submenu triangle at triangularRect whether or not the item
        /// is enabled or owned.
        /// </summary>
        public bool ShowHasSubMenu
        {
            get
            {
                return showHasSubMenu;
            }
            set
            {
                showHasSubMenu = value;
            }
        }

        /// <summary>
        /// Radio selection follows the active flag first. The rest runs only when the active value
        /// changes. Activating sets rollover, which clears rollover on the siblings, makes this
        /// item the parent strip's ActiveItem, and resets every sibling that is active or pressed.
        /// Deactivating changes only this item.
        /// </summary>
        protected virtual void SetItemActive(bool val)
        {
            if (isRadio)
                RadioSelected = val;

            if (CanBeActiveItem && activeItem != val)
            {
                activeItem = val;
                Rollover = val;
                if (val && Parent != null)
                {
                    (Parent as RMenuStrip).ActiveItem = this;
                    BaseRMenuItem bsItem;
                    foreach (ToolStripItem item in this.Parent.Items)
                    {
                        if (item is BaseRMenuItem)
                        {
                            bsItem = (item as BaseRMenuItem);

                            if (bsItem != null && bsItem != this)
                            {
                                // Siblings are reset through their fields rather than the
                                // ActiveItem property, so their radio selection is left alone and
                                // SetItemActive does not run again for each of them.
                                if (bsItem.ActiveItem || bsItem.mouseDownState)
                                {
                                    bsItem.activeItem = false;
                                    bsItem.mouseDownState = false;
                                    bsItem.Rollover = false;
                                    bsItem.NeedRedraw = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only one sibling can be hot at a time. Setting false changes only this item's field and
        /// requests no redraw, so callers such as OnMouseLeave invalidate themselves. A sibling's
        /// Rollover = false lands back here with false, so the walk never recurses.
        /// </summary>
        protected virtual void SetRollOver(bool val)
        {
            rolloverState = val;
            if (val && Parent != null)
            {
                BaseRMenuItem bsItem;
                foreach (ToolStripItem item in this.Parent.Items)
                {
                    if (item is BaseRMenuItem)
                    {
                        bsItem = (item as BaseRMenuItem);

                        if (bsItem != null && bsItem != this)
                        {
                            if (bsItem.rolloverState)
                            {
                                bsItem.Rollover = false;
                                bsItem.NeedRedraw = true;
                            }
                        }
                    }
                }
            }
        }

        public bool ActiveItem
        {
            get
            {
                return activeItem;
            }
            set
            {
                SetItemActive(value);
                
            }
        }

        /// <summary>
        /// This is the text that is actually shown, because OnPaint copies it into base.Text on
        /// every paint.
        /// </summary>
        public string ParamLabel
        {
            get
            {
                return paramLabel;
            }
            set
            {
                paramLabel = value;
                NeedRedraw = true;
            }
        }

        #endregion


        #region Protected Members

        /// <summary>
        /// Layout rectangles shared with subclasses, filled by ComputeImageAndTextLayout;
        /// displayRect is the area used for backgrounds, borders and glyphs, and imageRect is
        /// filled only by subclasses that place an image.
        /// </summary>
        protected Rectangle imageRect;
        protected Rectangle labelRect;
        protected Rectangle valRect;
        protected Rectangle btnValRect;
        protected Rectangle triangularRect;
        protected Rectangle displayRect;

        protected bool frequencyBlanking;
        protected string subMenuName;
        private string radioGroupName;
        private string tableName;

        protected bool clickedValue = false;
        protected bool rolloverState = false;
        protected bool activeItem = false;

        protected string paramValue = " ";
        private bool canBeActiveItem = true;

        protected bool showHasSubMenu = false;
        protected bool mouseDownState = false;
        protected bool needRedraw = false;

        private bool isRadio = false;
        protected bool isRadioSelected = false;
        private bool hasAssociatedTable = false;

        private bool showChecked = false;

        /// <summary>
        /// Holds the Enabled value callers asked for; it reaches base.Enabled only during the next
        /// OnPaint.
        /// </summary>
        private bool enable = true;


        private string paramLabel = null;
        private bool showRadio = true;

        #endregion


        // Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#region Constructor

		/// <summary>
		/// InitializeComponent assigns Size, which the override turns into 198x58, so the layout
		/// below is computed from the content rectangle of that fixed size.
		/// </summary>
		public BaseRMenuItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Center the image and text in the ContentRectangle.
            ComputeImageAndTextLayout();
		}

		#endregion Constructor

		#region Properties

        /// <summary>
        /// The setter ignores the value passed in and always applies 198x58, so the 200x65 from
        /// InitializeComponent, or any designer size, ends up as 198x58.
        /// </summary>
        public override Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = new System.Drawing.Size(198, 58);
            }
        }
        public override ToolStripTextDirection TextDirection
		{
			get
			{
				return base.TextDirection;
			}
			set
			{
				// Text can be displayed only horizontally.
				// Check for horizontal and throw an ArgumentException 
				// exception if this value is not horizontal.
				if (value == ToolStripTextDirection.Horizontal)
				{
					base.TextDirection = value;
				}
				else
				{
					throw new System.ArgumentException("RolloverItem supports only horizontal text.");
				}
			}
		}

		/// <summary>
		/// This property hides the base member rather than overriding it, so the check applies only
		/// to calls made through this type; code holding a ToolStripItem reference sets the base
		/// value unchecked.
		/// </summary>
		public TextImageRelation TextImageRelation
		{
			get
			{
				return base.TextImageRelation;
			}
			set
			{
				// The image can be only positioned to the left or right of the text, 
				// not above or below the text. Text image relation is instead determined by the orientation and dimensions
				// of the item.
				// When TextOrientation is Horizontal, images are to the left or right of the text. 
				// When TextOrientation is Vertical, images are above or below the text. 
				// When text is vertical and is oriented 90 degrees to the left, images are on the right side of the text.
				// When text is vertical and oriented 90 degrees to the right, images are on the left. 
				if (value == TextImageRelation.ImageBeforeText || value == TextImageRelation.TextBeforeImage)
				{
					base.TextImageRelation = value;
				}
				else
				{
					throw new System.ArgumentException("Unsupported TextImageRelation value.");
				}
			}
		}
		public bool Rollover
		{
			get
			{
				return rolloverState;
			}
			set
			{
				SetRollOver(value);
				
			}
		}
		#endregion Properties

		#region Events

		/// <summary>
		/// Setting Rollover clears the hot state of siblings; Invalidate is still needed because
		/// SetRollOver does not redraw this item.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			Rollover = true;
			this.Invalidate();
		}

		/// <summary>
		/// Leaving the item also drops a pending press, so a press released outside the item does
		/// not remain drawn as pressed.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			Rollover = false;
			this.mouseDownState = false;
			this.Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			mouseDownState = true;
            NeedRedraw = true;
		}

		/// <summary>
		/// The pressed flag is cleared before base.OnMouseUp raises MouseUp, so handlers already
		/// see the released state. No redraw is requested here.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			mouseDownState = false;

            if (IsRadio)
            {
                ShowRadio = true;
            }

			base.OnMouseUp(e);
		}

        /// <summary>
        /// Returns the requested state, which can differ from base.Enabled until the item is next
        /// painted.
        /// </summary>
        public bool IntEnabled
        {
            get
            {
                return enable;
            }
        }
        /// <summary>
        /// The getter reports base.Enabled while the setter only stores the request, so reading
        /// Enabled right after setting it can return the old value. Disabling also clears rollover,
        /// and NeedRedraw triggers the paint that applies the change.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                enable = value;
                
                if (!enable)
                    rolloverState = false;
                NeedRedraw = true;
            }
        }



        #endregion Events
        #region Methods

        //----------------------------------------------------------
        // Assigns image and text layout based on the value of 
        // TextDirection and TextImageRelation.
        // 
        protected virtual void ComputeImageAndTextLayout()
        {
            Rectangle cRect = this.ContentRectangle;
            // Insets the painted area by 5 pixels on each side; a content rectangle (0,0,190,50)
            // gives displayRect (5,0,180,50).
            displayRect = new Rectangle(cRect.Left + 5, cRect.Top, cRect.Width-10, cRect.Height);

            cRect = displayRect;

            int halfHeight = cRect.Height / 2;

            //UPDATED THIS RECTANGLE TO CUSTOM LOCATION
            if (this.TextImageRelation == System.Windows.Forms.TextImageRelation.ImageBeforeText && this.TextDirection == ToolStripTextDirection.Horizontal)
            {
                // The label takes one font line at the top, and the value line sits below it after
                // a 5-pixel gap, 10 pixels taller than the font and 15 pixels narrower.
                labelRect = new Rectangle(cRect.Left + 5, cRect.Top, cRect.Width, Font.Height);
                valRect = new Rectangle(cRect.Left + 5, cRect.Top + labelRect.Height+5, cRect.Width-15, Font.Height + 10);
                triangularRect = new Rectangle(btnValRect.Width - 5, btnValRect.Y - 10, 10, 10);
            }
        }
        /// <summary>
        /// Draws a right-pointing triangle 10 pixels wide and 10 tall, starting at rect.Left and
        /// centred vertically on rect.Y; the width and height of rect are not used. For rect at
        /// (180,29) the points are (180,24), (190,29) and (180,34).
        /// </summary>
        protected virtual void DrawSubMenuTriangle(Graphics g, Color color, Rectangle rect)
        {
            Point[] points = new Point[3];
            
            points[0] = new Point(rect.Left,rect.Y-5);
            points[1] = new Point(rect.Left+10,rect.Y);
            points[2] = new Point(rect.Left,rect.Y+5);

            using (Brush tBrush = new SolidBrush(color))
            {
                g.FillPolygon(tBrush, points);
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    g.DrawPolygon(pen, points);
                }
            }         
        }

        /// <summary>
        /// Lets other code press or release the item. Pressed and hot are set together through
        /// fields, so sibling rollover is not cleared, and nothing happens if the value is
        /// unchanged.
        /// </summary>
        public void SetMouseDownState(bool val)
        {
            if(val != mouseDownState)
            {
                mouseDownState = val;
                rolloverState = val;
                NeedRedraw = true;
            }
        }
		protected override void OnPaint(PaintEventArgs e)
		{
            // The deferred Enabled request is applied here, before drawing, so the checks below
            // see the requested state.
            if(enable != base.Enabled)
                base.Enabled = enable;
            // Any Text assigned directly is overwritten here on every paint.
            base.Text = paramLabel;
			base.OnPaint(e);

            

            // The radio glyph state comes from pressed, hot and active below. An item that is
            // neither pressed nor hot keeps CheckedNormal even when it is inactive.
            RadioButtonState state = RadioButtonState.CheckedNormal;
            
            // Backgrounds and glyphs are drawn only for an owned, enabled item; Enabled reads
            // base.Enabled, which was just synced.
            if (Owner != null && Enabled)
			{
                

                if(mouseDownState)
                {
                    // Pressed look: a darker orange gradient. The rectangle is shifted 2 pixels
                    // left of displayRect and starts at Y 0 rather than displayRect.Top.
                    using (Brush brush = new LinearGradientBrush(displayRect, Color.White, Color.DarkOrange, LinearGradientMode.BackwardDiagonal))
                    {
                        Rectangle rect = new Rectangle();
                        rect.Height = displayRect.Height;
                        rect.Width = displayRect.Width;
                        rect.X = displayRect.Left-2;
                        e.Graphics.FillRectangle(brush, rect);
                        
                        using (Pen p = new Pen(Color.Black, 1))
                        {
                            e.Graphics.DrawRectangle(p, rect);
                        }
                        
                    }


                    // The sunken 3D border is drawn over the gradient at the exact displayRect
                    // bounds.
                    ControlPaint.DrawBorder3D(e.Graphics, displayRect, Border3DStyle.Sunken);
                    if(activeItem)
                        state = RadioButtonState.CheckedPressed;
                    else
                        state = RadioButtonState.UncheckedPressed;
                }
                else if (rolloverState)
                {
                    using (Brush brush = new LinearGradientBrush(displayRect, Color.White, Color.Orange, LinearGradientMode.BackwardDiagonal))
                    {
                        Rectangle rect = new Rectangle();
                        rect.Height = displayRect.Height;
                        rect.Width = displayRect.Width;
                        rect.X = displayRect.Left;
                        e.Graphics.FillRectangle(brush, rect);
                        using (Pen p = new Pen(Color.Black, 1))
                        {
                            e.Graphics.DrawRectangle(p, rect);
                        }
                    }
                    

                    if (activeItem)
                        state = RadioButtonState.CheckedHot;
                    else
                        state = RadioButtonState.UncheckedHot;
                }
                else
                {
                    if (activeItem)
                    state = RadioButtonState.CheckedNormal;
                }
                // An active item that is not pressed gets a white-to-transparent overlay and an
                // inner sunken border on top of any rollover background.
                if (ActiveItem && !mouseDownState)
                {
                    using (Brush brush = new LinearGradientBrush(displayRect, Color.White, Color.Transparent, LinearGradientMode.BackwardDiagonal))
                    {
                        e.Graphics.FillRectangle(brush, displayRect);
                        ControlPaint.DrawBorder3D(e.Graphics, displayRect, Border3DStyle.SunkenInner);
                    }
                }

                if (ShowChecked)
                {
                    // Centres the glyph vertically; with a 50-pixel-high displayRect and a
                    // 13-pixel glyph the offset is (50-13)/2 = 18, drawn 4 pixels in from the left
                    // edge.
                    int textHeight = (displayRect.Height - CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.CheckedDisabled).Height) / 2;

                    Point point = new Point(displayRect.Location.X + 4, displayRect.Location.Y + textHeight);

                    CheckBoxRenderer.DrawCheckBox(e.Graphics, point, CheckBoxState.CheckedNormal);
                }
                // The radio glyph appears only when display is enabled, the item is a radio item
                // and it is selected, and it uses the state chosen above.
                if (showRadio && isRadio && RadioSelected)
                {
                    int textHeight = (displayRect.Height - RadioButtonRenderer.GetGlyphSize(e.Graphics, state).Height) / 2;

                    Point point = new Point(displayRect.Location.X + 4, displayRect.Location.Y + textHeight);
                    // When the themed glyph background is partly transparent, a filled ellipse one
                    // pixel smaller in each direction is painted first so the glyph has a solid
                    // backing.
                    if (RadioSelected && RadioButtonRenderer.IsBackgroundPartiallyTransparent(state))
                    {
                        Size statesize = RadioButtonRenderer.GetGlyphSize(e.Graphics, state);
                        statesize.Height = statesize.Height - 1;
                        statesize.Width = statesize.Width - 1;
                        Rectangle rect = new Rectangle(point, statesize);
                        e.Graphics.FillEllipse(SystemBrushes.ControlDark, rect);
                    }
                    if (RadioSelected)
                    {
                        RadioButtonRenderer.DrawRadioButton(e.Graphics, point, state);
                    }
                }
			}

            // A hovered item draws its triangle in Salmon on a drop-down or ControlLightLight
            // elsewhere; otherwise the item's ForeColor is used.
            Color color = IsOnDropDown ? Color.Salmon : System.Drawing.SystemColors.ControlLightLight;

            if (showHasSubMenu)
            {
                DrawSubMenuTriangle(e.Graphics,rolloverState ?  color: this.ForeColor, triangularRect);
            }

            // Clears any pending redraw request; assigning false never invalidates, so painting
            // cannot trigger itself again.
            if(NeedRedraw)
                NeedRedraw = false;
		}
		#endregion Methods
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is the container created in InitializeComponent and is disposed only on
			// an explicit Dispose, not during finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseRMenuItem));
            this.components = new System.ComponentModel.Container();
            this.AutoSize = false;
            this.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ParamLabel = "";
            this.ShowHasSubMenu = false;
            this.Size = new System.Drawing.Size(200, 65);
            this.Text = "";
            this.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
        }
        #endregion Component Designer generated code
        
    }
}
