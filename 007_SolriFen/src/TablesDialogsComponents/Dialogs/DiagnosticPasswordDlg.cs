using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Password gate of the diagnostics menus: the password entry of ServicePasswordDlg, whose
    /// outcome the menus read after it closes (GetLastValidateState). A preset closes the gate
    /// again.
    /// </summary>
    public class DiagnosticPasswordDlg : ServicePasswordDlg
    {
        private bool lastValidate = false;

        public DiagnosticPasswordDlg()
            : base()
        {
            Text = "Diagnostics Password";
        }

        /// <summary>
        /// True when the last showing ended with the correct password.
        /// </summary>
        internal bool GetLastValidateState()
        {
            return lastValidate;
        }

        internal void ListenToPresetEvent()
        {
            SystemControl.PresetStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
        }

        private void SystemControl_PresetStateChangeEvent(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            lastValidate = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                lastValidate = false;
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // ServicePasswordDlg reports a correct password as Yes.
            lastValidate = (DialogResult == DialogResult.Yes);
            base.OnFormClosed(e);
        }
    }
}
