/*
 * Drives a single-port coaxial calibration setup dialog that works only on PORT1. updateThisForm
 * copies the calibrator's port, connector, load and reference-impedance settings into the form,
 * with the calibration method choosing which connector table is used.
 * standardSel_SelectedIndexChanged turns combo choices back into connector IDs. updateMTVariables
 * writes the values back to MTCalibrator, and then Apply closes the dialog. The cal-kit info
 * button fills in a sub-dialog from DialogCollections and switches to it through
 * changeDialog_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    /// <summary>
    /// Summary description for OnePortCoaxialDlg.
    /// </summary>
    public class OnePortCoaxialDlg : Dialogs.OnePortCoaxialDlg
	{
		public OnePortCoaxialDlg()
        {
            // The collection holds only PORT1, and that entry is bound to the standard combo box
            // and the test-port check box. Later code reads this entry, so it must exist before
            // updateThisForm runs.
            this.collObj = new OnePortCalObjCollection( MTEnum.PortNumberEnum.PORT1 );
            this.collObj[MTEnum.PortNumberEnum.PORT1].SetComboBoxObj( this.standardSel, this.testPort1CheckBox );
        }
        
        /// <summary>
        /// Copies the enum values onto the radio buttons. Any LoadSelection other than Load1 checks
        /// p1Load2, and any LoadType other than Fixed checks the sliding-load button.
        /// </summary>
        protected override void updatePortInfo(IOnePortCalObj t)
        {
            if (t.LoadSelection == MTEnum.LoadSelection.Load1)
                p1Load1.Checked = true;
            else
                p1Load2.Checked = true;
            
            if (t.LoadType == MTEnum.LoadType.Fixed)
                p1BBLoad.Checked = true;
            else
                p1SlidingLoad.Checked = true;
        }

        protected override void updateThisForm()
        {
            // Connector gets the calibrator, line type and method first, because the connector
            // lookups and labels below read them from Connector.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = this.LineType;
            Connector.CalMethod = this.CalMethod;

            this.Text = "Full One Port Cal" + NameOfDialog();
            
            // port 1
            IOnePortCalObj r = this.CollObj[MTEnum.PortNumberEnum.PORT1];
            // Turns the port bit value into an enum index with a base-2 log truncated to int. For
            // example, 4 gives 2. A value with several bits set, such as 6 (log 2.58), truncates
            // to the index of the highest set bit.
            r.PortSelection = (MTEnum.PortNumberEnum)(int)Math.Log((ushort)MTCalibrator.PortSelection, 2);

            // update connector Id
            switch( CalMethod )
            {
                // Uncorrected and response methods share the SOLX table. For each method, the
                // connector ID, sex and load selection come from that method's per-port table.
                // Methods not listed leave r unchanged.
                case MTEnum.CalMethod.Uncorrected57:
                case MTEnum.CalMethod.Response51:
                    r.SOLXId = this.SOLXport[r.PortSelection].Connector.ConnectorType;
                    r.ConnectorSex = this.SOLXport[r.PortSelection].Connector.ConnectorSex;
                    r.LoadSelection = this.SOLXport[r.PortSelection].LoadSelection;
                    break;
                case MTEnum.CalMethod.ThreeShort:
                    r.SSLTId = this.SSLTport[r.PortSelection].Connector.ConnectorType;
                    r.ConnectorSex = this.SSLTport[r.PortSelection].Connector.ConnectorSex;
                    r.LoadSelection = this.SSLTport[r.PortSelection].LoadSelection;
                    break;
                case MTEnum.CalMethod.ThreeShortThreeOffset:
                    r.SSSTId = this.SSSTport[r.PortSelection].Connector.ConnectorType;
                    r.ConnectorSex = this.SSSTport[r.PortSelection].Connector.ConnectorSex;
                    r.LoadSelection = this.SSSTport[r.PortSelection].LoadSelection;
                    break;
            }
           
            // Load type does not depend on the method and always comes from LoadTypesColl.
            r.LoadType = this.LoadTypesColl[r.PortSelection].LoadType;
			
            // turn the Test Port Check Box on for override Port
            r.TestPortCheckBox.Checked = MTCalibrator.IsPortUsedInCal[r.PortSelection];
            // The box shows whether the calibrator uses this port, and it is disabled so the user
            // cannot change it here.
            r.TestPortCheckBox.Enabled = false;
            
            // Runs after r is filled in so the radio buttons show the values just copied.
            updatePortInfo( r );

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            
            // update Calkit combo box
            this.Text = "One Port Cal Setup" + NameOfDialog();
            // This title replaces the one set earlier in the method, so it is the one shown.
            updateConnectorInfo();
        }

        protected override void updateTestPortConnectorLabel( IOnePortCalObj r )
        {
            // The label gets a connector name only for Coaxial or Hybrid line types. Any other
            // line type keeps its existing text.
            if ( this.LineType == MTEnum.LineType.Coaxial || this.LineType == MTEnum.LineType.Hybrid ) // note Hybrid is coax only!!
				r.TestPortCheckBox.Text = "Test Port (" + Connector.GetCoaxConnectorLabel( r, CalMethod ) + ")";
        }

        /// <summary>
        /// Returns the calibrator's existing port bit field, narrowed to ushort, so
        /// updateMTVariables writes back the same port selection it read.
        /// </summary>
        protected override ushort GetCalPort()
        {
            return (ushort)MTCalibrator.PortSelectionBitField;
        }

        protected override void updateMTVariables()
        {
            // Steps run in order: reference impedance, then the method-specific update, then the
            // port bit field. An exception is logged and not rethrown, so the steps after the
            // failing one are skipped. SendCommit is still set in finally on every path.
            try
            {
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

                switch( CalMethod )
                {
                    case MTEnum.CalMethod.Uncorrected57:
                    case MTEnum.CalMethod.Response51:
                        updateMTSOLX();
                        break;
                    case MTEnum.CalMethod.ThreeShort:
                        updateMTSSLT();
                        break;
                    case MTEnum.CalMethod.ThreeShortThreeOffset:
                        updateMTSSST();
                        break;
                }

				MTCalibrator.PortSelectionBitField = GetCalPort();				
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating OnePortCoaxialDlg params: " + e.Message);
            }
			finally
			{
				SendCommit = true;
			}
        }

        protected override void applyButton_Click(object sender, EventArgs e)
        {
            // Writes the values before Close so they reach MTCalibrator while the dialog's
            // controls still exist.
            updateMTVariables();
            Close();
        }

        protected override void standardInfoButtonGeneric_Click(object sender, System.EventArgs e)
		{
			BaseCalKitDialogControl calKit = new BaseCalKitDialogControl();
			calKit.LineType = this.LineType;
			calKit.CalMethod = this.CalMethod;
			ComboBox pComboBox = this.standardSel;
			MTEnum.ConnectorSex sex = this.ConnectorSex;
			MTEnum.PortNumberEnum pNum = MTEnum.PortNumberEnum.PORT1;

			switch ( CalMethod )
			{
				case MTEnum.CalMethod.Uncorrected57:
				case MTEnum.CalMethod.Response51:
					CalKitConst.SOLXConnectorId SOLXId = CalKitConst.SOLXConnectorId.SOLX_SOLL_3_5MM_MALE;
					// The default ID is only a starting value. The call overwrites both the ID and
					// the sex by ref for PORT1.
					getAppropriateSOLXConnectorInfo( pNum, ref SOLXId, ref sex );					
					// Combo indexes at or above the user-defined start index belong to user kits
					// and open the editable dialog. Lower indexes open the read-only standard-info
					// dialog.
					if ( pComboBox.SelectedIndex >= Connector.UserDefineStartIndex() )
					{
						subDialogName = "UserDefineSOLLDialog";
						UserDefineSOLLDlg baseSOLL = (UserDefineSOLLDlg)DialogCollections[subDialogName];
						baseSOLL.ConnectorId = SOLXId;
						baseSOLL.Sex = sex;				
					}
					else
					{
						subDialogName = "StndrdInfoSOLXDialog";
						StandardInfoSOLXDlg baseStand = (StandardInfoSOLXDlg)DialogCollections[subDialogName];
						baseStand.ConnectorId = SOLXId; 
						baseStand.Sex = sex;
					}
					break;

				case MTEnum.CalMethod.ThreeShort:
					CalKitConst.SSLTConnectorId SSLTId = CalKitConst.SSLTConnectorId.SSLT_3_5MM_MALE;
					getAppropriateSSLTConnectorInfo( pNum, ref SSLTId, ref sex );					
					if ( pComboBox.SelectedIndex >= Connector.UserDefineStartIndex() )
					{
						subDialogName = "UserDefineSSLLDialog";
						UserDefineSSLLDlg baseSSL = (UserDefineSSLLDlg)DialogCollections[subDialogName];
						baseSSL.ConnectorId = SSLTId;
						baseSSL.Sex = sex;				
					}
					else
					{
						subDialogName = "StndrdInfoSSLDialog";
                        StandardInfoOffsetShortDlg baseStand = (StandardInfoOffsetShortDlg)DialogCollections[subDialogName];
						baseStand.ConnectorId = SSLTId; 
						baseStand.Sex = sex;
					}
					break;

				case MTEnum.CalMethod.ThreeShortThreeOffset:
					CalKitConst.SSSTConnectorId SSSTId = CalKitConst.SSSTConnectorId.SSST_3_5MM_MALE;
					getAppropriateSSSTConnectorInfo( pNum, ref SSSTId, ref sex );					
					if ( pComboBox.SelectedIndex >= Connector.UserDefineStartIndex() )
					{
						subDialogName = "UserDefineSSSDialog";
						UserDefineSSSDlg baseSSS = (UserDefineSSSDlg)DialogCollections[subDialogName];
						baseSSS.ConnectorId = SSSTId;
						baseSSS.Sex = sex;
                        // Only the triple-offset-short sub-dialogs also receive the line type. The
                        // user-defined one receives the calibration method as well.
                        baseSSS.LineType = this.LineType;
                        baseSSS.CalMethod = this.CalMethod;
					}
					else
					{
						subDialogName = "StndrdInfoSSSDialog";
						StandardInfoTripleOffsetShortDlg baseStand = (StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName];
						baseStand.ConnectorId = SSSTId; 
						baseStand.Sex = sex;
                        baseStand.LineType = this.LineType;
                    }
					break;
			}			
			// Shows the sub-dialog whose name was stored in subDialogName above.
			this.changeDialog_Click( sender, e );
		} // standardInfoButtonGeneric_Click

        protected override void standardSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// update ComboBox and info
			switch ( CalMethod )
			{
				case MTEnum.CalMethod.Uncorrected57:
				case MTEnum.CalMethod.Response51:
					// Decodes the combo index with the coaxial decoder that matches the current
					// method. Methods not listed leave every ID unchanged.
					this.SOLXId = this.Connector.DecodeCoaxSOLX( this.standardSel.SelectedIndex );
					break;
				case MTEnum.CalMethod.ThreeShort:
					this.SSLTId = this.Connector.DecodeCoaxSSL( this.standardSel.SelectedIndex );
					break;
				case MTEnum.CalMethod.ThreeShortThreeOffset:
					this.SSSTId = this.Connector.DecodeCoaxSSS( this.standardSel.SelectedIndex );
					break;
			}

			// Sex is copied from Connector after the decode call, so it reflects what that call
			// left there.
			this.ConnectorSex = this.Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
		}

        

        #region Windows Form Designer generated code
		/// <summary>
		/// Runs base first so the inherited controls exist, then hides the port 2–4 group boxes and
		/// panels and shrinks the layout to one port.
		/// </summary>
		override protected void InitializeComponent()
		{
            base.InitializeComponent();

            this.scrollablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(451, 257);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(239, 218);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(134, 218);
			this.port2GroupBox1.Visible = false;
			this.port3GroupBox.Visible = false;
			this.port4GroupBox.Visible = false;
			this.port2Panel.Visible = false;
			this.port3Panel.Visible = false;
			this.port4Panel.Visible = false;
			this.testPort1CheckBox.Text = "Test Port";
            this.generalNote.Visible = false;
            // 
            // OnePortCoaxialDlg
            // 
            this.ClientSize = new System.Drawing.Size(451, 282);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
