/*
 * A numeric menu item that works as a marker. It can be switched on or off, and it can be made the
 * single active marker among its sibling items. Switching it on or off rewrites the label text.
 * Setting Position sends the value through the base class's numeric formatting. The active state
 * sets the text colour and the parent strip's active item. When the marker is off, only a centred
 * label is drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.ComponentModel;
using System.Security.Permissions;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents
{
    public class MarkerRMenuItem : NumericRMenuItem, IMarkerRMenuItem
    {
        public MarkerRMenuItem()
        {
            InitializeComponent();

            // This runs after the base constructor, so 9 places replace the base default of 14.
            // The DecimalPlaces setter also rebuilds the value text.
            DecimalPlaces = 9;
        }

        /// <summary>
        /// isOn is changed only through IsOn, so the label's ON/OFF swap stays in step with it.
        /// </summary>
        private bool isOn;

        private double position;

        private bool isActive;
        #region IMarkerRMenuItem Members

        private IContainer components = null;

        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
                // An item becomes active only when it is both on and being activated. Otherwise it
                // just turns black, though isActive still keeps the assigned value.
                if (isActive && isOn)
                {
                    ForeColor = Color.DarkBlue;
                    if (Parent != null)
                    {
                        ((RMenuStrip)Parent).ActiveItem = this;
                        MarkerRMenuItem item;
                        foreach (ToolStripItem menuItem in Parent.Items)
                        {
                            if (menuItem is MarkerRMenuItem)
                            {
                                item = menuItem as MarkerRMenuItem;
                                if (item != null && item != this)
                                {
                                    if (item.IsActive)
                                    {
                                        // Siblings are cleared through their fields, not through
                                        // IsActive. This starts no nested activation and leaves
                                        // the parent's ActiveItem pointing at this item.
                                        item.isActive = false;
                                        item.ForeColor = Color.Black;
                                        item.NeedRedraw = true;
                                    }
                                }
                            }
                        }
                    }
                    ActiveItem = true;
                }
                else
                {
                    ForeColor = Color.Black;
                }
                NeedRedraw = true;
            }
        }

        public bool IsOn
        {
            get
            {
                return isOn;
            }
            set
            {
                // An equal value changes nothing. The label is edited by a plain substring swap,
                // so it must already contain OFF or ON for its text to change.
                if (isOn != value)
                {
                    isOn = value;
                    if (isOn)
                    {
                        this.ParamLabel = this.ParamLabel.Replace("OFF", "ON");
                    }
                    else
                    {
                        this.ParamLabel = this.ParamLabel.Replace("ON", "OFF");
                    }
                }
            }
        }

        public double Position
        {
            get { return position; }
            set
            {
                // The raw value is kept for the getter. The shown text comes from DNumericVal,
                // which may turn a time into a distance and pick a unit prefix.
                position = value;
                DNumericVal = value;
            }
        }

        #endregion IMarkerRMenuItem Members

        protected override void DrawSelf(PaintEventArgs e)
        {
            // An off marker shows only its label, centred across the whole content rectangle, with
            // no value box.
            if (IsOn)
                base.DrawSelf(e);
            else
            {
                Rectangle rcTemp = this.ContentRectangle;

                Rectangle labelRect = new Rectangle(rcTemp.Left, rcTemp.Y, rcTemp.Width, rcTemp.Height);
                Color backcolor = this.IsOnDropDown ? Color.Salmon : Color.DarkBlue;

                ToolStripItemTextRenderEventArgs args2 = new ToolStripItemTextRenderEventArgs(e.Graphics,
                    this, ParamLabel, labelRect, rolloverState ? backcolor : ForeColor, Font, ContentAlignment.MiddleCenter);

                Owner.Renderer.DrawItemText(args2);
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
