using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Port assignment of the mixed-mode data files (.m2p, .m3p, .m4p) of the current application
    /// (MXPSetups): the differential pair(s) and single-ended port(s) of each file type. OK writes
    /// them and commits.
    /// </summary>
    public class MXPSetupDlg : BaseDialogControl
    {
        private ComboBox m2pPair1Sel;
        private ComboBox m3pPair1Sel;
        private ComboBox m3pSE1Sel;
        private ComboBox m4pOneDiffPair1Sel;
        private ComboBox m4pOneDiffSE1Sel;
        private ComboBox m4pOneDiffSE2Sel;
        private ComboBox m4pTwoDiffPair1Sel;
        private ComboBox m4pTwoDiffPair2Sel;
        private Button okButton;
        private Button cancelButton;

        public MXPSetupDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One name a value: the enums carry alias names for the same values.
        /// </summary>
        private static string[] distinctNames(Type enumType)
        {
            List<string> names = new List<string>();
            HashSet<long> seen = new HashSet<long>();
            foreach (string name in Enum.GetNames(enumType))
            {
                long value = Convert.ToInt64(Enum.Parse(enumType, name));
                if (seen.Add(value))
                    names.Add(name);
            }
            return names.ToArray();
        }

        private static void select(ComboBox box, object value)
        {
            box.SelectedIndex = -1;
            for (int i = 0; i < box.Items.Count; i++)
                if (Enum.Parse(value.GetType(), (string)box.Items[i]).Equals(value))
                    box.SelectedIndex = i;
        }

        private static T read<T>(ComboBox box, T current)
        {
            return box.SelectedIndex < 0 ? current : (T)Enum.Parse(typeof(T), (string)box.SelectedItem);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Channels != null)
            {
                // The active channel's application, as the SnP setup dialog takes it.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                IMXPSetups setups = CurrentApp.MXPSetups;
                select(m2pPair1Sel, setups.M2PSetup.Pair1);
                select(m3pPair1Sel, setups.M3PSetup.Pair1);
                select(m3pSE1Sel, setups.M3PSetup.SingleEndedPort1);
                select(m4pOneDiffPair1Sel, setups.M4POneDiffSetup.Pair1);
                select(m4pOneDiffSE1Sel, setups.M4POneDiffSetup.SingleEndedPort1);
                select(m4pOneDiffSE2Sel, setups.M4POneDiffSetup.SingleEndedPort2);
                select(m4pTwoDiffPair1Sel, setups.M4PTwoDiffSetup.Pair1);
                select(m4pTwoDiffPair2Sel, setups.M4PTwoDiffSetup.Pair2);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                IMXPSetups setups = CurrentApp.MXPSetups;
                setups.M2PSetup.Pair1 = read(m2pPair1Sel, setups.M2PSetup.Pair1);
                setups.M3PSetup.Pair1 = read(m3pPair1Sel, setups.M3PSetup.Pair1);
                setups.M3PSetup.SingleEndedPort1 = read(m3pSE1Sel, setups.M3PSetup.SingleEndedPort1);
                setups.M4POneDiffSetup.Pair1 = read(m4pOneDiffPair1Sel, setups.M4POneDiffSetup.Pair1);
                setups.M4POneDiffSetup.SingleEndedPort1 = read(m4pOneDiffSE1Sel, setups.M4POneDiffSetup.SingleEndedPort1);
                setups.M4POneDiffSetup.SingleEndedPort2 = read(m4pOneDiffSE2Sel, setups.M4POneDiffSetup.SingleEndedPort2);
                setups.M4PTwoDiffSetup.Pair1 = read(m4pTwoDiffPair1Sel, setups.M4PTwoDiffSetup.Pair1);
                setups.M4PTwoDiffSetup.Pair2 = read(m4pTwoDiffPair2Sel, setups.M4PTwoDiffSetup.Pair2);
                SendCommit = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // An assignment the middle tier refuses is shown; the dialog stays open.
                WriteErrorToEventLog("Exception caught in okButton_Click of MXPSetupDlg.", ex);
                MessageBox.Show(this, ex.Message, "Mixed-Mode Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private ComboBox addRow(GroupBox box, string label, Type enumType, int row)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Location = new System.Drawing.Point(10, 22 + row * 27);
            l.Text = label;
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Items.AddRange(distinctNames(enumType));
            c.Location = new System.Drawing.Point(150, 19 + row * 27);
            c.Size = new System.Drawing.Size(150, 21);
            box.Controls.Add(l);
            box.Controls.Add(c);
            return c;
        }

        private GroupBox addGroup(string text, int top, int rows)
        {
            GroupBox box = new GroupBox();
            box.Text = text;
            box.Location = new System.Drawing.Point(12, top);
            box.Size = new System.Drawing.Size(316, 20 + rows * 27);
            scrollablePanel.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            okButton = new Button();
            cancelButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            Type pair = typeof(MTEnum.MixedModePortPairEnum);
            Type se = typeof(MTEnum.MixedModeSingleEndedPortEnum);
            GroupBox m2p = addGroup(".m2p (One Differential Pair)", 8, 1);
            m2pPair1Sel = addRow(m2p, "Differential Pair", pair, 0);
            GroupBox m3p = addGroup(".m3p (One Pair, One Single-Ended)", 63, 2);
            m3pPair1Sel = addRow(m3p, "Differential Pair", pair, 0);
            m3pSE1Sel = addRow(m3p, "Single-Ended Port", se, 1);
            GroupBox m4p1 = addGroup(".m4p (One Pair, Two Single-Ended)", 145, 3);
            m4pOneDiffPair1Sel = addRow(m4p1, "Differential Pair", pair, 0);
            m4pOneDiffSE1Sel = addRow(m4p1, "Single-Ended Port 1", se, 1);
            m4pOneDiffSE2Sel = addRow(m4p1, "Single-Ended Port 2", se, 2);
            GroupBox m4p2 = addGroup(".m4p (Two Differential Pairs)", 254, 2);
            m4pTwoDiffPair1Sel = addRow(m4p2, "Differential Pair 1", pair, 0);
            m4pTwoDiffPair2Sel = addRow(m4p2, "Differential Pair 2", pair, 1);

            okButton.Location = new System.Drawing.Point(172, 336);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(253, 336);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(cancelButton);

            scrollablePanel.Size = new System.Drawing.Size(342, 370);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(342, 370);
            toolStripContainer.Size = new System.Drawing.Size(342, 395);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(342, 395);
            Name = "MXPSetupDlg";
            Text = "Mixed-Mode File Setup";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
