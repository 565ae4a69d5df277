/*
 * Shows options as rows of a details-view ListView, one row per option with its number,
 * description and status text. Each row is tinted by its status. The default constructor sets the
 * display properties, adds the four columns and empties the list. Callers then add rows one at a
 * time through AddItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.Options_Framework
{
    // Custom StatusListView to display SpectrumStar Software Optiosn
    // Inherit from ListView
    public class OptionsStatusListView : ListView
    {
        private System.ComponentModel.IContainer components = null;

        public OptionsStatusListView()
        {
            Initialize();
            InitializeComponent();
            // The zero-width first column holds each item's own text, which AddItem leaves empty.
            // As a result, the three sub-items added there land in the Option#, Option Description
            // and Option Status columns.
            AddColumn("Dummy", 0, HorizontalAlignment.Left);
            AddColumn("Option#", 85, HorizontalAlignment.Left);
            AddColumn("Option Description", 440, HorizontalAlignment.Left);
            AddColumn("Option Status", 290, HorizontalAlignment.Left);
            Clear();
        }
        /// <summary>
        /// This constructor only sets properties and bounds. It adds no columns and does not clear
        /// the items, so columns must be added with AddColumn before rows can show.
        /// </summary>
        public OptionsStatusListView(System.Drawing.Point point, System.Drawing.Size size)
        {
            Initialize();
            InitializeComponent();
            this.Bounds = new System.Drawing.Rectangle(point, size);

        }

        public void AddColumn(string strColName, int iWidth, HorizontalAlignment haTextAlign)
        {
            this.Columns.Add(strColName,iWidth, haTextAlign);
        }

        public void AddItem(string OptionNumber, string OptionDescription, string OptionStatus)
        {
            // Any exception while building or adding the row is swallowed, and the row is simply
            // missing.
            try
            {

                // Apply formatting on the adding items
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(OptionNumber);
                item.SubItems.Add(OptionDescription);
                // The colour depends on the exact, case-sensitive status text: "Installed" gets
                // Honeydew, "Not Installed" gets DarkSalmon, and any other text, such as "Included
                // with Option 62", gets Aqua.
                switch (OptionStatus)
                {
                    case "Installed":
                        {
                            item.BackColor = System.Drawing.Color.Honeydew;
                            break;
                        }
                    case "Not Installed":
                        {
                            item.BackColor = System.Drawing.Color.DarkSalmon;
                            break;
                        }
                    default:
                        {
                            item.BackColor = System.Drawing.Color.Aqua;
                            break;
                        }
                }
                item.SubItems.Add(OptionStatus);
                this.Items.AddRange(new ListViewItem[] { item });

            }
            catch (Exception)
            {
            }
        }

        public void RemoveItem()
        {

        }

        public void Clear()
        {
            this.Items.Clear();
        }

        public void GetSelectedObject()
        {

        }

        public void Initialize()
        {
            this.View = View.Details;
            this.CheckBoxes = false;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.MultiSelect = false;
            this.HideSelection = false;
            this.Scrollable = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));	
            this.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

        }

        public void PopulateListView()
        {

        }

        public void SetSelectedState()
        {

        }

        public void UpdateItem()
        {

        }

        /// <summary>
        /// Disposes the components container created by InitializeComponent before the base
        /// ListView releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
