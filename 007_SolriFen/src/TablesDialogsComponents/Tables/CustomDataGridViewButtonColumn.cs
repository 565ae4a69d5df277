/*
 * A DataGridView button column that carries a decimal minimum, maximum and large and small step
 * for its values. The setters store whatever they get, without checking one value against another.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Tables
{
    public class CustomDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        /// <summary>
        /// Default range is 0 to 70000000000, with steps of 5 and 1.
        /// </summary>
        private decimal maximumVal = 70000000000M;
        private decimal minimumVal = 0;
        private decimal largeIncrement = 5;
        private decimal smallIncrement = 1;

        public CustomDataGridViewButtonColumn()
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
