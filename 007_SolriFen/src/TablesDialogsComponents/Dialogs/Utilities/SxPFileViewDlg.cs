using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class SxPFileViewDlg : Form
    {
        /// <summary>
        /// c-tor for VS designer use only
        /// </summary>
        public SxPFileViewDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construct a form that views the contents of an SxP file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="standardInfo"></param>
        /// <param name="type"></param>
        public SxPFileViewDlg(string filePath, string standardInfo, MTEnum.SXPFileType type)
        {
            // InitializeComponent must run first: it creates fileViewGrpBox and
            // fileContentRchTxtBox, which the title setup and file load below use.
            InitializeComponent();
            
            SetDialogAndGroupBoxTitle(standardInfo, type);

            fileContentRchTxtBox.Clear();
            // PlainText loads the file as raw text, not RTF. A missing or unreadable path throws
            // here, inside the constructor, so the caller gets the exception before the dialog can
            // be shown.
            fileContentRchTxtBox.LoadFile(filePath, RichTextBoxStreamType.PlainText);
        }

        /// <summary>
        /// Change dialog title and groupbox title according to opened file standard info and type
        /// </summary>
        /// <param name="standardInfo"></param>
        /// <param name="fileType"></param>
        private void SetDialogAndGroupBoxTitle(string standardInfo, MTEnum.SXPFileType fileType)
        {
            // A null standardInfo leaves the title as "View File - ".
            this.Text = "View File - " + standardInfo;

            switch (fileType)
            { 
                case MTEnum.SXPFileType.eS1P:
                    fileViewGrpBox.Text = "Loaded S1P file contents";
                    break;

                case MTEnum.SXPFileType.eS2P:
                    fileViewGrpBox.Text = "Loaded S2P file contents";
                    break;

                // Any other file type keeps the designer's group title, "Loaded S1P file
                // contents".
                default:
                    break;
            }
        }

        /// <summary>
        /// Handle close button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
