/*
 * Shows contact details in read-only boxes; the constructor loads them from the fields, and Go Now
 * opens the web address through cmd.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class ContactUsDlg : BaseDialogControl
    {
        #region Private Fields

        private string webString = "www.rendalor-shockline.example";
        private string emailString = "+1-800-555-0100 or +1-800-555-0199";
        #endregion

        #region Construction
        public ContactUsDlg()
        {
            // Must run first, since the text boxes are null until the designer code creates them.
            InitializeComponent();
            updateBox.Text = webString;
            emailBox.Text = emailString;
            updateBox.ReadOnly = true;
            emailBox.ReadOnly = true;
        }
        #endregion

        private void goNowButton_Click(object sender, System.EventArgs e)
        {
            var p = new Process();
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; // hide the command window while executing.
            p.StartInfo.Arguments = "/C explorer \"http://" + webString + "\"";
            p.StartInfo.FileName = "cmd";
            p.Start();
            // Releases only this Process object's handle; the launched command keeps running.
            p.Close();
        }
    }
}
