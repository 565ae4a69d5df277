/*
 * Shows a dialog that lists the installed calibration kits for one line type and restores the
 * factory coefficients of the kits the user checks. When the base class subscribes events,
 * updateThisForm copies the calibrator, line type and calibration method into the Connector and
 * saveList helpers, fills the line type combo and builds the kit list. Changing the line type
 * picks a new CalMethod and rebuilds the list. OK turns each checked position into a kit id,
 * restores that kit, logs any failure and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    public class RestoreFactoryCoefDlgVectorStar : SolriFen.TablesDialogsComponents.Dialogs.BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Same object as the base class's m_Connector, assigned in the constructor; supplies the
        /// microstrip and non-dispersive kit names and decoders.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.ConnectorList Connector;
        /// <summary>
        /// Supplies the line type names for the combo and maps a combo index back to a LineType
        /// value.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.LineTypeCalMethod LineTCalM = new SolriFen.TablesDialogsComponents.Dialogs.LineTypeCalMethod();
        /// <summary>
        /// Keeps its own MTCalibrator, LineType and CalMethod, so every change to those values on
        /// the dialog must also be copied here before its lists or decoders are used.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.saveCalKitConnectorList saveList = new SolriFen.TablesDialogsComponents.Dialogs.saveCalKitConnectorList();

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.ComboBox lineTypeSel;
        private System.Windows.Forms.Label selectCalKit;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.CheckedListBox calKitcheckedListBox;
        private System.ComponentModel.IContainer components = null;

        public RestoreFactoryCoefDlgVectorStar()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so Connector points at the base class's connector
            // list from the start.
            Connector = m_Connector;
        }

        protected override void SubscribeEvents(bool subscribe) 
        {
            base.SubscribeEvents(subscribe);

            // Only subscribing refreshes the form; unsubscribing does nothing beyond the base
            // call.
            if (subscribe)
                updateThisForm();
            else
            { }               
        }        

        private void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            saveList.MTCalibrator = MTCalibrator;
            saveList.LineType = LineType;
            saveList.CalMethod = CalMethod;
            
            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.LineTypeList());
            // Setting SelectedIndex can raise SelectedIndexChanged. Its handler then overwrites
            // LineType and CalMethod from the first entry and rebuilds the kit list.
            lineTypeSel.SelectedIndex = 0;
            
            // When IsVesuvius is set, the combo is shown as a plain disabled box, so the user
            // cannot leave the first line type.
            if (IsVesuvius)
            {
                lineTypeSel.DropDownStyle = ComboBoxStyle.Simple;
                lineTypeSel.Enabled = false;
            }
                        
            // Replaces the designer's placeholder kit names with the kits for the current
            // LineType.
            updateCalKitList();
        }

        private void updateCalKitList()
        {
            calKitcheckedListBox.Items.Clear();
            calKitcheckedListBox.Items.AddRange(InstalledKitList());
        }

        /// <summary>
        /// Gives the number of kits to list for the current LineType. Coax, NonDispersive and
        /// Waveguide take the count from saveList, using its Vesuvius variant when IsVesuvius is
        /// set. Microstrip takes it from Connector. Any other line type gives 0, which leaves the
        /// list empty.
        /// </summary>
        private int InstalledKitLength() 
        {
            int Length = 0;            

            switch (LineType)
            { 
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    if (!IsVesuvius)
                        Length = saveList.UserDefineStartIndex();
                    else
                        Length = saveList.UserDefineStartIndexVesuvius();
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    Length = Connector.userDefineStartIndexMicrostripKit;
                    break;
            }

            return Length;
        }

        private string[] InstalledKitList()
        {
            // The array is sized from the same count that bounds each copy loop below.
            string[] KitArray = new string[InstalledKitLength()];
            
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    // The connector type call runs before saveList.ConnectorType is read; with a
                    // count of 3, for example, entries 0 to 2 are copied.
                    if (!IsVesuvius)
                        saveList.getCorrectConnectorType();
                    else
                        saveList.getCorrectConnectorTypeVesuvius();
                    
                    for (int ii = 0; ii < InstalledKitLength(); ii++)
                        KitArray[ii] = saveList.ConnectorType[ii];
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    for (int ii = 0; ii < InstalledKitLength(); ii++)
                        KitArray[ii] = Connector.getMicrostripKitList()[ii];                        
                    break;
            }
            return KitArray;
        }

        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // NonDispersive gets SSLN and every other line type gets SOLT. saveList receives both
            // new values so that its decoders match the rebuilt list.
            LineType = LineTCalM.DecodeLineType(lineTypeSel.SelectedIndex);
            saveList.LineType = LineType;
            
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.NonDispersive)
            {
                CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.SSLN;
            }
            else
            {
                CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.SOLT;    
            }
            saveList.CalMethod = CalMethod;

            updateCalKitList();           
        }

        private void selectAllButton_Click(object sender, EventArgs e)
        {
            // Select All and Clear All set the check state of every listed kit.
            for (int ii = 0; ii < calKitcheckedListBox.Items.Count; ii++)
            {
                calKitcheckedListBox.SetItemChecked(ii, true);
            }            
        }

        private void clearAllButton_Click(object sender, EventArgs e)
        {
            for (int ii = 0; ii < calKitcheckedListBox.Items.Count; ii++)
            {
                calKitcheckedListBox.SetItemChecked(ii, false);
            }      
        }

        /// <summary>
        /// Each checked index is a position in the list built by InstalledKitList. The decoder that
        /// matches the current line type and method turns it into a kit id. RestoreFactoryCoef is
        /// then called on that kit in the matching CalKitAccess collection. Coax and Waveguide both
        /// use the coax collections.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                switch (LineType)
                {
                    case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                    case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                        switch (CalMethod)
                        {
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                            case AC_MiddleTierPublic.MTEnum.CalMethod.TRL:
                                for (int ii = 0; ii < calKitcheckedListBox.CheckedIndices.Count; ii++)
                                {
                                    // The Vesuvius decoder must be used here because the list was
                                    // built from the Vesuvius connector types.
                                    if (IsVesuvius)
                                        SOLXId = saveList.DecodeCoaxSOLX_Vesuvius(calKitcheckedListBox.CheckedIndices[ii]);
                                    else
                                        SOLXId = saveList.DecodeCoaxSOLX(calKitcheckedListBox.CheckedIndices[ii]);

                                    // For SOLT and TRL, the decoded id goes through
                                    // GetAppropriateConnectorId before it indexes SOLXCoaxKits.
                                    MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXId)].RestoreFactoryCoef();
                                }
                                break;
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SSLN:
                                for (int ii = 0; ii < calKitcheckedListBox.CheckedIndices.Count; ii++)
                                {
                                    SSLTId = saveList.DecodeCoaxSSL(calKitcheckedListBox.CheckedIndices[ii]);
                                    MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTId)].RestoreFactoryCoef();
                                }
                                break;
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SSS:
                                for (int ii = 0; ii < calKitcheckedListBox.CheckedIndices.Count; ii++)
                                {
                                    SSSTId = saveList.DecodeCoaxSSS(calKitcheckedListBox.CheckedIndices[ii]);
                                    MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTId)].RestoreFactoryCoef();
                                }
                                break;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                        for (int ii = 0; ii < calKitcheckedListBox.CheckedIndices.Count; ii++)
                        {
                            MicrostripKitId = Connector.DecodeMicrostripKit(calKitcheckedListBox.CheckedIndices[ii]);
                            MTCalibrator.CalKitAccess.MicrostripKits[MicrostripKitId].RestoreFactoryCoef();
                        }                        
                        break;
                    // A NonDispersive line type restores kits only when CalMethod is SSLN; any
                    // other method leaves the kits unchanged.
                    case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                        if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSLN)
                        {
                            for (int ii = 0; ii < calKitcheckedListBox.CheckedIndices.Count; ii++)
                            {
                                SSLTWaveguideId = Connector.DecodeWaveguideSSL(calKitcheckedListBox.CheckedIndices[ii]);
                                MTCalibrator.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].RestoreFactoryCoef();
                            }
                        }
                        break;
                }
            }
            catch (Exception ee)
            {
                // An exception stops the loop. Kits restored before the failure stay restored, and
                // the message is written to the event log.
                WriteErrorToEventLog("Error in restoring factory coefficient: " + ee.Message);
            }

            // The dialog closes whether or not the restore succeeded.
            Close();    
        }


        /// <summary>
        /// Disposes the designer component container when there is one, then hands the rest of
        /// disposal to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout on the base class's scrollablePanel. The fixed combo entries and kit
        /// names set here are replaced at run time by updateThisForm. Cancel closes the dialog
        /// through DialogResult.Cancel and has no handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.selectCalKit = new System.Windows.Forms.Label();
            this.calKitcheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.clearAllButton);
            this.scrollablePanel.Controls.Add(this.selectAllButton);
            this.scrollablePanel.Controls.Add(this.calKitcheckedListBox);
            this.scrollablePanel.Controls.Add(this.selectCalKit);
            this.scrollablePanel.Controls.Add(this.lineTypeLabel);
            this.scrollablePanel.Controls.Add(this.lineTypeSel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.label1);
            this.scrollablePanel.Size = new System.Drawing.Size(386, 254);            
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(386, 254);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(386, 279);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select cal kits to restore default coefficient.";
            // 
            // cancelButton 
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(204, 228);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 22);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;            
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(100, 228);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 22);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(41, 62);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Microstrip",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(107, 59);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(121, 21);
            this.lineTypeSel.TabIndex = 1;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // selectCalKit
            // 
            this.selectCalKit.AutoSize = true;
            this.selectCalKit.Location = new System.Drawing.Point(41, 112);
            this.selectCalKit.Name = "selectCalKit";
            this.selectCalKit.Size = new System.Drawing.Size(70, 13);
            this.selectCalKit.TabIndex = 0;
            this.selectCalKit.Text = "Select Cal Kit";
            // 
            // calKitcheckedListBox
            // 
            this.calKitcheckedListBox.CheckOnClick = true;
            this.calKitcheckedListBox.FormattingEnabled = true;
            this.calKitcheckedListBox.Items.AddRange(new object[] {
            "SMA(M)",
            "SMA(F)",
            "K(M)",
            "K(F)",
            "GPC3.5(M)",
            "GPC3.5(F)",
            "2.4mm(M)",
            "2.4mm(F)"});
            this.calKitcheckedListBox.Location = new System.Drawing.Point(121, 112);
            this.calKitcheckedListBox.Name = "calKitcheckedListBox";
            this.calKitcheckedListBox.Size = new System.Drawing.Size(152, 94);
            this.calKitcheckedListBox.TabIndex = 2;
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new System.Drawing.Point(293, 112);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(64, 25);
            this.selectAllButton.TabIndex = 3;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(293, 143);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(64, 25);
            this.clearAllButton.TabIndex = 4;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // RestoreFactoryCoefDlgVectorStar
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(386, 279);
            this.Name = "RestoreFactoryCoefDlgVectorStar";
            this.Text = "Restore Default Coef.";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
