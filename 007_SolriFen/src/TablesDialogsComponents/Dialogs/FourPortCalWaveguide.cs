/*
 * A waveguide variant of the four-port calibration setup dialog, built on the coaxial one. It
 * keeps one waveguide kit id per method family (SOLR and SOLT share one, SSLT and SSST have their
 * own) and loads them from the calibrator in updateThisForm. The combo box changes them, and they
 * are written back in applyButton_Click. updateConnectorInfo rebuilds the combo from Connector and
 * selects the entry for the active method's id, and it runs again whenever any of the three
 * user-defined waveguide dialogs raises ValueChangedEvent. FourPortCalWaveguideSSST only moves,
 * resizes and hides controls of the base layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class FourPortCalWaveguide : FourPortCalCoaxial
    {
        /// <summary>
        /// Working copies of the kit ids, starting as Installed; changes made in the combo box
        /// reach MTCalibrator only through applyButton_Click.
        /// </summary>
        private CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = CalKitConst.SOLXWaveGuideKitId.Installed;
        private CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = CalKitConst.SSLTWaveGuideKitId.Installed;
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId = CalKitConst.SSSTWaveGuideKitId.Installed;


        public FourPortCalWaveguide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribing calls updateThisForm before attaching handlers, so the form shows the
        /// calibrator's state. Each call with true adds one handler to each of the three
        /// user-defined dialogs, so calls with true and false must pair up.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            
            if (subscribe)
            {
                updateThisForm();
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent += FourPortCalWaveguide_ValueChangedEvent;
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent += FourPortCalWaveguide_ValueChangedEvent;
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += FourPortCalWaveguide_ValueChangedEvent;
            }
            else
            {
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -= FourPortCalWaveguide_ValueChangedEvent;
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -= FourPortCalWaveguide_ValueChangedEvent;
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= FourPortCalWaveguide_ValueChangedEvent;
            }
        }

        protected override void updateConnectorInfo()
        {
            // Connector is refreshed before ConnectorType is read, so the list reflects the
            // calibrator, line type and method set in updateThisForm.
            Connector.getCorrectConnectorType();
            waveguideParamSel.Items.Clear();
            waveguideParamSel.Items.AddRange(Connector.ConnectorType);
            // An empty type list disables both the combo and the info button, and the stored ids
            // keep their last values.
            if (Connector.ConnectorType.Length > 0)
            {
                waveguideParamSel.Enabled = true;
                connectorInfoButton.Enabled = true;

                // Setting Text on this DropDownList combo selects the item with matching text,
                // which raises SelectedIndexChanged and decodes the id back. Methods not listed
                // leave the text unchanged.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.FourPortSOLR:
                    case MTEnum.CalMethod.FourPortSOLT:
                        waveguideParamSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                        break;
                    case MTEnum.CalMethod.FourPortSSLT:
                        waveguideParamSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                        break;
                    case MTEnum.CalMethod.FourPortSSST:
                        waveguideParamSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                        break;

                }
            }
            else
            {
                waveguideParamSel.Enabled = false;
                connectorInfoButton.Enabled = false;
            }
        }

        protected override void updateThisForm()
        {
            // Connector must get the calibrator, line type and method here, because
            // updateConnectorInfo at the end of this method reads from it.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            ThruRecip = MTCalibrator.TransmissionPorts;
            // Only LoadX for Cal1 selects calABBLoadSel; every other load type selects the sliding
            // load option.
            if (MTCalibrator.LoadTypeCollection[MTEnum.CalNum.Cal1].LoadType == MTEnum.LoadType.LoadX)
                calABBLoadSel.Checked = true;
            else
                calASlidingLoadSel.Checked = true;

            switch (base.CalMethod)
            {
                case MTEnum.CalMethod.FourPortSOLR:
                case MTEnum.CalMethod.FourPortSOLT:
                    // The warning is shown only for SOLR and SOLT, and only the active method's id
                    // is reloaded from the calibrator.
                    warningLabel.Visible = true;        //SOLX can not do waveguide cal but can do user waveguide cal.
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.FourPortSSLT:
                    warningLabel.Visible = false;
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.FourPortSSST:
                    warningLabel.Visible = false;
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            this.Text = "Full Four Port Cal Setup" + NameOfDialog();
            // Runs after the ids are loaded so the combo shows the calibrator's kit rather than
            // the Installed defaults.
            updateConnectorInfo();
            UpdateThruSelection();
        }

        /// <summary>
        /// Any change in a user-defined waveguide dialog rebuilds the combo list and reselects the
        /// current id.
        /// </summary>
        void FourPortCalWaveguide_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Connector maps the combo index to the id type of the active method, and only that
            // method's field changes.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.FourPortSOLR:
                case MTEnum.CalMethod.FourPortSOLT:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideParamSel.SelectedIndex);    
                    break;
                case MTEnum.CalMethod.FourPortSSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideParamSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.FourPortSSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideParamSel.SelectedIndex);
                    break;
            }

        }

        private void connectorInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl baseDialog = new BaseCalKitDialogControl();

            baseDialog.LineType = LineType;
            baseDialog.CalMethod = CalMethod;

            // Indices below UserDefineStartIndex open a read-only info dialog, and indices at or
            // above it open the user-defined editor. For example, with SSST and an index at the
            // start index or beyond, UserDefineWvgdSSSDialog receives SSSTWaveguideId, LineType
            // and CalMethod.
            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.FourPortSSLT:
                        this.subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.FourPortSSST:
                        this.subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                    // SOLR and SOLT fall here and open the SSL info dialog with the SSLT id.
                    default:            //SOLX, Should not existing 
                        this.subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                }
            }
            else
            {
                // SOLL and SSS editors also receive LineType and CalMethod, while the SSLL editor
                // receives only its id.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.FourPortSOLR:
                    case MTEnum.CalMethod.FourPortSOLT:
                        this.subDialogName = "UserDefineWvgdSOLLDialog";
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).LineType = LineType;
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).CalMethod = this.CalMethod;
                        break;
                    case MTEnum.CalMethod.FourPortSSLT:
                        this.subDialogName = "UserDefineWvgdSSLLDialog";
                        ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.FourPortSSST:
                        this.subDialogName = "UserDefineWvgdSSSDialog";
                        ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                        ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                        ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).CalMethod = this.CalMethod;
                        break;
                    
                }
            }

            // changeDialog_Click shows the dialog named by subDialogName, so that name must be set
            // above before this call.
            changeDialog_Click(sender, e);
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Only the active method's id is written to the calibrator, and the other two stored
            // ids are left out.
            switch (base.CalMethod)
            {
                case MTEnum.CalMethod.FourPortSOLR:
                case MTEnum.CalMethod.FourPortSOLT:
                    MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                    break;
                case MTEnum.CalMethod.FourPortSSLT:
                    MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                    break;
                case MTEnum.CalMethod.FourPortSSST:
                    MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                    break;
            }

        }
    }

    public partial class FourPortCalWaveguideSSST : FourPortCalWaveguide
    {
        /// <summary>
        /// The base constructor builds the full waveguide layout first. This InitializeComponent
        /// then hides the warning and the calA load group, moves the test port group and buttons
        /// up, and shrinks the form to a height of 508.
        /// </summary>
        public FourPortCalWaveguideSSST()
            : base()
        {
            InitializeComponent();
        }


        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.selectDirGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Visible = false;
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(825, 10);
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(28, 449);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(460, 468);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(355, 468);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(878, 508);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(878, 508);
            this.toolStripContainer.Size = new System.Drawing.Size(878, 508);
            // 
            // FourPortCalWaveguideSSST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(878, 508);
            this.Name = "FourPortCalWaveguideSSST";
            this.Text = "Four Port Cal Setup(SSST ,Waveguide)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.testPortGroupBox.ResumeLayout(false);
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.selectDirGrpBox.ResumeLayout(false);
            this.selectDirGrpBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
