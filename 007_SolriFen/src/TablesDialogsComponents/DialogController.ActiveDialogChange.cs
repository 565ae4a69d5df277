using SolriFen.Events;
namespace SolriFen.TablesDialogsComponents
{
    using System;
    using AC_MiddleTierPublic;

    /// <summary>
    /// The dialog switch: opens a dialog by name. The save and recall entries go to their file
    /// handlers; every other name is a registered dialog, which becomes the active one.
    /// </summary>
    public partial class DialogController
    {
        /// <summary>
        /// The folder where setups, data and images are saved unless another is chosen.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }

        public ISystemControl SystemControl
        {
            get { return systemControl; }
            set { systemControl = value; }
        }

        /// <summary>
        /// Opens the named dialog: modal unless isModeless is set. A name that is neither a file
        /// handler nor a registered dialog is ignored.
        /// </summary>
        public void ChangeActiveDialogs(string name, bool isModeless)
        {
            switch (name)
            {
                case "SaveSetupDialog":
                    handleSaveSetupDialog();
                    return;
                case "RecallSetupDialog":
                    OpenRecallDialog(SaveRecallType.Setup);
                    return;
                case "RecallDataDialog":
                    OpenRecallDialog(SaveRecallType.Data);
                    return;
                case "SaveDataDialog":
                case "FileMenuSaveDataDialog":
                    handleSaveDataDialog(name == "FileMenuSaveDataDialog");
                    return;
            }
            if (!DialogCollection.ContainsKey(name))
                return;
            ActiveDialogName = name;
            ActiveDialog = DialogCollection[name];
            if (isModeless)
                ((System.Windows.Forms.Form)ActiveDialog).Show();
            else
                ActiveDialog.ShowDialog();
        }

        /// <summary>A dialog asks for its sub dialog.</summary>
        private void ChangeDialogEvent(object sender, EventArgs e)
        {
            ChangeActiveDialogs(((DialogEventArg)e).DialogName, false);
        }

        /// <summary>A preset closes the dialog that is open, since its values no longer apply.</summary>
        private void SystemControl_PresetStateChangeEvent(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            System.Windows.Forms.Form dialog = ActiveDialog as System.Windows.Forms.Form;
            if (dialog != null && dialog.Visible && !dialog.Modal)
                dialog.Hide();
        }
    }
}
