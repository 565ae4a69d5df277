using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Note shown with the time domain setup: low pass time domain needs a harmonic frequency
    /// sweep, and its accuracy a harmonic calibration. "Harmonic Cal..." opens the TDHarmonicCal
    /// dialog through the dialog controller (dialogControlerRef), as TDHarmonicCal opens its own
    /// follow-on dialogs.
    /// </summary>
    public class TDNote : BaseDialogControl
    {
        public DialogController dialogControlerRef;

        private Label noteLabel;
        private Button harmonicCalButton;
        private Button okButton;

        public TDNote()
        {
            InitializeComponent();
        }

        private void harmonicCalButton_Click(object sender, EventArgs e)
        {
            Close();
            if (dialogControlerRef != null)
                dialogControlerRef.ChangeActiveDialogs("TDHarmonicCal", false);
        }

        private void InitializeComponent()
        {
            noteLabel = new Label();
            harmonicCalButton = new Button();
            okButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            noteLabel.Location = new System.Drawing.Point(16, 16);
            noteLabel.Name = "noteLabel";
            noteLabel.Size = new System.Drawing.Size(330, 60);
            noteLabel.Text = "Low pass time domain requires a harmonic frequency sweep (the start frequency is a " +
                "whole fraction of the stop frequency). For best accuracy, perform a harmonic calibration " +
                "after setting up the sweep.";

            harmonicCalButton.Location = new System.Drawing.Point(160, 86);
            harmonicCalButton.Name = "harmonicCalButton";
            harmonicCalButton.Size = new System.Drawing.Size(105, 23);
            harmonicCalButton.TabIndex = 0;
            harmonicCalButton.Text = "Harmonic Cal...";
            harmonicCalButton.UseVisualStyleBackColor = true;
            harmonicCalButton.Click += new EventHandler(harmonicCalButton_Click);

            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(271, 86);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.Add(noteLabel);
            scrollablePanel.Controls.Add(harmonicCalButton);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Size = new System.Drawing.Size(362, 120);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(362, 120);
            toolStripContainer.Size = new System.Drawing.Size(362, 145);
            AcceptButton = okButton;
            ClientSize = new System.Drawing.Size(362, 145);
            Name = "TDNote";
            Text = "Time Domain Note";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
