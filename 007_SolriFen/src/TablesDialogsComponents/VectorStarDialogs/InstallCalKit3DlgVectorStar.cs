/*
 * Installs a cal kit read from a file into one of eight user-defined connector slots. When events
 * are subscribed, updateThisForm fills the label and serial fields, chooses the cal method from
 * connectorId and, outside Vesuvius mode, lists the eight slot labels. Changing the line type or
 * cal method rebuilds that list. OK checks the label against reserved names, blank text and
 * existing labels, then updateMT picks a slot and passes filename, label, line type, method and
 * slot id to readSingleXMLFile. saveConnector is shared state: its MTCalibrator, LineType and
 * CalMethod must be set before getCorrectConnectorType is called.
 */
using System;
using System.Windows.Forms;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using MTConAcc = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId;
using MTCalMethodType = AC_MiddleTierPublic.MTEnum.CalMethod;
using MTLineType = AC_MiddleTierPublic.MTEnum.LineType;
using AC_MiddleTierPublic.VNAException;



using SolriFen.DisplayComponents;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    
    public class InstallCalKit3DlgVectorStar : BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Path of the cal kit file handed to readSingleXMLFile when OK loads the kit.
        /// </summary>
        public String filename = "";
        
        //Save Cal Kit Connetor List 
        public String serialNum = "";
        /// <summary>
        /// Decides the cal method setup in updateThisForm; ids not listed in that switch leave the
        /// radio buttons and group box as they are.
        /// </summary>
        public MTConAcc connectorId = MTConAcc.Conn18313_APC35;
        /// <summary>
        /// Initial text of the editable label box, which the user may change before pressing OK.
        /// </summary>
        public String connectorIdStr = "";
        
        //Load Cal Kit Connectors List

        private LineTypeCalMethod LineTCalM = new LineTypeCalMethod();
        /// <summary>
        /// Shared source of connector labels; its MTCalibrator, LineType and CalMethod must be set
        /// before getCorrectConnectorType so ConnectorType matches the current choices.
        /// </summary>
        private saveCalKitConnectorList saveConnector = new saveCalKitConnectorList();
        
        
        #region Constructors/Destructor
        
        public InstallCalKit3DlgVectorStar()
        {
            
            InitializeComponent();
            
        }
        
        #endregion
        
        #region Private Properties
        
        /// <summary>
        /// Both properties go through MTCalibrator on every access, so they follow whichever
        /// calibrator the base class holds at that moment.
        /// </summary>
        private ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }
        
        private ICalKitAccessPoint CalKitAccess
        {
            get
            {
                return MTCalibrator.CalKitAccess;
            }
        }
        #endregion
        
        #region Overridden Methods
        
        /// <summary>
        /// Refreshing on subscribe makes each wiring of the dialog start from the public fields set
        /// by the caller; unsubscribing does nothing extra here.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            
            if (subscribe)
                updateThisForm();
            else
            {
            }
        }
        #endregion
        
        #region Private Methods
        
        
        
        private void updateThisForm()
        {
            // Synced first because the combo selection below can run
            // lineTypeSel_SelectedIndexChanged and updateLocationSel, which read saveConnector.
            saveConnector.MTCalibrator = MTCalibrator;
            saveConnector.LineType = LineType;

            calKitNamePE.Text = connectorIdStr;
            snLabelPE.Text = serialNum;
       
            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.CalKitLineTypeList());
            // After Clear the combo has no selection, so choosing index 0 raises
            // SelectedIndexChanged and lineTypeSel_SelectedIndexChanged sets LineType from the
            // first entry.
            lineTypeSel.SelectedIndex = 0;

            
            
            // Fixed connectors lock the method to SOLT. Conn18321_VStar defaults to SOLT but lets
            // the user change it. The K, V and W kinds default to SSLT. TRLox2 defaults to SOLT
            // and can be changed only outside Vesuvius mode.
            switch (connectorId)
            {
                
                case MTConAcc.Conn18311_USB:
                case MTConAcc.Conn18316_HD:
                case MTConAcc.Conn18317_APC7:
                case MTConAcc.Conn18318_VStarety:
                case MTConAcc.Conn18313_APC35:
                case MTConAcc.Conn18315_Type_N:
                case MTConAcc.Conn18314_SMA:
                case MTConAcc.Conn18319_SMA:
                case MTConAcc.Conn18310_USB_635B:
                case MTConAcc.Conn18312_VStarp  :

                    solxRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = false;

                    break;                
                
                case MTConAcc.Conn18321_VStar   :
                
																  solxRadioButton.Checked = true;
                calMethodGroupBox.Enabled = true;
                break;

                case MTConAcc.ConnOther_K        :
                case MTConAcc.ConnOther_V        :
                case MTConAcc.ConnOther_W        :

                    // Setting this raises CheckedChanged, so calMethodRadioButton_CheckedChanged
                    // calls updateLocationSel with SSLT before the code below runs.
                    ssltRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = true;

                	break;


                case MTConAcc.ConnOther_TRLox2:
                	solxRadioButton.Checked = true;
                    if (!IsVesuvius)
                        calMethodGroupBox.Enabled = true;
                	break;
            }

            // In Vesuvius mode the user picks no method, line type or slot, since updateMT asks
            // the calibrator for the next free slot instead.
            if (IsVesuvius)
            {
                ssstRadioButton.Enabled = false;
                ssltRadioButton.Enabled = false;
                solxRadioButton.Enabled = false;
                calMethodGroupBox.Enabled = false;
                lineTypeSel.Enabled = false;
                lineTypeLabel.Enabled = false;
                installLocationLabel.Visible = false;
                installLocationSel.Visible = false;
            }
            else
            {

                updateLocationSel();

            }

        }        
        
        
        /// <summary>
        /// Returns the labels of the eight user-defined slots, read from
        /// saveConnector.ConnectorType starting at UserDefineStartIndex(); for example, a start of
        /// 20 gives entries 20 through 27.
        /// </summary>
        private string[] UserDefineList()
        {

            //WIRE IN THE USER-DEFINE VARIABLES
           int UserDefinedTotalCount = 8;
            
            string[] tempList = new string[UserDefinedTotalCount];

            // Refreshed first so the labels match the line type and method currently set on
            // saveConnector.
            saveConnector.getCorrectConnectorType();    //check whether any connector is deleted

            for (int i=0;i<UserDefinedTotalCount;i++)
            {
                tempList[i] = saveConnector.ConnectorType[saveConnector.UserDefineStartIndex() + i];
            }


           return tempList;
        }   //end UserDefineList

        
        /// <summary>
        /// Sets CalMethod from the checked radio button and rebuilds the install location list for
        /// it; if no button is checked, CalMethod keeps its earlier value.
        /// </summary>
        private void updateLocationSel()
        {
            
          
            //UPDATE CAL METHOD
            if (solxRadioButton.Checked)
            {
                CalMethod = MTCalMethodType.SOLT;
            }
            else if (ssltRadioButton.Checked)
            {
                CalMethod = MTCalMethodType.SSLT;
            }
            else if (ssstRadioButton.Checked)
            {
                CalMethod = MTCalMethodType.SSST;
            }


            saveConnector.CalMethod = CalMethod;            //to initialize only



            //UPDATE INSTALL LOCATION GROUP
            installLocationSel.Items.Clear();

            // Replaces the designer's placeholder items with the real slot labels, and the first
            // slot becomes the default choice.
            installLocationSel.Items.AddRange(UserDefineList());
               
            installLocationSel.SelectedIndex = 0;


        }


        #endregion
        #region Windows Designer Generated Code
        
        private Label nameLabel;
        private ComboBox lineTypeSel;
        private Label lineTypeLabel;
        private TextBox calKitNamePE;
        private Button cancelButton;
        private Button applyButton;
        private Label snLabel;
        private TextBox snLabelPE;
        private RadioButton solxRadioButton;
        private ComboBox installLocationSel;
        private Label installLocationLabel;
        private GroupBox calMethodGroupBox;
        private RadioButton ssltRadioButton;
        private RadioButton ssstRadioButton;
        private System.ComponentModel.IContainer components = null;
        
        
        
        
        


        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.calKitNamePE = new System.Windows.Forms.TextBox();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.snLabel = new System.Windows.Forms.Label();
            this.snLabelPE = new System.Windows.Forms.TextBox();
            this.solxRadioButton = new System.Windows.Forms.RadioButton();
            this.ssltRadioButton = new System.Windows.Forms.RadioButton();
            this.ssstRadioButton = new System.Windows.Forms.RadioButton();
            this.calMethodGroupBox = new System.Windows.Forms.GroupBox();
            this.installLocationSel = new System.Windows.Forms.ComboBox();
            this.installLocationLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calMethodGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = false;
            this.scrollablePanel.AutoScrollHorizontalMaximum = 0;
            this.scrollablePanel.AutoScrollVerticalMaximum = 0;
            this.scrollablePanel.AutoSize = true;
            this.scrollablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scrollablePanel.Controls.Add(this.installLocationSel);
            this.scrollablePanel.Controls.Add(this.installLocationLabel);
            this.scrollablePanel.Controls.Add(this.calMethodGroupBox);
            this.scrollablePanel.Controls.Add(this.snLabelPE);
            this.scrollablePanel.Controls.Add(this.snLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.lineTypeSel);
            this.scrollablePanel.Controls.Add(this.lineTypeLabel);
            this.scrollablePanel.Controls.Add(this.calKitNamePE);
            this.scrollablePanel.Controls.Add(this.nameLabel);
            this.scrollablePanel.EnableAutoScrollVertical = false;
            this.scrollablePanel.Size = new System.Drawing.Size(431, 255);
            this.scrollablePanel.VisibleAutoScrollVertical = false;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(431, 255);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(431, 280);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(26, 32);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(69, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Cal Kit Label:";
            // 
            // calKitNamePE
            // 
            this.calKitNamePE.Location = new System.Drawing.Point(103, 29);
            this.calKitNamePE.Name = "calKitNamePE";
            this.calKitNamePE.Size = new System.Drawing.Size(100, 20);
            this.calKitNamePE.TabIndex = 1;
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(26, 90);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(57, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type:";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(103, 87);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(100, 21);
            this.lineTypeSel.TabIndex = 3;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoSize = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(229, 227);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.AutoSize = true;
            this.applyButton.Location = new System.Drawing.Point(125, 227);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 23);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // snLabel
            // 
            this.snLabel.AutoSize = true;
            this.snLabel.Location = new System.Drawing.Point(26, 61);
            this.snLabel.Name = "snLabel";
            this.snLabel.Size = new System.Drawing.Size(76, 13);
            this.snLabel.TabIndex = 0;
            this.snLabel.Text = "Serial Number:";
            // 
            // snLabelPE
            // 
            this.snLabelPE.Location = new System.Drawing.Point(103, 57);
            this.snLabelPE.Name = "snLabelPE";
            this.snLabelPE.ReadOnly = true;
            this.snLabelPE.Size = new System.Drawing.Size(100, 20);
            this.snLabelPE.TabIndex = 2;
            // 
            // solxRadioButton
            // 
            this.solxRadioButton.AutoSize = true;
            this.solxRadioButton.Checked = true;
            this.solxRadioButton.Location = new System.Drawing.Point(117, 19);
            this.solxRadioButton.Name = "solxRadioButton";
            this.solxRadioButton.Size = new System.Drawing.Size(66, 17);
            this.solxRadioButton.TabIndex = 1;
            this.solxRadioButton.TabStop = true;
            this.solxRadioButton.Text = "SOLT/R";
            this.solxRadioButton.UseVisualStyleBackColor = true;
            this.solxRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // ssltRadioButton
            // 
            this.ssltRadioButton.AutoSize = true;
            this.ssltRadioButton.Location = new System.Drawing.Point(213, 19);
            this.ssltRadioButton.Name = "ssltRadioButton";
            this.ssltRadioButton.Size = new System.Drawing.Size(52, 17);
            this.ssltRadioButton.TabIndex = 2;
            this.ssltRadioButton.TabStop = true;
            this.ssltRadioButton.Text = "SSLT";
            this.ssltRadioButton.UseVisualStyleBackColor = true;
            this.ssltRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // ssstRadioButton
            // 
            this.ssstRadioButton.AutoSize = true;
            this.ssstRadioButton.Location = new System.Drawing.Point(291, 19);
            this.ssstRadioButton.Name = "ssstRadioButton";
            this.ssstRadioButton.Size = new System.Drawing.Size(53, 17);
            this.ssstRadioButton.TabIndex = 3;
            this.ssstRadioButton.TabStop = true;
            this.ssstRadioButton.Text = "SSST";
            this.ssstRadioButton.UseVisualStyleBackColor = true;
            this.ssstRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // calMethodGroupBox
            // 
            this.calMethodGroupBox.AutoSize = true;
            this.calMethodGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.calMethodGroupBox.Controls.Add(this.ssltRadioButton);
            this.calMethodGroupBox.Controls.Add(this.ssstRadioButton);
            this.calMethodGroupBox.Controls.Add(this.solxRadioButton);
            this.calMethodGroupBox.Enabled = false;
            this.calMethodGroupBox.Location = new System.Drawing.Point(29, 123);
            this.calMethodGroupBox.Name = "calMethodGroupBox";
            this.calMethodGroupBox.Size = new System.Drawing.Size(350, 55);
            this.calMethodGroupBox.TabIndex = 4;
            this.calMethodGroupBox.TabStop = false;
            this.calMethodGroupBox.Text = "Cal Method";
            // 
            // installLocationSel
            // 
            this.installLocationSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.installLocationSel.FormattingEnabled = true;
            this.installLocationSel.Items.AddRange(new object[] {
            "UserDefine1",
            "userDefine2",
            "UserDefine3",
            "UserDefine4",
            "UserDefine5",
            "UserDefine6",
            "UserDefine7",
            "UserDefine8"});
            this.installLocationSel.Location = new System.Drawing.Point(114, 180);
            this.installLocationSel.Name = "installLocationSel";
            this.installLocationSel.Size = new System.Drawing.Size(111, 21);
            this.installLocationSel.TabIndex = 5;
            // 
            // installLocationLabel
            // 
            this.installLocationLabel.AutoSize = true;
            this.installLocationLabel.Location = new System.Drawing.Point(27, 183);
            this.installLocationLabel.Name = "installLocationLabel";
            this.installLocationLabel.Size = new System.Drawing.Size(81, 13);
            this.installLocationLabel.TabIndex = 0;
            this.installLocationLabel.Text = "Install Location:";
            this.installLocationLabel.Visible = false;
            // 
            // InstallCalKit3DlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(431, 280);
            this.Name = "InstallCalKit3DlgVectorStar";
            this.Text = "Load (Advanced)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calMethodGroupBox.ResumeLayout(false);
            this.calMethodGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The combo index is decoded to a LineType through LineTCalM. Outside Vesuvius mode the
        /// slot list is rebuilt, because its labels depend on the line type.
        /// </summary>
        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            LineType = LineTCalM.DecodeCalKitLineType(lineTypeSel.SelectedIndex);

            if (!IsVesuvius)
            {
                saveConnector.LineType = LineType;           
                updateLocationSel();
            }
        }

        //either cancel out, or load the transported cal kit to one of the user-defined slots
        private void applyButton_Click(object sender, EventArgs e)
        {
            
            bool IsEverythingValid = true;
            bool IsDuplicate = false;          // for displaying duplicated labels for different connector infos
            
        	// Replace the text with blank string if the cal kit name chosen by user is reserved word
            if (calKitNamePE.Text == "User-Defined1"
	            || calKitNamePE.Text == "User-Defined2"
	            || calKitNamePE.Text == "User-Defined3"
	            || calKitNamePE.Text == "User-Defined4"
	            || calKitNamePE.Text == "User-Defined5"
	            || calKitNamePE.Text == "User-Defined6"
	            || calKitNamePE.Text == "User-Defined7"
	            || calKitNamePE.Text == "User-Defined8")
            {
           // The reserved-name match is exact and case-sensitive. On a match the box is cleared
           // and the dialog stays open, with no further checks and no load.
           MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            calKitNamePE.Text = "";
            }
            else
            {
                // Blank is tested before duplicates, so an empty label never reaches
                // IsCalKitNameDuplicate.
                if (IsCalKitNameBlank())
                {
                    IsEverythingValid = false;
                    MessageBox.Show(this, "Blank label is not allowed.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (IsCalKitNameDuplicate())
                    {
                        IsEverythingValid = false;
                        IsDuplicate = true;
                    }
                }
                
                if (IsDuplicate)
                {
                   	MessageBox.Show(this, "Cal kit label already exists.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
                // Update System Connector Info
                if (IsEverythingValid)
                {
                	
                    // The dialog closes with Yes only when updateMT loaded the kit.
                    if (updateMT(sender, e))
                    {
                   // Only this path closes with Yes; cancelButton closes the dialog with Cancel
                   // through its DialogResult.
                   DialogResult = DialogResult.Yes;
                    Close();
                    }
                }
            }
        }


        /// <summary>
        /// True only for an empty string; a label made of spaces is not treated as blank.
        /// </summary>
        private bool IsCalKitNameBlank()
        {
            bool RetVal;
            
            if (calKitNamePE.Text == "")    // nothing typed in
                RetVal = true;
            else
                RetVal = false;
            
            return RetVal;
        }
        
        
        /// <summary>
        /// A trailing (M) or (F) is removed before the lookup, so "APC(M)" is checked as "APC";
        /// other text is compared as typed.
        /// </summary>
        private bool IsCalKitNameDuplicate()
        {
            bool RetVal = false;
            string tempLable = "";
            
            if (calKitNamePE.Text.EndsWith("(M)") || calKitNamePE.Text.EndsWith("(F)"))
                tempLable = calKitNamePE.Text.Remove(calKitNamePE.Text.Length - 3);
            else
            {
                tempLable = calKitNamePE.Text;
            }
            
            if (IsLabelDuplicated(tempLable))
                RetVal = true;
            
            return RetVal;
        }

        /// <summary>
        /// Chooses the target slot, turns it into a connector id and loads the file into that slot.
        /// Returns true when the load call throws nothing. Returns false if the user declines or
        /// cancels an overwrite, or if the read throws.
        /// </summary>
        private bool updateMT(object sender, EventArgs e)
        {
            int BASE_USER_DEF_INDEX = 14;  // costant

            int currUserDefineIndex;

            int NUM_OF_USER_DEFINED = 8;
            int NO_AVAILABLE_INDEX = -1;
            int UDDO_CANCELLED = 255;

            try
            {

                if(!IsVesuvius)
                    currUserDefineIndex = (installLocationSel.SelectedIndex + BASE_USER_DEF_INDEX);
                else
                {
                    // The calibrator reports the next free slot for this line type and method, or
                    // -1 when every slot is used.
                    int availableIndexSub = CalKitAccess.GetUserDefinedNextAvailableIndex(LineType, CalMethod);

                    if (availableIndexSub > NO_AVAILABLE_INDEX)
                    {
                        // Folded into 0..7 with % 8; for example, 10 gives 2.
                        currUserDefineIndex = (availableIndexSub % NUM_OF_USER_DEFINED);
                    }
                    else
                    {
                        // When all slots are full, answering No returns false with nothing loaded.
                        // Answering Yes opens the overwrite sub-dialog, after which
                        // UserDefinedCurrAvailableIndex is read as the slot, and 255 means the
                        // sub-dialog was cancelled.
                        if (MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Do you want to overwrite an installed cal kit?", "Information",System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                            return false;

                        subDialogName = "UserDefineOverwriteDialog";
                        changeDialog_Click(sender, e);

                        if (CalKitAccess.UserDefinedCurrAvailableIndex == UDDO_CANCELLED)
                            return false;

                        currUserDefineIndex = CalKitAccess.UserDefinedCurrAvailableIndex;
                    }
                }
                // Shifts the slot into the connector-id range used for user-defined kits; for
                // example, slot 2 becomes 2 + 14 = 16, which is then cast to MTConAcc below.
                currUserDefineIndex += BASE_USER_DEF_INDEX;


                // Coaxial and non-dispersive kits are both read as Coaxial, and TRLX is read as
                // SOLT. Waveguide kits are always read as SSLT.
                switch (LineType)
                {
                    case MTLineType.Coaxial:
                    case MTLineType.NonDispersive:    //nondispersive allows SOLT and SSLT

                        switch (CalMethod)
                        {
                            case MTCalMethodType.TRLX:
                            case MTCalMethodType.SOLT:
                                    CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTLineType.Coaxial, MTCalMethodType.SOLT, (MTConAcc)currUserDefineIndex, true);
                                break;

                            case MTCalMethodType.SSLT:
                                CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTLineType.Coaxial, MTCalMethodType.SSLT, (MTConAcc)currUserDefineIndex, true);
                                break;

                            case MTCalMethodType.SSST:
                                CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTLineType.Coaxial, MTCalMethodType.SSST, (MTConAcc)currUserDefineIndex, true);
                                break;
                        }
                        break;

                    case MTLineType.WaveGuide:
                        CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTLineType.WaveGuide, MTCalMethodType.SSLT, (MTConAcc)currUserDefineIndex, true);
                        break;
                }

                return true;
            }
            catch (VNAArgumentException argEx)
            {
                // Argument errors are shown to the user; any other failure is also written to the
                // event log.
                MessageBox.Show(this, argEx.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
                MessageBox.Show(this, ex.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return false;
        }

        //so load doesn't overwrite an existing label
        private bool IsLabelDuplicated(string label)
        {
            // Synced here so the label list matches the line type and method currently selected.
            saveConnector.MTCalibrator = MTCalibrator;
            saveConnector.LineType = LineType;
            saveConnector.CalMethod = CalMethod;


            bool RetVal = false;


            saveConnector.getCorrectConnectorType();

            // Scans every connector label, not just the user-defined ones, with an exact,
            // case-sensitive comparison.
            for (int i = 0; i < saveConnector.ConnectorType.Length; i++)
            {
                if (label == saveConnector.ConnectorType[i])
                {
                    RetVal = true;
                    break;
                }
            }

            return RetVal;
        }




        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being set, so
        /// acting only on the checked one calls updateLocationSel once per change.
        /// </summary>
        private void calMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                updateLocationSel();
            }
        }
    }
}
