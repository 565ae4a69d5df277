/*
 * Edits the two-port reflection calibration settings for a microstrip setup: a connector type and
 * a load choice for each of two ports, a microstrip kit and a reference impedance. The fields
 * below hold pending choices. updateThisForm copies them out of MTCalibrator and fills the combo
 * boxes. The SelectedIndexChanged handlers turn list indices back into ids, and applyButton_Click
 * writes everything back through updateMTVariables. Each branch is picked by CalMethod: SOLT and
 * SOLR use the SOLX port collection, SSLT uses the SSLT collection, and any other method leaves
 * the connector ids and port entries untouched. SubscribeEvents also hooks the user-define
 * sub-dialogs so edits made there refresh the lists here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Tables;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class TwoPortReflectionSOLXMicrostripDlg : BaseRFCalDialogControl2
	{
		#region private variables
		/// <summary>
		/// Port decodes MTCalibrator.PortSelection into the two port numbers, and LoadSel supplies
		/// the items for both load combo boxes.
		/// </summary>
		private PortSel				 Port							=	new PortSel();
		private loadSel				 LoadSel						=	new loadSel();
		private ConnectorList		 Connector;
        /// <summary>
        /// Pending connector ids for the first and second port under SOLT/SOLR. They reach the
        /// calibrator only in updateMTVariables.
        /// </summary>
        private CalKitConst.SOLXConnectorId    SOLXId						=	CalKitConst.SOLXConnectorId.UserDefined1;
        private CalKitConst.SOLXConnectorId    SOLX2Id						=	CalKitConst.SOLXConnectorId.UserDefined1;
        /// <summary>
        /// Pending connector ids for the first and second port under SSLT. They are written back
        /// the same way as the SOLX pair.
        /// </summary>
        private CalKitConst.SSLTConnectorId    SSLTId						=	CalKitConst.SSLTConnectorId.UserDefined1;
        private CalKitConst.SSLTConnectorId    SSLT2Id						=	CalKitConst.SSLTConnectorId.UserDefined1;
		/// <summary>
		/// Pending microstrip kit, kept current by microstripParamSel_SelectedIndexChanged and
		/// written to MTCalibrator on apply.
		/// </summary>
		private CalKitConst.MicrostripKitId    MicrostripKitId				=	CalKitConst.MicrostripKitId.TenMil;
		private PortNumberEnum		 PortSelection					=	PortNumberEnum.PORT1;
		private PortNumberEnum		 Port2Selection					=	PortNumberEnum.PORT2;
        /// <summary>
        /// These are read through MTCalibrator on every access, so they always reach the
        /// calibrator's current collections, indexed by PortNumberEnum.
        /// </summary>
        private ISOLXCalPortCollection SOLXport { get { return MTCalibrator.SolxParams.PortConnectors; } }
        private ISSLTCalPortCollection SSLTport { get { return MTCalibrator.SSLTParams.PortConnectors; } }
		#endregion
		#region members
		#region constructor, dispose
		/// <summary>
		/// Constructor
		/// </summary>
		public TwoPortReflectionSOLXMicrostripDlg() : base()
		{
			// Required for designer support
			InitializeComponent();

			// All list, encode and decode calls below go through this reference to m_Connector.
			Connector									=	m_Connector;
			// Replaces the designer text "(ohms)" with the omega symbol.
			RefImpedanceLabel.Text						=	"Ref Impedance ("+Terminator.GreekOmega+")";
		}
		#endregion

		#region SubscribeEvents()
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);
			if (subscribe)
			{
				// The form is filled from the calibrator before the handlers are attached. The
				// removal branch builds new delegates, and that still detaches the handlers
				// because delegates compare equal by target and method.
				updateThisForm();
				((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortReflectionSOLXMicrostripDlg_ValueChangedEvent);
				((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortReflectionSOLXMicrostripDlg_ValueChangedEvent);
				((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortReflectionMicrostripKit_ValueChangedEvent);
			}
			else
			{
				((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -=new ValueChangedEventHandler(TwoPortReflectionSOLXMicrostripDlg_ValueChangedEvent);
				((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -=new ValueChangedEventHandler(TwoPortReflectionSOLXMicrostripDlg_ValueChangedEvent);
				((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=new ValueChangedEventHandler(TwoPortReflectionMicrostripKit_ValueChangedEvent);
			}
		}
		#endregion
		#region Event handler
		/// <summary>
		/// Runs when a user-defined SOLL or SSLL connector is edited, so the connector lists show
		/// the changed entries.
		/// </summary>
		private void TwoPortReflectionSOLXMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
		{
			updateConnectorInfo();
		}
		private void TwoPortReflectionMicrostripKit_ValueChangedEvent(object sender, ValueChangedEventArg e)
		{
			microstripParamSel.Items.Clear();
			microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
			// Restores the pending kit from the field, not from MTCalibrator, so a kit chosen but
			// not yet applied stays selected.
			microstripParamSel.Text						=	Connector.EncodeMicrostripKit(MicrostripKitId);
		}
		#endregion
		#endregion
		
		#region updateThisForm()
		protected virtual void updateThisForm()
		{
			// Calibrator, line type and method are pushed into Connector ahead of the list and
			// encode calls that follow.
			Connector.MTCalibrator						=	MTCalibrator;
			Connector.LineType							=	LineType;
			Connector.CalMethod							=	CalMethod;
			// One MTCalibrator.PortSelection value yields both ports, the first through
			// DecodePortNum and the second through DecodePortNum2.
			PortSelection								=	Port.DecodePortNum(MTCalibrator.PortSelection);
			Port2Selection								=	Port.DecodePortNum2(MTCalibrator.PortSelection);
			BBLoad1SelectionSel.Items.Clear();
			BBLoad2SelectionSel.Items.Clear();
			// These lists replace the designer's "Load1"/"Load2" items. The Text set below selects
			// an item only if the LoadSelection name matches one of them.
			BBLoad1SelectionSel.Items.AddRange(LoadSel.LoadSelList());
			BBLoad2SelectionSel.Items.AddRange(LoadSel.LoadSelList());
			switch (CalMethod)
			{
				case CalMethod.SOLT: case CalMethod.SOLR:
					SOLXId								=	SOLXport[PortSelection].Connector.ConnectorType;
					SOLX2Id								=	SOLXport[Port2Selection].Connector.ConnectorType;
					BBLoad1SelectionSel.Text			=	SOLXport[PortSelection].LoadSelection.ToString();
					BBLoad2SelectionSel.Text			=	SOLXport[Port2Selection].LoadSelection.ToString();
					break;
				case CalMethod.SSLT:
					SSLTId								=	SSLTport[PortSelection].Connector.ConnectorType;
					SSLT2Id								=	SSLTport[Port2Selection].Connector.ConnectorType;
					BBLoad1SelectionSel.Text			=	SSLTport[PortSelection].LoadSelection.ToString();
					BBLoad2SelectionSel.Text			=	SSLTport[Port2Selection].LoadSelection.ToString();
					break;
			}
			// Must run after the ids are read above so the connector combos show them.
			updateConnectorInfo();
			microstripParamSel.Items.Clear();
			microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
			// Setting Text on a DropDownList combo selects the matching item. If the index
			// changes, microstripParamSel_SelectedIndexChanged updates MicrostripKitId.
			microstripParamSel.Text						=	Connector.EncodeMicrostripKit(MTCalibrator.MicrostripKitId);
			
			// The NumericUpDown Value setter throws if the calibrator value lies outside the
			// control's Minimum/Maximum.
			referenceImpedancePE.Value					=	Convert.ToDecimal(MTCalibrator.RefImpedance);
			this.Text										=	"Two Port Reflection Cal Setup"+NameOfDialog();
		}
		/// <summary>
		/// Refreshes Connector.ConnectorType and then rebuilds both connector lists from it.
		/// Setting Text can fire the SelectedIndexChanged handlers, which decode the same id back
		/// into its field.
		/// </summary>
		private void updateConnectorInfo()
		{
			Connector.getCorrectConnectorType();
			connector1Sel.Items.Clear();
			connector2Sel.Items.Clear();
			connector1Sel.Items.AddRange(Connector.ConnectorType);
			connector2Sel.Items.AddRange(Connector.ConnectorType);
			switch(CalMethod)
			{
				case CalMethod.SOLT:
				case CalMethod.SOLR:
					connector1Sel.Text							=	Connector.EncodeMicrostripSOLX(SOLXId);
					connector2Sel.Text							=	Connector.EncodeMicrostripSOLX(SOLX2Id);
					break;
				case CalMethod.SSLT:
					connector1Sel.Text							=	Connector.EncodeMicrostripSSL(SSLTId);
					connector2Sel.Text							=	Connector.EncodeMicrostripSSL(SSLT2Id);
					break;
			}
											 
		}
		#endregion
		#region Clicked events and value changed events
		/// <summary>
		/// Commits first, then closes. cancelButton has no handler, so a cancel drops the pending
		/// fields.
		/// </summary>
		protected void applyButton_Click(object sender, System.EventArgs e)
		{
			updateMTVariables();
			Close();
		}
		
		
		/// <summary>
		/// The index refers to the order of Connector.ConnectorType as filled by
		/// updateConnectorInfo.
		/// </summary>
		private void connector1Sel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (CalMethod)
			{
				case CalMethod.SOLT: case CalMethod.SOLR:
					SOLXId										=	Connector.DecodeMicrostripSOLX(connector1Sel.SelectedIndex);
					break;
				case CalMethod.SSLT:
					SSLTId										=	Connector.DecodeMicrostripSSL(connector1Sel.SelectedIndex);
					break;
			}
		}
		private void connector2Sel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (CalMethod)
			{
				case CalMethod.SOLT: case CalMethod.SOLR:
					SOLX2Id										=	Connector.DecodeMicrostripSOLX(connector2Sel.SelectedIndex);
					break;
				case CalMethod.SSLT:
					SSLT2Id										=	Connector.DecodeMicrostripSSL(connector2Sel.SelectedIndex);
					break;
			}
		}
		private void microstripParamSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MicrostripKitId								=	Connector.DecodeMicrostripKit(microstripParamSel.SelectedIndex);
		}
		/// <summary>
		/// Indices below userDefineStartIndexMicrostripKit are built-in kits and open the info
		/// dialog. The rest open the user-defined editor. For example, with a start index of 3,
		/// index 2 opens McrstrpInfoDialog and index 3 opens UserDefineMcrstrpDialog.
		/// </summary>
		protected void microstripInfoButton_Click(object sender, System.EventArgs e)
		{
			if (microstripParamSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
			{
				subDialogName									= "McrstrpInfoDialog";
				((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId
																= MicrostripKitId;
			}
			else
			{
				subDialogName										= "UserDefineMcrstrpDialog";
				((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId
																	= MicrostripKitId;
			}
			changeDialog_Click(sender, e);
		}
        /// <summary>
        /// Passes the first port's connector id to the SOLL or SSLL editor that matches the method.
        /// For any other method subDialogName keeps its previous value, and changeDialog_Click
        /// opens that dialog.
        /// </summary>
        protected void connector1InfoButton_Click(object sender, System.EventArgs e)
        {
            BaseCalKitDialogControl CurrentDialog=new BaseCalKitDialogControl();
            CurrentDialog.LineType	=	this.LineType;
            CurrentDialog.CalMethod	=	this.CalMethod;
            switch (CalMethod)
            {
                case CalMethod.SOLT: case CalMethod.SOLR:
                    subDialogName                               = "UserDefineSOLLDialog";
                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId
                                                                = SOLXId;
                    break;
                case CalMethod.SSLT:
                    subDialogName                               = "UserDefineSSLLDialog";
                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId
                                                                = SSLTId;
                    break;
            }
            changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Same as connector1InfoButton_Click, but passes the second port's connector id.
        /// </summary>
        protected void connector2InfoButton_Click(object sender, System.EventArgs e)
        {

            BaseCalKitDialogControl CurrentDialog=new BaseCalKitDialogControl();
            CurrentDialog.LineType	=	this.LineType;
            CurrentDialog.CalMethod	=	this.CalMethod;
            switch (CalMethod)
            {
                case CalMethod.SOLT: case CalMethod.SOLR:
                    subDialogName                               = "UserDefineSOLLDialog";
                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId
                                                                = SOLX2Id;
                    break;
                case CalMethod.SSLT:
                    subDialogName                               = "UserDefineSSLLDialog";
                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId
                                                                = SSLT2Id;
                    break;
            }
            changeDialog_Click(sender, e);
        }
		/// <summary>
		/// Only forwards to the base implementation.
		/// </summary>
		protected override void changeDialog_Click(object sender, System.EventArgs e)
		{
			base.changeDialog_Click (sender, e);
		}
		#endregion
		#region change variable in MTCalibrator

		/// <summary>
		/// Writes the pending ids and load choices to the chosen ports, then the kit and impedance.
		/// An exception is logged and not rethrown, so writes made before it stay in place.
		/// </summary>
		protected virtual void updateMTVariables()
		{
			try
			{
				switch (CalMethod)
				{
					case CalMethod.SOLT: case CalMethod.SOLR:
						SOLXport[PortSelection].Connector.ConnectorType
																= SOLXId;
						// Index 0 maps to LOADA and any other index maps to LOADB. A combo with no
						// selection (-1) also gives LOADB.
						if (BBLoad1SelectionSel.SelectedIndex == 0)
							SOLXport[PortSelection].LoadSelection
																= LoadSelection.LOADA;
						else
						{
							SOLXport[PortSelection].LoadSelection
																= LoadSelection.LOADB;
						}
						SOLXport[Port2Selection].Connector.ConnectorType
																= SOLX2Id;
						if (BBLoad2SelectionSel.SelectedIndex == 0)
							SOLXport[Port2Selection].LoadSelection
																= LoadSelection.LOADA;
						else
						{
							SOLXport[Port2Selection].LoadSelection
																= LoadSelection.LOADB;
						}
						break;
					case CalMethod.SSLT:
						SSLTport[PortSelection].Connector.ConnectorType
																= SSLTId;
						if (BBLoad1SelectionSel.SelectedIndex == 0)
							SSLTport[PortSelection].LoadSelection
																= LoadSelection.LOADA;
						else
						{
							SSLTport[PortSelection].LoadSelection
																= LoadSelection.LOADB;
						}
						SSLTport[Port2Selection].Connector.ConnectorType
																= SSLT2Id;
						if (BBLoad2SelectionSel.SelectedIndex == 0)
							SSLTport[Port2Selection].LoadSelection
																= LoadSelection.LOADA;
						else
						{
							SSLTport[Port2Selection].LoadSelection
																= LoadSelection.LOADB;
						}
						break;
				}

				// Written for every method, after the port-specific switch.
				MTCalibrator.MicrostripKitId					= MicrostripKitId;
				MTCalibrator.RefImpedance						= Convert.ToDouble(referenceImpedancePE.Value);
            }
			catch(Exception ex)
			{
				WriteErrorToEventLog("Error in updating TwoPortReflectionSOLXMicrostrip params: "+ex.Message);
			}
			finally
			{
				// Runs in finally, so SendCommit is set even when an update failed.
				SendCommit										= true;
			}
		}
		#endregion
		#region others
		/// <summary>
		/// Only forwards to the base handler.
		/// </summary>
		protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
		{
			base.numericEntries_Leave_Generic (sender, e);
		}

		
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Releases components when it was created, then lets the base dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. At run time the combo items, the impedance label and the title set here
		/// are replaced by the code above.
		/// </summary>
		private void InitializeComponent()
		{
            this.testPort2GroupBox = new System.Windows.Forms.GroupBox();
            this.BBLoad2SelectionLabel = new System.Windows.Forms.Label();
            this.BBLoad2SelectionSel = new System.Windows.Forms.ComboBox();
            this.connector2Label = new System.Windows.Forms.Label();
            this.connector2Sel = new System.Windows.Forms.ComboBox();
            this.connector2InfoButton = new System.Windows.Forms.Button();
            this.testPort1GroupBox = new System.Windows.Forms.GroupBox();
            this.BBLoad1SelectionLabel = new System.Windows.Forms.Label();
            this.BBLoad1SelectionSel = new System.Windows.Forms.ComboBox();
            this.connector1Label = new System.Windows.Forms.Label();
            this.connector1Sel = new System.Windows.Forms.ComboBox();
            this.connector1InfoButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.microstripParamLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripParamSel = new System.Windows.Forms.ComboBox();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.RefImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.testPort2GroupBox.SuspendLayout();
            this.testPort1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.RefImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.testPort2GroupBox);
            this.scrollablePanel.Controls.Add(this.testPort1GroupBox);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.microstripParamLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripParamSel);
            this.scrollablePanel.Size = new System.Drawing.Size(450, 415);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(450, 415);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(450, 440);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // testPort2GroupBox
            // 
            this.testPort2GroupBox.Controls.Add(this.BBLoad2SelectionLabel);
            this.testPort2GroupBox.Controls.Add(this.BBLoad2SelectionSel);
            this.testPort2GroupBox.Controls.Add(this.connector2Label);
            this.testPort2GroupBox.Controls.Add(this.connector2Sel);
            this.testPort2GroupBox.Controls.Add(this.connector2InfoButton);
            this.testPort2GroupBox.Location = new System.Drawing.Point(37, 232);
            this.testPort2GroupBox.Name = "testPort2GroupBox";
            this.testPort2GroupBox.Size = new System.Drawing.Size(373, 125);
            this.testPort2GroupBox.TabIndex = 5;
            this.testPort2GroupBox.TabStop = false;
            this.testPort2GroupBox.Text = "Test Port 2";
            // 
            // BBLoad2SelectionLabel
            // 
            this.BBLoad2SelectionLabel.AutoSize = true;
            this.BBLoad2SelectionLabel.Location = new System.Drawing.Point(30, 73);
            this.BBLoad2SelectionLabel.Name = "BBLoad2SelectionLabel";
            this.BBLoad2SelectionLabel.Size = new System.Drawing.Size(84, 13);
            this.BBLoad2SelectionLabel.TabIndex = 0;
            this.BBLoad2SelectionLabel.Text = "Select BB Load ";
            // 
            // BBLoad2SelectionSel
            // 
            this.BBLoad2SelectionSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BBLoad2SelectionSel.FormattingEnabled = true;
            this.BBLoad2SelectionSel.Items.AddRange(new object[] {
            "Load1",
            "Load2"});
            this.BBLoad2SelectionSel.Location = new System.Drawing.Point(119, 70);
            this.BBLoad2SelectionSel.Name = "BBLoad2SelectionSel";
            this.BBLoad2SelectionSel.Size = new System.Drawing.Size(123, 21);
            this.BBLoad2SelectionSel.TabIndex = 3;
            // 
            // connector2Label
            // 
            this.connector2Label.AutoSize = true;
            this.connector2Label.Location = new System.Drawing.Point(30, 39);
            this.connector2Label.Name = "connector2Label";
            this.connector2Label.Size = new System.Drawing.Size(82, 13);
            this.connector2Label.TabIndex = 0;
            this.connector2Label.Text = "Cal Kit";
            // 
            // connector2Sel
            // 
            this.connector2Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connector2Sel.FormattingEnabled = true;
            this.connector2Sel.Items.AddRange(new object[] {
            "User Defined 1 ",
            "User Defined 2 ",
            "User Defined 3 ",
            "User Defined 4 ",
            "User Defined 5 ",
            "User Defined 6 ",
            "User Defined 7 ",
            "User Defined 8"});
            this.connector2Sel.Location = new System.Drawing.Point(119, 36);
            this.connector2Sel.Name = "connector2Sel";
            this.connector2Sel.Size = new System.Drawing.Size(123, 21);
            this.connector2Sel.TabIndex = 1;
            this.connector2Sel.SelectedIndexChanged += new System.EventHandler(this.connector2Sel_SelectedIndexChanged);
            // 
            // connector2InfoButton
            // 
            this.connector2InfoButton.Location = new System.Drawing.Point(248, 34);
            this.connector2InfoButton.Name = "connector2InfoButton";
            this.connector2InfoButton.Size = new System.Drawing.Size(85, 23);
            this.connector2InfoButton.TabIndex = 2;
            this.connector2InfoButton.Text = "Standard Info";
            this.connector2InfoButton.UseVisualStyleBackColor = true;
            this.connector2InfoButton.Click += new System.EventHandler(this.connector2InfoButton_Click);
            // 
            // testPort1GroupBox
            // 
            this.testPort1GroupBox.Controls.Add(this.BBLoad1SelectionLabel);
            this.testPort1GroupBox.Controls.Add(this.BBLoad1SelectionSel);
            this.testPort1GroupBox.Controls.Add(this.connector1Label);
            this.testPort1GroupBox.Controls.Add(this.connector1Sel);
            this.testPort1GroupBox.Controls.Add(this.connector1InfoButton);
            this.testPort1GroupBox.Location = new System.Drawing.Point(37, 106);
            this.testPort1GroupBox.Name = "testPort1GroupBox";
            this.testPort1GroupBox.Size = new System.Drawing.Size(373, 120);
            this.testPort1GroupBox.TabIndex = 4;
            this.testPort1GroupBox.TabStop = false;
            this.testPort1GroupBox.Text = "Test Port 1";
            // 
            // BBLoad1SelectionLabel
            // 
            this.BBLoad1SelectionLabel.AutoSize = true;
            this.BBLoad1SelectionLabel.Location = new System.Drawing.Point(30, 71);
            this.BBLoad1SelectionLabel.Name = "BBLoad1SelectionLabel";
            this.BBLoad1SelectionLabel.Size = new System.Drawing.Size(84, 13);
            this.BBLoad1SelectionLabel.TabIndex = 0;
            this.BBLoad1SelectionLabel.Text = "Select BB Load ";
            // 
            // BBLoad1SelectionSel
            // 
            this.BBLoad1SelectionSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BBLoad1SelectionSel.FormattingEnabled = true;
            this.BBLoad1SelectionSel.Items.AddRange(new object[] {
            "Load1",
            "Load2"});
            this.BBLoad1SelectionSel.Location = new System.Drawing.Point(119, 68);
            this.BBLoad1SelectionSel.Name = "BBLoad1SelectionSel";
            this.BBLoad1SelectionSel.Size = new System.Drawing.Size(123, 21);
            this.BBLoad1SelectionSel.TabIndex = 3;
            // 
            // connector1Label
            // 
            this.connector1Label.AutoSize = true;
            this.connector1Label.Location = new System.Drawing.Point(30, 37);
            this.connector1Label.Name = "connector1Label";
            this.connector1Label.Size = new System.Drawing.Size(82, 13);
            this.connector1Label.TabIndex = 0;
            this.connector1Label.Text = "Cal Kit";
            // 
            // connector1Sel
            // 
            this.connector1Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connector1Sel.FormattingEnabled = true;
            this.connector1Sel.Items.AddRange(new object[] {
            "User Defined 1 ",
            "User Defined 2 ",
            "User Defined 3 ",
            "User Defined 4 ",
            "User Defined 5 ",
            "User Defined 6 ",
            "User Defined 7 ",
            "User Defined 8"});
            this.connector1Sel.Location = new System.Drawing.Point(119, 34);
            this.connector1Sel.Name = "connector1Sel";
            this.connector1Sel.Size = new System.Drawing.Size(123, 21);
            this.connector1Sel.TabIndex = 1;
            this.connector1Sel.SelectedIndexChanged += new System.EventHandler(this.connector1Sel_SelectedIndexChanged);
            // 
            // connector1InfoButton
            // 
            this.connector1InfoButton.Location = new System.Drawing.Point(248, 32);
            this.connector1InfoButton.Name = "connector1InfoButton";
            this.connector1InfoButton.Size = new System.Drawing.Size(85, 23);
            this.connector1InfoButton.TabIndex = 2;
            this.connector1InfoButton.Text = "Standard Info";
            this.connector1InfoButton.UseVisualStyleBackColor = true;
            this.connector1InfoButton.Click += new System.EventHandler(this.connector1InfoButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(107, 382);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(93, 31);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // microstripParamLabel
            // 
            this.microstripParamLabel.AutoSize = true;
            this.microstripParamLabel.Location = new System.Drawing.Point(34, 68);
            this.microstripParamLabel.Name = "microstripParamLabel";
            this.microstripParamLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripParamLabel.TabIndex = 0;
            this.microstripParamLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(236, 63);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 3;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripParamSel
            // 
            this.microstripParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripParamSel.FormattingEnabled = true;
            this.microstripParamSel.Items.AddRange(new object[] {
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
            this.microstripParamSel.Location = new System.Drawing.Point(107, 65);
            this.microstripParamSel.Name = "microstripParamSel";
            this.microstripParamSel.Size = new System.Drawing.Size(123, 21);
            this.microstripParamSel.TabIndex = 2;
            this.microstripParamSel.SelectedIndexChanged += new System.EventHandler(this.microstripParamSel_SelectedIndexChanged);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(154, 29);
            this.referenceImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.referenceImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.referenceImpedancePE.Name = "referenceImpedancePE";
            this.referenceImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.referenceImpedancePE.TabIndex = 1;
            this.referenceImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // RefImpedanceLabel
            // 
            this.RefImpedanceLabel.AutoSize = true;
            this.RefImpedanceLabel.Location = new System.Drawing.Point(34, 31);
            this.RefImpedanceLabel.Name = "RefImpedanceLabel";
            this.RefImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.RefImpedanceLabel.TabIndex = 6;
            this.RefImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(248, 382);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 31);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TwoPortReflectionSOLXMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(450, 440);
            this.Name = "TwoPortReflectionSOLXMicrostripDlg";
            this.SubDialogName = "McrstrpInfoDialog";
            this.Text = "Two Port Reflection Only Cal Setup (SOLT/R, Microstrip)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.testPort2GroupBox.ResumeLayout(false);
            this.testPort2GroupBox.PerformLayout();
            this.testPort1GroupBox.ResumeLayout(false);
            this.testPort1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Stays null unless the designer adds components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.GroupBox testPort2GroupBox;
        protected System.Windows.Forms.Label BBLoad2SelectionLabel;
        protected System.Windows.Forms.ComboBox BBLoad2SelectionSel;
        protected System.Windows.Forms.Label connector2Label;
        protected System.Windows.Forms.ComboBox connector2Sel;
        protected System.Windows.Forms.Button connector2InfoButton;
        protected System.Windows.Forms.GroupBox testPort1GroupBox;
        protected System.Windows.Forms.Label BBLoad1SelectionLabel;
        protected System.Windows.Forms.ComboBox BBLoad1SelectionSel;
        protected System.Windows.Forms.Label connector1Label;
        protected System.Windows.Forms.ComboBox connector1Sel;
        protected System.Windows.Forms.Button connector1InfoButton;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Label microstripParamLabel;
        protected System.Windows.Forms.Button microstripInfoButton;
        protected System.Windows.Forms.ComboBox microstripParamSel;
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.Label RefImpedanceLabel;
        protected System.Windows.Forms.Button cancelButton;
	}
}
