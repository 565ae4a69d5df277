/*
 * Edits the one-port waveguide calibration settings held by MTCalibrator: which test ports take
 * part, the load type for each port, the reference impedance and the waveguide kit. When events
 * are subscribed, updateThisForm copies the calibrator's state into the controls and rebuilds the
 * kit list. It also hooks the value-changed events of the two user-defined waveguide dialogs, so
 * the kit list is rebuilt when those dialogs change. Picking an entry in the combo box decodes it
 * into SOLXWaveguideId or SSLTWaveguideId, depending on CalMethod; the info button and the final
 * write-back both read these same two fields. OK refuses to continue when no port is checked;
 * otherwise updateMTVariables writes everything back and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
   public class OnePortWaveguideDlg : BaseRFCalDialogControl2
   {

      /// <summary>
      /// Set from the base class's m_Connector in the constructor. It supplies the kit names for
      /// the combo box and converts between kit ids, the encoded names and list indices.
      /// </summary>
      protected ConnectorList Connector;

      protected Button cancelButton;
      protected NumericUpDown refImpedancePE;
      protected Label refImpedanceLabel;
      protected Button applyButton;
      protected GroupBox port2GroupBox1;
      protected GroupBox port1GroupBox;
      protected GroupBox port3GroupBox;
      protected GroupBox port4GroupBox;

      protected CheckBox testPort1CheckBox;
      protected CheckBox testPort4CheckBox;
      protected CheckBox testPort3CheckBox;
      protected CheckBox testPort2CheckBox;
      private Label p2SelectLoadTypeLO;
      private RadioButton p2SlidingLoad;
      private RadioButton p2BBLoad;
      private RadioButton p1SlidingLoad;
      private RadioButton p1BBLoad;
      private Label p1SelectLoadTypeLO;
      private RadioButton p4SlidingLoad;
      private RadioButton p4BBLoad;
      private Label p4LoadTypeLO;
      private RadioButton p3SlidingLoad;
      private RadioButton p3BBLoad;
      private Label p3LoadtypeLO;
      protected Label p4Note1;
      protected Label p3Note1;
      protected Label p2Note1;
      protected Label p1Note1;
      protected Label generalNote;
      protected Panel p2SelectLoadTypePanel;
      protected Panel p1SelectLoadTypePanel;
      protected Panel p3LoadTypePanel;
      protected Panel p4LoadTypePanel;
      protected Label warningLabel;
      protected Label waveguideKitLabel;
      protected Button connectorInfoButton;
      protected ComboBox waveguideParamSel;

      protected PortSel Port = new PortSel();

      /// <summary>
      /// Kit used when CalMethod is SOLXWaveguide or SOLRWaveguide. It starts as WG7, is
      /// overwritten from MTCalibrator.SolxParams in updateThisForm, and changes whenever the combo
      /// box selection changes.
      /// </summary>
      CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = 
         CalKitConst.SOLXWaveGuideKitId.WG7;
      /// <summary>
      /// Kit used when CalMethod is SSLTWaveguide. It follows the same load, select and write-back
      /// cycle as SOLXWaveguideId, but through MTCalibrator.SSLTParams.
      /// </summary>
      CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = 
         CalKitConst.SSLTWaveGuideKitId.WG1;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Default constructor needed by the framework
      /// </summary>
      public OnePortWaveguideDlg() :
         base() 
      {
         // Must run first, because the controls used on the next lines are created inside
         // InitializeComponent.
         InitializeComponent();
         Connector = m_Connector;
         // Replaces the designer text "Ohms" with the omega symbol from Terminator.
         refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";

      }

      protected override void SubscribeEvents(bool subscribe) 
      {
         // The base class handles its own subscriptions before this dialog fills in its controls.
         base.SubscribeEvents(subscribe);
         if (subscribe) 
         {
            // The form is filled from the calibrator before the handlers are attached, so the
            // first kit list is built by updateThisForm itself and not by a value-changed event.
            updateThisForm();
            // Both sub-dialogs are looked up by key in DialogCollections and cast to their
            // concrete types, so these keys must match the ones used in connectorInfoButton_Click.
            UserDefineWaveguideSOLLDlg 
               UserDefineWvgdSOLLDialog = (UserDefineWaveguideSOLLDlg)
               DialogCollections["UserDefineWvgdSOLLDialog"];
            UserDefineWaveguideSSLLDlg 
               UserDefineWvgdSSLLDialog = (UserDefineWaveguideSSLLDlg)
               DialogCollections["UserDefineWvgdSSLLDialog"];

            UserDefineWvgdSOLLDialog.ValueChangedEvent += 
               new ValueChangedEventHandler(OnePortWaveguideDlg_ValueChangedEvent);

            UserDefineWvgdSSLLDialog.ValueChangedEvent += 
               new ValueChangedEventHandler(OnePortWaveguideDlg_ValueChangedEvent);
         }
         else 
         {

            // Removal with a new delegate works because C# delegates compare equal when they have
            // the same target and the same method, so this detaches the handlers added in the
            // subscribe branch.
            UserDefineWaveguideSOLLDlg 
               UserDefineWvgdSOLLDialog = (UserDefineWaveguideSOLLDlg)
               DialogCollections["UserDefineWvgdSOLLDialog"];
            UserDefineWaveguideSSLLDlg 
               UserDefineWvgdSSLLDialog = (UserDefineWaveguideSSLLDlg)
               DialogCollections["UserDefineWvgdSSLLDialog"];
            UserDefineWvgdSOLLDialog.ValueChangedEvent -= 
               new ValueChangedEventHandler(OnePortWaveguideDlg_ValueChangedEvent);

            UserDefineWvgdSSLLDialog.ValueChangedEvent -= 
               new ValueChangedEventHandler(OnePortWaveguideDlg_ValueChangedEvent);


         }

      }

      /// <summary>
      /// Any value change in either user-defined dialog rebuilds the kit list, so names edited
      /// there show up in the combo box.
      /// </summary>
      private void OnePortWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
      {
         updateConnectorInfo();
      }

      /// <summary>
      /// Rebuilds the combo box from Connector and then selects the entry for the current kit id.
      /// The combo box uses the DropDownList style, so setting Text selects the item with matching
      /// text. That selection raises SelectedIndexChanged, which decodes the index back into the
      /// same id field. For any other CalMethod the list is refilled but nothing is selected.
      /// </summary>
      protected virtual void updateConnectorInfo() 
      {
         // Called before ConnectorType is read, so the list reflects the connector's current type.
         Connector.getCorrectConnectorType();
         waveguideParamSel.Items.Clear();
         waveguideParamSel.Items.AddRange(Connector.ConnectorType);

         switch (CalMethod) 
         {
         case MTEnum.CalMethod.SOLXWaveguide:
         case MTEnum.CalMethod.SOLRWaveguide:
            waveguideParamSel.Text = 
               Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
            break;
         case MTEnum.CalMethod.SSLTWaveguide:
            waveguideParamSel.Text = 
               Connector.EncodeWaveguideSSL(SSLTWaveguideId);
            break;
         }

      }

      /// <summary>
      /// Reads the calibrator's load-type collection on every access instead of keeping a copy, so
      /// reads and writes always go to MTCalibrator's current collection.
      /// </summary>
      private ILoadTypeSubSetCollection MTLoadType
      {
         get
         {
            return MTCalibrator.LoadTypeCollection;
         }
      }

      /// <summary>
      /// Upate the Form when showing the parameters to user 
      /// </summary>
      protected virtual void updateThisForm() 
      {
         // Connector receives the calibrator, line type and method before updateConnectorInfo runs
         // at the end of this method.
         Connector.MTCalibrator = MTCalibrator;
         Connector.LineType = LineType;
         Connector.CalMethod = CalMethod;

         switch (CalMethod) 
         {
         case MTEnum.CalMethod.SOLXWaveguide:
         case MTEnum.CalMethod.SOLRWaveguide:
            // The warning label is shown only for the SOLX and SOLR methods, and that is also
            // where the kit id is read from SolxParams; SSLT hides the warning and reads
            // SSLTParams.
            warningLabel.Visible = true;
            SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
            break;
         case MTEnum.CalMethod.SSLTWaveguide:
            warningLabel.Visible = false;
            SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
            break;
         }

         // Setting Checked raises each checkbox's CheckedChanged handler, which enables or
         // disables that port's load-type panel.
         testPort1CheckBox.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.Port1];
         testPort2CheckBox.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.Port2];
         testPort3CheckBox.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.Port3];
         testPort4CheckBox.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.Port4];

         // update the load type radio buttons
         if(MTLoadType[MTEnum.CalNum.OneOne].LoadType == MTEnum.LoadType.Fixed) 
         {
            p1BBLoad.Checked = true;
         } 
         else 
         {
            p1SlidingLoad.Checked = true;
         }

         if(MTLoadType[MTEnum.CalNum.OneTwo].LoadType == MTEnum.LoadType.Fixed) 
         {
            p2BBLoad.Checked = true;
         } 
         else 
         {
            p2SlidingLoad.Checked = true;
         }

         if(MTLoadType[MTEnum.CalNum.OneThree].LoadType == MTEnum.LoadType.Fixed) 
         {
            p3BBLoad.Checked = true;
         } 
         else 
         {
            p3SlidingLoad.Checked = true;
         }

         if(MTLoadType[MTEnum.CalNum.OneFour].LoadType == MTEnum.LoadType.Fixed) 
         {
            p4BBLoad.Checked = true;
         } 
         else 
         {
            p4SlidingLoad.Checked = true;
         }

         // NumericUpDown throws if the value lies outside its Minimum and Maximum, so an
         // out-of-range impedance from the calibrator fails here.
         refImpedancePE.Value = System.Convert.ToDecimal(MTCalibrator.RefImpedance);

         // The window title is "Full One Port Cal" followed by the text returned from
         // NameOfDialog.
         this.Text = "Full One Port Cal" + NameOfDialog();

         // Called last, so Connector is already configured and the kit id field already holds the
         // calibrator's value.
         updateConnectorInfo();

      }

      /// <summary>
      /// Counts the checked ports and maps that set to a CalPort value. For example, with ports 2
      /// and 4 checked the count is 2; port 1 is unchecked, port 2 is checked and port 3 is not, so
      /// the result is TwentyFourMatrix. With no port checked the default One is returned, but
      /// applyButton_Click blocks that case before this method runs.
      /// </summary>
      private MTEnum.CalPort GetCalPort()
      {
         MTEnum.CalPort calPort = MTEnum.CalPort.One;
         Boolean isP1SelectedBool = false;
         Boolean isP2SelectedBool = false;
         Boolean isP3SelectedBool = false;
         Boolean isP4SelectedBool = false;
         int numSelected = 0;
         if(testPort1CheckBox.Checked) 
         {
            isP1SelectedBool = true;
            ++numSelected;
         }
         if(testPort2CheckBox.Checked) 
         {
            isP2SelectedBool = true;
            ++numSelected;
         }
         if(testPort3CheckBox.Checked) 
         {
            isP3SelectedBool = true;
            ++numSelected;
         }
         if(testPort4CheckBox.Checked) 
         {
            isP4SelectedBool = true;
            ++numSelected;
         }
         switch (numSelected) 
         {
         case 1 :
            if(isP1SelectedBool) 
               calPort = MTEnum.CalPort.One;
            else if(isP2SelectedBool) 
               calPort = MTEnum.CalPort.Two;
            else if(isP3SelectedBool) 
               calPort = MTEnum.CalPort.Three;
            else 
               calPort = MTEnum.CalPort.Four;
            break;
         case 2 :
            // With two ports checked and port 1 among them, exactly one of ports 2, 3 and 4 is
            // checked, so one of these branches matches.
            if(isP1SelectedBool) 
            {
               if(isP2SelectedBool) 
                  calPort = MTEnum.CalPort.TwelveMatrix;
               else if(isP3SelectedBool) 
                  calPort = MTEnum.CalPort.ThirteenMatrix;
               else if(isP4SelectedBool) 
                  calPort = MTEnum.CalPort.FourteenMatrix;
            } 
            else if(isP2SelectedBool) 
            {
               if(isP3SelectedBool) 
                  calPort = MTEnum.CalPort.TwentyThreeMatrix;
               else 
                  calPort = MTEnum.CalPort.TwentyFourMatrix;
            } 
            else 
            {
               calPort = MTEnum.CalPort.ThirtyFourMatrix;
            }
            break;
         case 3 :
            if(isP1SelectedBool) 
            {
               if(isP2SelectedBool && isP3SelectedBool) 
                  calPort = MTEnum.CalPort.TwelveThirteenMatrix;
               else if(isP2SelectedBool && isP4SelectedBool) 
                  calPort = MTEnum.CalPort.TwelveFourteenMatrix;
               else if(isP3SelectedBool && isP4SelectedBool) 
                  calPort = MTEnum.CalPort.ThirteenFourteenMatrix;
            } 
            else 
            {
               // Three ports checked without port 1 can only be ports 2, 3 and 4.
               calPort = MTEnum.CalPort.TwentyThreeFourMatrix;
            }

            break;
         case 4 :
            calPort = MTEnum.CalPort.TwelveThirteenFourteenMatrix;
            break;
         }

         return calPort;
      }

      /// <summary>
      /// Copies the controls back into MTCalibrator in this order: kit id, load types, impedance,
      /// then port selection. If one step throws, the error is logged and the later steps are
      /// skipped. The finally block sets SendCommit to true whether or not a step failed.
      /// </summary>
      protected virtual void updateMTVariables() 
      {
         try 
         {
            // update the configuration
            switch (CalMethod) 
            {
            case MTEnum.CalMethod.SOLXWaveguide:
            case MTEnum.CalMethod.SOLRWaveguide:
               MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
               break;
            case MTEnum.CalMethod.SSLTWaveguide:
               MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
               break;
            }

            // update the load type
            if(p1BBLoad.Checked) 
               MTLoadType[MTEnum.CalNum.OneOne].LoadType = MTEnum.LoadType.Fixed;
            else 
               MTLoadType[MTEnum.CalNum.OneOne].LoadType = MTEnum.LoadType.Sliding;
            if(p2BBLoad.Checked) 
               MTLoadType[MTEnum.CalNum.OneTwo].LoadType = MTEnum.LoadType.Fixed;
            else 
               MTLoadType[MTEnum.CalNum.OneTwo].LoadType = MTEnum.LoadType.Sliding;
            if(p3BBLoad.Checked) 
               MTLoadType[MTEnum.CalNum.OneThree].LoadType = MTEnum.LoadType.Fixed;
            else 
               MTLoadType[MTEnum.CalNum.OneThree].LoadType = MTEnum.LoadType.Sliding;
            if(p4BBLoad.Checked) 
               MTLoadType[MTEnum.CalNum.OneFour].LoadType = MTEnum.LoadType.Fixed;
            else 
               MTLoadType[MTEnum.CalNum.OneFour].LoadType = MTEnum.LoadType.Sliding;

            MTCalibrator.RefImpedance = 
               System.Convert.ToDouble(refImpedancePE.Value);

            // update the tested port
            MTCalibrator.PortSelection = GetCalPort();
         } 
         catch (Exception e) 
         {
            WriteErrorToEventLog("Error in updating OnePortCalSOLXWaveguide params: " + e.Message);
         } 
         finally 
         {
            SendCommit = true;
         }
      }

      /// <summary>
      /// Returns false only when all four test-port checkboxes are unchecked.
      /// </summary>
      protected bool ValidatePortSelection()
      {
         Boolean validity = true;
         if(!testPort1CheckBox.Checked && !testPort2CheckBox.Checked && 
            !testPort3CheckBox.Checked && 
            !testPort4CheckBox.Checked) 
         {
            validity = false;
         }
         return validity;
      }

      /// <summary>
      /// Validation runs before any write, so a rejected click leaves MTCalibrator unchanged and
      /// keeps the dialog open.
      /// </summary>
      private void applyButton_Click(object sender, EventArgs e)
      {
         if(!ValidatePortSelection()) 
         {
            MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
         } 
         else 
         {
            updateMTVariables();
            Close();
         }
      }

      protected override void changeDialog_Click(object sender, EventArgs e)
      {
         base.changeDialog_Click(sender, e);
      }

      protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
      {
         base.numericEntries_Leave_Generic(sender, e);
      }

      /// <summary>
      /// The two radio buttons in a pair change together, so this handler fires whichever button
      /// the user clicks. The note is visible while the sliding button is checked.
      /// </summary>
      private void p1SlidingLoad_CheckedChanged(object sender, EventArgs e)
      {
         if(p1SlidingLoad.Checked) 
         {
            p1Note1.Visible = true;
         } 
         else 
         {
            p1Note1.Visible = false;
         }
      }

      private void p2SlidingLoad_CheckedChanged(object sender, EventArgs e)
      {
         if(p2SlidingLoad.Checked) 
         {
            p2Note1.Visible = true;
         } 
         else 
         {
            p2Note1.Visible = false;
         }
      }

      /// <summary>
      /// Ports 3 and 4 decide by the broadband button instead: the note is hidden only while the
      /// broadband button is checked.
      /// </summary>
      private void p3SlidingLoad_CheckedChanged(object sender, EventArgs e)
      {
         if(p3BBLoad.Checked) 
         {
            p3Note1.Visible = false;
         } 
         else 
         {
            p3Note1.Visible = true;
         }
      }

      private void p4SlidingLoad_CheckedChanged(object sender, EventArgs e)
      {
         if(p4BBLoad.Checked) 
         {
            p4Note1.Visible = false;
         } 
         else 
         {
            p4Note1.Visible = true;
         }
      }

      /// <summary>
      /// Converts the selected list index into the kit id for the current method. For any other
      /// CalMethod the selection is not stored.
      /// </summary>
      private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
      {
         switch (CalMethod) 
         {
         case MTEnum.CalMethod.SOLXWaveguide:
         case MTEnum.CalMethod.SOLRWaveguide:
            SOLXWaveguideId = 
               Connector.DecodeWaveguideSOLX(waveguideParamSel.SelectedIndex);
            break;
         case MTEnum.CalMethod.SSLTWaveguide:
            SSLTWaveguideId = 
               Connector.DecodeWaveguideSSL(waveguideParamSel.SelectedIndex);
            break;
         }

      }

      /// <summary>
      /// An index below UserDefineStartIndex, including -1 when nothing is selected, opens the
      /// waveguide info dialog with the SSLT kit id whatever the method. A higher index opens the
      /// user-defined dialog that matches CalMethod. The chosen name is stored in subDialogName
      /// before changeDialog_Click runs.
      /// </summary>
      private void connectorInfoButton_Click(object sender, EventArgs e)
      {
         BaseCalKitDialogControl dlg = new BaseCalKitDialogControl();
         dlg.LineType = LineType;
         dlg.CalMethod = CalMethod;
         if(waveguideParamSel.SelectedIndex < 
            Connector.UserDefineStartIndex()) 
         {
            subDialogName = "WvgdInfoSSLDialog";
            WaveguideInfoSSLDlg wvgdInfoSSLDialog = 
               (WaveguideInfoSSLDlg)DialogCollections[subDialogName];
            wvgdInfoSSLDialog.SSLTWaveguideId = SSLTWaveguideId;
         }
         else 
         {
            switch (CalMethod) 
            {
            case MTEnum.CalMethod.SOLXWaveguide:
            case MTEnum.CalMethod.SOLRWaveguide:
               subDialogName = "UserDefineWvgdSOLLDialog";
               UserDefineWaveguideSOLLDlg userDefineWvgdSOLLDlg = 
                  (UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName];
               userDefineWvgdSOLLDlg.SOLXWaveguideId = SOLXWaveguideId;
               break;
            case MTEnum.CalMethod.SSLTWaveguide:
               subDialogName = "UserDefineWvgdSSLLDialog";
               UserDefineWaveguideSSLLDlg userDefineWvgdSSLLDlg = 
                  (UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName];
               userDefineWvgdSSLLDlg.SSLTWaveguideId = SSLTWaveguideId;
               break;
            }
         }
      
         changeDialog_Click(sender, e);
      }

      /// <summary>
      /// A disabled panel greys out its radio buttons but keeps their Checked state, and
      /// updateMTVariables still saves that state.
      /// </summary>
      private void testPort1CheckBox_CheckedChanged(object sender, EventArgs e)
      {
         if(testPort1CheckBox.Checked) 
         {
            p1SelectLoadTypePanel.Enabled = true;
         } 
         else 
         {
            p1SelectLoadTypePanel.Enabled = false;
         }
      }

      private void testPort2CheckBox_CheckedChanged(object sender, EventArgs e)
      {
         if(testPort2CheckBox.Checked) 
         {
            p2SelectLoadTypePanel.Enabled = true;
         } 
         else 
         {
            p2SelectLoadTypePanel.Enabled = false;
         }
      }

      private void testPort3CheckBox_CheckedChanged(object sender, EventArgs e)
      {
         if(testPort3CheckBox.Checked) 
         {
            p3LoadTypePanel.Enabled = true;
         } 
         else 
         {
            p3LoadTypePanel.Enabled = false;
         }
      }

      private void testPort4CheckBox_CheckedChanged(object sender, EventArgs e)
      {
         if(testPort4CheckBox.Checked) 
         {
            p4LoadTypePanel.Enabled = true;
         } 
         else 
         {
            p4LoadTypePanel.Enabled = false;
         }
      }

      /// <summary>
      /// components is disposed only when it was created and disposing is true; the base class then
      /// releases the rest.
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
      /// Builds the layout. Port 1 starts checked, and the panels for ports 2 to 4 start disabled.
      /// The combo box items set here are replaced by updateConnectorInfo. The impedance field
      /// fires the base class's Leave handler.
      /// </summary>
      private void InitializeComponent()
      {
         this.cancelButton = new System.Windows.Forms.Button();
         this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
         this.refImpedanceLabel = new System.Windows.Forms.Label();
         this.applyButton = new System.Windows.Forms.Button();
         this.port1GroupBox = new System.Windows.Forms.GroupBox();
         this.p1SelectLoadTypePanel = new System.Windows.Forms.Panel();
         this.p1Note1 = new System.Windows.Forms.Label();
         this.p1SlidingLoad = new System.Windows.Forms.RadioButton();
         this.p1BBLoad = new System.Windows.Forms.RadioButton();
         this.p1SelectLoadTypeLO = new System.Windows.Forms.Label();
         this.testPort1CheckBox = new System.Windows.Forms.CheckBox();
         this.port2GroupBox1 = new System.Windows.Forms.GroupBox();
         this.p2SelectLoadTypePanel = new System.Windows.Forms.Panel();
         this.p2Note1 = new System.Windows.Forms.Label();
         this.p2SlidingLoad = new System.Windows.Forms.RadioButton();
         this.p2BBLoad = new System.Windows.Forms.RadioButton();
         this.p2SelectLoadTypeLO = new System.Windows.Forms.Label();
         this.testPort2CheckBox = new System.Windows.Forms.CheckBox();
         this.port3GroupBox = new System.Windows.Forms.GroupBox();
         this.p3LoadTypePanel = new System.Windows.Forms.Panel();
         this.p3Note1 = new System.Windows.Forms.Label();
         this.p3SlidingLoad = new System.Windows.Forms.RadioButton();
         this.p3BBLoad = new System.Windows.Forms.RadioButton();
         this.p3LoadtypeLO = new System.Windows.Forms.Label();
         this.testPort3CheckBox = new System.Windows.Forms.CheckBox();
         this.port4GroupBox = new System.Windows.Forms.GroupBox();
         this.p4LoadTypePanel = new System.Windows.Forms.Panel();
         this.p4Note1 = new System.Windows.Forms.Label();
         this.p4SlidingLoad = new System.Windows.Forms.RadioButton();
         this.p4BBLoad = new System.Windows.Forms.RadioButton();
         this.p4LoadTypeLO = new System.Windows.Forms.Label();
         this.testPort4CheckBox = new System.Windows.Forms.CheckBox();
         this.generalNote = new System.Windows.Forms.Label();
         this.warningLabel = new System.Windows.Forms.Label();
         this.waveguideKitLabel = new System.Windows.Forms.Label();
         this.connectorInfoButton = new System.Windows.Forms.Button();
         this.waveguideParamSel = new System.Windows.Forms.ComboBox();
         this.scrollablePanel.SuspendLayout();
         this.toolStripContainer.ContentPanel.SuspendLayout();
         this.toolStripContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
         this.port1GroupBox.SuspendLayout();
         this.p1SelectLoadTypePanel.SuspendLayout();
         this.port2GroupBox1.SuspendLayout();
         this.p2SelectLoadTypePanel.SuspendLayout();
         this.port3GroupBox.SuspendLayout();
         this.p3LoadTypePanel.SuspendLayout();
         this.port4GroupBox.SuspendLayout();
         this.p4LoadTypePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // scrollablePanel
         // 
         this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
         this.scrollablePanel.Controls.Add(this.connectorInfoButton);
         this.scrollablePanel.Controls.Add(this.waveguideParamSel);
         this.scrollablePanel.Controls.Add(this.warningLabel);
         this.scrollablePanel.Controls.Add(this.generalNote);
         this.scrollablePanel.Controls.Add(this.port4GroupBox);
         this.scrollablePanel.Controls.Add(this.port3GroupBox);
         this.scrollablePanel.Controls.Add(this.port2GroupBox1);
         this.scrollablePanel.Controls.Add(this.port1GroupBox);
         this.scrollablePanel.Controls.Add(this.cancelButton);
         this.scrollablePanel.Controls.Add(this.refImpedancePE);
         this.scrollablePanel.Controls.Add(this.applyButton);
         this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
         this.scrollablePanel.Size = new System.Drawing.Size(451, 555);
         // 
         // toolStripContainer
         // 
         this.toolStripContainer.BottomToolStripPanelVisible = true;
         // 
         // toolStripContainer.ContentPanel
         // 
         this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 555);
         this.toolStripContainer.LeftToolStripPanelVisible = true;
         this.toolStripContainer.RightToolStripPanelVisible = true;
         this.toolStripContainer.Size = new System.Drawing.Size(451, 580);
         this.toolStripContainer.TopToolStripPanelVisible = true;
         // 
         // cancelButton
         // 
         this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.cancelButton.Location = new System.Drawing.Point(242, 510);
         this.cancelButton.Name = "cancelButton";
         this.cancelButton.Size = new System.Drawing.Size(75, 23);
         this.cancelButton.TabIndex = 5;
         this.cancelButton.Text = "Cancel";
         this.cancelButton.UseVisualStyleBackColor = true;
         // 
         // refImpedancePE
         // 
         this.refImpedancePE.DecimalPlaces = 3;
         this.refImpedancePE.Location = new System.Drawing.Point(157, 34);
         this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
         this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
         this.refImpedancePE.Name = "refImpedancePE";
         this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
         this.refImpedancePE.TabIndex = 1;
         this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
         this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
         // 
         // refImpedanceLabel
         // 
         this.refImpedanceLabel.AutoSize = true;
         this.refImpedanceLabel.Location = new System.Drawing.Point(33, 36);
         this.refImpedanceLabel.Name = "refImpedanceLabel";
         this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
         this.refImpedanceLabel.TabIndex = 16;
         this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
         // 
         // applyButton
         // 
         this.applyButton.Location = new System.Drawing.Point(137, 510);
         this.applyButton.Name = "applyButton";
         this.applyButton.Size = new System.Drawing.Size(75, 23);
         this.applyButton.TabIndex = 4;
         this.applyButton.Text = "OK";
         this.applyButton.UseVisualStyleBackColor = true;
         this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
         // 
         // port1GroupBox
         // 
         this.port1GroupBox.Controls.Add(this.p1SelectLoadTypePanel);
         this.port1GroupBox.Controls.Add(this.testPort1CheckBox);
         this.port1GroupBox.Location = new System.Drawing.Point(36, 107);
         this.port1GroupBox.Name = "port1GroupBox";
         this.port1GroupBox.Size = new System.Drawing.Size(373, 82);
         this.port1GroupBox.TabIndex = 2;
         this.port1GroupBox.TabStop = false;
         // 
         // p1SelectLoadTypePanel
         // 
         this.p1SelectLoadTypePanel.Controls.Add(this.p1Note1);
         this.p1SelectLoadTypePanel.Controls.Add(this.p1SlidingLoad);
         this.p1SelectLoadTypePanel.Controls.Add(this.p1BBLoad);
         this.p1SelectLoadTypePanel.Controls.Add(this.p1SelectLoadTypeLO);
         this.p1SelectLoadTypePanel.Location = new System.Drawing.Point(25, 19);
         this.p1SelectLoadTypePanel.Name = "p1SelectLoadTypePanel";
         this.p1SelectLoadTypePanel.Size = new System.Drawing.Size(342, 46);
         this.p1SelectLoadTypePanel.TabIndex = 20;
         // 
         // p1Note1
         // 
         this.p1Note1.AutoSize = true;
         this.p1Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.p1Note1.Location = new System.Drawing.Point(4, 28);
         this.p1Note1.Name = "p1Note1";
         this.p1Note1.Size = new System.Drawing.Size(297, 12);
         this.p1Note1.TabIndex = 3;
         this.p1Note1.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
         this.p1Note1.Visible = false;
         // 
         // p1SlidingLoad
         // 
         this.p1SlidingLoad.AutoSize = true;
         this.p1SlidingLoad.Location = new System.Drawing.Point(225, 9);
         this.p1SlidingLoad.Name = "p1SlidingLoad";
         this.p1SlidingLoad.Size = new System.Drawing.Size(83, 17);
         this.p1SlidingLoad.TabIndex = 2;
         this.p1SlidingLoad.TabStop = true;
         this.p1SlidingLoad.Text = "Sliding Load";
         this.p1SlidingLoad.UseVisualStyleBackColor = true;
         this.p1SlidingLoad.CheckedChanged += new System.EventHandler(this.p1SlidingLoad_CheckedChanged);
         // 
         // p1BBLoad
         // 
         this.p1BBLoad.AutoSize = true;
         this.p1BBLoad.Location = new System.Drawing.Point(115, 9);
         this.p1BBLoad.Name = "p1BBLoad";
         this.p1BBLoad.Size = new System.Drawing.Size(104, 17);
         this.p1BBLoad.TabIndex = 1;
         this.p1BBLoad.TabStop = true;
         this.p1BBLoad.Text = "Broadband Load";
         this.p1BBLoad.UseVisualStyleBackColor = true;
         // 
         // p1SelectLoadTypeLO
         // 
         this.p1SelectLoadTypeLO.AutoSize = true;
         this.p1SelectLoadTypeLO.Location = new System.Drawing.Point(3, 11);
         this.p1SelectLoadTypeLO.Name = "p1SelectLoadTypeLO";
         this.p1SelectLoadTypeLO.Size = new System.Drawing.Size(94, 13);
         this.p1SelectLoadTypeLO.TabIndex = 0;
         this.p1SelectLoadTypeLO.Text = "Select Load Type:";
         // 
         // testPort1CheckBox
         // 
         this.testPort1CheckBox.AutoSize = true;
         this.testPort1CheckBox.Checked = true;
         this.testPort1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.testPort1CheckBox.Location = new System.Drawing.Point(6, 0);
         this.testPort1CheckBox.Name = "testPort1CheckBox";
         this.testPort1CheckBox.Size = new System.Drawing.Size(78, 17);
         this.testPort1CheckBox.TabIndex = 16;
         this.testPort1CheckBox.Text = "Test Port 1";
         this.testPort1CheckBox.UseVisualStyleBackColor = true;
         this.testPort1CheckBox.CheckedChanged += new System.EventHandler(this.testPort1CheckBox_CheckedChanged);
         // 
         // port2GroupBox1
         // 
         this.port2GroupBox1.Controls.Add(this.p2SelectLoadTypePanel);
         this.port2GroupBox1.Controls.Add(this.testPort2CheckBox);
         this.port2GroupBox1.Location = new System.Drawing.Point(36, 205);
         this.port2GroupBox1.Name = "port2GroupBox1";
         this.port2GroupBox1.Size = new System.Drawing.Size(373, 83);
         this.port2GroupBox1.TabIndex = 3;
         this.port2GroupBox1.TabStop = false;
         // 
         // p2SelectLoadTypePanel
         // 
         this.p2SelectLoadTypePanel.Controls.Add(this.p2Note1);
         this.p2SelectLoadTypePanel.Controls.Add(this.p2SlidingLoad);
         this.p2SelectLoadTypePanel.Controls.Add(this.p2BBLoad);
         this.p2SelectLoadTypePanel.Controls.Add(this.p2SelectLoadTypeLO);
         this.p2SelectLoadTypePanel.Enabled = false;
         this.p2SelectLoadTypePanel.Location = new System.Drawing.Point(25, 23);
         this.p2SelectLoadTypePanel.Name = "p2SelectLoadTypePanel";
         this.p2SelectLoadTypePanel.Size = new System.Drawing.Size(342, 49);
         this.p2SelectLoadTypePanel.TabIndex = 18;
         // 
         // p2Note1
         // 
         this.p2Note1.AutoSize = true;
         this.p2Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.p2Note1.Location = new System.Drawing.Point(3, 29);
         this.p2Note1.Name = "p2Note1";
         this.p2Note1.Size = new System.Drawing.Size(297, 12);
         this.p2Note1.TabIndex = 3;
         this.p2Note1.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
         this.p2Note1.Visible = false;
         // 
         // p2SlidingLoad
         // 
         this.p2SlidingLoad.AutoSize = true;
         this.p2SlidingLoad.Location = new System.Drawing.Point(225, 9);
         this.p2SlidingLoad.Name = "p2SlidingLoad";
         this.p2SlidingLoad.Size = new System.Drawing.Size(83, 17);
         this.p2SlidingLoad.TabIndex = 2;
         this.p2SlidingLoad.TabStop = true;
         this.p2SlidingLoad.Text = "Sliding Load";
         this.p2SlidingLoad.UseVisualStyleBackColor = true;
         this.p2SlidingLoad.CheckedChanged += new System.EventHandler(this.p2SlidingLoad_CheckedChanged);
         // 
         // p2BBLoad
         // 
         this.p2BBLoad.AutoSize = true;
         this.p2BBLoad.Location = new System.Drawing.Point(115, 9);
         this.p2BBLoad.Name = "p2BBLoad";
         this.p2BBLoad.Size = new System.Drawing.Size(104, 17);
         this.p2BBLoad.TabIndex = 1;
         this.p2BBLoad.TabStop = true;
         this.p2BBLoad.Text = "Broadband Load";
         this.p2BBLoad.UseVisualStyleBackColor = true;
         // 
         // p2SelectLoadTypeLO
         // 
         this.p2SelectLoadTypeLO.AutoSize = true;
         this.p2SelectLoadTypeLO.Location = new System.Drawing.Point(3, 11);
         this.p2SelectLoadTypeLO.Name = "p2SelectLoadTypeLO";
         this.p2SelectLoadTypeLO.Size = new System.Drawing.Size(94, 13);
         this.p2SelectLoadTypeLO.TabIndex = 0;
         this.p2SelectLoadTypeLO.Text = "Select Load Type:";
         // 
         // testPort2CheckBox
         // 
         this.testPort2CheckBox.AutoSize = true;
         this.testPort2CheckBox.Location = new System.Drawing.Point(6, 0);
         this.testPort2CheckBox.Name = "testPort2CheckBox";
         this.testPort2CheckBox.Size = new System.Drawing.Size(78, 17);
         this.testPort2CheckBox.TabIndex = 17;
         this.testPort2CheckBox.Text = "Test Port 2";
         this.testPort2CheckBox.UseVisualStyleBackColor = true;
         this.testPort2CheckBox.CheckedChanged += new System.EventHandler(this.testPort2CheckBox_CheckedChanged);
         // 
         // port3GroupBox
         // 
         this.port3GroupBox.Controls.Add(this.p3LoadTypePanel);
         this.port3GroupBox.Controls.Add(this.testPort3CheckBox);
         this.port3GroupBox.Location = new System.Drawing.Point(36, 294);
         this.port3GroupBox.Name = "port3GroupBox";
         this.port3GroupBox.Size = new System.Drawing.Size(373, 81);
         this.port3GroupBox.TabIndex = 17;
         this.port3GroupBox.TabStop = false;
         // 
         // p3LoadTypePanel
         // 
         this.p3LoadTypePanel.Controls.Add(this.p3Note1);
         this.p3LoadTypePanel.Controls.Add(this.p3SlidingLoad);
         this.p3LoadTypePanel.Controls.Add(this.p3BBLoad);
         this.p3LoadTypePanel.Controls.Add(this.p3LoadtypeLO);
         this.p3LoadTypePanel.Enabled = false;
         this.p3LoadTypePanel.Location = new System.Drawing.Point(25, 23);
         this.p3LoadTypePanel.Name = "p3LoadTypePanel";
         this.p3LoadTypePanel.Size = new System.Drawing.Size(342, 47);
         this.p3LoadTypePanel.TabIndex = 20;
         // 
         // p3Note1
         // 
         this.p3Note1.AutoSize = true;
         this.p3Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.p3Note1.Location = new System.Drawing.Point(4, 29);
         this.p3Note1.Name = "p3Note1";
         this.p3Note1.Size = new System.Drawing.Size(297, 12);
         this.p3Note1.TabIndex = 3;
         this.p3Note1.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
         this.p3Note1.Visible = false;
         // 
         // p3SlidingLoad
         // 
         this.p3SlidingLoad.AutoSize = true;
         this.p3SlidingLoad.Location = new System.Drawing.Point(225, 9);
         this.p3SlidingLoad.Name = "p3SlidingLoad";
         this.p3SlidingLoad.Size = new System.Drawing.Size(83, 17);
         this.p3SlidingLoad.TabIndex = 2;
         this.p3SlidingLoad.TabStop = true;
         this.p3SlidingLoad.Text = "Sliding Load";
         this.p3SlidingLoad.UseVisualStyleBackColor = true;
         this.p3SlidingLoad.CheckedChanged += new System.EventHandler(this.p3SlidingLoad_CheckedChanged);
         // 
         // p3BBLoad
         // 
         this.p3BBLoad.AutoSize = true;
         this.p3BBLoad.Location = new System.Drawing.Point(115, 9);
         this.p3BBLoad.Name = "p3BBLoad";
         this.p3BBLoad.Size = new System.Drawing.Size(104, 17);
         this.p3BBLoad.TabIndex = 1;
         this.p3BBLoad.TabStop = true;
         this.p3BBLoad.Text = "Broadband Load";
         this.p3BBLoad.UseVisualStyleBackColor = true;
         // 
         // p3LoadtypeLO
         // 
         this.p3LoadtypeLO.AutoSize = true;
         this.p3LoadtypeLO.Location = new System.Drawing.Point(3, 11);
         this.p3LoadtypeLO.Name = "p3LoadtypeLO";
         this.p3LoadtypeLO.Size = new System.Drawing.Size(94, 13);
         this.p3LoadtypeLO.TabIndex = 0;
         this.p3LoadtypeLO.Text = "Select Load Type:";
         // 
         // testPort3CheckBox
         // 
         this.testPort3CheckBox.AutoSize = true;
         this.testPort3CheckBox.Location = new System.Drawing.Point(6, 0);
         this.testPort3CheckBox.Name = "testPort3CheckBox";
         this.testPort3CheckBox.Size = new System.Drawing.Size(78, 17);
         this.testPort3CheckBox.TabIndex = 18;
         this.testPort3CheckBox.Text = "Test Port 3";
         this.testPort3CheckBox.UseVisualStyleBackColor = true;
         this.testPort3CheckBox.CheckedChanged += new System.EventHandler(this.testPort3CheckBox_CheckedChanged);
         // 
         // port4GroupBox
         // 
         this.port4GroupBox.Controls.Add(this.p4LoadTypePanel);
         this.port4GroupBox.Controls.Add(this.testPort4CheckBox);
         this.port4GroupBox.Location = new System.Drawing.Point(36, 394);
         this.port4GroupBox.Name = "port4GroupBox";
         this.port4GroupBox.Size = new System.Drawing.Size(373, 84);
         this.port4GroupBox.TabIndex = 18;
         this.port4GroupBox.TabStop = false;
         // 
         // p4LoadTypePanel
         // 
         this.p4LoadTypePanel.Controls.Add(this.p4Note1);
         this.p4LoadTypePanel.Controls.Add(this.p4SlidingLoad);
         this.p4LoadTypePanel.Controls.Add(this.p4BBLoad);
         this.p4LoadTypePanel.Controls.Add(this.p4LoadTypeLO);
         this.p4LoadTypePanel.Enabled = false;
         this.p4LoadTypePanel.Location = new System.Drawing.Point(25, 23);
         this.p4LoadTypePanel.Name = "p4LoadTypePanel";
         this.p4LoadTypePanel.Size = new System.Drawing.Size(342, 48);
         this.p4LoadTypePanel.TabIndex = 20;
         // 
         // p4Note1
         // 
         this.p4Note1.AutoSize = true;
         this.p4Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.p4Note1.Location = new System.Drawing.Point(4, 29);
         this.p4Note1.Name = "p4Note1";
         this.p4Note1.Size = new System.Drawing.Size(297, 12);
         this.p4Note1.TabIndex = 3;
         this.p4Note1.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
         this.p4Note1.Visible = false;
         // 
         // p4SlidingLoad
         // 
         this.p4SlidingLoad.AutoSize = true;
         this.p4SlidingLoad.Location = new System.Drawing.Point(225, 9);
         this.p4SlidingLoad.Name = "p4SlidingLoad";
         this.p4SlidingLoad.Size = new System.Drawing.Size(83, 17);
         this.p4SlidingLoad.TabIndex = 2;
         this.p4SlidingLoad.TabStop = true;
         this.p4SlidingLoad.Text = "Sliding Load";
         this.p4SlidingLoad.UseVisualStyleBackColor = true;
         this.p4SlidingLoad.CheckedChanged += new System.EventHandler(this.p4SlidingLoad_CheckedChanged);
         // 
         // p4BBLoad
         // 
         this.p4BBLoad.AutoSize = true;
         this.p4BBLoad.Location = new System.Drawing.Point(115, 9);
         this.p4BBLoad.Name = "p4BBLoad";
         this.p4BBLoad.Size = new System.Drawing.Size(104, 17);
         this.p4BBLoad.TabIndex = 1;
         this.p4BBLoad.TabStop = true;
         this.p4BBLoad.Text = "Broadband Load";
         this.p4BBLoad.UseVisualStyleBackColor = true;
         // 
         // p4LoadTypeLO
         // 
         this.p4LoadTypeLO.AutoSize = true;
         this.p4LoadTypeLO.Location = new System.Drawing.Point(3, 11);
         this.p4LoadTypeLO.Name = "p4LoadTypeLO";
         this.p4LoadTypeLO.Size = new System.Drawing.Size(94, 13);
         this.p4LoadTypeLO.TabIndex = 0;
         this.p4LoadTypeLO.Text = "Select Load Type:";
         // 
         // testPort4CheckBox
         // 
         this.testPort4CheckBox.AutoSize = true;
         this.testPort4CheckBox.Location = new System.Drawing.Point(6, 0);
         this.testPort4CheckBox.Name = "testPort4CheckBox";
         this.testPort4CheckBox.Size = new System.Drawing.Size(78, 17);
         this.testPort4CheckBox.TabIndex = 19;
         this.testPort4CheckBox.Text = "Test Port 4";
         this.testPort4CheckBox.UseVisualStyleBackColor = true;
         this.testPort4CheckBox.CheckedChanged += new System.EventHandler(this.testPort4CheckBox_CheckedChanged);
         // 
         // generalNote
         // 
         this.generalNote.AutoSize = true;
         this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.generalNote.ForeColor = System.Drawing.Color.Blue;
         this.generalNote.Location = new System.Drawing.Point(34, 481);
         this.generalNote.Name = "generalNote";
         this.generalNote.Size = new System.Drawing.Size(204, 15);
         this.generalNote.TabIndex = 19;
         this.generalNote.Text = "* At least one port must be selected. ";
         // 
         // warningLabel
         // 
         this.warningLabel.AutoSize = true;
         this.warningLabel.ForeColor = System.Drawing.Color.Red;
         this.warningLabel.Location = new System.Drawing.Point(29, 6);
         this.warningLabel.Name = "warningLabel";
         this.warningLabel.Size = new System.Drawing.Size(372, 13);
         this.warningLabel.TabIndex = 20;
         this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
         // 
         // waveguideKitLabel
         // 
         this.waveguideKitLabel.AutoSize = true;
         this.waveguideKitLabel.Location = new System.Drawing.Point(33, 68);
         this.waveguideKitLabel.Name = "waveguideKitLabel";
         this.waveguideKitLabel.Size = new System.Drawing.Size(80, 13);
         this.waveguideKitLabel.TabIndex = 21;
         this.waveguideKitLabel.Text = "Waveguide  Kit";
         // 
         // connectorInfoButton
         // 
         this.connectorInfoButton.Location = new System.Drawing.Point(298, 68);
         this.connectorInfoButton.Name = "connectorInfoButton";
         this.connectorInfoButton.Size = new System.Drawing.Size(111, 23);
         this.connectorInfoButton.TabIndex = 23;
         this.connectorInfoButton.Text = "Waveguide Info";
         this.connectorInfoButton.UseVisualStyleBackColor = true;
         this.connectorInfoButton.Click += new System.EventHandler(this.connectorInfoButton_Click);
         // 
         // waveguideParamSel
         // 
         this.waveguideParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.waveguideParamSel.FormattingEnabled = true;
         this.waveguideParamSel.Items.AddRange(new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
         this.waveguideParamSel.Location = new System.Drawing.Point(157, 65);
         this.waveguideParamSel.Name = "waveguideParamSel";
         this.waveguideParamSel.Size = new System.Drawing.Size(110, 21);
         this.waveguideParamSel.TabIndex = 22;
         this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler(this.waveguideParamSel_SelectedIndexChanged);
         // 
         // OnePortWaveguideDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.ClientSize = new System.Drawing.Size(451, 580);
         this.Name = "OnePortWaveguideDlg";
         this.Text = "One Port Cal Setup";
         this.scrollablePanel.ResumeLayout(false);
         this.scrollablePanel.PerformLayout();
         this.toolStripContainer.ContentPanel.ResumeLayout(false);
         this.toolStripContainer.ResumeLayout(false);
         this.toolStripContainer.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
         this.port1GroupBox.ResumeLayout(false);
         this.port1GroupBox.PerformLayout();
         this.p1SelectLoadTypePanel.ResumeLayout(false);
         this.p1SelectLoadTypePanel.PerformLayout();
         this.port2GroupBox1.ResumeLayout(false);
         this.port2GroupBox1.PerformLayout();
         this.p2SelectLoadTypePanel.ResumeLayout(false);
         this.p2SelectLoadTypePanel.PerformLayout();
         this.port3GroupBox.ResumeLayout(false);
         this.port3GroupBox.PerformLayout();
         this.p3LoadTypePanel.ResumeLayout(false);
         this.p3LoadTypePanel.PerformLayout();
         this.port4GroupBox.ResumeLayout(false);
         this.port4GroupBox.PerformLayout();
         this.p4LoadTypePanel.ResumeLayout(false);
         this.p4LoadTypePanel.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
