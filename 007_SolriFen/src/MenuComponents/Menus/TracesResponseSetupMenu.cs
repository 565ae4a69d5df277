/*
 * Offers four commands that apply a default response layout to the traces in
 * CurrentApp.TraceCollection: single-ended, two differential pairs, one pair with two singletons,
 * or one pair with one singleton. Each handler is wired to its item's Click in the designer. Each
 * one shows an OK/Cancel warning owned by this control and calls the matching TraceCollection
 * method only on OK. All four share one shape. Exceptions from the dialog or the collection are
 * discarded by an empty catch, and SendCommit is set in finally. As a result, a commit is
 * requested whether the user confirmed, cancelled or the call failed.
 */
using System;
using System.Windows.Forms;
      
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public partial class TracesResponseSetupMenu : BaseMenuControl
    {
        public TracesResponseSetupMenu()
        {
            InitializeComponent();       
        }

        private void singleEnded_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult diaResult = DialogResult.None;
                diaResult = MessageBox.Show(this, "Continuing will default all traces response to single-ended.", "Set to single-ended",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                // Cancel or closing the dialog yields a result other than OK, so the collection is
                // left unchanged.
                if (diaResult == DialogResult.OK)
                {
                    CurrentApp.TraceCollection.SetDfltSingleEndedResponse();
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // No ReturnToPrevMenu call follows, so this menu stays open after the commit.
                this.SendCommit = true;

            }
            return;
        }

        private void oneDiffPairTwoSingleton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult diaResult = DialogResult.None;
                diaResult = MessageBox.Show(this, "Continuing will default all traces' response to mixed-mode \rwith one differential pair and two singletons.",
                    "Set to one differential pair and two singleton.",
                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (diaResult == DialogResult.OK)
                {
                    // Reached only after OK. Any exception thrown here is swallowed below without
                    // any message to the user.
                    CurrentApp.TraceCollection.SetDfltMixedModeWithOneDiffPairTwoSingletons();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.SendCommit = true;
            }
            return;
        }

        private void onePairOneSingleton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult diaResult = DialogResult.None;
                diaResult = MessageBox.Show(this, "Continuing will default all traces' response to mixed-mode \rwith one differential pair and one singleton.",
                    "Set to one differential pair and one singleton.", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (diaResult == DialogResult.OK)
                {
                    CurrentApp.TraceCollection.SetDfltMixedModeWithOneDiffPairOneSingletons();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // This is set even after Cancel, so declining the dialog still requests a commit.
                this.SendCommit = true;

            }
            return;
        }

        private void twoDiffPairs_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult diaResult = DialogResult.None;
                diaResult = MessageBox.Show(this, "Continuing will default all traces' response to mixed-mode \rwith two differential pairs.",
                    "Set to two differential pair.",
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (diaResult == DialogResult.OK)
                {
                    // Same confirm-then-apply step as the other three handlers. Only the
                    // TraceCollection method and the dialog text differ.
                    CurrentApp.TraceCollection.SetDfltMixedModeWithTwoDiffPairResponse();
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                this.SendCommit = true;

            }
            return;

        }
    }
}
