/*
 * Adds a microstrip kit choice to the one-port dialog and fills each port's standard selector from
 * the microstrip connector lists. The kit id is read from MTCalibrator in updateThisForm, changed
 * by the kit combo box and written back in updateMTVariables. Each port's selector decodes its
 * index into the SOLX, SSLT or SSST id for the calibration method. The info button opens either
 * the built-in kit dialog or the user-defined one. While subscribed, changes in the user-defined
 * microstrip dialog reload both lists. The designer layout puts the kit controls at the top of the
 * scrolling panel and hides the four load type panels.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs {
    public class OnePortMicrostrip : OnePortCoaxialDlg {
        private Label microstripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;

        //Fields
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.kit10mil;

        //Constructor
        public OnePortMicrostrip()
        : base() {
            // Runs after the base constructor has made the load type panels and moved the port
            // boxes, which this layout resizes, hides and reorders.
            InitializeComponent();
        }

        //Event Listeners
        protected override void SubscribeEvents( bool subscribe ) {
            // Adding and removing each use a new handler object. Delegates with the same target
            // and method compare equal, so the removal takes off the one that was added. The
            // dialog entry must be a UserDefineMicrostripDlg or the cast throws.
            base.SubscribeEvents( subscribe );
            if ( subscribe ) {
                ((UserDefineMicrostripDlg) (DialogCollections [ "UserDefineMcrstrpDialog" ])).ValueChangedEvent += new ValueChangedEventHandler( OnePortMicrostrip_ValueChangedEvent );
            }
            else {
                ((UserDefineMicrostripDlg) (DialogCollections [ "UserDefineMcrstrpDialog" ])).ValueChangedEvent -= new ValueChangedEventHandler( OnePortMicrostrip_ValueChangedEvent );
            }
        }

        private void OnePortMicrostrip_ValueChangedEvent( object sender, ValueChangedEventArg e ) {
            // Reloads the connector lists first, then the kit list, whenever the user-defined
            // dialog reports a change.
            updateConnectorInfo();
            updateMicrostripInfo();
        }

        //UI Operations
        private void updateMicrostripInfo() {
            // Replaces the designer's fixed kit names with Connector's list and selects the
            // current kit by its text. Selecting can raise SelectedIndexChanged, which decodes the
            // index back into MicrostripKitId.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(  Connector.getMicrostripKitList()  );
            microstripKitSel.Text = Connector.EncodeMicrostripKit( MicrostripKitId );
        }

        protected override void updateConnectorInfo() {
            // Called ahead of the loop that copies Connector.ConnectorType into every port's
            // selector.
            Connector.getCorrectConnectorType();

            foreach ( IOnePortCalObj k in CollObj ) {
                // Every port object must already hold its standard selector and check box, or this
                // loop throws a NullReferenceException.
                k.StandardSel.Items.Clear();
                k.StandardSel.Items.AddRange( Connector.ConnectorType );
                k.StandardSel.Text = Connector.EncodeMicrostripConnector( k, CalMethod );
                updateTestPortConnectorLabel( k );
            }
        }

        protected override void standardSel_SelectedIndexChanged( object sender, EventArgs e ) {
            // SOLT and OSLT both store a SOLX id. Any other method changes no id but still copies
            // the connector sex and refreshes the label. Ports 2 to 4 below follow the same steps
            // with their own ids and selectors.
            switch ( CalMethod ) {
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodOSLT:
                    SOLXId = Connector.DecodeMicrostripSOLX( standardSel.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSLT:
                    SSLTId = Connector.DecodeMicrostripSSL( standardSel.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSST:
                    SSSTId = Connector.DecodeMicrostripSSS( standardSel.SelectedIndex );
                    break;
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }

        protected override void standardSel2_SelectedIndexChanged( object sender, EventArgs e ) {
            switch ( CalMethod ) {
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodOSLT:
                    SOLX2Id = Connector.DecodeMicrostripSOLX( standardSel2.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSLT:
                    SSLT2Id = Connector.DecodeMicrostripSSL( standardSel2.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSST:
                    SSST2Id = Connector.DecodeMicrostripSSS( standardSel2.SelectedIndex );
                    break;
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort2ConnectorLabel();
        }

        protected override void standardSel3_SelectedIndexChanged( object sender, EventArgs e ) {
            switch ( CalMethod ) {
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodOSLT:
                    SOLX3Id = Connector.DecodeMicrostripSOLX( standardSel3.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSLT:
                    SSLT3Id = Connector.DecodeMicrostripSSL( standardSel3.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSST:
                    SSST3Id = Connector.DecodeMicrostripSSS( standardSel3.SelectedIndex );
                    break;
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort3ConnectorLabel();
        }

        protected override void standardSel4_SelectedIndexChanged( object sender, EventArgs e ) {
            switch ( CalMethod ) {
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodOSLT:
                    SOLX4Id = Connector.DecodeMicrostripSOLX( standardSel4.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSLT:
                    SSLT4Id = Connector.DecodeMicrostripSSL( standardSel4.SelectedIndex );
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.CalMethodSSST:
                    SSST4Id = Connector.DecodeMicrostripSSS( standardSel4.SelectedIndex );
                    break;
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort4ConnectorLabel();
        }

        protected override void updateTestPortConnectorLabel( IOnePortCalObj r ) {
            // Shows only the port name, e.g. "Test Port 2 ", with no connector text.
            r.TestPortCheckBox.Text = r.Label;
        }

        protected override void updateThisForm() {
            // Read before the refresh so that updateMicrostripInfo, which runs last, selects the
            // calibrator's kit rather than the one last picked here.
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            base.updateThisForm();
            updateMicrostripInfo();
        }

        protected void updatePortInfo() { }

        private void microstripKitSel_SelectedIndexChanged( object sender, EventArgs e ) {
            MicrostripKitId = Connector.DecodeMicrostripKit( microstripKitSel.SelectedIndex );
        }

        private void microstripInfoButton_Click( object sender, EventArgs e ) {
            // Indices below userDefineStartIndexMicrostripKit are built-in kits and open the info
            // dialog; all others open the user-defined editor. With nothing selected the index is
            // -1, which takes the built-in branch. The chosen name is stored in subDialogName
            // before changeDialog_Click runs.
            if ( microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit ) {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg) (DialogCollections [ subDialogName ])).MicrostripKitId = MicrostripKitId;
            }
            else {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg) (DialogCollections [ subDialogName ])).MicrostripKitId = MicrostripKitId;
            }
            changeDialog_Click( sender, e );
        }

        //MT
        protected override void updateMTVariables() {
            try {
                base.updateMTVariables();
                // Written only if the base update returns. On an exception the message is logged,
                // and SendCommit is set to true either way.
                MTCalibrator.MicrostripKitId = MicrostripKitId;
            }
            catch ( Exception exp ) {
                WriteErrorToEventLog( @"Error in updating OnePortMicrostrip params: " + exp.Message );
            }
            finally {
                SendCommit = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize) (this.refImpedancePE)).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.p2SelectLoadTypePanel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.p3LoadTypePanel.SuspendLayout();
            this.p4LoadTypePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point( 239 , 518 );
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point( 183 , 17 );
            this.refImpedancePE.Size = new System.Drawing.Size( 110 , 20 );
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point( 134 , 518 );
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point( 34 , 194 );
            this.port2GroupBox1.Size = new System.Drawing.Size( 373 , 90 );
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point( 34 , 89 );
            this.port1GroupBox.Size = new System.Drawing.Size( 373 , 96 );
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point( 34 , 296 );
            this.port3GroupBox.Size = new System.Drawing.Size( 373 , 90 );
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point( 34 , 397 );
            this.port4GroupBox.Size = new System.Drawing.Size( 373 , 94 );
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point( 31 , 494 );
            // 
            // p2SelectLoadTypePanel
            // 
            this.p2SelectLoadTypePanel.Visible = false;
            // 
            // p1SelectLoadTypePanel
            // 
            this.p1SelectLoadTypePanel.Visible = false;
            // 
            // p3LoadTypePanel
            // 
            this.p3LoadTypePanel.Visible = false;
            // 
            // p4LoadTypePanel
            // 
            this.p4LoadTypePanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add( this.microstripKitLabel );
            this.scrollablePanel.Controls.Add( this.microstripInfoButton );
            this.scrollablePanel.Controls.Add( this.microstripKitSel );
            this.scrollablePanel.Size = new System.Drawing.Size( 451 , 559 );
            this.scrollablePanel.Controls.SetChildIndex( this.refImpedanceLabel , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.applyButton , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.refImpedancePE , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.cancelButton , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.generalNote , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.port4GroupBox , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.port3GroupBox , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.port1GroupBox , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.port2GroupBox1 , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.microstripKitSel , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.microstripInfoButton , 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.microstripKitLabel , 0 );
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 451 , 559 );
            this.toolStripContainer.Size = new System.Drawing.Size( 451 , 559 );
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point( 37 , 56 );
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size( 67 , 13 );
            this.microstripKitLabel.TabIndex = 30;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point( 302 , 51 );
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size( 91 , 23 );
            this.microstripInfoButton.TabIndex = 29;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler( this.microstripInfoButton_Click );
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Items.AddRange( new object [ ] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"} );
            this.microstripKitSel.Location = new System.Drawing.Point( 183 , 51 );
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size( 110 , 21 );
            this.microstripKitSel.TabIndex = 28;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler( this.microstripKitSel_SelectedIndexChanged );
            // 
            // OnePortMicrostrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 451 , 559 );
            this.Name = "OnePortMicrostrip";
            ((System.ComponentModel.ISupportInitialize) (this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout( false );
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout( false );
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout( false );
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout( false );
            this.port4GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout( false );
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout( false );
            this.p1SelectLoadTypePanel.PerformLayout();
            this.p3LoadTypePanel.ResumeLayout( false );
            this.p3LoadTypePanel.PerformLayout();
            this.p4LoadTypePanel.ResumeLayout( false );
            this.p4LoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout( false );
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
