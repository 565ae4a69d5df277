/*
 * Handles an Enter event by disabling ar, and overrides Dispose so the component container is
 * released before the base table control does its own cleanup.
 */
using System;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
    public partial class ProgramHardwareTableKrakatoa : BaseTableControl
    {
        /// <summary>
        /// Runs whenever a wired control gains focus, so ar stays disabled while focus is there.
        /// </summary>
        private void disableToolStripOn_Enter(object sender, EventArgs e)
        {
            ar.Enabled = false;
        }

        private void programHardwareTabControl_SelectedIndexChanged(object sender,
                                                                    EventArgs e)
        {
        }

        private void hexRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void readFromLatchDataPE_TextChanged(object sender,
                                                     EventArgs e)
        {
        }

        private void IFDataGridView_Enter(object sender, EventArgs e)
        {
        }

        private void IFDataGridView_Leave(object sender, EventArgs e)
        {
        }

        protected override void Dispose( bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not from a
            // finalizer, and only if the container was created.
            if( disposing && ( components != null) )
            {
                components.Dispose();
            }
            // Called after the container is released, so the base control's cleanup runs on both
            // paths.
            base.Dispose( disposing);
        }
    }
}
