using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// The grid of the tables. It keeps whether the table is in edit mode and its initial row
    /// count, and raises SelectedIndexChanged, with the combo box as sender, when a pick is made
    /// in a combo box cell.
    /// </summary>
    public class BaseDGV : DataGridView
    {
        public bool InEditMode { get; set; }

        public int InitialRowCount { get; set; }

        public event EventHandler SelectedIndexChanged;

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            ComboBox combo = e.Control as ComboBox;
            if (combo != null)
            {
                // The editing control is reused from cell to cell: attach the handler once.
                combo.SelectedIndexChanged -= combo_SelectedIndexChanged;
                combo.SelectedIndexChanged += combo_SelectedIndexChanged;
            }
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(sender, e);
        }
    }
}
