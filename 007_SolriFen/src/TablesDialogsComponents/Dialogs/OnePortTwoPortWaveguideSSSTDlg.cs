/*
 * Edits the settings of a one- or two-port waveguide calibration that uses an SSST kit, and writes
 * them back to the calibrator object held by the base dialog. When events are subscribed, the
 * calibrator's values are copied into the controls and the dialog starts listening to the
 * user-defined waveguide dialog so its kit list is rebuilt. The SSSTWaveguideId field and the kit
 * combo box are kept in step through Connector's encode and decode calls. OK checks that a port is
 * ticked, then pushes the kit id, impedance and port choice to the calibrator before closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
	///		Dialog for the one port waveguide calibration settings (SSST kit).
	/// </summary>
	public class OnePortTwoPortWaveguideSSSTDlg : BaseRFCalDialogControl2
	{
        #region Protected Declarations

        /// <summary>
        /// Alias of the base class's m_Connector, assigned in the constructor; every kit lookup
        /// here goes through it.
        /// </summary>
        protected ConnectorList Connector;
        protected PortSel Port = new PortSel();

        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.CheckBox testPort1CheckBox;
        protected System.Windows.Forms.Label generalNote;
        
        /// <summary>
        /// Kit id carried from the combo selection to updateMTVariables; it holds SSST3 only until
        /// updateThisForm reloads it from the calibrator.
        /// </summary>
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId = CalKitConst.SSSTWaveGuideKitId.SSST3;
		
        protected System.Windows.Forms.Label waveguideKitLabel;
        protected System.Windows.Forms.Button connectorInfoButton;
        protected System.Windows.Forms.ComboBox waveguideParamSel;
        private System.ComponentModel.IContainer components = null;
        private GroupBox selectPortGrpBox;
        protected System.Windows.Forms.CheckBox testPort2CheckBox;
        #endregion
        #region Constructors

		public OnePortTwoPortWaveguideSSSTDlg()
		{
            InitializeComponent();

            /// Initialize Connector variables for shorthand access
            Connector = m_Connector;

            // Replaces the designer label text with the omega symbol at runtime.
            this.refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
		}

        #endregion
        #region Protected Methods
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The form is refreshed before the handler is attached. Removal below works with a
                // fresh delegate because delegates of the same target and method compare equal.
                updateThisForm();
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).
                    ValueChangedEvent += new ValueChangedEventHandler(OnePortTwoPortWaveguideSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).
                    ValueChangedEvent -= new ValueChangedEventHandler(OnePortTwoPortWaveguideSSSTDlg_ValueChangedEvent);
            }   
        }

        void OnePortTwoPortWaveguideSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // A change in the user-defined dialog can alter the kit entries, so the list and the
            // selection are rebuilt.
            this.updateConnectorInfo();
        }      

        protected virtual void updateConnectorInfo()
        {
            // This must run before ConnectorType is read, because the item list comes from it.
            // Setting Text on a drop-down list selects a matching item, and SelectedIndexChanged
            // then decodes that index back into SSSTWaveguideId.
            Connector.getCorrectConnectorType();
            waveguideParamSel.Items.Clear();            
            waveguideParamSel.Items.AddRange(Connector.ConnectorType);  
            waveguideParamSel.Text = Connector.EncodeWaveguideSSS(this.SSSTWaveguideId);
        }
        
        protected virtual void updateThisForm()
		{
			// Connector needs these values before updateConnectorInfo runs at the end of this
			// method.
			Connector.MTCalibrator = MTCalibrator;
			Connector.LineType = LineType;
			Connector.CalMethod = CalMethod;
			// Reloading here discards any kit picked in the combo that was not applied.
			SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
            refImpedancePE.Value = System.Convert.ToDecimal(MTCalibrator.RefImpedance);
            // On this model, port 1 is forced on and port 2 off, and both are locked, so
            // GetCalPort always yields Port1.
            if (SystemControl.ValleNor == MTEnum.ValleNor.VNA_900)
            {
                refImpedancePE.Enabled = false;
                testPort1CheckBox.Enabled = false;
                testPort1CheckBox.Checked = true;

                testPort2CheckBox.Enabled = false;
                testPort2CheckBox.Checked = false;
            }
            else
            {
                testPort1CheckBox.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.PortNumber1];
                testPort2CheckBox.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.PortNumber2];
            }

			this.Text = "Full One Port Cal" + NameOfDialog();
            updateConnectorInfo();
 		}

        /// <summary>
        /// Counts the ticked boxes. For example, both ticked gives 2 and Port1and2, and only port 2
        /// ticked gives 1 and Port2. With none ticked it falls back to Port1, but applyButton_Click
        /// blocks that case through ValidatePortSelection.
        /// </summary>
        private MTEnum.CalPort GetCalPort()
        {
            MTEnum.CalPort calport = MTEnum.CalPort.Port1;
            bool port1IsUsed = false;
            bool port2IsUsed = false;

            /// Find port selection and present calPort information to middle tier.
            int portSelection = 0;
            if (testPort1CheckBox.Checked) { port1IsUsed = true; portSelection++; }
            if (testPort2CheckBox.Checked) { port2IsUsed = true; portSelection++; }

            switch (portSelection)
            {
                case 1:
                    if (port1IsUsed == true) calport = MTEnum.CalPort.Port1;
                    else if (port2IsUsed == true) calport = MTEnum.CalPort.Port2;
                    break;

                case 2:
                    if (port1IsUsed == true && port2IsUsed == true) calport = MTEnum.CalPort.Port1and2;                    
                    break;

            }

            return calport;
        }        

        protected virtual void updateMTVariables()
		{
		    
			try	
			{
                // If any assignment throws, the later ones are skipped and the error is logged.
                // SendCommit is still set in finally.
                MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                MTCalibrator.RefImpedance = System.Convert.ToDouble(refImpedancePE.Value);
                MTCalibrator.PortSelection = this.GetCalPort();

			} 
            catch (Exception exc)
            {
                WriteErrorToEventLog("Error in updating OnePortCalTripleOffsetWaveguide params: " + exc.Message);
            }
			
            finally
            {
                SendCommit = true;
            }					
		}

        protected bool ValidatePortSelection()
        {
            
            // Returns false only when both port boxes are clear.
            bool valid = true;

            // Check if at least one port is selected.
            if (!testPort1CheckBox.Checked && !testPort2CheckBox.Checked) 
            {
                valid = false;
            }

            return valid;
        }

		#endregion
        #region Event Handling
        private void applyButton_Click(object sender, System.EventArgs e)
        {
            // An invalid choice shows the message and leaves the dialog open, writing nothing to
            // the calibrator.
            if (!ValidatePortSelection())
            {
                System.Windows.Forms.MessageBox.Show( this, "At least one port must be selected.",
                                                    "Not Allowed.",
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Error ); 

            }
            else
            {
                updateMTVariables();
                Close();
            }
        }
        /// <summary>
        /// Only forwards to the base class.
        /// </summary>
        protected override void changeDialog_Click(object sender, System.EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
      
        #endregion

        

       
        #region Waveguide Tab
        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the list index to a kit id. An index of -1, when nothing is selected, is
            // passed on unchanged.
            this.SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideParamSel.SelectedIndex);         
        }


        private void connectorInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below UserDefineStartIndex open the installed-kit info dialog; the rest open
            // the user-defined editor, which also gets the line type and cal method. subDialogName
            // must be set before changeDialog_Click runs.
            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "WvgdInfoSSSDialog";
                ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
            }
            else
            {
                subDialogName = "UserDefineWvgdSSSDialog";
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
            }
            changeDialog_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// components is disposed only on an explicit dispose, before the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The combo items and the impedance value set here are replaced by updateThisForm when
        /// events are subscribed.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.testPort1CheckBox = new System.Windows.Forms.CheckBox();
            this.generalNote = new System.Windows.Forms.Label();
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.waveguideParamSel = new System.Windows.Forms.ComboBox();
            this.testPort2CheckBox = new System.Windows.Forms.CheckBox();
            this.selectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.selectPortGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add( this.selectPortGrpBox );
            this.scrollablePanel.Controls.Add( this.waveguideKitLabel );
            this.scrollablePanel.Controls.Add( this.connectorInfoButton );
            this.scrollablePanel.Controls.Add( this.waveguideParamSel );
            this.scrollablePanel.Controls.Add( this.cancelButton );
            this.scrollablePanel.Controls.Add( this.refImpedancePE );
            this.scrollablePanel.Controls.Add( this.applyButton );
            this.scrollablePanel.Controls.Add( this.refImpedanceLabel );
            this.scrollablePanel.Size = new System.Drawing.Size( 427, 238 );
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 427, 238 );
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size( 427, 263 );
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 221, 195 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point( 155, 34 );
            this.refImpedancePE.Maximum = new decimal( new int[] {
            1410065408,
            2,
            0,
            0} );
            this.refImpedancePE.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            131072} );
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size( 77, 20 );
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal( new int[] {
            50,
            0,
            0,
            0} );
            this.refImpedancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point( 33, 36 );
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size( 116, 13 );
            this.refImpedanceLabel.TabIndex = 16;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point( 116, 195 );
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size( 75, 23 );
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler( this.applyButton_Click );
            // 
            // testPort1CheckBox
            // 
            this.testPort1CheckBox.AutoSize = true;
            this.testPort1CheckBox.Location = new System.Drawing.Point( 17, 44 );
            this.testPort1CheckBox.Name = "testPort1CheckBox";
            this.testPort1CheckBox.Size = new System.Drawing.Size( 78, 17 );
            this.testPort1CheckBox.TabIndex = 16;
            this.testPort1CheckBox.Text = "Test Port 1";
            this.testPort1CheckBox.UseVisualStyleBackColor = true;
            // 
            // generalNote
            // 
            this.generalNote.AutoSize = true;
            this.generalNote.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.generalNote.ForeColor = System.Drawing.Color.Blue;
            this.generalNote.Location = new System.Drawing.Point( 6, 16 );
            this.generalNote.Name = "generalNote";
            this.generalNote.Size = new System.Drawing.Size( 180, 13 );
            this.generalNote.TabIndex = 19;
            this.generalNote.Text = "* At least one port must be selected. ";
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point( 33, 68 );
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size( 80, 13 );
            this.waveguideKitLabel.TabIndex = 21;
            this.waveguideKitLabel.Text = "Waveguide  Kit";
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point( 248, 63 );
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size( 111, 23 );
            this.connectorInfoButton.TabIndex = 23;
            this.connectorInfoButton.Text = "Waveguide Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler( this.connectorInfoButton_Click );
            // 
            // waveguideParamSel
            // 
            this.waveguideParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideParamSel.FormattingEnabled = true;
            this.waveguideParamSel.Items.AddRange( new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"} );
            this.waveguideParamSel.Location = new System.Drawing.Point( 119, 65 );
            this.waveguideParamSel.Name = "waveguideParamSel";
            this.waveguideParamSel.Size = new System.Drawing.Size( 123, 21 );
            this.waveguideParamSel.TabIndex = 22;
            this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler( this.waveguideParamSel_SelectedIndexChanged );
            // 
            // testPort2CheckBox
            // 
            this.testPort2CheckBox.AutoSize = true;
            this.testPort2CheckBox.Location = new System.Drawing.Point( 110, 44 );
            this.testPort2CheckBox.Name = "testPort2CheckBox";
            this.testPort2CheckBox.Size = new System.Drawing.Size( 78, 17 );
            this.testPort2CheckBox.TabIndex = 17;
            this.testPort2CheckBox.Text = "Test Port 2";
            this.testPort2CheckBox.UseVisualStyleBackColor = true;
            // 
            // selectPortGrpBox
            // 
            this.selectPortGrpBox.Controls.Add( this.generalNote );
            this.selectPortGrpBox.Controls.Add( this.testPort1CheckBox );
            this.selectPortGrpBox.Controls.Add( this.testPort2CheckBox );
            this.selectPortGrpBox.Location = new System.Drawing.Point( 36, 92 );
            this.selectPortGrpBox.Name = "selectPortGrpBox";
            this.selectPortGrpBox.Size = new System.Drawing.Size( 341, 97 );
            this.selectPortGrpBox.TabIndex = 24;
            this.selectPortGrpBox.TabStop = false;
            this.selectPortGrpBox.Text = "Select Port ";
            // 
            // OnePortTwoPortWaveguideSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.ClientSize = new System.Drawing.Size( 427, 263 );
            this.Name = "OnePortTwoPortWaveguideSSSTDlg";
            this.Text = "One Port Cal (SSST,Waveguide)";
            this.scrollablePanel.ResumeLayout( false );
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.refImpedancePE ) ).EndInit();
            this.selectPortGrpBox.ResumeLayout( false );
            this.selectPortGrpBox.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion     
    }
}
