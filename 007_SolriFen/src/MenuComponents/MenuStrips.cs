using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.RendererStyle;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// The strip that holds a soft-key menu's items. It keeps the active item, and hands the
    /// frequency-blanking flag and the dielectric value on to the items that show them.
    /// </summary>
    public class RMenuStrip : ToolStrip
    {
        private bool frequencyBlanking;
        private double dielectricVal = 1.0;

        public BaseRMenuItem ActiveItem { get; set; }

        public bool FrequencyBlanking
        {
            get { return frequencyBlanking; }
            set
            {
                frequencyBlanking = value;
                foreach (ToolStripItem item in Items)
                {
                    if (item is BaseRMenuItem)
                        ((BaseRMenuItem)item).FrequencyBlanking = value;
                }
            }
        }

        public double DielectricVal
        {
            get { return dielectricVal; }
            set
            {
                dielectricVal = value;
                foreach (ToolStripItem item in Items)
                {
                    if (item is NumericRMenuItem)
                        ((NumericRMenuItem)item).DielectricVal = value;
                }
            }
        }
    }

    /// <summary>
    /// Base of the striped title and return strips: TitleRenderer paints the gradient stripes.
    /// </summary>
    public class GradientStrip : ToolStrip
    {
        private readonly TitleRenderer titleRenderer = new TitleRenderer();

        public GradientStrip()
        {
            Renderer = titleRenderer;
        }

        public Color GradientStartColor
        {
            get { return titleRenderer.StartColor; }
            set { titleRenderer.StartColor = value; Invalidate(); }
        }

        public Color GradientEndColor
        {
            get { return titleRenderer.EndColor; }
            set { titleRenderer.EndColor = value; Invalidate(); }
        }

        public byte Lines
        {
            get { return (byte)titleRenderer.Lines; }
            set { titleRenderer.Lines = value; Invalidate(); }
        }

        public bool DrawEndLine
        {
            get { return titleRenderer.DrawEndLine; }
            set { titleRenderer.DrawEndLine = value; Invalidate(); }
        }
    }

    /// <summary>
    /// The title of a soft-key menu with a close button; a click on it notifies the registered
    /// listeners (the menu, which raises CloseBtnClicked).
    /// </summary>
    public class MenuTitleStrip : GradientStrip, ICloseBtnEventPublisher
    {
        private readonly List<ICloseBtnEventListener> listeners = new List<ICloseBtnEventListener>();
        private readonly ToolStripLabel titleLabel = new ToolStripLabel();
        private readonly ToolStripButton closeButton = new ToolStripButton("X");

        public MenuTitleStrip()
        {
            closeButton.Alignment = ToolStripItemAlignment.Right;
            closeButton.Click += delegate { NotifyListeners(MenuTitle); };
            Items.Add(titleLabel);
            Items.Add(closeButton);
        }

        public string MenuTitle
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public override string Text
        {
            get { return MenuTitle; }
            set { MenuTitle = value; }
        }

        /// <summary>
        /// Set by the menus whose checked items carry units; kept for them.
        /// </summary>
        public bool HandleUnitsForCheckedItems { get; set; }

        public void RegisterListener<T>(T listener) where T : ICloseBtnEventListener
        {
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        public void UnregisterListener<T>(T listener) where T : ICloseBtnEventListener
        {
            listeners.Remove(listener);
        }

        public void NotifyListeners(string s)
        {
            foreach (ICloseBtnEventListener listener in listeners.ToArray())
                listener.OnNotification(this, s);
        }
    }

    /// <summary>
    /// The Back, Next and Home buttons under a soft-key menu; a click notifies the registered
    /// listeners with the button's strip type.
    /// </summary>
    public class MenuReturnStrip : GradientStrip, IReturnBtnEventPublisher
    {
        private readonly List<IReturnBtnEventListener> listeners = new List<IReturnBtnEventListener>();
        private readonly ToolStripButton backButton = new ToolStripButton("Back");
        private readonly ToolStripButton nextButton = new ToolStripButton("Next");
        private readonly ToolStripButton homeButton = new ToolStripButton("Home");

        public MenuReturnStrip()
        {
            backButton.Click += delegate { NotifyListeners(GUIEnum.ReturnStripType.Back, ReturnMenuName); };
            nextButton.Click += delegate { NotifyListeners(GUIEnum.ReturnStripType.Next, ReturnMenuName); };
            homeButton.Click += delegate { NotifyListeners(GUIEnum.ReturnStripType.Home, ReturnMenuName); };
            nextButton.Alignment = homeButton.Alignment = ToolStripItemAlignment.Right;
            Items.Add(backButton);
            Items.Add(homeButton);
            Items.Add(nextButton);
        }

        /// <summary>
        /// The menu that Back returns to, when the menu names one.
        /// </summary>
        public string ReturnMenuName { get; set; }

        /// <summary>
        /// The text of the Back button.
        /// </summary>
        public string Label
        {
            get { return backButton.Text; }
            set { backButton.Text = value; }
        }

        public bool BackButtonVisible
        {
            get { return backButton.Available; }
            set { backButton.Available = value; }
        }

        public bool NextButtonVisible
        {
            get { return nextButton.Available; }
            set { nextButton.Available = value; }
        }

        public bool HomeButtonVisible
        {
            get { return homeButton.Available; }
            set { homeButton.Available = value; }
        }

        public void RegisterListener<T>(T listener) where T : IReturnBtnEventListener
        {
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        public void UnregisterListener<T>(T listener) where T : IReturnBtnEventListener
        {
            listeners.Remove(listener);
        }

        public void NotifyListeners(GUIEnum.ReturnStripType type, string s)
        {
            foreach (IReturnBtnEventListener listener in listeners.ToArray())
                listener.OnNotification(type, this, s);
        }
    }
}
