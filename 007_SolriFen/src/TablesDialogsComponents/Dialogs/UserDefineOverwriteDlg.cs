/*
 * Asks the user which installed user-defined cal kit to overwrite and reports the answer through
 * MTCalibrator.CalKitAccess.UserDefinedCurrAvailableIndex. Each time the dialog is shown, it
 * stores the canceled value and points m_Connector at the current calibrator, line type and
 * method. It then fills the list from the connector's ConnectorType. OK replaces the stored value
 * with the selected row, and Cancel stores the canceled value again.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Choice of the installed user-defined calibration kit to overwrite when all user slots of the
    /// line type and method are taken. OK hands the chosen slot (0 based) to the calibrator as
    /// UserDefinedCurrAvailableIndex; Cancel hands 255, which the install dialogs read as
    /// "overwrite canceled".
    /// </summary>
    public class UserDefineOverwriteDlg : BaseCalKitDialogControl
    {
        private const int overwriteCanceled = 255;

        private Label selectKitLabel;
        private ListBox userKitList;
        private Button okButton;
        private Button cancelButton;

        public UserDefineOverwriteDlg()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Until OK is pressed the overwrite counts as canceled.
                MTCalibrator.CalKitAccess.UserDefinedCurrAvailableIndex = overwriteCanceled;
                // The three settings are given to the connector before
                // getCorrectUserDefineConnectors runs, and ConnectorType is read only after that
                // call.
                m_Connector.MTCalibrator = MTCalibrator;
                m_Connector.LineType = LineType;
                m_Connector.CalMethod = CalMethod;
                m_Connector.getCorrectUserDefineConnectors();
                // Clearing first keeps a reshow from appending the kits a second time.
                userKitList.Items.Clear();
                userKitList.Items.AddRange(m_Connector.ConnectorType);
                if (userKitList.Items.Count > 0)
                    userKitList.SelectedIndex = 0;
                // With no kits, only Cancel is enabled, so the stored value stays 255.
                okButton.Enabled = userKitList.Items.Count > 0;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // If no row is selected, OK keeps the 255 stored on show, so the result still reads as
            // canceled.
            if (userKitList.SelectedIndex >= 0)
                MTCalibrator.CalKitAccess.UserDefinedCurrAvailableIndex = userKitList.SelectedIndex;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Stores 255 again so that Cancel reports canceled whatever was stored after the
            // dialog was shown.
            MTCalibrator.CalKitAccess.UserDefinedCurrAvailableIndex = overwriteCanceled;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            selectKitLabel = new Label();
            userKitList = new ListBox();
            okButton = new Button();
            cancelButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            selectKitLabel.AutoSize = true;
            selectKitLabel.Location = new System.Drawing.Point(12, 12);
            selectKitLabel.Name = "selectKitLabel";
            selectKitLabel.Text = "Select the installed cal kit to overwrite:";

            userKitList.Location = new System.Drawing.Point(15, 32);
            userKitList.Name = "userKitList";
            userKitList.Size = new System.Drawing.Size(300, 134);
            userKitList.TabIndex = 0;

            okButton.Location = new System.Drawing.Point(159, 176);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);

            cancelButton.Location = new System.Drawing.Point(240, 176);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);

            scrollablePanel.Controls.Add(selectKitLabel);
            scrollablePanel.Controls.Add(userKitList);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Size = new System.Drawing.Size(330, 210);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(330, 210);
            toolStripContainer.Size = new System.Drawing.Size(330, 235);
            AcceptButton = okButton;
            ClientSize = new System.Drawing.Size(330, 235);
            ControlBox = false;
            Name = "UserDefineOverwriteDlg";
            Text = "Overwrite Cal Kit";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
