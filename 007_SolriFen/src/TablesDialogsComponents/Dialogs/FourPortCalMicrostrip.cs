using System;
using System.Windows.Forms;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Full four-port calibration setup on microstrip, the base of its SSST variant: the port and
    /// load layout FourPortCalCoaxial builds, with the microstrip kit chosen on top (as
    /// FourPortCalWaveguide chooses its waveguide kit). The kit reaches the calibrator with Apply.
    /// </summary>
    public class FourPortCalMicrostrip : FourPortCalCoaxial
    {
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Kit10Mil;
        protected GroupBox microstripGrpBox;
        protected ComboBox microstripKitSel;
        protected Button microstripInfoButton;

        public FourPortCalMicrostrip()
            : base()
        {
            microstripGrpBox = new GroupBox();
            microstripGrpBox.Text = "Microstrip Kit";
            microstripGrpBox.Location = new System.Drawing.Point(testPortGroupBox.Left, testPortGroupBox.Bottom + 6);
            microstripGrpBox.Size = new System.Drawing.Size(testPortGroupBox.Width, 50);
            microstripKitSel = new ComboBox();
            microstripKitSel.DropDownStyle = ComboBoxStyle.DropDownList;
            microstripKitSel.Location = new System.Drawing.Point(10, 19);
            microstripKitSel.Size = new System.Drawing.Size(200, 21);
            microstripKitSel.SelectedIndexChanged += new EventHandler(microstripKitSel_SelectedIndexChanged);
            microstripInfoButton = new Button();
            microstripInfoButton.Location = new System.Drawing.Point(220, 18);
            microstripInfoButton.Size = new System.Drawing.Size(100, 23);
            microstripInfoButton.Text = "Microstrip Info";
            microstripInfoButton.Click += new EventHandler(microstripInfoButton_Click);
            microstripGrpBox.Controls.Add(microstripKitSel);
            microstripGrpBox.Controls.Add(microstripInfoButton);
            scrollablePanel.Controls.Add(microstripGrpBox);
            applyButton.Click += new EventHandler(applyButton_Click);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += FourPortCalMicrostrip_ValueChangedEvent;
            else
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= FourPortCalMicrostrip_ValueChangedEvent;
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            updateMicrostripKits();
        }

        private void updateMicrostripKits()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        private void FourPortCalMicrostrip_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateMicrostripKits();
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Kits below the user-defined start are factory kits and open the info view.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            changeDialog_Click(sender, e);
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            MTCalibrator.MicrostripKitId = MicrostripKitId;
        }
    }
}
