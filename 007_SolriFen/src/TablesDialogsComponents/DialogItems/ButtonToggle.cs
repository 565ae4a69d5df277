/*
 * Provides a Button that flips between two caption strings on each click. After the normal Click
 * handling it raises its own ButtonClickedEvent. The current selection is held in ToggleValue,
 * whose setter swaps Text and requests a repaint. Painting draws the standard button first, then
 * adds an optional orange gradient fill when selected, an inset frame across the middle and the
 * TextBoxLabel string near the top left.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
  public partial class ButtonToggle : Button
  {
    public ButtonToggle()
      : base()
    {
      InitializeComponent();
      // Set after InitializeComponent so they replace the designer's 71x19 size and its text.
      TextAlign = ContentAlignment.BottomCenter;
      Size = new Size(124, 44);
      Text = "";
    }
    [Description("Fires when the button is clicked.")]
    public event EventHandler ButtonClickedEvent;
    #region data
    #region color properties
    private Color backgroundC = Color.CadetBlue;
    private Color borderC = Color.Blue;
    #endregion

    #region brush properties
    protected bool fillRect = false;
    protected string textBoxLabel = " ";
    #endregion
    #region param properties
    private bool isSelected = false;
    #endregion
    #region modifiers
    #endregion
    #region property variables
    private GUIEnum.ToggleSel toggleValue;
    private GUIEnum.ToggleType toggleType;
    private string toggleSel1;
    private string toggleSel2;
    #endregion
    #region toggle functions
    public GUIEnum.ToggleSel ToggleValue
    {
      get
      {
        return toggleValue;
      }
      set
      {
        toggleValue = value;
        // Any value other than Selection1 shows ToggleSel2; the text is null if the matching
        // caption was never set.
        if (toggleValue == GUIEnum.ToggleSel.Selection1)
          Text = ToggleSel1;
        else
          Text = ToggleSel2;
        NeedRedraw = true;
      }
    }
    /// <summary>
    /// Lets code simulate a click; subscribers and base Click handlers then receive null event
    /// arguments.
    /// </summary>
    public void OnClickEvent()
    {
        OnClick(null);
    }
    protected override void OnClick(EventArgs e)
    {
      // The value flips before base.OnClick, so Click handlers and ButtonClickedEvent subscribers
      // already see the new selection.
      if(ToggleValue == GUIEnum.ToggleSel.Selection1)
        ToggleValue = GUIEnum.ToggleSel.Selection2;
      else
        ToggleValue = GUIEnum.ToggleSel.Selection1;
      base.OnClick(e);
      NeedRedraw = true;
      if (ButtonClickedEvent != null)
      {
        ButtonClickedEvent(this, e);
      }
    }
    public GUIEnum.ToggleType ToggleType
    {
      get
      {
        return toggleType;
      }
      set
      {
        toggleType = value;
      }
    }
    public string ToggleSel1
    {
        get { return toggleSel1; }
        set { toggleSel1 = value; }
    }
    public string ToggleSel2
    {
        get { return toggleSel2; }
        set { toggleSel2 = value; }
    }
    #endregion
    #region tool tips
    private string toolTipText = "";
    private ToolTip toolTip;
    #endregion
    #region graphics Variables
    private bool needRedraw = false;
    #endregion
    #endregion
    #region properties
    #region color properties
    public string TextBoxLabel
    {
      get { return textBoxLabel; }
      set { textBoxLabel = value; }
    }

    public bool IsSelected
    {
      get { return isSelected; }
      // Also sets fillRect, so a selected button gets the gradient fill; setting FillRect alone
      // does not repaint.
      set { isSelected = value; fillRect = value; Invalidate();}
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
    #endregion
    #region display type properties
    public bool FillRect
    {
      get { return fillRect; }
      set { fillRect = value; }
    }
    #endregion
    #region tooltip properties
    public string ToolTipText
    {
      get { return toolTipText; }
      set 
      {
        toolTipText = value;
        // Relies on toolTip having been created by InitializeComponent in the constructor.
        toolTip.SetToolTip(this, toolTipText);
      }
    }
    #endregion
    #region Graphics Properties
    [DefaultValue(false)]
    private bool NeedRedraw
    {
        get { return needRedraw; }
        // Setting true resets the flag to false at once and invalidates, marshalling through
        // Invoke when called off the UI thread, so the getter always reads false afterwards.
        set
        {
            needRedraw = value;
            if (value)
            {
                needRedraw = false;
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(Invalidate));
                else
                    Invalidate();
            }
        }
    }
    #endregion
    #endregion
    protected override void OnMouseHover(EventArgs e)
    {
      base.OnMouseHover(e);
    }
    #region specific paint routines
    protected void PaintButton(PaintEventArgs e)
    {
      base.OnPaint(e);
    }
    #endregion
    protected override void OnPaint(PaintEventArgs e)
    {
      PaintButton(e);
      Rectangle r = new Rectangle();
      // The gradient rectangle is one pixel larger than the display area in each direction and
      // anchored at the origin.
      r.Height = this.DisplayRectangle.Height + 1;
      r.Width = this.DisplayRectangle.Width + 1;
      Brush brushAll = new System.Drawing.Drawing2D.LinearGradientBrush(r,
                        Color.DarkOrange, Color.Transparent,
                        System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
      try
      {
        if (fillRect)
        {
          e.Graphics.FillRectangle(brushAll, this.DisplayRectangle);
        }
        Rectangle drawArea = new Rectangle();
        int halfWay = this.DisplayRectangle.Width/2;
        // Integer division shapes the frame; for a 124x44 display area the width is 124 - 13*2 =
        // 98, the height is 44 - 11*2 = 22, X is 12 and Y is 22 - 5 = 17.
        drawArea.Width = this.DisplayRectangle.Width - this.DisplayRectangle.Width / 9 * 2;
        drawArea.Height = this.DisplayRectangle.Height - this.DisplayRectangle.Height/4*2;
        drawArea.X = this.DisplayRectangle.Width/10;
        drawArea.Y = this.DisplayRectangle.Height/2 - this.DisplayRectangle.Height/8;
        ControlPaint.DrawBorder(e.Graphics, drawArea, Color.Transparent , ButtonBorderStyle.Inset);
        ControlPaint.DrawBorder3D(e.Graphics, drawArea,
                                  Border3DStyle.SunkenInner,
                                  Border3DSide.Top);
        Brush soldBrush =
          new System.Drawing.Drawing2D.LinearGradientBrush(r,
                        Color.Black, Color.Black,
						System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
        // The label is drawn in black at offset (0, 3), independent of the button's own Text and
        // alignment.
        e.Graphics.DrawString(textBoxLabel, Font, soldBrush, 0, 3, new StringFormat());
      }
      finally
      {
        // Disposes the fill brush even when drawing throws.
        if (brushAll != null)
          brushAll.Dispose();
      }
    }
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      base.OnPaintBackground(pevent);
    }
  }
}
