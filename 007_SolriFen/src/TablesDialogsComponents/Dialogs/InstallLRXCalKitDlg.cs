/*
 * Loads a cal kit file into the instrument. When events are subscribed, the dialog reads the file
 * named by FileName to show the kit name and line type, and picks LRX or mTRL from the file
 * extension. The Cal A/B choice is shown only when the external ports test set is on. Install
 * passes the file and the chosen cal number to the matching reader, then closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class InstallLRXCalKitDlg : BaseManageCalKitDialogControl
    {
        string kitName;
        /// <summary>
        /// Set from the file extension in updateLocalVariables; it decides which reader
        /// installButton_Click calls.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.CalMethod calKitType;

        public InstallLRXCalKitDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The file is read here, so FileName must be set before events are subscribed.
                updateLocalVariables();
            }
            else // unsubscribe
            {

            }
        }

        private void updateLocalVariables()
        {
            try
            {
                System.Xml.XmlTextReader tempolalKitData_XmlReader = new System.Xml.XmlTextReader(FileName);
                // With no resolver, the reader does not fetch external resources such as DTDs.
                tempolalKitData_XmlReader.XmlResolver = null;
                // ReadToFollowing only moves forward, so the Media element must come after KitName
                // in the file.
                tempolalKitData_XmlReader.ReadToFollowing("KitName");
                kitName = tempolalKitData_XmlReader.ReadElementContentAsString();
                tempolalKitData_XmlReader.ReadToFollowing("Media");    // reading the LineType of the kit
                String lineTypeStr = tempolalKitData_XmlReader.ReadElementContentAsString();
                // If no enum name matches the Media text, LineType keeps its previous value.
                foreach (AC_MiddleTierPublic.MTEnum.LineType lType in Enum.GetValues(typeof(AC_MiddleTierPublic.MTEnum.LineType)))
                {
                    if (lineTypeStr.CompareTo(lType.ToString()) == 0)
                    {
                        LineType = lType;
                    }
                }

                calKitNameTextBox.Text = kitName;
                lineTypeTextBox.Text = LineType.ToString();

                calSelectGroupBox.Visible = SystemControl.Configuration.IsExternalPortsTestSetOn;
                calARadioButton.Checked = true;

                // For example, "kit.LCF" lowercases to ".lcf" and selects LRX, while ".xml" or any
                // other extension selects mTRL.
                System.IO.FileInfo newLCFInfo = new System.IO.FileInfo(FileName);
                if (newLCFInfo.Extension.ToLowerInvariant().Equals(".lcf"))
                {
                    calKitType = AC_MiddleTierPublic.MTEnum.CalMethod.LRX;
                    noteLabel.Text = "Note: LRX";
                }
                else
                {
                    calKitType = AC_MiddleTierPublic.MTEnum.CalMethod.mTRL;
                    noteLabel.Text = "Note: mTRL";
                }
                noteLabel.Text += " Cal Kits are installed only in the active channel.";
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred while reading the cal kit file. Please try a different file.", "Bad file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseForm();
            }
        }

        string me;
        public String FileName
        {
            get { return me; }
            set { me = value; }
        }

        private void installButton_Click(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.MTEnum.CalNum calNum;

            // Cal B can only be chosen while the test set is on. Otherwise A is used, whatever the
            // radio buttons show.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                calNum = calBRadioButton.Checked ? AC_MiddleTierPublic.MTEnum.CalNum.B : AC_MiddleTierPublic.MTEnum.CalNum.A;
            }
            else
            {
                calNum = AC_MiddleTierPublic.MTEnum.CalNum.A;
            }

            bool readedOK;

            if (calKitType == AC_MiddleTierPublic.MTEnum.CalMethod.LRX)
                readedOK = MTCalibrator.CalKitAccess.CalKitFileReaderWriter.ReadLRXXMLFileIntoMT(FileName, calNum);
            else
                readedOK = MTCalibrator.CalKitAccess.CalKitFileReaderWriter.ReadMTRLXMLFileIntoMT(FileName, calNum);

            if (!readedOK)
            {
                MessageBox.Show("An error occurred while reading the cal kit file. Please try a different file.", "Bad file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The dialog closes whether or not the reader succeeded.
            CloseForm();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void editKitButton_Click(object sender, EventArgs e)
        {

        }
    }
}
