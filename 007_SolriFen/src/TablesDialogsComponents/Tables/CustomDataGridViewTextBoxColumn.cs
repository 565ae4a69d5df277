/*
 * A DataGridView text box column that carries a decimal minimum, maximum and large and small step
 * for its values. The setters store whatever they get, without checking one value against another.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Tables
{
    public class CustomDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        private decimal maximumVal = 70000000000M;
        /// <summary>
        /// Unlike the button column, whose default minimum is 0, this minimum defaults to 1.
        /// </summary>
        private decimal minimumVal = 1;
        private decimal largeIncrement = 5;
        private decimal smallIncrement = 1;

        public CustomDataGridViewTextBoxColumn()
        {
        }

        public decimal MaximumVal
        {
            get { return this.maximumVal; }
            set { maximumVal = value; }
        }

        public decimal MinimumVal
        {
            get { return this.minimumVal; }
            set { minimumVal = value; }
        }

        public decimal LargeIncrement
        {
            get { return this.largeIncrement; }
            set { largeIncrement = value; }
        }

        public decimal SmallIncrement
        {
            get { return this.smallIncrement; }
            set { smallIncrement = value; }
        }
    }
}
