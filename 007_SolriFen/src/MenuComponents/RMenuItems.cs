using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// A soft-key menu item that shows its label and, when it opens a submenu, the submenu arrow.
    /// Radio, check and rollover drawing come from BaseRMenuItem.
    /// </summary>
    public class SubRMenuItem : BaseRMenuItem
    {
        /// <summary>Clicks the item from code (a knob press on the active item).</summary>
        public void OnClickEvent()
        {
            OnClick(System.EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Owner == null)
                return;
            // Check and radio items leave room for their mark on the left.
            int indent = (ShowChecked || (ShowRadio && IsRadio)) ? 20 : 5;
            Rectangle rect = new Rectangle(displayRect.Left + indent, displayRect.Top, displayRect.Width - indent - 12, displayRect.Height);
            Color color = rolloverState ? (IsOnDropDown ? Color.Salmon : Color.DarkBlue) : ForeColor;
            Owner.Renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, ParamLabel, rect, color, Font, ContentAlignment.MiddleLeft));
        }
    }

    /// <summary>
    /// A soft-key menu item that shows its label above the current selection, drawn as a
    /// pressed value box in the way NumericRMenuItem shows its value.
    /// </summary>
    public class SelectionRMenuItem : BaseRMenuItem
    {
        public string Selection
        {
            get { return ParamValue; }
            set
            {
                ParamValue = value;
                NeedRedraw = true;
                Invalidate();
            }
        }

        protected override void ComputeImageAndTextLayout()
        {
            Rectangle rcTemp = ContentRectangle;
            displayRect = new Rectangle(rcTemp.Left, rcTemp.Top, rcTemp.Width, rcTemp.Height + 2);
            labelRect = new Rectangle(displayRect.Left, displayRect.Top, displayRect.Width, Font.Height);
            btnValRect = new Rectangle(displayRect.Left + 5, displayRect.Top + labelRect.Height + 5, displayRect.Width - 12, Font.Height + 6);
            valRect = new Rectangle(btnValRect.Left, btnValRect.Top + 3, btnValRect.Width, Font.Height);
            triangularRect = new Rectangle(btnValRect.Width - 5, btnValRect.Y - 10, 10, 10);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ComputeImageAndTextLayout();
            if (Owner == null)
                return;
            int indent = (ShowChecked || (ShowRadio && IsRadio)) ? 15 : 0;
            Color color = rolloverState ? (IsOnDropDown ? Color.Salmon : Color.DarkBlue) : ForeColor;
            Rectangle label = new Rectangle(labelRect.X + indent, labelRect.Y, labelRect.Width - indent, labelRect.Height);
            Owner.Renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, ParamLabel, label, color, Font, ContentAlignment.TopLeft));
            Rectangle box = new Rectangle(btnValRect.X + indent, btnValRect.Y, btnValRect.Width - indent, btnValRect.Height);
            ControlPaint.DrawButton(e.Graphics, box, ButtonState.Pushed);
            Rectangle value = new Rectangle(valRect.X + indent, valRect.Y, valRect.Width - indent, valRect.Height);
            Owner.Renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, Selection, value, color, Font, ContentAlignment.TopCenter));
        }
    }

    /// <summary>
    /// A soft-key menu item with two states, labelled ToggleSel1 and ToggleSel2. A click flips
    /// ToggleValue before the Click handlers run, as ButtonToggle does, so they read the new state.
    /// </summary>
    public class ToggleRMenuItem : BaseRMenuItem
    {
        private GUIEnum.ToggleSel toggleValue;

        public GUIEnum.ToggleType ToggleType { get; set; }

        public string ToggleSel1 { get; set; }

        public string ToggleSel2 { get; set; }

        public GUIEnum.ToggleSel ToggleValue
        {
            get { return toggleValue; }
            set
            {
                toggleValue = value;
                NeedRedraw = true;
                Invalidate();
            }
        }

        /// <summary>Clicks the item from code, with null event args.</summary>
        public void OnClickEvent()
        {
            OnClick(null);
        }

        protected override void OnClick(System.EventArgs e)
        {
            ToggleValue = toggleValue == GUIEnum.ToggleSel.Selection1 ? GUIEnum.ToggleSel.Selection2 : GUIEnum.ToggleSel.Selection1;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Owner == null)
                return;
            Rectangle cRect = ContentRectangle;
            Rectangle label = new Rectangle(cRect.Left + 5, cRect.Top + 2, cRect.Width - 10, Font.Height);
            Color color = rolloverState ? (IsOnDropDown ? Color.Salmon : Color.DarkBlue) : ForeColor;
            Owner.Renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, ParamLabel, label, color, Font, ContentAlignment.TopLeft));
            // The two choices side by side; the selected one is drawn pressed and bold.
            int half = (cRect.Width - 10) / 2;
            Rectangle[] boxes =
            {
                new Rectangle(cRect.Left + 5, label.Bottom + 4, half, Font.Height + 6),
                new Rectangle(cRect.Left + 5 + half, label.Bottom + 4, half, Font.Height + 6)
            };
            string[] texts = { ToggleSel1 ?? "", ToggleSel2 ?? "" };
            for (int i = 0; i < 2; i++)
            {
                bool selected = (i == 0) == (toggleValue == GUIEnum.ToggleSel.Selection1);
                ControlPaint.DrawButton(e.Graphics, boxes[i], selected ? ButtonState.Pushed : ButtonState.Normal);
                using (Font font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular))
                {
                    Owner.Renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, texts[i], boxes[i], color, font, ContentAlignment.MiddleCenter));
                }
            }
        }
    }

    /// <summary>A separator line between soft-key menu groups, drawn in LineColor.</summary>
    public class GroupSeparator : ToolStripSeparator
    {
        public Color LineColor { get; set; } = Color.DarkBlue;

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = ContentRectangle.Top + ContentRectangle.Height / 2;
            using (Pen pen = new Pen(LineColor))
            {
                e.Graphics.DrawLine(pen, ContentRectangle.Left + 5, y, ContentRectangle.Right - 5, y);
            }
        }
    }

    /// <summary>A text-only soft-key menu entry; ParamLabel is the text it shows.</summary>
    public class MenuLabel : ToolStripLabel
    {
        public string ParamLabel
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// A unit button of the numeric entry strip: it is built for one unit type and prefix and
    /// shows them as the numeric entry writes them (prefix string, then unit string).
    /// </summary>
    public class TerminatorBtn : ToolStripButton
    {
        public TerminatorBtn(Terminator.TerminatorType terminatorType, Terminator.TerminatorPrefix terminatorPrefix)
        {
            TerminatorType = terminatorType;
            TerminatorPrefix = terminatorPrefix;
            Text = Terminator.TerminatorPrefixString[(int)terminatorPrefix] + Terminator.TerminatorTypeString[(int)terminatorType];
        }

        public Terminator.TerminatorType TerminatorType { get; private set; }

        public Terminator.TerminatorPrefix TerminatorPrefix { get; private set; }
    }
}
