using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class ComboSelectionBox : Form
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ComboSelectionBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns an empty string when no item is selected.
        /// </summary>
        public string ItemSelected
        {
            get
            {
                string val = string.Empty;
                if (selectionComboBox.SelectedIndex != -1)
                    val = selectionComboBox.SelectedItem.ToString();
                return (val);
            }
        }
        /// <summary>
        /// Another constructor with some basic parameters
        /// </summary>
        /// <param name="title"></param>
        /// <param name="label"></param>
        /// <param name="selection"></param>
        /// <param name="selectedText"></param>
        public ComboSelectionBox(string title, string label, string[] selection, string selectedText)
        {
            InitializeComponent();
            Text = title;
            selectionName.Text = label;
            selectionComboBox.Items.AddRange((object[])selection);
            // With the designer's DropDownList style, setting Text selects an item only when
            // selectedText matches one. Otherwise SelectedIndex stays -1 and ItemSelected returns
            // an empty string.
            selectionComboBox.Text = selectedText;
        }

        /// <summary>
        /// Constructor for Combo Selecion Box using String List.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="label"></param>
        /// <param name="selection"></param>
        /// <param name="selectedText"></param>
        public ComboSelectionBox(string title, string label, List<string> selection, string selectedText)
        {
            InitializeComponent();
            Text = title;
            selectionName.Text = label;
            foreach (string s in selection)
            {
                selectionComboBox.Items.Add(s);
            }
            selectionComboBox.Text = selectedText;
        }

        /// <summary>
        /// Sets no DialogResult. The caller reads ItemSelected after the dialog closes, however it
        /// was closed.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
