using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Flexible calibration setup (the calibrator's FlexibleCal): the input method, the error
    /// terms to apply (only those the calibration can apply are offered) and the ports that take
    /// the full terms or reflection terms only. Apply writes the selection, lets the calibrator
    /// apply it and commits.
    /// </summary>
    public class FlexibleCalDlg : BaseRFCalDialogControl2
    {
        private Label methodLabel;
        private ComboBox methodSel;
        private Label termsLabel;
        private CheckedListBox termsList;
        private Label fullPortsLabel;
        private CheckedListBox fullPortsList;
        private Label reflPortsLabel;
        private CheckedListBox reflPortsList;
        private Button applyButton;
        private Button cancelButton;
        private readonly List<MTEnum.ResponseEnum> terms = new List<MTEnum.ResponseEnum>();
        private readonly List<MTEnum.PortNumberEnum> fullPorts = new List<MTEnum.PortNumberEnum>();
        private readonly List<MTEnum.PortNumberEnum> reflPorts = new List<MTEnum.PortNumberEnum>();

        public FlexibleCalDlg()
        {
            InitializeComponent();
        }

        private IFlexCal FlexCal
        {
            get { return MTCalibrator.FlexibleCal; }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
                updateThisForm();
        }

        private void updateThisForm()
        {
            IFlexCal flex = FlexCal;
            methodSel.Items.Clear();
            foreach (string name in Enum.GetNames(typeof(MTEnum.FlexCalMethodEnum)))
                methodSel.Items.Add(name);
            methodSel.SelectedItem = flex.InputMethod.ToString();

            terms.Clear();
            termsList.Items.Clear();
            foreach (KeyValuePair<MTEnum.ResponseEnum, bool> entry in flex.TermsCanBeApplied)
            {
                if (!entry.Value)
                    continue;
                terms.Add(entry.Key);
                bool applied;
                flex.CustomizeTerms.TryGetValue(entry.Key, out applied);
                termsList.Items.Add(entry.Key.ToString(), applied);
            }
            fillPorts(fullPortsList, fullPorts, flex.FullTermPortSel);
            fillPorts(reflPortsList, reflPorts, flex.ReflOnlyPortSel);
        }

        private static void fillPorts(CheckedListBox box, List<MTEnum.PortNumberEnum> keys, IDictionary<MTEnum.PortNumberEnum, bool> sel)
        {
            keys.Clear();
            box.Items.Clear();
            foreach (KeyValuePair<MTEnum.PortNumberEnum, bool> entry in sel)
            {
                keys.Add(entry.Key);
                box.Items.Add(entry.Key.ToString(), entry.Value);
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                IFlexCal flex = FlexCal;
                if (methodSel.SelectedItem != null)
                    flex.InputMethod = (MTEnum.FlexCalMethodEnum)Enum.Parse(typeof(MTEnum.FlexCalMethodEnum), (string)methodSel.SelectedItem);
                for (int i = 0; i < terms.Count; i++)
                    flex.CustomizeTerms[terms[i]] = termsList.GetItemChecked(i);
                for (int i = 0; i < fullPorts.Count; i++)
                    flex.FullTermPortSel[fullPorts[i]] = fullPortsList.GetItemChecked(i);
                for (int i = 0; i < reflPorts.Count; i++)
                    flex.ReflOnlyPortSel[reflPorts[i]] = reflPortsList.GetItemChecked(i);
                flex.ApplySelection();
                if (!flex.AnyTermsApplied())
                    MessageBox.Show(this, "No error terms are applied with this selection.", "Flexible Cal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SendCommit = true;
                Close();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in applyButton_Click of FlexibleCalDlg.", ex);
                MessageBox.Show(this, ex.Message, "Flexible Cal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static void place(Control c, int x, int y, int w, int h)
        {
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, h);
        }

        private void InitializeComponent()
        {
            methodLabel = new Label();
            methodSel = new ComboBox();
            termsLabel = new Label();
            termsList = new CheckedListBox();
            fullPortsLabel = new Label();
            fullPortsList = new CheckedListBox();
            reflPortsLabel = new Label();
            reflPortsList = new CheckedListBox();
            applyButton = new Button();
            cancelButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            methodLabel.Text = "Input Method";
            place(methodLabel, 12, 15, 100, 16);
            methodSel.DropDownStyle = ComboBoxStyle.DropDownList;
            place(methodSel, 120, 12, 200, 21);
            termsLabel.Text = "Error Terms Applied";
            place(termsLabel, 12, 45, 150, 16);
            termsList.CheckOnClick = true;
            place(termsList, 12, 63, 150, 154);
            fullPortsLabel.Text = "Full Terms Ports";
            place(fullPortsLabel, 170, 45, 150, 16);
            fullPortsList.CheckOnClick = true;
            place(fullPortsList, 170, 63, 150, 64);
            reflPortsLabel.Text = "Reflection Only Ports";
            place(reflPortsLabel, 170, 135, 150, 16);
            reflPortsList.CheckOnClick = true;
            place(reflPortsList, 170, 153, 150, 64);

            applyButton.Text = "Apply";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(applyButton_Click);
            place(applyButton, 164, 228, 75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.UseVisualStyleBackColor = true;
            place(cancelButton, 245, 228, 75, 23);

            scrollablePanel.Controls.AddRange(new Control[] { methodLabel, methodSel, termsLabel, termsList, fullPortsLabel, fullPortsList, reflPortsLabel, reflPortsList, applyButton, cancelButton });
            scrollablePanel.Size = new System.Drawing.Size(334, 262);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(334, 262);
            toolStripContainer.Size = new System.Drawing.Size(334, 287);
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(334, 287);
            Name = "FlexibleCalDlg";
            Text = "Flexible Cal Setup";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Flexible calibration setup on the multiport instruments, which the calibration options
    /// menus open: the screen FlexibleCalDlg lays out, whose port lists follow the calibrator's
    /// ports.
    /// </summary>
    public class FlexibleCalDlgMP : FlexibleCalDlg
    {
        public FlexibleCalDlgMP()
            : base()
        {
            Text = "Flexible Cal Setup (Multiport)";
        }
    }
}
