/*
 * Dialog offering three terminator types for a reference plane setup: General, Open and Short. It
 * starts from the setup's current type, and the button pressed becomes TerminatorSelected before
 * the form closes.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class RefPlaneTerminatorTypeSelectionDlg : System.Windows.Forms.Form
    {
        public RefPlaneTerminatorTypeSelectionDlg()
        {
            InitializeComponent();
        }

        public RefPlaneTerminatorTypeSelectionDlg(IReferencePlaneSetup setup, string title)
        {
            InitializeComponent();

            referencePlaneSetup = setup;
            // setup is dereferenced here, so a null setup throws; title then replaces the
            // designer's caption.
            terminatorSelected = setup.TerminatorType;
            this.Text = title;
        }

        private void terminatorBtn_Click(object sender, EventArgs e)
        {
            // Each button also carries DialogResult.OK from the designer, so a modal caller sees
            // OK; an unmatched name keeps the initial type.
            switch (((Button)sender).Name)
            {
                case "GeneralBtn":
                    TerminatorSelected = ReferencePlaneTerminatorType.General;
                    break;
                case "OpenBtn":
                    TerminatorSelected = ReferencePlaneTerminatorType.Open;
                    break;
                case "ShortBtn":
                    TerminatorSelected = ReferencePlaneTerminatorType.Short;
                    break;
            }

            this.Close();
        }
    }
}
