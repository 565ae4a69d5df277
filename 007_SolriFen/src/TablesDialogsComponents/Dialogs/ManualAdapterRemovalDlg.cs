using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Manual adapter removal: the two calibration files (adapter on the first port, adapter on
    /// the second port), the ports and the adapter's electrical length. Perform hands them to the
    /// calibrator (PerformManualAdapterRemoval) and shows the status it returns.
    /// </summary>
    public class ManualAdapterRemovalDlg : BaseRFCalDialogControl2
    {
        private Label portXFileLabel;
        private TextBox portXFilePE;
        private Button portXBrowseButton;
        private Label portYFileLabel;
        private TextBox portYFilePE;
        private Button portYBrowseButton;
        private Label firstPortLabel;
        private ComboBox firstPortSel;
        private Label secondPortLabel;
        private ComboBox secondPortSel;
        private Label lengthLabel;
        private NumericUpDown lengthPE;
        private Button performButton;
        private Button closeButton;
        private OpenFileDialog openFileDialog;

        private static readonly MTEnum.PortNumberEnum[] ports =
            { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4 };

        public ManualAdapterRemovalDlg()
        {
            InitializeComponent();
        }

        private IManualAdapterRemoval AdapterRemoval
        {
            get { return MTCalibrator.ManualAdapterRemoval; }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                IManualAdapterRemoval ar = AdapterRemoval;
                portXFilePE.Text = ar.AdaptorOnPortXPathName;
                portYFilePE.Text = ar.AdaptorOnPortYPathName;
                firstPortSel.SelectedIndex = Array.IndexOf(ports, ar.FirstPort);
                secondPortSel.SelectedIndex = Array.IndexOf(ports, ar.SecondPort);
                // Seconds shown as ps.
                lengthPE.Value = Math.Max(lengthPE.Minimum, Math.Min(lengthPE.Maximum, Convert.ToDecimal(ar.ElectricalLength * 1e12)));
            }
        }

        private void browse(TextBox target)
        {
            openFileDialog.FileName = target.Text;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                target.Text = openFileDialog.FileName;
        }

        private void portXBrowseButton_Click(object sender, EventArgs e)
        {
            browse(portXFilePE);
        }

        private void portYBrowseButton_Click(object sender, EventArgs e)
        {
            browse(portYFilePE);
        }

        private void performButton_Click(object sender, EventArgs e)
        {
            try
            {
                IManualAdapterRemoval ar = AdapterRemoval;
                if (firstPortSel.SelectedIndex >= 0)
                    ar.FirstPort = ports[firstPortSel.SelectedIndex];
                if (secondPortSel.SelectedIndex >= 0)
                    ar.SecondPort = ports[secondPortSel.SelectedIndex];
                IManualAdapterRemovalMsg msg = MTCalibrator.PerformManualAdapterRemoval(portXFilePE.Text, portYFilePE.Text,
                    Convert.ToDouble(lengthPE.Value) * 1e-12);
                SendCommit = true;
                MessageBox.Show(this, "Adapter removal: " + msg.ErrorCode.ToString() + " (" + msg.Port.ToString() + ")",
                    "Manual Adapter Removal", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in performButton_Click of ManualAdapterRemovalDlg.", ex);
                MessageBox.Show(this, ex.Message, "Manual Adapter Removal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private Label label(string text, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Location = new System.Drawing.Point(12, y + 3);
            l.Text = text;
            return l;
        }

        private void InitializeComponent()
        {
            portXFileLabel = label("Cal File, Adapter on Port X", 12);
            portXFilePE = new TextBox();
            portXBrowseButton = new Button();
            portYFileLabel = label("Cal File, Adapter on Port Y", 66);
            portYFilePE = new TextBox();
            portYBrowseButton = new Button();
            firstPortLabel = label("Port X", 120);
            firstPortSel = new ComboBox();
            secondPortLabel = label("Port Y", 148);
            secondPortSel = new ComboBox();
            lengthLabel = label("Adapter Electrical Length (ps)", 176);
            lengthPE = new NumericUpDown();
            performButton = new Button();
            closeButton = new Button();
            openFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(lengthPE)).BeginInit();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            portXFilePE.Location = new System.Drawing.Point(15, 34);
            portXFilePE.Size = new System.Drawing.Size(290, 20);
            portXBrowseButton.Location = new System.Drawing.Point(311, 32);
            portXBrowseButton.Size = new System.Drawing.Size(30, 23);
            portXBrowseButton.Text = "...";
            portXBrowseButton.Click += new EventHandler(portXBrowseButton_Click);
            portYFilePE.Location = new System.Drawing.Point(15, 88);
            portYFilePE.Size = new System.Drawing.Size(290, 20);
            portYBrowseButton.Location = new System.Drawing.Point(311, 86);
            portYBrowseButton.Size = new System.Drawing.Size(30, 23);
            portYBrowseButton.Text = "...";
            portYBrowseButton.Click += new EventHandler(portYBrowseButton_Click);

            foreach (ComboBox c in new ComboBox[] { firstPortSel, secondPortSel })
            {
                c.DropDownStyle = ComboBoxStyle.DropDownList;
                c.Items.AddRange(new object[] { "Port 1", "Port 2", "Port 3", "Port 4" });
                c.Size = new System.Drawing.Size(120, 21);
            }
            firstPortSel.Location = new System.Drawing.Point(221, 120);
            secondPortSel.Location = new System.Drawing.Point(221, 148);
            lengthPE.DecimalPlaces = 3;
            lengthPE.Minimum = -1000000;
            lengthPE.Maximum = 1000000;
            lengthPE.Location = new System.Drawing.Point(221, 176);
            lengthPE.Size = new System.Drawing.Size(120, 20);

            performButton.Location = new System.Drawing.Point(185, 212);
            performButton.Size = new System.Drawing.Size(75, 23);
            performButton.Text = "Perform";
            performButton.UseVisualStyleBackColor = true;
            performButton.Click += new EventHandler(performButton_Click);
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new System.Drawing.Point(266, 212);
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            openFileDialog.Filter = "Calibration files (*.chx;*.cha)|*.chx;*.cha|All files (*.*)|*.*";

            scrollablePanel.Controls.AddRange(new Control[] { portXFileLabel, portXFilePE, portXBrowseButton, portYFileLabel, portYFilePE, portYBrowseButton,
                firstPortLabel, firstPortSel, secondPortLabel, secondPortSel, lengthLabel, lengthPE, performButton, closeButton });
            scrollablePanel.Size = new System.Drawing.Size(356, 246);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(356, 246);
            toolStripContainer.Size = new System.Drawing.Size(356, 271);
            CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(356, 271);
            Name = "ManualAdapterRemovalDlg";
            Text = "Manual Adapter Removal";
            ((System.ComponentModel.ISupportInitialize)(lengthPE)).EndInit();
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
