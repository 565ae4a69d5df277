/*
 * Loads print-header, output-format and logo settings from SystemControl and its gpibData object
 * into the controls each time the dialog becomes visible while Channels is set, and writes them
 * back only when Apply is pressed. Browse lets the user pick a .bmp, copies it into a Logos folder
 * under the default data path and shows the resulting path in the read-only logoPath box, which
 * Apply then stores. The on-screen keyboard is opened while loading and closed by Apply and
 * Cancel. The pathName and lastDirectory fields carry state between browse clicks.
 */
using SolriFen.Utilities;
using System;
using System.IO;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen
{
  namespace TablesDialogsComponents
  {
    namespace Dialogs
    {
      public partial class DataOutputHeaderDlg : BaseDialogControl
      {
        /// <summary>
        /// Created once in the constructor and reused for every browse, so its title and filter are
        /// set again on each use.
        /// </summary>
        private OpenFileDialog recallDialog;

        public DataOutputHeaderDlg()
        {
          InitializeComponent();
          recallDialog = new OpenFileDialog();
        }

        /// <summary>
        /// Visible changes event delegate.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
          base.OnVisibleChanged(e);
          // SubscribeEvents reads Channels.ActiveChannel, so it is skipped while Channels is null;
          // passing Visible means only showing the dialog reloads values, and hiding it does
          // nothing.
          if (Channels != null)
          {
            SubscribeEvents(Visible);
          }
        }

        /// <summary>
        /// Displays the keyboard.
        /// </summary>
        protected void DisplayOnScreenKeyboard()
        {
          OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
        }

        //
        // Closes the onscreen keyboard
        //
        protected void CloseOnScreenKeyboard()
        {
          OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
        }


        /// <summary>
        /// Filled by GetPathName through its ref parameter; reset to empty before each browse.
        /// </summary>
        private string pathName = "";
        /// <summary>
        /// Folder the next browse opens in; null until the first successful pick, then it falls
        /// back to DataPath.
        /// </summary>
        private string lastDirectory = null;


        /// <summary>
        /// Runs on every show, so any edits the user left unapplied are replaced by the stored
        /// settings.
        /// </summary>
        protected void updateBaseLocalVariables()
        {                      
          DisplayOnScreenKeyboard();


          IGpibData data = SystemControl.gpibData;


          // Fill in Data
          includeHeaderCheckBox.Checked = SystemControl.IncludeOptionalHeaderForDataFile;

          includeLogoCheckBox.Checked = data.useLogoBmp;
          // The two logo radio buttons share logoTypeGrpBox, so checking one unchecks the other.
          if (data.useRendalorLogo)
            standardLogoSel.Checked = true;
          else
            userLogoSel.Checked = true;

          // An unlisted print type changes no radio button, leaving whichever was checked before
          // (bitmap on first show, from the designer).
          switch (SystemControl.HardCopyPrintType)
          {
            case HardCopyPrintType.BmpWithPageSetup:
              bmpWithPageSetupSel.Checked = true;
              break;
            case HardCopyPrintType.FourTraceGraphical:
              fourTraceGraphicalSel.Checked = true;
              break;
            case HardCopyPrintType.FourTraceTabular:
               fourTraceTabularSel.Checked = true;
              break;
            default:
              break;
          }

          logoPath.Text = data.LogoPath;

          modelCheckBox.Checked = data.EnableDutModSer;
          deviceIdCheckBox.Checked = data.EnableDutId;
          operatorIdCheckBox.Checked = data.EnableOpName;
          operatorCommentCheckBox.Checked = data.EnableOpComment;
          dateCheckbox.Checked = data.PrintDate;
          markerCheckbox.Checked = data.PrintMarkers;
          resizeWindowCheckBox.Checked = data.ResizeWindow;
          modelTextBox.Text = data.DutModelSerial;
          deviceIdTextBox.Text = data.DutIdentity;
          operatorIdTextBox.Text = data.OperatorName;
          operatorCommentTextbox.Text = data.OperatorComment;

        }

        /// <summary>
        /// Subscribes all events.
        /// </summary>
        /// <param name="subscribe">if set to <c>true</c> subscribes events.</param>
        protected void SubscribeEvents(bool subscribe)
        {
          if (subscribe)
          {
            // CurrentApp is set before the controls are filled.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;            
            updateBaseLocalVariables();
          }
        }

        /// <summary>
        /// Handles the Click event of the cancelBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {            
          CloseOnScreenKeyboard();
          // Nothing is written back, so stored settings stay as they were.
          Close();

        }

        /// <summary>
        /// Handles the Click event of the applyBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void applyBtn_Click(object sender, EventArgs e)
        {                          
          // Any exception ends the copying early, keeps the fields already assigned, and is
          // swallowed; the finally block still commits and closes.
          try
          {
            bool temp = false;
            IGpibData data = SystemControl.gpibData;
            
            temp = false;
            // An enable flag is stored true only when its box is checked and its text is
            // non-empty, e.g. Model checked with an empty box stores EnableDutModSer false, while
            // the text itself is stored either way.
            if (modelTextBox.Text.Length > 0 &&  modelCheckBox.Checked)
              temp = true;

            data.EnableDutModSer = temp;  
                              
            temp = false;
            if (deviceIdTextBox.Text.Length > 0 && deviceIdCheckBox.Checked)
              temp = true;
            data.EnableDutId = temp;
                                  
            temp = false;
            if (operatorIdTextBox.Text.Length > 0 && operatorIdCheckBox.Checked)
              temp = true;
            data.EnableOpName = temp;
           
            temp = false;
            if (operatorCommentTextbox.Text.Length > 0 && operatorCommentCheckBox.Checked)
              temp = true;
            data.EnableOpComment = temp;                      
                                    
           
            data.PrintDate = dateCheckbox.Checked;
            data.PrintMarkers = markerCheckbox.Checked;

            data.DutModelSerial = modelTextBox.Text;
            data.DutIdentity = deviceIdTextBox.Text;
            data.OperatorName = operatorIdTextBox.Text;
            data.OperatorComment = operatorCommentTextbox.Text;

            SystemControl.IncludeOptionalHeaderForDataFile = includeHeaderCheckBox.Checked;
            data.useLogoBmp = includeLogoCheckBox.Checked;
            data.ResizeWindow = resizeWindowCheckBox.Checked;
            // Bitmap wins if checked, then graphical; every other state maps to tabular.
            HardCopyPrintType hcType = HardCopyPrintType.BmpWithPageSetup;
            if (bmpWithPageSetupSel.Checked)
              hcType = HardCopyPrintType.BmpWithPageSetup;
            else if (fourTraceGraphicalSel.Checked)
              hcType = HardCopyPrintType.FourTraceGraphical;
            else
              hcType = HardCopyPrintType.FourTraceTabular;
            SystemControl.HardCopyPrintType = hcType;

            if (standardLogoSel.Checked == true)    
              data.useRendalorLogo = true;            
            else            
              data.useRendalorLogo = false;
             
            data.LogoPath = logoPath.Text;
                                                                                                           
          }
          catch (System.Exception)
          {            
          }
          finally
          {
            // SendCommit is set even when an assignment above threw.
            SendCommit = true;
            CloseOnScreenKeyboard();
            Close();
          }
        }

        /// <summary>
        ///  Gets the data path
        /// </summary>
        private string DataPath
        {
          get
          {
            // Read from SystemControl on every access, so a changed default data path is picked up
            // by the next browse.
            return SystemControl.SystemPath.DefaultData; ;
          }
        }

        /// <summary>
        /// Get and Copy path
        /// </summary>        
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
          bool retVal = true;
          try
          {                        

            recallDialog.Title = title;

            // The data folder is created so it can serve as a fallback initial directory.
            if (!Directory.Exists(DataPath))
            {
              Directory.CreateDirectory(DataPath);
            }
            // A remembered folder that has since been removed is replaced by the data folder.
            if (lastDirectory == null || !Directory.Exists(lastDirectory))
            {
              lastDirectory = DataPath;				// start with data directory
            }                        

            recallDialog.InitialDirectory = lastDirectory;
            recallDialog.Filter = filterStr;
            recallDialog.RestoreDirectory = false;
            if (recallDialog.ShowDialog() == DialogResult.OK)
            {
              pathName = recallDialog.FileName;

              // copy to dependency folders
              FileInfo fileOriginal = new FileInfo(pathName);
              string destinationFolder = DataPath + "\\Logos";
              string destinationPath = destinationFolder + "\\" + fileOriginal.Name;

              // Compared case-insensitively, so a file picked from the Logos folder itself is not
              // copied onto itself. Example: DataPath "D:\Data" and pick "C:\img\a.bmp" gives
              // "D:\Data\Logos\a.bmp", overwriting any file of that name there.
              if (pathName.ToUpper() != destinationPath.ToUpper())
              {
                 try
                 {

                  if (!Directory.Exists(destinationFolder))
                  {
                    Directory.CreateDirectory(destinationFolder);
                  }
                  File.Copy(pathName, destinationPath, true);
                 }
                catch (Exception err)
                {
                  // don't crash if we can't copy.
                  this.WriteErrorToEventLog("Error at copy Logo file to dependency. ", err);
                }
                // still update pathName to pick up the new folder
                pathName = destinationPath;
              }

              // The text box receives the Logos-folder path, not the picked location; Apply stores
              // this value as LogoPath.
              logoPath.Text = pathName;

              // The next browse starts in the folder the file was picked from, not in the Logos
              // folder.
              string directory = Path.GetDirectoryName(recallDialog.FileName);
              if (directory != null && Directory.Exists(directory))
              {
                lastDirectory = directory;
              }

            }
            else
            {
              // Cancelling the file dialog leaves logoPath and lastDirectory unchanged.
              retVal = false;
            }

          }
          catch (Exception err)
          {
            // Errors are logged and retVal stays true.
            WriteErrorToEventLog("Error in GetPathName of DataOutputHeaderDlg.", err);
          }

          return retVal;
        }

        private void logoBrowseBtn_Click(object sender, EventArgs e)
        {
          try
          {            
            // The outcome reaches the user only through logoPath.Text, which GetPathName sets.
            pathName = "";
            bool retVal = false;
            retVal = GetPathName("Select logo file.", "(BMP Files)(*.bmp)|*.bmp", ref pathName);
            
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message);              
          }
        }




        /// <summary>
        /// Declared here rather than with the other designer fields, but created, placed and
        /// labelled by InitializeComponent.
        /// </summary>
        private CheckBox markerCheckbox;
        private CheckBox resizeWindowCheckBox;

        private void logoSel_CheckedChanged(object sender, EventArgs e)
        {

        }
      }
    }
  }
}
