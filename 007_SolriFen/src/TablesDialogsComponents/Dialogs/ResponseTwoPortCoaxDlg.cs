/*
 * Builds a Windows Forms dialog for a reflection frequency-response calibration across two coax
 * test ports, and writes the user's choices back to the shared calibrator. Each port's controls
 * are bound to one entry of a response-object collection. That entry holds the port's connector
 * id, connector sex and response type for whichever calibration method is active. On subscription,
 * updateThisForm reads those values from the calibrator's SOLX, SSLT or SSST port collections and
 * fills the combo boxes. The change handlers then keep the entries in step with the user's
 * selections. The OK button validates that at least one port is checked, then updateMTVariables
 * copies every entry, the reference impedance and the chosen port set back into the calibrator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Events;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using CalKitConst = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

namespace SolriFen.TablesDialogsComponents.Dialogs 
{
	/// <summary>
	/// Per-port state lives in responseCollObj. The controls are only views onto it: handlers write
	/// into the collection, and updateMTVariables reads from it.
	/// </summary>
	public class ResponseTwoPortCoaxDlg : BaseRFCalDialogControl2
	{

		/// <summary>
		/// Replacing the collection after construction drops the control bindings made in the
		/// constructor, unless the new collection is bound the same way.
		/// </summary>
		public IResponseObjCollection ResponseCollObj
		{
			get { return responseCollObj; }
			set { responseCollObj = value; }
		}

        /// <summary>
        /// Indexed by PortNumberEnum.TestPort1 and TestPort2 throughout. The foreach loops visit
        /// every entry it enumerates.
        /// </summary>
        private IResponseObjCollection responseCollObj = new ResponseObjCollection(PortNumberEnum.TestPort2);

        /// <summary>
        /// Shared connector helper taken from the base class. It decodes and encodes combo-box
        /// entries and produces connector labels for every port.
        /// </summary>
        private ConnectorList Connector;
        private PortSel Port = new PortSel();

        #region Form Components

        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.Label selectCalCompLabel;
        protected System.Windows.Forms.ComboBox calCompSel;
        protected System.Windows.Forms.Button standardInfoButton;
        protected System.Windows.Forms.Label selectStandardLabel;
        protected System.Windows.Forms.ComboBox standardSel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.ComboBox calCompSel2;
        protected System.Windows.Forms.ComboBox standardSel2;
        protected System.Windows.Forms.Label selectStandardLabel2;
        protected System.Windows.Forms.Button standardInfoButton2;
        protected System.Windows.Forms.Label selectCalComplabel2;
        protected System.Windows.Forms.GroupBox port2GroupBox1;
        protected System.Windows.Forms.GroupBox port1GroupBox;
        protected System.Windows.Forms.CheckBox testPort1CheckBox;
        protected System.Windows.Forms.CheckBox testPort2CheckBox;
        protected System.Windows.Forms.Label generalNote;
        private System.Windows.Forms.Panel port2Panel;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.Button InstallCalKitbutton;
        private System.Windows.Forms.Button LoadCalKitbutton2;
        private System.ComponentModel.IContainer components = null;
        #endregion

		// constructor
		public ResponseTwoPortCoaxDlg() : base()
		{
			InitializeComponent();
            // Connector is used by every update method, so it must be set before SubscribeEvents
            // can call updateThisForm.
            Connector = m_Connector;
      #region Set Properties visibility
            // We will use this group of UI objects for ResponseOpen and ResponseShort.  
            // So we don't see this note at first.
            generalNote.Visible = false;

            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
      #endregion

      // Binds each port's standard combo, cal-component combo and checkbox to its response object.
      // Later code reaches the controls only through r.StandardSel, r.CalCompSel and
      // r.TestPortCheckBox.
      responseCollObj[PortNumberEnum.TestPort1].SetComboBoxObj(standardSel, calCompSel,
         testPort1CheckBox);
      responseCollObj[PortNumberEnum.TestPort2].SetComboBoxObj(standardSel2, calCompSel2,
         testPort2CheckBox);


      // Checking port 1 fires testPort1CheckBox_CheckedChanged, which enables port1Panel.
      // Disabling the box afterwards keeps port 1 permanently selected from the user's side. Port
      // 2 starts hidden and unchecked, though updateThisForm may later set its Checked value from
      // the calibrator.
      testPort1CheckBox.Checked = true;
      // hide port 2
      port2GroupBox1.Visible = false;
      testPort2CheckBox.Checked = false;
      testPort1CheckBox.Enabled = false;

   }

   #region properties
   /// <summary>
   /// The three port-collection properties return the calibrator's live collections, so assignments
   /// through them change calibrator state directly.
   /// </summary>
   protected ISOLXCalPortCollection SOLXport
   {
      get { return MTCalibrator.SolxParams.PortConnectors; }
   }

   protected ISSLTCalPortCollection SSLTport
   {
      get { return MTCalibrator.SSLTParams.PortConnectors; }
   }
   protected ISSSTCalPortCollection SSSTport
   {
      get { return MTCalibrator.SSSTParams.PortConnectors; }
   }

   /// <summary>
   /// Each paired property forwards to the TestPort1 or TestPort2 response object. A value set here
   /// is the same one updateMTVariables later copies back.
   /// </summary>
   protected CalKitConst.SOLXConnectorId SOLXId
   {
      get { return responseCollObj[PortNumberEnum.TestPort1].SOLXId; }
      set { responseCollObj[PortNumberEnum.TestPort1].SOLXId = value; }
   }

   protected CalKitConst.SOLXConnectorId SOLX2Id
   {
      get { return responseCollObj[PortNumberEnum.TestPort2].SOLXId; }
      set { responseCollObj[PortNumberEnum.TestPort2].SOLXId = value; }
   }

   protected CalKitConst.SSLTConnectorId SSLTId
   {
      get { return responseCollObj[PortNumberEnum.TestPort1].SSLTId; }
      set { responseCollObj[PortNumberEnum.TestPort1].SSLTId = value; }
   }

   protected CalKitConst.SSLTConnectorId SSLT2Id
   {
      get { return responseCollObj[PortNumberEnum.TestPort2].SSLTId; }
      set { responseCollObj[PortNumberEnum.TestPort2].SSLTId = value; }
   }

   protected CalKitConst.SSSTConnectorId SSSTId
   {
      get { return responseCollObj[PortNumberEnum.TestPort1].SSSTId; }
      set { responseCollObj[PortNumberEnum.TestPort1].SSSTId = value; }
   }

   protected CalKitConst.SSSTConnectorId SSST2Id
   {
      get { return responseCollObj[PortNumberEnum.TestPort2].SSSTId; }
      set { responseCollObj[PortNumberEnum.TestPort2].SSSTId = value; }
   }

   protected ConnectorSex ConnectorSex
   {
      get { return responseCollObj[PortNumberEnum.TestPort1].ConnectorSex; }
      set { responseCollObj[PortNumberEnum.TestPort1].ConnectorSex = value; }
   }

   protected ConnectorSex Connector2Sex
   {
      get { return responseCollObj[PortNumberEnum.TestPort2].ConnectorSex; }
      set { responseCollObj[PortNumberEnum.TestPort2].ConnectorSex = value; }
   }

   /// <summary>
   /// PortSelection is the key used to index SOLXport, SSLTport and SSSTport, for both reading and
   /// writing.
   /// </summary>
   protected PortNumberEnum PortSelection
   {
      get { return responseCollObj[PortNumberEnum.TestPort1].PortSelection; }
      set { responseCollObj[PortNumberEnum.TestPort1].PortSelection = value; }
   }

   protected PortNumberEnum Port2Selection
   {
      get { return responseCollObj[PortNumberEnum.TestPort2].PortSelection; }
      set { responseCollObj[PortNumberEnum.TestPort2].PortSelection = value; }
   }

   protected ResponseCalType ResponseType
   {
      get { return responseCollObj[PortNumberEnum.TestPort1].ResponseType; }
      set { responseCollObj[PortNumberEnum.TestPort1].ResponseType = value; }
   }

   protected ResponseCalType ResponseType2
   {
      get { return responseCollObj[PortNumberEnum.TestPort2].ResponseType; }
      set { responseCollObj[PortNumberEnum.TestPort2].ResponseType = value; }
   }
   #endregion

   /// <summary>
   /// The form is refreshed from the calibrator before the handlers are attached. The user-defined
   /// open and short dialogs must already exist in DialogCollections under these keys, or the casts
   /// and lookups fail.
   /// </summary>
   protected override void SubscribeEvents(bool subscribe)
   {
      base.SubscribeEvents(subscribe);

      // Removing a freshly created delegate works because C# delegates with the same target and
      // method compare equal. This detaches the handler added in the subscribe branch.
      if (subscribe)
      {
         updateThisForm();
         ((UserDefineOpenDlg)DialogCollections["UserDefineOpenDialog"]).ValueChangedEvent += 
             new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(ResponseTwoPortCoaxDlg_ValueChangedEvent);
         ((UserDefineShortDlg)DialogCollections["UserDefineShortDialog"]).ValueChangedEvent +=
           new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(ResponseTwoPortCoaxDlg_ValueChangedEvent);

      }
      else
      {
         ((UserDefineOpenDlg)DialogCollections["UserDefineOpenDialog"]).ValueChangedEvent -=
             new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(ResponseTwoPortCoaxDlg_ValueChangedEvent);
         ((UserDefineShortDlg)DialogCollections["UserDefineShortDialog"]).ValueChangedEvent -=
            new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(ResponseTwoPortCoaxDlg_ValueChangedEvent);
      }
   }

   /// <summary>
   /// When a user-defined open or short standard changes, the connector lists are rebuilt so the
   /// edited standard shows in each port's cal-kit combo.
   /// </summary>
   private void ResponseTwoPortCoaxDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
   {
      updateConnectorInfo();
   }

  //************************************ Private Method ***********************************

   private void updatePortInfo(IResponseObj t)
   {
	}

   /// <summary>
   /// Connector.getCorrectConnectorType runs first so that ConnectorType holds the list for the
   /// current method before any combo is refilled.
   /// </summary>
   protected virtual void updateConnectorInfo() {

      Connector.getCorrectConnectorType();

      foreach(IResponseObj r in ResponseCollObj)
      {
         // Each port's list is cleared and refilled. Text is then assigned from the port's stored
         // id and sex, which selects the matching entry and can raise
         // standardSel_SelectedIndexChanged or standardSel2_SelectedIndexChanged.
         r.StandardSel.Items.Clear();
         r.StandardSel.Items.AddRange(Connector.ConnectorType);
         r.StandardSel.Text = Connector.EncodeCoaxConnector(r, CalMethod);
         // The checkbox caption is rebuilt so it names the connector now shown.
         updateTestPortConnectorLabel(r);
       }
      }

   /// <summary>
   /// Loads the dialog from the calibrator. Connector receives the calibrator, line type and method
   /// first, because getCalCompList, the label builders and updateConnectorInfo all depend on
   /// CalMethod.
   /// </summary>
   protected virtual void updateThisForm()
   {
      Connector.MTCalibrator = MTCalibrator;
      Connector.LineType = LineType;
      Connector.CalMethod = CalMethod;
      foreach (IResponseObj r in ResponseCollObj)
      {
         // Refilling the list can raise calCompSel_SelectedIndexChanged, which writes a decoded
         // type into r.ResponseType. The switch below overwrites that value with the calibrator's
         // stored type.
         r.CalCompSel.Items.Clear();
         r.CalCompSel.Items.AddRange(getCalCompList());

         // Only the id field matching the method is loaded. Any other CalMethod leaves the id, sex
         // and response type as they were.
         switch (CalMethod)
         {
            case CalMethod.CalKitSOLT1:
            case CalMethod.Manual:

               r.SOLXId = SOLXport[r.PortSelection].Connector.ConnectorType;
               r.ConnectorSex = SOLXport[r.PortSelection].Connector.ConnectorSex;
               r.ResponseType = SOLXport[r.PortSelection].ResponseType;

               break;
            case CalMethod.SSLT:
               r.SSLTId = SSLTport[r.PortSelection].Connector.ConnectorType;
               r.ConnectorSex = SSLTport[r.PortSelection].Connector.ConnectorSex;
               r.ResponseType = SSLTport[r.PortSelection].ResponseType;

               break;
            case CalMethod.SSST:
               r.SSSTId = SSSTport[r.PortSelection].Connector.ConnectorType;
               r.ConnectorSex = SSSTport[r.PortSelection].Connector.ConnectorSex;
               r.ResponseType = SSSTport[r.PortSelection].ResponseType;

               break;
         }

         // Setting SelectedIndex raises the SelectedIndexChanged handler, which decodes the index
         // back into ResponseType. For example, under SSLT, ShortUser_Thru encodes to 1, and 1
         // decodes back to ShortUser_Thru, so the stored type survives the round trip.
         r.CalCompSel.SelectedIndex = EncodeCalCompSel(r.ResponseType); 

        // On this system variant only TestPort1 is checked. On any other variant, each checkbox
        // follows whether the calibrator reports its port as used. Either assignment fires the
        // CheckedChanged handler, which enables or disables the port panel.
        if (SystemControl.ValleNor == ValleNor.N2vA)
        {
           // Disable the reference impedance because it is always 50 Ohm.
           refImpedancePE.Enabled = false;
           // Check the Test Port1 checkbox.
           switch (r.PortSelection)
           {
              case PortNumberEnum.TestPort1:
                 r.TestPortCheckBox.Checked = true;
                 break;
              default:
                 r.TestPortCheckBox.Checked = false;
                 break;
           }
        }
        else
        {
           r.TestPortCheckBox.Checked = MTCalibrator.IsPortUsedInCal[r.PortSelection];
        }
         updatePortInfo(r);
      }

      // NumericUpDown.Value throws ArgumentOutOfRangeException if the calibrator's impedance lies
      // outside the control's Minimum and Maximum.
      refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

      // Now we have combined Reflection_Short and Reflection_Open.
      Text = "Reflection Freq. Response Cal Setup" + NameOfDialog();

      // Runs last so the combo boxes and labels reflect the ids and sexes loaded in the loop
      // above.
      updateConnectorInfo();

   }
   /// <summary>
   /// Builds the caption in the form Label(connector label) for the given port. It produces the
   /// same text as the IResponseObj overload.
   /// </summary>
   protected virtual void updateTestPortConnectorLabel(PortNumberEnum p)
   {
      IResponseObj r = responseCollObj[p];
      // Methods other than the three handled leave the checkbox text unchanged.
      switch (CalMethod)
      {
         case CalMethod.CalKitSOLT1:
         case CalMethod.Manual:
            r.TestPortCheckBox.Text = r.Label + "(" +
                Connector.getSOLXCoaxConnectorLabel(r.SOLXId, r.ConnectorSex) + ")";
            break;
         case CalMethod.SSLT:
            r.TestPortCheckBox.Text = r.Label + "("
               + Connector.getSSLTCoaxConnectorLabel(r.SSLTId, r.ConnectorSex) + ")";
            break;
         case CalMethod.SSST:
            r.TestPortCheckBox.Text = r.Label + "("
               + Connector.getSSSTCoaxConnectorLabel(r.SSSTId, r.ConnectorSex) + ")";
            break;
      }

   }

   protected virtual void updateTestPortConnectorLabel(IResponseObj r)
   {
      switch (CalMethod)
      {
         case CalMethod.CalKitSOLT1:
         case CalMethod.Manual:
            r.TestPortCheckBox.Text = r.Label + "(" +
                Connector.getSOLXCoaxConnectorLabel(r.SOLXId, r.ConnectorSex) + ")";
            break;
         case CalMethod.SSLT:
            r.TestPortCheckBox.Text = r.Label + "("
               + Connector.getSSLTCoaxConnectorLabel(r.SSLTId, r.ConnectorSex) + ")";
            break;
         case CalMethod.SSST:
            r.TestPortCheckBox.Text = r.Label + "("
               + Connector.getSSSTCoaxConnectorLabel(r.SSSTId, r.ConnectorSex) + ")";
            break;
      }
   }
   protected virtual void updateTestPort1ConnectorLabel()
   {
      updateTestPortConnectorLabel(responseCollObj[PortNumberEnum.TestPort1]);     
   }

   protected virtual void updateTestPort2ConnectorLabel()
   {
      updateTestPortConnectorLabel(responseCollObj[PortNumberEnum.TestPort2]);     
   }

   /// <summary>
   /// The order of each array defines the combo indexes that EncodeCalCompSel and DecodeCalCompSel
   /// use. An unlisted CalMethod yields an empty list.
   /// </summary>
   private string[] getCalCompList()
   {
      string[] calCompList = new string[] { };

      // open/short for 1-port reflection measurement
      string[] calCompListOnePort = new string[] { "Open", "Short" };

      //  offset short1 and offset short2 for Offset Short Delay and Thru
      string[] calCompListOffsetShortDelayThru = new string[] { "Offset short1", "Offset short2" };

      // offset short1, offset short2 and offset short3 for Triple Offset Short 
      string[] calCompListTripleOffsetShort = new string[] { "Offset short1", "Offset short2", "Offset short3" };

      switch (CalMethod)
      {
         case CalMethod.CalKitSOLT1:
         case CalMethod.Manual:
            calCompList = calCompListOnePort;
            break;
         case CalMethod.SSLT:
            calCompList = calCompListOffsetShortDelayThru;
            break;
         case CalMethod.SSST:
            calCompList = calCompListTripleOffsetShort;
            break;
      }
      return calCompList;
   }

   /// <summary>
   /// Maps a response type to its position in the list from getCalCompList. Open and offset short 1
   /// share index 0, the two short types share 1, and only TripleOffsetShort uses 2, which exists
   /// only in the three-entry SSST list. Unlisted types fall back to 0.
   /// </summary>
   protected int EncodeCalCompSel(ResponseCalType Type)
   {
      int index = 0;
      switch (Type)
      {
         case ResponseCalType.OpenUser:
         case ResponseCalType.OffsetShortUser:
            index = 0;
            break;
         case ResponseCalType.ShortUser:
         case ResponseCalType.ShortUser_Thru:
            index = 1;
            break;
         case ResponseCalType.TripleOffsetShort:
            index = 2;
            break;
      }
      return index;
   }

   /// <summary>
   /// Translates the two checkboxes into a CalPort value. For example, only port 2 checked gives a
   /// count of 1 with port1Selected false, so the result is Port2. Both checked gives PortBoth.
   /// Neither checked leaves the Port1 default; applyButton_Click rejects that case before this
   /// method is reached.
   /// </summary>
   private CalPort GetCalPort()
   {
      CalPort portSelected = CalPort.Port1;
      bool port1Selected = false;
      int testPortCount = 0;  // count how many ports are selected to test 

      if (responseCollObj[PortNumberEnum.TestPort1].TestPortCheckBox.Checked)
      {
         port1Selected = true;
         testPortCount++;
      }
      if (responseCollObj[PortNumberEnum.TestPort2].TestPortCheckBox.Checked)
      {
         testPortCount++;
      }
      switch (testPortCount)
      {
         case 1:
            if (port1Selected)
               portSelected = CalPort.Port1;
            else
               portSelected = CalPort.Port2;
            break;
         case 2:
            portSelected = CalPort.PortBoth;
            break;
      }

      return portSelected;
   }

   /// <summary>
   /// These three methods mirror the reads in updateThisForm. Each writes every port's id, sex and
   /// response type into the matching calibrator collection entry, keyed by PortSelection.
   /// </summary>
   private void updateMTSOLX()
   {
      // update MT.
      foreach (IResponseObj r in ResponseCollObj)
      {
         PortNumberEnum p = r.PortSelection;

         SOLXport[p].Connector.ConnectorType = r.SOLXId;
         SOLXport[p].Connector.ConnectorSex = r.ConnectorSex;
         SOLXport[p].ResponseType = r.ResponseType;
      }
   }
   private void updateMTSSLT()
   {
      // update MT.
      foreach (IResponseObj r in ResponseCollObj)
      {
         PortNumberEnum p = r.PortSelection;

         SSLTport[p].Connector.ConnectorType = r.SSLTId;
         SSLTport[p].Connector.ConnectorSex = r.ConnectorSex;
         SSLTport[p].ResponseType = r.ResponseType;
      }
   }
   private void updateMTSSST()
   {
      // update MT.
      foreach (IResponseObj r in ResponseCollObj)
      {
         PortNumberEnum p = r.PortSelection;

         SSSTport[p].Connector.ConnectorType = r.SSSTId;
         SSSTport[p].Connector.ConnectorSex = r.ConnectorSex;
         SSSTport[p].ResponseType = r.ResponseType;
      }
   }
   /// <summary>
   /// If any step throws, the error is logged and the remaining steps are skipped. SendCommit is
   /// still set in finally, so a commit is requested even after a partial update.
   /// </summary>
   protected virtual void updateMTVariables()
   {
      try
      {
         // The impedance is written before the port data. A failure there therefore also leaves
         // the port collections and PortSelection untouched.
         MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
         switch (CalMethod)
         {
            case CalMethod.CalKitSOLT1:
            case CalMethod.Manual:
               updateMTSOLX();
               break;
            case CalMethod.SSLT:
               updateMTSSLT();
               break;
            case CalMethod.SSST:
               updateMTSSST();
               break;
         }
         // The port set is stored last, after the per-port data has been written.
         MTCalibrator.PortSelection = GetCalPort();
      }
      catch (Exception e)
      {
         WriteErrorToEventLog("Error in updating response params: " + e.Message);
      }
      finally
      {
         SendCommit = true;
      }
   }

   /// <summary>
   /// Returns false only when both test-port checkboxes are unchecked.
   /// </summary>
   protected bool ValidatePortSelection()
   {
      bool succeed = true;

      if (testPort1CheckBox.Checked == false && testPort2CheckBox.Checked == false)
      {
         succeed = false;
      }

      return succeed;
   }
   

   # region Event Handler
   /// <summary>
   /// The dialog closes only after a valid selection has been written to the calibrator. An invalid
   /// selection leaves the dialog open.
   /// </summary>
   private void applyButton_Click(object sender, System.EventArgs e)
   {
      if (!ValidatePortSelection())
      {
         MessageBox.Show(this, "At least one port must be selected.",
            "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
         updateMTVariables();
         Close();
      }
   }

   // for 2 port cal standard info!

   private void getAppropriateSOLXConnectorInfo(PortNumberEnum port,
      ref CalKitConst.SOLXConnectorId id, ref ConnectorSex sex, ref ResponseCalType rType)
   {
      id = responseCollObj[port].SOLXId;
      sex = responseCollObj[port].ConnectorSex;
      rType = responseCollObj[port].ResponseType;

   }
   private void getAppropriateSSLTConnectorInfo(PortNumberEnum port,
      ref CalKitConst.SSLTConnectorId id, ref ConnectorSex sex, ref ResponseCalType rType)
   {
      id = responseCollObj[port].SSLTId;
      sex = responseCollObj[port].ConnectorSex;
      rType = responseCollObj[port].ResponseType;
   }
   private void getAppropriateSSSTConnectorInfo(PortNumberEnum port,
     ref CalKitConst.SSSTConnectorId id, ref ConnectorSex sex, ref ResponseCalType rType)
   {
      id = responseCollObj[port].SSSTId;
      sex = responseCollObj[port].ConnectorSex;
      rType = responseCollObj[port].ResponseType;
   }

   /// <summary>
   /// Shared by both Standard Info buttons. The button's Name picks the port, and any other name
   /// defaults to TestPort1.
   /// </summary>
   protected virtual void standardInfoButtonGeneric_Click(object sender, EventArgs e)
   {

      BaseCalKitDialogControl dlgControl = new BaseCalKitDialogControl();
      dlgControl.LineType = LineType;
      dlgControl.CalMethod = CalMethod;

      PortNumberEnum portSelected = PortNumberEnum.TestPort1;
      string senderName = ((Button)sender).Name;

      switch (senderName)
      {
         case "standardInfoButton":
            portSelected = PortNumberEnum.TestPort1;
            break;
         case "standardInfoButton2":
            portSelected = PortNumberEnum.TestPort2;
            break;
      }
      // CalCompSel here holds the port's standard (cal kit) combo. Its selected index decides
      // between the user-defined dialogs and the standard cal-kit dialogs.
      ComboBox CalCompSel = responseCollObj[portSelected].StandardSel;
      // update the cal Component
      ResponseCalType calComp = responseCollObj[portSelected].ResponseType;
      ConnectorSex connectorSex = responseCollObj[portSelected].ConnectorSex;

      // For user defined standard.
      if (CalCompSel.SelectedIndex >= Connector.UserDefineStartIndex())
      {
         // Response types not listed below leave subDialogName unchanged, so changeDialog_Click
         // receives whatever value it held before.
         switch (calComp)
         {
            case ResponseCalType.OpenUser:

               subDialogName = "UserDefineOpenDialog";
               CalKitConst.SOLXConnectorId Id1 = CalKitConst.SOLXConnectorId.SOLT_SMA_M;
                getAppropriateSOLXConnectorInfo(portSelected,ref Id1,ref connectorSex,ref calComp);
                  ((UserDefineOpenDlg)DialogCollections[subDialogName]).ConnectorId = Id1;
               ((UserDefineOpenDlg)DialogCollections[subDialogName]).Sex = connectorSex;

               break;
            case ResponseCalType.ShortUser:
            case ResponseCalType.OffsetShortUser:
            case ResponseCalType.ShortUser_Thru:
            case ResponseCalType.TripleOffsetShort:

               subDialogName = "UserDefineShortDialog";
               ((UserDefineShortDlg)DialogCollections[subDialogName]).ResponseType = calComp;

               // The short dialog gets the response type plus the connector id matching the
               // current method. Unhandled methods set neither the id nor the sex.
               switch (CalMethod)
               {
                  case CalMethod.CalKitSOLT1:
                  case CalMethod.Manual:
                     CalKitConst.SOLXConnectorId Id2 = CalKitConst.SOLXConnectorId.SOLT_SMA_M;
                     getAppropriateSOLXConnectorInfo(portSelected,ref Id2,ref connectorSex,ref calComp);
                     ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSOLXId = Id2;
                     ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = connectorSex;
                     break;
                  case CalMethod.SSLT:
                     CalKitConst.SSLTConnectorId Id3 = CalKitConst.SSLTConnectorId.SSLT_SMA_F;
                     getAppropriateSSLTConnectorInfo(portSelected,ref Id3,ref connectorSex, ref calComp);
                     ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSLTId = Id3;
                     ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = connectorSex;
                     break;
                  case CalMethod.SSST:
                     CalKitConst.SSSTConnectorId Id4 = CalKitConst.SSSTConnectorId.SSST_None;
                     getAppropriateSSSTConnectorInfo(portSelected,ref Id4 ,ref connectorSex, ref calComp);
                     ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSSTId = Id4;
                     ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = connectorSex;
                     break;
               }
               break;
         }

      }
      else //install CalKit selected
      {
         // For standard calibration kits.
         switch (CalMethod)
         {
            case CalMethod.CalKitSOLT1:
            case CalMethod.Manual:
               subDialogName = "StndrdInfoSOLXDialog";
               CalKitConst.SOLXConnectorId Id5 = CalKitConst.SOLXConnectorId.SOLT_SMA_M; 
                  getAppropriateSOLXConnectorInfo(portSelected,ref  Id5,ref connectorSex,ref calComp);
               ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = Id5;
               ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = connectorSex;
               break;
            case CalMethod.SSLT:
               subDialogName = "StndrdInfoSSLDialog";
               CalKitConst.SSLTConnectorId Id6 = CalKitConst.SSLTConnectorId.SSLT_SMA_F;
               getAppropriateSSLTConnectorInfo(portSelected,ref Id6,ref connectorSex,ref calComp);

               ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = Id6;
               ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = connectorSex;
               break;
            case CalMethod.SSST:
               subDialogName = "StndrdInfoSSSDialog";
               CalKitConst.SSSTConnectorId Id7 = CalKitConst.SSSTConnectorId.SSST_None;
               getAppropriateSSSTConnectorInfo(portSelected,ref Id7,ref connectorSex,ref calComp);
               ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = Id7;
               ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = connectorSex;
               break;
         }
      }
      // Hands off to the base handler only after subDialogName and the target dialog's fields have
      // been set.
      changeDialog_Click(sender, e);

   }

   # endregion

   protected override void changeDialog_Click(object sender, System.EventArgs e)
   {
      base.changeDialog_Click(sender, e);
   }

   /// <summary>
   /// Both handlers store the decoded choice into their port's response object, so
   /// updateMTVariables sees the user's last selection.
   /// </summary>
   private void calCompSel_SelectedIndexChanged(object sender, System.EventArgs e)
   {
      ResponseCollObj[PortNumberEnum.TestPort1].ResponseType = DecodeCalCompSel(calCompSel.SelectedIndex);
   }

   private void calCompSel2_SelectedIndexChanged(object sender, System.EventArgs e)
   {
      ResponseCollObj[PortNumberEnum.TestPort2].ResponseType = DecodeCalCompSel(calCompSel2.SelectedIndex);
   }

   /// <summary>
   /// Index 0 gives OpenUser for SOLT1 or Manual and OffsetShortUser for SSLT or SSST. Index 1
   /// gives ShortUser or ShortUser_Thru on the same split. Index 2 gives TripleOffsetShort. Any
   /// other index, such as -1 when a list is cleared, returns OpenUser.
   /// </summary>
   private ResponseCalType DecodeCalCompSel(int selectedIndex)
   {
      ResponseCalType rType = ResponseCalType.OpenUser;
      switch (selectedIndex)
      {
         case 0:
            switch (CalMethod)
            {
               case CalMethod.CalKitSOLT1:
               case CalMethod.Manual:
                  rType = ResponseCalType.OpenUser;
                  break;
               case CalMethod.SSLT:
               case CalMethod.SSST:
                  rType = ResponseCalType.OffsetShortUser;
                  break;
            }
            break;
         case 1:
            switch (CalMethod)
            {
               case CalMethod.CalKitSOLT1:
               case CalMethod.Manual:
                  rType = ResponseCalType.ShortUser;
                  break;
               case CalMethod.SSLT:
               case CalMethod.SSST:
                  rType = ResponseCalType.ShortUser_Thru;
                  break;
            }
            break;
         case 2:
            rType = ResponseCalType.TripleOffsetShort;
            break;
      }
      return rType;
   }

   /// <summary>
   /// Decodes the selected kit entry into the id field for the current method. It then copies the
   /// connector sex from Connector and rebuilds the port-1 caption, so the label matches the new id
   /// and sex.
   /// </summary>
   private void standardSel_SelectedIndexChanged(object sender, System.EventArgs e)
   {
      switch (CalMethod)
      {
         case CalMethod.CalKitSOLT1:
         case CalMethod.Manual:
            SOLXId = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
            break;
         case CalMethod.SSLT:
            SSLTId = Connector.DecodeCoaxSSL(standardSel.SelectedIndex);
            break;
         case CalMethod.SSST:
            SSSTId = Connector.DecodeCoaxSSS(standardSel.SelectedIndex);
            break;
      }

      ConnectorSex = Connector.ConnectorSex;

      updateTestPort1ConnectorLabel();
   }

   /// <summary>
   /// Port-2 counterpart of standardSel_SelectedIndexChanged. It writes into the TestPort2 response
   /// object and refreshes the port-2 caption.
   /// </summary>
   private void standardSel2_SelectedIndexChanged(object sender, System.EventArgs e)
   {
      switch (CalMethod)
      {
         case CalMethod.CalKitSOLT1:
         case CalMethod.Manual:
            SOLX2Id = Connector.DecodeCoaxSOLX(standardSel2.SelectedIndex);
            break;
         case CalMethod.SSLT:
            SSLT2Id = Connector.DecodeCoaxSSL(standardSel2.SelectedIndex);
            break;
         case CalMethod.SSST:
            SSST2Id = Connector.DecodeCoaxSSS(standardSel2.SelectedIndex);
            break;
      }

      Connector2Sex = Connector.ConnectorSex;

      updateTestPort2ConnectorLabel();
   }

   protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
   {
      base.numericEntries_Leave_Generic(sender, e);
   }

   /// <summary>
   /// An unchecked port has its whole panel disabled, so its selections cannot be edited while it
   /// is excluded.
   /// </summary>
   private void testPort1CheckBox_CheckedChanged(object sender, EventArgs e)
   {
      if (testPort1CheckBox.Checked)
         port1Panel.Enabled = true;
      else
         port1Panel.Enabled = false;
   }

   private void testPort2CheckBox_CheckedChanged(object sender, EventArgs e)
   {
      if (testPort2CheckBox.Checked)
         port2Panel.Enabled = true;
      else
         port2Panel.Enabled = false;
   }

   /// <summary>
   /// Any exception while looking up or showing the named dialog is written to the console and
   /// reported as DialogResult.Abort.
   /// </summary>
   public DialogResult DisplayDlgAndGetResult(string name)
   {
       try
       {
           return DialogCollections[name].ShowDialog();
       }
       catch (System.Exception e)
       {
           System.Console.WriteLine("Exception in DisplayDlgAndGetResult" + e.Message);
           return DialogResult.Abort;
       }
   }

 

    /// <summary>
    /// The connector lists are rebuilt only when loading reports DialogResult.Yes. Any other result
    /// leaves the combos as they were.
    /// </summary>
    private void InstallCalKitbutton_Click(object sender, EventArgs e)
    {
        // Load New CalKit
        if (LoadCalKitPort() == DialogResult.Yes)
       updateConnectorInfo();
    }

    /// <summary>
    /// Port 2's button reuses port 1's handler, and that handler refreshes both ports.
    /// </summary>
    private void LoadCalKitbutton2_Click(object sender, EventArgs e)
    {
        // Load New CalKit
        InstallCalKitbutton_Click(sender, e);
    }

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
   /// Designer layout and event wiring. The seeded combo items, the impedance label text and the
   /// form title are placeholders that the constructor, updateThisForm and updateConnectorInfo
   /// replace at run time.
   /// </summary>
   private void InitializeComponent()
   {
      this.cancelButton = new System.Windows.Forms.Button();
      this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
      this.refImpedanceLabel = new System.Windows.Forms.Label();
      this.selectCalCompLabel = new System.Windows.Forms.Label();
      this.calCompSel = new System.Windows.Forms.ComboBox();
      this.standardInfoButton = new System.Windows.Forms.Button();
      this.selectStandardLabel = new System.Windows.Forms.Label();
      this.standardSel = new System.Windows.Forms.ComboBox();
      this.applyButton = new System.Windows.Forms.Button();
      this.port1GroupBox = new System.Windows.Forms.GroupBox();
      this.testPort1CheckBox = new System.Windows.Forms.CheckBox();
      this.port1Panel = new System.Windows.Forms.Panel();
      this.InstallCalKitbutton = new System.Windows.Forms.Button();
      this.port2GroupBox1 = new System.Windows.Forms.GroupBox();
      this.testPort2CheckBox = new System.Windows.Forms.CheckBox();
      this.port2Panel = new System.Windows.Forms.Panel();
      this.LoadCalKitbutton2 = new System.Windows.Forms.Button();
      this.calCompSel2 = new System.Windows.Forms.ComboBox();
      this.standardSel2 = new System.Windows.Forms.ComboBox();
      this.selectStandardLabel2 = new System.Windows.Forms.Label();
      this.standardInfoButton2 = new System.Windows.Forms.Button();
      this.selectCalComplabel2 = new System.Windows.Forms.Label();
      this.generalNote = new System.Windows.Forms.Label();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
      this.port1GroupBox.SuspendLayout();
      this.port1Panel.SuspendLayout();
      this.port2GroupBox1.SuspendLayout();
      this.port2Panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.generalNote);
      this.scrollablePanel.Controls.Add(this.port2GroupBox1);
      this.scrollablePanel.Controls.Add(this.port1GroupBox);
      this.scrollablePanel.Controls.Add(this.cancelButton);
      this.scrollablePanel.Controls.Add(this.refImpedancePE);
      this.scrollablePanel.Controls.Add(this.applyButton);
      this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
      this.scrollablePanel.Size = new System.Drawing.Size(441, 393);
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.BottomToolStripPanelVisible = true;
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(441, 393);
      this.toolStripContainer.LeftToolStripPanelVisible = true;
      this.toolStripContainer.RightToolStripPanelVisible = true;
      this.toolStripContainer.Size = new System.Drawing.Size(441, 418);
      this.toolStripContainer.TopToolStripPanelVisible = true;
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(240, 365);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 5;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // refImpedancePE
      // 
      this.refImpedancePE.DecimalPlaces = 3;
      this.refImpedancePE.Location = new System.Drawing.Point(178, 22);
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
      this.refImpedanceLabel.Location = new System.Drawing.Point(31, 24);
      this.refImpedanceLabel.Name = "refImpedanceLabel";
      this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
      this.refImpedanceLabel.TabIndex = 16;
      this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
      // 
      // selectCalCompLabel
      // 
      this.selectCalCompLabel.AutoSize = true;
      this.selectCalCompLabel.Location = new System.Drawing.Point(23, 15);
      this.selectCalCompLabel.Name = "selectCalCompLabel";
      this.selectCalCompLabel.Size = new System.Drawing.Size(112, 13);
      this.selectCalCompLabel.TabIndex = 13;
      this.selectCalCompLabel.Text = "Select Cal Component";
      // 
      // calCompSel
      // 
      this.calCompSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.calCompSel.FormattingEnabled = true;
      this.calCompSel.Items.AddRange(new object[] {
            "Open",
            "Short"});
      this.calCompSel.Location = new System.Drawing.Point(141, 12);
      this.calCompSel.Name = "calCompSel";
      this.calCompSel.Size = new System.Drawing.Size(110, 21);
      this.calCompSel.TabIndex = 1;
      this.calCompSel.SelectedIndexChanged += new System.EventHandler(this.calCompSel_SelectedIndexChanged);
      // 
      // standardInfoButton
      // 
      this.standardInfoButton.Location = new System.Drawing.Point(80, 77);
      this.standardInfoButton.Name = "standardInfoButton";
      this.standardInfoButton.Size = new System.Drawing.Size(91, 23);
      this.standardInfoButton.TabIndex = 3;
      this.standardInfoButton.Text = "Standard Info";
      this.standardInfoButton.UseVisualStyleBackColor = true;
      this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
      // 
      // selectStandardLabel
      // 
      this.selectStandardLabel.AutoSize = true;
      this.selectStandardLabel.Location = new System.Drawing.Point(23, 45);
      this.selectStandardLabel.Name = "selectStandardLabel";
      this.selectStandardLabel.Size = new System.Drawing.Size(95, 13);
      this.selectStandardLabel.TabIndex = 15;
      this.selectStandardLabel.Text = "Cal Kit";
      // 
      // standardSel
      // 
      this.standardSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.standardSel.FormattingEnabled = true;
      this.standardSel.Items.AddRange(new object[] {
            "SMA (M)"});
      this.standardSel.Location = new System.Drawing.Point(141, 42);
      this.standardSel.Name = "standardSel";
      this.standardSel.Size = new System.Drawing.Size(110, 21);
      this.standardSel.TabIndex = 2;
      this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
      // 
      // applyButton
      // 
      this.applyButton.Location = new System.Drawing.Point(128, 365);
      this.applyButton.Name = "applyButton";
      this.applyButton.Size = new System.Drawing.Size(75, 23);
      this.applyButton.TabIndex = 4;
      this.applyButton.Text = "OK";
      this.applyButton.UseVisualStyleBackColor = true;
      this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
      // 
      // port1GroupBox
      // 
      this.port1GroupBox.Controls.Add(this.testPort1CheckBox);
      this.port1GroupBox.Controls.Add(this.port1Panel);
      this.port1GroupBox.Location = new System.Drawing.Point(34, 55);
      this.port1GroupBox.Name = "port1GroupBox";
      this.port1GroupBox.Size = new System.Drawing.Size(370, 128);
      this.port1GroupBox.TabIndex = 2;
      this.port1GroupBox.TabStop = false;
      // 
      // testPort1CheckBox
      // 
      this.testPort1CheckBox.AutoSize = true;
      this.testPort1CheckBox.Location = new System.Drawing.Point(6, 0);
      this.testPort1CheckBox.Name = "testPort1CheckBox";
      this.testPort1CheckBox.Size = new System.Drawing.Size(78, 17);
      this.testPort1CheckBox.TabIndex = 16;
      this.testPort1CheckBox.Text = "Test Port 1";
      this.testPort1CheckBox.UseVisualStyleBackColor = true;
      this.testPort1CheckBox.CheckedChanged += new System.EventHandler(this.testPort1CheckBox_CheckedChanged);
      // 
      // port1Panel
      // 
      this.port1Panel.Controls.Add(this.InstallCalKitbutton);
      this.port1Panel.Controls.Add(this.calCompSel);
      this.port1Panel.Controls.Add(this.standardSel);
      this.port1Panel.Controls.Add(this.selectStandardLabel);
      this.port1Panel.Controls.Add(this.standardInfoButton);
      this.port1Panel.Controls.Add(this.selectCalCompLabel);
      this.port1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.port1Panel.Location = new System.Drawing.Point(3, 16);
      this.port1Panel.Name = "port1Panel";
      this.port1Panel.Size = new System.Drawing.Size(364, 109);
      this.port1Panel.TabIndex = 17;
      // 
      // InstallCalKitbutton
      // 
      this.InstallCalKitbutton.Location = new System.Drawing.Point(211, 77);
      this.InstallCalKitbutton.Name = "InstallCalKitbutton";
      this.InstallCalKitbutton.Size = new System.Drawing.Size(91, 23);
      this.InstallCalKitbutton.TabIndex = 16;
      this.InstallCalKitbutton.Text = "Load Cal Kit";
      this.InstallCalKitbutton.UseVisualStyleBackColor = true;
      this.InstallCalKitbutton.Click += new System.EventHandler(this.InstallCalKitbutton_Click);
      // 
      // port2GroupBox1
      // 
      this.port2GroupBox1.Controls.Add(this.testPort2CheckBox);
      this.port2GroupBox1.Controls.Add(this.port2Panel);
      this.port2GroupBox1.Location = new System.Drawing.Point(34, 198);
      this.port2GroupBox1.Name = "port2GroupBox1";
      this.port2GroupBox1.Size = new System.Drawing.Size(373, 129);
      this.port2GroupBox1.TabIndex = 3;
      this.port2GroupBox1.TabStop = false;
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
      // port2Panel
      // 
      this.port2Panel.Controls.Add(this.LoadCalKitbutton2);
      this.port2Panel.Controls.Add(this.calCompSel2);
      this.port2Panel.Controls.Add(this.standardSel2);
      this.port2Panel.Controls.Add(this.selectStandardLabel2);
      this.port2Panel.Controls.Add(this.standardInfoButton2);
      this.port2Panel.Controls.Add(this.selectCalComplabel2);
      this.port2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.port2Panel.Location = new System.Drawing.Point(3, 16);
      this.port2Panel.Name = "port2Panel";
      this.port2Panel.Size = new System.Drawing.Size(367, 110);
      this.port2Panel.TabIndex = 18;
      // 
      // LoadCalKitbutton2
      // 
      this.LoadCalKitbutton2.Location = new System.Drawing.Point(211, 78);
      this.LoadCalKitbutton2.Name = "LoadCalKitbutton2";
      this.LoadCalKitbutton2.Size = new System.Drawing.Size(91, 23);
      this.LoadCalKitbutton2.TabIndex = 16;
      this.LoadCalKitbutton2.Text = "Load Cal Kit";
      this.LoadCalKitbutton2.UseVisualStyleBackColor = true;
      this.LoadCalKitbutton2.Click += new System.EventHandler(this.LoadCalKitbutton2_Click);
      // 
      // calCompSel2
      // 
      this.calCompSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.calCompSel2.FormattingEnabled = true;
      this.calCompSel2.Items.AddRange(new object[] {
            "Open",
            "Short"});
      this.calCompSel2.Location = new System.Drawing.Point(141, 14);
      this.calCompSel2.Name = "calCompSel2";
      this.calCompSel2.Size = new System.Drawing.Size(110, 21);
      this.calCompSel2.TabIndex = 1;
      this.calCompSel2.SelectedIndexChanged += new System.EventHandler(this.calCompSel2_SelectedIndexChanged);
      // 
      // standardSel2
      // 
      this.standardSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.standardSel2.FormattingEnabled = true;
      this.standardSel2.Items.AddRange(new object[] {
            "SMA (M)"});
      this.standardSel2.Location = new System.Drawing.Point(141, 43);
      this.standardSel2.Name = "standardSel2";
      this.standardSel2.Size = new System.Drawing.Size(110, 21);
      this.standardSel2.TabIndex = 2;
      this.standardSel2.SelectedIndexChanged += new System.EventHandler(this.standardSel2_SelectedIndexChanged);
      // 
      // selectStandardLabel2
      // 
      this.selectStandardLabel2.AutoSize = true;
      this.selectStandardLabel2.Location = new System.Drawing.Point(23, 46);
      this.selectStandardLabel2.Name = "selectStandardLabel2";
      this.selectStandardLabel2.Size = new System.Drawing.Size(95, 13);
      this.selectStandardLabel2.TabIndex = 15;
      this.selectStandardLabel2.Text = "Cal Kit";
      // 
      // standardInfoButton2
      // 
      this.standardInfoButton2.Location = new System.Drawing.Point(80, 78);
      this.standardInfoButton2.Name = "standardInfoButton2";
      this.standardInfoButton2.Size = new System.Drawing.Size(91, 23);
      this.standardInfoButton2.TabIndex = 3;
      this.standardInfoButton2.Text = "Standard Info";
      this.standardInfoButton2.UseVisualStyleBackColor = true;
      this.standardInfoButton2.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
      // 
      // selectCalComplabel2
      // 
      this.selectCalComplabel2.AutoSize = true;
      this.selectCalComplabel2.Location = new System.Drawing.Point(23, 17);
      this.selectCalComplabel2.Name = "selectCalComplabel2";
      this.selectCalComplabel2.Size = new System.Drawing.Size(112, 13);
      this.selectCalComplabel2.TabIndex = 13;
      this.selectCalComplabel2.Text = "Select Cal Component";
      // 
      // generalNote
      // 
      this.generalNote.AutoSize = true;
      this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.generalNote.ForeColor = System.Drawing.Color.Blue;
      this.generalNote.Location = new System.Drawing.Point(31, 341);
      this.generalNote.Name = "generalNote";
      this.generalNote.Size = new System.Drawing.Size(180, 13);
      this.generalNote.TabIndex = 20;
      this.generalNote.Text = "* At least one port must be selected. ";
      // 
      // ResponseTwoPortCoaxDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(441, 418);
      this.Name = "ResponseTwoPortCoaxDlg";
      this.Text = "Two Port Response Setup";
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
      this.port1GroupBox.ResumeLayout(false);
      this.port1GroupBox.PerformLayout();
      this.port1Panel.ResumeLayout(false);
      this.port1Panel.PerformLayout();
      this.port2GroupBox1.ResumeLayout(false);
      this.port2GroupBox1.PerformLayout();
      this.port2Panel.ResumeLayout(false);
      this.port2Panel.PerformLayout();
      this.ResumeLayout(false);

   }
   #endregion
   }
}
