/*
 * Builds the microstrip one-port dialogs on the coaxial dialog by adding a microstrip-kit combo
 * box and info button. updateThisForm loads MicrostripKitId from the calibrator, the kit combo
 * changes it, and updateMTVariables writes it back after the base values. Edits in the
 * user-defined microstrip dialog raise ValueChangedEvent, which rebuilds the connector and kit
 * lists. OnePortMicrostripSSST changes only the layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Events;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
	public class OnePortMicrostrip : OnePortCoaxialDlg
    {
		#region Data Members

		private Label microstripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        /// <summary>
        /// Holds the kit until updateThisForm loads the calibrator's value.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Microstrip_10MIL;

        #endregion

        public OnePortMicrostrip()
        {
        }

        /// <summary>
        /// Removing uses a new delegate instance, which still works because delegates compare equal
        /// by target and method.
        /// </summary>
        protected override void SubscribeEvents( bool subscribe )
        {
            base.SubscribeEvents( subscribe );

            if ( subscribe )
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortMicrostrip_ValueChangedEvent);
            }
            else // unsubscribe
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortMicrostrip_ValueChangedEvent);
            }

        }

        private void OnePortMicrostrip_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
            updateMicrostripInfo();
        }

        private void updateMicrostripInfo()
		{
            // Cleared before refilling, so repeated calls do not duplicate entries. The designer's
            // fixed list is replaced by Connector's list.
            this.microstripKitSel.Items.Clear();
            this.microstripKitSel.Items.AddRange( this.Connector.getMicrostripKitList() );
            this.microstripKitSel.Text = this.Connector.EncodeMicrostripKit( this.MicrostripKitId );			
		}

        protected override void updateConnectorInfo()
		{
			// Called before ConnectorType is read so the item list matches the current line type
			// and method.
			this.Connector.getCorrectConnectorType();
			IOnePortCalObj r = this.CollObj[MTEnum.PortNumberEnum.PORT1];
            // reset the items in combobox
            r.StandardSel.Items.Clear();
			r.StandardSel.Items.AddRange( Connector.ConnectorType );
			r.StandardSel.Text = this.Connector.EncodeMicrostripConnector( r, CalMethod );
			// update labels
            updateTestPortConnectorLabel( r );
        }

        protected override void standardSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// update ComboBox and info
			switch ( CalMethod )
			{
				case MTEnum.CalMethod.Uncorrected57:
				case MTEnum.CalMethod.Response51:
					this.SOLXId = this.Connector.DecodeMicrostripSOLX( this.standardSel.SelectedIndex );
					break;
				case MTEnum.CalMethod.ThreeShort:
					this.SSLTId = this.Connector.DecodeMicrostripSSL( this.standardSel.SelectedIndex );
					break;
				case MTEnum.CalMethod.ThreeShortThreeOffset:
					this.SSSTId = this.Connector.DecodeMicrostripSSS( this.standardSel.SelectedIndex );
					break;
			}

			this.ConnectorSex = this.Connector.ConnectorSex;

            updateTestPort1ConnectorLabel();
		}		
		
        /// <summary>
        /// Microstrip shows no connector name, only the fixed text.
        /// </summary>
        protected override void updateTestPortConnectorLabel( IOnePortCalObj r )
        {
            r.TestPortCheckBox.Text = "Test Port";
        }

        protected override void updateThisForm()
		{
            // The kit ID is loaded before base.updateThisForm, which calls the overridden
            // updateConnectorInfo. updateMicrostripInfo runs after it.
            this.MicrostripKitId = this.MTCalibrator.MicrostripKitId;
            base.updateThisForm();
			updateMicrostripInfo();
            
		}

		protected void updatePortInfo()
		{
		}

		private void microstripKitSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            this.MicrostripKitId = Connector.DecodeMicrostripKit( this.microstripKitSel.SelectedIndex );
		}				
		
		/// <summary>
		/// Indexes below Connector's user-define start open the read-only kit info dialog. Other
		/// indexes open the editable user-defined kit dialog. In both cases the current kit ID is
		/// passed in first.
		/// </summary>
		private void microstripInfoButton_Click(object sender, System.EventArgs e)
		{
			if ( this.microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit )
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
			else
		    {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
            changeDialog_Click( sender, e );
		}

        protected override void updateMTVariables()
        {
            try
            {
                // The base method catches its own exceptions, so the kit ID is still written even
                // if a base step failed.
                base.updateMTVariables();
                MTCalibrator.MicrostripKitId = this.MicrostripKitId;
            }
            catch( Exception e )
            {
                WriteErrorToEventLog( "Error in updating OnePortMicrostrip params: " + e.Message ); 
            }
			finally
			{
				SendCommit = true;
			}
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Adds the three kit controls to scrollablePanel and brings them to the front with
        /// SetChildIndex. It also hides the load-type panel and moves port 1 down to make room for
        /// the kit row.
        /// </summary>
        override protected void InitializeComponent()
		{
            base.InitializeComponent();
			this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
			this.port1GroupBox.SuspendLayout();
			this.p1SelectLoadTypePanel.SuspendLayout();
			this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(239, 194);
            // 
            // refImpedance
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(183, 17);
            this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(134, 194);
			// 
			// port1GroupBox
			// 
			this.port1GroupBox.Location = new System.Drawing.Point(34, 89);
			this.port1GroupBox.Size = new System.Drawing.Size(373, 96);
			// 
			// p1SelectLoadTypePanel
			// 
			this.p1SelectLoadTypePanel.Visible = false;
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(microstripKitLabel);
            this.scrollablePanel.Controls.Add(microstripInfoButton);
			this.scrollablePanel.Controls.Add(microstripKitSel);
			this.scrollablePanel.Size = new System.Drawing.Size(451, 235);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 235);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(451, 559);
			// 
			// microstripKitLabel
			// 
			this.microstripKitLabel.AutoSize = true;
			this.microstripKitLabel.Location = new System.Drawing.Point(37, 56);
			this.microstripKitLabel.Name = "microstripKitLabel";
			this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
			this.microstripKitLabel.TabIndex = 30;
			this.microstripKitLabel.Text = "Microstrip Kit";
			// 
			// microstripInfoButton
			// 
			this.microstripInfoButton.Location = new System.Drawing.Point(302, 51);
			this.microstripInfoButton.Name = "microstripInfoButton";
			this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
			this.microstripInfoButton.TabIndex = 29;
			this.microstripInfoButton.Text = "Microstrip Info";
			this.microstripInfoButton.UseVisualStyleBackColor = true;
			this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
			// 
			// microstripKitSel
			// 
			this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.microstripKitSel.FormattingEnabled = true;
			this.microstripKitSel.Items.AddRange(new object[] {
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
            "User Defined 8"});
			this.microstripKitSel.Location = new System.Drawing.Point(183, 51);
			this.microstripKitSel.Name = "microstripKitSel";
			this.microstripKitSel.Size = new System.Drawing.Size(110, 21);
			this.microstripKitSel.TabIndex = 28;
			this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
			// 
			// OnePortMicrostrip
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 235);
			this.Name = "OnePortMicrostrip";
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
			this.port1GroupBox.ResumeLayout( false );
			this.port1GroupBox.PerformLayout();
			this.p1SelectLoadTypePanel.ResumeLayout( false );
			this.p1SelectLoadTypePanel.PerformLayout();
			this.scrollablePanel.ResumeLayout( false );
			this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

    /// <summary>
    /// Changes only the layout: it hides the broadband-load panels and stacks the four port group
    /// boxes.
    /// </summary>
    public class OnePortMicrostripSSST : OnePortMicrostrip
    {
        public OnePortMicrostripSSST()
        {
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This overrides the inherited InitializeComponent, so calls made through the base type
        /// reach this layout.
        /// </summary>
        override protected void InitializeComponent()
		{
            base.InitializeComponent();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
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
            this.cancelButton.Location = new System.Drawing.Point(215, 326);
            // 
            // standardSel
            // 
            this.standardSel.Location = new System.Drawing.Point(133, 9);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(110, 326);
            // 
            // standardSel2
            // 
            this.standardSel2.Location = new System.Drawing.Point(133, 6);
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 136);
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 50);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(34, 80);
            this.port1GroupBox.Size = new System.Drawing.Size(373, 50);
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point(34, 192);
            this.port3GroupBox.Size = new System.Drawing.Size(373, 50);
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(34, 248);
            this.port4GroupBox.Size = new System.Drawing.Size(373, 50);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(37, 305);
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // p4BBLoadPanel
            // 
            this.p4BBLoadPanel.Size = new System.Drawing.Size(342, 10);
            this.p4BBLoadPanel.Visible = false;
            // 
            // p2BBLoadPanel
            // 
            this.p2BBLoadPanel.Size = new System.Drawing.Size(342, 10);
            this.p2BBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(451, 361);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 361);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(451, 361);
            // 
            // OnePortMicrostripSSST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 361);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "OnePortMicrostripSSST";
            this.Text = "One Port Cal Setup(SSST,Microstrip)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout(false);
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout(false);
            this.p1SelectLoadTypePanel.PerformLayout();
            this.p3LoadTypePanel.ResumeLayout(false);
            this.p3LoadTypePanel.PerformLayout();
            this.p4LoadTypePanel.ResumeLayout(false);
            this.p4LoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
