/*
 * Lets a calibration-kit dialog attach an S1P file to each of its standards and view a loaded
 * file. A load button's click is routed to LaunchSXPFileOpenDialog. It makes sure the data folder
 * exists and picks a start folder from the static lastDirectory. It then asks
 * GetNameOfLoadedS1PFile whether that button's standard already has a file, confirms any overwrite
 * and shows the file picker. TempSaveSelectedS1PFileName stores the chosen path on the matching
 * standard. Both lookup methods choose the standard from the clicked button's Name and this
 * dialog's concrete type, so their two switches must stay in step.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Derived dialogs must give their load buttons the exact Name strings used in the switches
    /// below; any other name makes the lookup return an empty string and the save do nothing.
    /// </summary>
    public class BaseCalKitWithS1PDialogControl : BaseDialogControl
    {
        #region Constructor
        /// <summary>
        /// InitializeComponent creates the components container that Dispose later releases.
        /// </summary>
        public BaseCalKitWithS1PDialogControl()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call (disposing true), not
            // when the object is finalized.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }

        /// <summary>
        /// Created in InitializeComponent and released in Dispose; it holds no designer controls in
        /// this class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Protected
        /// <summary>
        /// Method to launch the SxP file open dialog box
        /// </summary>
        /// <param name="sender">Object References</param>
        /// <param name="e"> Event arguments</param>
        protected void LaunchSXPFileOpenDialog(object sender, EventArgs e)
        {
            // Creating the default data folder first gives the picker a valid start location on
            // first use and gives lastDirectory its fallback value.
            if (!System.IO.Directory.Exists(DataPath))
                System.IO.Directory.CreateDirectory(DataPath);

            // lastDirectory is static, so every dialog built on this class shares it; it falls
            // back to DataPath when it was never set or its folder no longer exists.
            if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                lastDirectory = DataPath;

            OpenFileDialog openFileDlg = new OpenFileDialog();

            openFileDlg.InitialDirectory = lastDirectory;
            openFileDlg.Title = "Load SxP file";
            openFileDlg.Filter = "(Active Channel S1P Files)(*.s1p)|*.s1p";
            // With RestoreDirectory false the picker may leave the process's current directory
            // where the user browsed; the next start folder comes from lastDirectory instead.
            openFileDlg.RestoreDirectory = false;
            openFileDlg.FileName = string.Empty;
            // The lookup runs before the picker opens, and sender must be a Button because the
            // lookup casts it; any other sender raises InvalidCastException here.
            string originalS1PFile = GetNameOfLoadedS1PFile(sender);

            if (!HelperClass.CheckIfFilePathIsEmpty(originalS1PFile))
            {
                // Answering No returns before the picker is shown, so the stored path and
                // lastDirectory stay unchanged.
                DialogResult result = MessageBox.Show("An S1P file has already been loaded for this standard. Do you want to overwrite the file?", "S1PFile calkit exists", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                    return;
            }

            // Cancelling the picker skips both the save and the lastDirectory update.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                        // An override of TempSaveSelectedS1PFileName may do more than store the
                        // path; any exception it throws is logged and reported below instead of
                        // reaching the button handler.
                        TempSaveSelectedS1PFileName(sender, openFileDlg.FileName);
                    
                }
                catch (Exception ex) // Handle any exceptions that might be thrown from the reading of the file.
                {
                    WriteErrorToEventLog("Error loading S1P file.", ex);
                    MessageBox.Show("S1P load failed", "Unsuccesful Load.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This runs whether the save succeeded or failed. lastDirectory is passed by ref
                // so the helper can update the shared static, and the next picker then opens in
                // the chosen file's folder.
                SolriFen.Globals.HelperClass.SetLastDirectoryPath(openFileDlg.FileName, ref lastDirectory);
            }
        }

        /// <summary>
        /// Read from SystemControl.SystemPath.DefaultData on every access, so nothing is cached
        /// here.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData;
            }
        }

        /// <summary>
        /// Gets the name of the S1P file that has been already loaded into the dialog
        /// </summary>
        /// <param name="sender">object that references the button clicked</param>
        /// <returns></returns>
        protected virtual string GetNameOfLoadedS1PFile(object sender)
        {
            // Stays empty when the button name or the dialog type matches no branch, and the
            // caller treats that as "no file loaded", so no overwrite prompt appears.
            string s1pFile = string.Empty;
            // The dispatch key is the control's Name. Renaming a button in the designer silently
            // breaks both this lookup and the matching save.
            string buttonName = ((Button)sender).Name;

            switch (buttonName)
            {
                // SOLL and SSLL dialogs keep a single Load1 standard, while the match dialog keeps
                // its entries in Matches keyed by port, so load1 maps to PORT_1 and load2 to
                // PORT_2.
                case "load1LoadS1PButton":
                    // The type checks run in order and the first match wins, so a dialog type
                    // never reaches the later branches once an earlier check succeeds.
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        s1pFile = dlg.Load1.S1PFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        s1pFile = dlg.Load1.S1PFileName;
                    }
                    else if (this is UserDefineMatchDlg)
                    {
                        var dlg = (UserDefineMatchDlg)this;
                        s1pFile = dlg.Matches[PortNumberEnum.PORT_1].S1PFileName;
                    }
                    break;
                case "load2LoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        s1pFile = dlg.Load2.S1PFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        s1pFile = dlg.Load2.S1PFileName;
                    }
                    else if (this is UserDefineMatchDlg)
                    {
                        var dlg = (UserDefineMatchDlg)this;
                        s1pFile = dlg.Matches[PortNumberEnum.PORT_2].S1PFileName;
                    }
                    break;
                // The open standard exists only on the SOLL, waveguide SOLL and open dialogs; for
                // any other type the result stays empty.
                case "openLoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        s1pFile = dlg.Open.S1PFileName;
                    }
                    else if (this is UserDefineWaveguideSOLLDlg)
                    {
                        UserDefineWaveguideSOLLDlg dlg = (UserDefineWaveguideSOLLDlg)this;
                        s1pFile = dlg.Open.S1PFileName;
                    }
                    else if (this is UserDefineOpenDlg)
                    {
                        UserDefineOpenDlg dlg = (UserDefineOpenDlg)this;
                        s1pFile = dlg.Open.S1PFileName;
                    }
                    break;
                // Both button names share this branch. Only UserDefineShortDlg tells them apart:
                // shortLoadS1PButton reads its single Short, and loadShort1S1PButton reads
                // Shorts[0]. Every other type maps both names to the same standard.
                case "shortLoadS1PButton":
                case "loadShort1S1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        s1pFile = dlg.Short.S1PFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        s1pFile = dlg.Shorts[0].S1PFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        s1pFile = dlg.Shorts[0].S1PFileName;
                    }
                    else if (this is UserDefinemSSSDlg)
                    {
                        UserDefinemSSSDlg dlg = (UserDefinemSSSDlg)this;
                        s1pFile = dlg.Shorts[0].S1PFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        UserDefineShortDlg dlg = (UserDefineShortDlg)this;

                        if (buttonName.Equals("shortLoadS1PButton"))
                            s1pFile = dlg.Short.S1PFileName;
                        else
                            s1pFile = dlg.Shorts[0].S1PFileName;
                    }
                    break;
                // The Shorts index is fixed by the button: loadShort2S1PButton uses Shorts[1] and
                // loadShort3S1PButton uses Shorts[2], so the dialog must hold at least that many
                // shorts.
                case "loadShort2S1PButton":
                    if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        s1pFile = dlg.Shorts[1].S1PFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        s1pFile = dlg.Shorts[1].S1PFileName;
                    }
                    else if (this is UserDefinemSSSDlg)
                    {
                        UserDefinemSSSDlg dlg = (UserDefinemSSSDlg)this;
                        s1pFile = dlg.Shorts[1].S1PFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        var dlg = (UserDefineShortDlg)this;
                        s1pFile = dlg.Shorts[1].S1PFileName;
                    }
                    break;
                case "loadShort3S1PButton":
                    if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        s1pFile = dlg.Shorts[2].S1PFileName;
                    }
                    else if (this is UserDefinemSSSDlg)
                    {
                        UserDefinemSSSDlg dlg = (UserDefinemSSSDlg)this;
                        s1pFile = dlg.Shorts[2].S1PFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        var dlg = (UserDefineShortDlg)this;
                        s1pFile = dlg.Shorts[2].S1PFileName;
                    }
                    break;
            }
            // Returns the committed S1PFileName, not the temporary name written by
            // TempSaveSelectedS1PFileName.
            return s1pFile;
        }

        /// <summary>
        /// Saves the selected S1P file path into a temporary variable in the Calkit for editing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strFileName"></param>
        protected virtual void TempSaveSelectedS1PFileName(object sender, string strFileName)
        {
            // This switch mirrors GetNameOfLoadedS1PFile case for case, writing S1PTempFileName
            // instead of reading S1PFileName. When adding a button or dialog type, update both so
            // the overwrite check reads the same standard that receives the path.
            string buttonName = ((Button)sender).Name;
            switch (buttonName)
            {
                case "load1LoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        // Only the temporary name changes and the committed S1PFileName is left as
                        // is, so the overwrite prompt keeps checking the committed name until
                        // something else copies the temporary one over.
                        dlg.Load1.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        dlg.Load1.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineMatchDlg)
                    {
                        var dlg = (UserDefineMatchDlg)this;
                        dlg.Matches[PortNumberEnum.PORT_1].S1PTempFileName = strFileName;
                    }
                    break;
                case "load2LoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        dlg.Load2.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        dlg.Load2.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineMatchDlg)
                    {
                        var dlg = (UserDefineMatchDlg)this;
                        dlg.Matches[PortNumberEnum.PORT_2].S1PTempFileName = strFileName;
                    }
                    break;
                case "openLoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        dlg.Open.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineWaveguideSOLLDlg)
                    {
                        UserDefineWaveguideSOLLDlg dlg = (UserDefineWaveguideSOLLDlg)this;
                        dlg.Open.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineOpenDlg)
                    {
                        UserDefineOpenDlg dlg = (UserDefineOpenDlg)this;
                        dlg.Open.S1PTempFileName = strFileName;
                    }
                    break;
                case "shortLoadS1PButton":
                case "loadShort1S1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        dlg.Short.S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        dlg.Shorts[0].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        dlg.Shorts[0].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefinemSSSDlg)
                    {
                        UserDefinemSSSDlg dlg = (UserDefinemSSSDlg)this;
                        dlg.Shorts[0].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        UserDefineShortDlg dlg = (UserDefineShortDlg)this;

                        // The same two-name rule as in the lookup applies: on a
                        // UserDefineShortDlg, shortLoadS1PButton writes Short and
                        // loadShort1S1PButton writes Shorts[0].
                        if (buttonName.Equals("shortLoadS1PButton"))
                            dlg.Short.S1PTempFileName = strFileName;
                        else
                            dlg.Shorts[0].S1PTempFileName = strFileName;
                    }
                    break;
                case "loadShort2S1PButton":
                    if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        dlg.Shorts[1].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        dlg.Shorts[1].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefinemSSSDlg)
                    {
                        UserDefinemSSSDlg dlg = (UserDefinemSSSDlg)this;
                        dlg.Shorts[1].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        var dlg = (UserDefineShortDlg)this;
                        dlg.Shorts[1].S1PTempFileName = strFileName;
                    }
                    break;
                case "loadShort3S1PButton":
                    if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        dlg.Shorts[2].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefinemSSSDlg)
                    {
                        UserDefinemSSSDlg dlg = (UserDefinemSSSDlg)this;
                        dlg.Shorts[2].S1PTempFileName = strFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        var dlg = (UserDefineShortDlg)this;
                        dlg.Shorts[2].S1PTempFileName = strFileName;
                    }
                    break;
            }
        }
        /// <summary>
        /// Method that shows the content of the S1P file that has been loaded into the standard
        /// </summary>
        public void ShowS1PFileContent(string fileName, string standardInfo)
        {
            // An empty path shows an error message instead of opening the viewer; the file's
            // existence is not checked here.
            if (!HelperClass.CheckIfFilePathIsEmpty(fileName))
            {
                // ShowDialog is modal, so this call blocks until the user closes the viewer.
                SxPFileViewDlg dlg = new SxPFileViewDlg(fileName, standardInfo, SXPFileType.SXP_ACTIVECHANNEL_FILE); //This will open the Active Channel S1P file Viewer
                dlg.ShowDialog();
            }
            else
            {
                MessageBox.Show("No valid S1P file loaded.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Shared by all instances and derived dialogs; it stays null until a file is first picked,
        /// and LaunchSXPFileOpenDialog replaces it with DataPath while it is null.
        /// </summary>
        private static string lastDirectory = null;
        #endregion
    }
}
