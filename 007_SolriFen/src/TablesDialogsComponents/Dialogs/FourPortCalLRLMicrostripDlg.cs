using System;
using System.Windows.Forms;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Four-port LRL/LRM calibration setup on microstrip: the screen FourPortCalLRLCoaxialDlg lays
    /// out, with the microstrip kit chosen on top, as ThreePortCalLRLMicrostripDlg does for three
    /// ports. The kit reaches the calibrator with the other settings.
    /// </summary>
    public class FourPortCalLRLMicrostripDlg : FourPortCalLRLCoaxialDlg
    {
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Microstrip10Mil;
        private GroupBox microstripGrpBox;
        private ComboBox microstripKitSel;
        private Button microstripInfoButton;

        public FourPortCalLRLMicrostripDlg()
            : base()
        {
            microstripGrpBox = new GroupBox();
            microstripGrpBox.Text = "Microstrip Kit";
            microstripGrpBox.Location = new System.Drawing.Point(12, scrollablePanel.Height);
            microstripGrpBox.Size = new System.Drawing.Size(340, 50);
            microstripKitSel = new ComboBox();
            microstripKitSel.DropDownStyle = ComboBoxStyle.DropDownList;
            microstripKitSel.Location = new System.Drawing.Point(10, 19);
            microstripKitSel.Size = new System.Drawing.Size(200, 21);
            microstripKitSel.SelectedIndexChanged += new EventHandler(microstripKitSel_SelectedIndexChanged);
            microstripInfoButton = new Button();
            microstripInfoButton.Location = new System.Drawing.Point(220, 18);
            microstripInfoButton.Size = new System.Drawing.Size(110, 23);
            microstripInfoButton.Text = "Microstrip Info";
            microstripInfoButton.Click += new EventHandler(microstripInfoButton_Click);
            microstripGrpBox.Controls.Add(microstripKitSel);
            microstripGrpBox.Controls.Add(microstripInfoButton);
            // The panel scrolls, so the kit box goes below the coaxial layout.
            scrollablePanel.Controls.Add(microstripGrpBox);
            Text = "Four Port LRL Microstrip Cal Setup";
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += FourPortCalLRLMicrostripDlg_ValueChangedEvent;
            else
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= FourPortCalLRLMicrostripDlg_ValueChangedEvent;
        }

        private void FourPortCalLRLMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        protected override void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            updateConnectorInfo();
            base.updateThisForm();
        }

        private void updateConnectorInfo()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        protected override void updateMTVariables()
        {
            try
            {
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating FourPortLRLMicrostripDlg: " + ex.Message);
            }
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
    }
}
